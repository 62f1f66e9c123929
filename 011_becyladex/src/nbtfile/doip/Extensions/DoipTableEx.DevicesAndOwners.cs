/*
 * Extension methods on DoipTable that find things by TTAdres: devices, users or groups, permission
 * rules, tunable-white dimmers and the interface or ventilation engine that owns a device address.
 * Most lookups filter the table's dictionaries with LINQ and return the first match or a default,
 * so an address that is not found yields null instead of an error unless the method says
 * otherwise. GetOwner relies on GetOwnerInterface and adds ventilation engines, which are checked
 * first. Permission lookups call GetPermissionRulesOfItem to pull in the rules of each address
 * that has a rule.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtfile.doip.interfaces;
using be.cyladex.nbtfile.doip.motors;
using be.cyladex.nbtfile.exceptions;
using be.cyladex.nbtfile.interfaces;
using be.cyladex.nbtfile.users;

namespace be.cyladex.nbtfile.doip.Extensions
{
    public static partial class DoipTableEx
    {
        public static IList<PermissionRule> GetPermissionRulesOfProtectedItems(this DoipTable table)
        {
            // Sorting on a bool puts rules whose group function is not 0xF9 first (false sorts
            // before true), then orders by group number.
            var permissionsforGroupAdmin = table.PermmissionsTable.PermissionRules.Values.OrderBy(x => x.UserGroupId.mFnc == 0xF9).ThenBy(x => x.UserGroupId.mNr).ToList();

            // For each distinct component address that has a rule, only its Allow rules from
            // GetPermissionRulesOfItem are added.
            var dependendentPermissions = permissionsforGroupAdmin.Select(x => x.ComponentAddress).Distinct().SelectMany(x => GetPermissionRulesOfItem(table, x).Where(y=> y.PermissionRuleType == PermissionRule.Type.Allow)).ToList();

            // Union drops entries equal to ones already in the list, and it does not keep the
            // earlier order, so the whole result is sorted again with the same keys.
            return permissionsforGroupAdmin.Union(dependendentPermissions).OrderBy(x => x.UserGroupId.mFnc == 0xF9).ThenBy(x => x.UserGroupId.mNr).ToList();
        }


        public static T GetDevice<T>(this DoipTable table, TTAdres adres, bool throwException = false)
        {
            // Only the function list picked by the address's own function code is searched, so a
            // device filed under another function is never found here. No address (a temperature
            // panel with no visible display sensor) finds no device.
            var item = adres == null ? default(T) : GetFunctionList<TTDevice>(table, (Functions)adres.mFnc)
                .Select(x => x.Value)
                .Where(x => x != null)
                .Where(x => x.Address != null && x.Address.Equals(adres))
                .OfType<T>()
                .FirstOrDefault();

            // Nothing is thrown unless the caller asks for it. Otherwise a missing device, or a
            // null address, returns default(T).
            if (item == null && throwException)
            {
                // The exception carries the address that was searched for, which may be null.
                throw new DeviceNotFoundException("Device not found on adress " + adres, adres);
            }

            return item;
        }

        public static T GetUserOrGroup<T>(this DoipTable table, TTAdres adres)
        {
            // Users and groups are searched as one sequence of UserGroupBase. OfType<T> then skips
            // a match of the wrong kind, so asking for a group with a user's address returns
            // default.
            return
                table.UserTable.Users.Values.Select(x => (UserGroupBase) x).Union(
                        table.UserTable.Groups.Values.Select(x => (UserGroupBase) x))
                    .Where(x => x.Address.Equals(adres))
                    .OfType<T>()
                    .FirstOrDefault();
        }

        public static IEnumerable<T> GetDevices<T>(this DoipTable table)
        {
            // Narrows the untyped GetDevices result to entries of type T.
            return GetDevices(table).OfType<T>();
        }

        public static TTCDimmerBase GetFirstTcDimmer(this DoipTable doiptable,
            OutputInterface ttInterface)
        {
            // The first value of the interface's dimmer dictionary is the only one considered. An
            // interface without dimmers has no tunable-white dimmer.
            if (ttInterface.mDimmers.Count == 0)
                return null;

            var dimmer = ttInterface.mDimmers.Values.FirstOrDefault();

            if (dimmer == null)
                return null;

            // A tunable white matches when its DALI dimmer has the same load, central unit and
            // function as that interface dimmer.
            return doiptable.TunableWhites
                .Select(x => x.Value)
                .OfType<TTDaliTcDimmer>()
                .FirstOrDefault(x => x.DaliDimmer.Load == dimmer.Load && x.DaliDimmer.Centrale == dimmer.Centrale && x.DaliDimmer.mFnc == dimmer.Fnc);
        }

        public static Tuple<int, T> GetOwnerInterface<T>(this DoipTable doipTable, IAddressable deviceAdres)
            where T : Interface
        {
            // Only TTAdres addresses are searched. Any other IAddressable gives null.
            if (deviceAdres is TTAdres adres)
            {
                return GetOwnerInterface<T>(doipTable, adres);
            }

            return null;
        }

        public static Tuple<int, T> GetOwnerInterface<T>(this DoipTable doipTable, TTAdres deviceAdres)
            where T : Interface
        {
            if (doipTable == null)
            {
                throw new ArgumentNullException(nameof(doipTable));
            }

            if (deviceAdres == null)
            {
                throw new ArgumentNullException(nameof(deviceAdres));
            }

            // Input, temporary input, output and temporary output interfaces are merged as
            // (dictionary key, interface) pairs. The first one holding a device with this address
            // wins, and null is returned when none does.
            return doipTable.InputInterfaces.Union(doipTable.TempInputInterfaces).Select(x => new Tuple<int, Interface>(x.Key, x.Value))
                .Union(doipTable.OutputInterfaces.Union(doipTable.TempOutputInterfaces)
                    .Select(x => new Tuple<int, Interface>(x.Key, x.Value)))
                .Where(x => false
                            || x.Item2.mRelays.Values.Any(y => y.Address.Equals(deviceAdres))
                            || x.Item2.mDimmers.Values.Any(y => y.Address.Equals(deviceAdres))
                            || x.Item2.mMotors.Values.Any(y => y.Address.Equals(deviceAdres))
                            || x.Item2.mDisplays.Values.Any(y => y.Address.Equals(deviceAdres))
                            || x.Item2.mFans.Values.Any(y => y.Address.Equals(deviceAdres))
                            || x.Item2.mButtons.Values.Where(y => y != null).Any(y => y.Address.Equals(deviceAdres))
                            || x.Item2.mBuzzers.Values.Any(y => y.Address.Equals(deviceAdres))
                            || x.Item2.mVentilation.Values.Any(y => y.Address.Equals(deviceAdres))
                            || x.Item2.mCPConnectors.Values.Any(y => y.Address.Equals(deviceAdres))
                            || x.Item2.mAccesssControls.Values.Any(y => y.Address.Equals(deviceAdres))
                            || x.Item2.mMotionDetectors.Values.Any(y => y.Address.Equals(deviceAdres))
                            || x.Item2.mAudSources.Values.Any(y => y.Address.Equals(deviceAdres))
                            || x.Item2.mAudZones.Values.Any(y => y.Address.Equals(deviceAdres))
                            || x.Item2.mOtherDevs.Values.Any(y => y.Address.Equals(deviceAdres))
                            || x.Item2.Sensors.Values.Any(y => y.Address.Equals(deviceAdres))
                            || Enumerable.Range(x.Item2.RgbStart, x.Item2.RgbCount == -1 ? 0 : x.Item2.RgbCount)
                                .Select(y => new TTAdres(x.Item2.BusAddress.CentralUnit, 0xD9, (short) y))
                                .Any(y => y.Equals(deviceAdres))
                            || Enumerable.Range(x.Item2.TcStart, x.Item2.TcCount == -1 ? 0 : x.Item2.TcCount)
                                .Select(y => new TTAdres(x.Item2.BusAddress.CentralUnit, 0xDC, (short) y))
                                .Any(y => y.Equals(deviceAdres))

                )
                .Select(x => new Tuple<int, T>(x.Item1, (T)x.Item2)).FirstOrDefault();
        }

        /// <summary>
        /// The result is never null. Item2 is null when neither an engine nor an interface of type
        /// T owns the address.
        /// </summary>
        public static Tuple<int, T> GetOwner<T>(this DoipTable doipTable, TTAdres deviceAdres) where T : class
        {
            if (doipTable == null)
            {
                throw new ArgumentNullException(nameof(doipTable));
            }

            if (deviceAdres == null)
            {
                throw new ArgumentNullException(nameof(deviceAdres));
            }

            // An engine matches when one of its function sets has the same function and number;
            // the central unit is not compared. (The old buzzer/button addresses have no
            // counterpart on the engine; its function sets are what point at other devices.)
            foreach (var ventilationEngine in doipTable.VentilationEngines
                    .Select(x => new Tuple<int, TTVentilationEngine>(x.Key, x.Value))
                    .Where(x => x.Item2.GetAllFunctionSets()
                                .Any(y => y != null && y.mFnc == deviceAdres.mFnc && y.Load == deviceAdres.mNr)
                    )
            )
            {
                // An engine that is not a T is passed over, and the search moves on to the next
                // engine and then to the interfaces.
                if (ventilationEngine.Item2 is T val)
                {
                    return new Tuple<int, T>(ventilationEngine.Item1, val);
                }

            }

            // Finding the owner here throws if that interface cannot be cast to Interface. Every
            // stored interface is one, so the cast always succeeds.
            var ownerInterface = doipTable.GetOwnerInterface<Interface>(deviceAdres)?.Item2;

            // Interfaces are compared by reference, so only the exact owning instance is returned,
            // together with its dictionary key.
            foreach (var ttInterface in doipTable.InputInterfaces.Union(doipTable.TempInputInterfaces)
                .Select(x => new Tuple<int, Interface>(x.Key, x.Value))
                .Union(doipTable.OutputInterfaces.Union(doipTable.TempOutputInterfaces)
                    .Select(x => new Tuple<int, Interface>(x.Key, x.Value)))
                .Where(x => ReferenceEquals(x.Item2, ownerInterface))
            )
            {
                if (ttInterface.Item2 is T val)
                {
                    return new Tuple<int, T>(ttInterface.Item1, val);
                }
            }

            // The fallback key is 0.
            return new Tuple<int, T>(0, default);
        }

    }
}
