/*
 * Extension methods on DoipTable that look things up in its per-kind collections: devices and
 * interfaces by address, clock tables by type, tunable-white and RGB functions coupled to a
 * dimmer, names, room names, icon codes and permission rules. Most lookups resolve an address
 * through GetDevice or GetInterface and return null, an empty string or a fixed fallback value
 * instead of throwing. The name and icon helpers take a function set and pass its source address
 * to the device lookup. The permission helpers read the permissions table and the user groups, and
 * build Allow rules for groups that no matching stored rule covers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.doip;
using be.cyladex.nbtfile.doip.interfaces;
using be.cyladex.nbtfile.interfaces;
using be.cyladex.nbtfile.users;

namespace be.cyladex.nbtfile.doip.Extensions
{
    public static partial class DoipTableEx
    {
        public static int GetInterfCount(this DoipTable table, int kind)
        {
            // Kind 249 or 250 gives 2 and 253 gives 4. Every other value, including unknown ones,
            // falls through to 1.
            switch (kind)
            {
                case 249:
                case 250:
                    return 2;
                case 253:
                    return 4;
                default:
                    return 1;
            }
        }

        /// <summary>
        /// Wrapper for TTDeviceList .
        /// </summary>
        public static TTDeviceList<int, T> CreateGenericTTDeviceList<T>(
            this IEnumerable<KeyValuePair<int, T>> values) where T : TTDevice
        {
            var deviceList = new TTDeviceList<int, T>();
            foreach (var keyValuePair in values)
            {
                // Pairs are added one at a time in the source's enumeration order.
                deviceList.Add(keyValuePair.Key, keyValuePair.Value);
            }
            return deviceList;
        }

        /// <summary>
        /// Wrapper for TTSortedList.
        /// </summary>
        static TTSortedList<int, Interface> CreateGenericTTInterfaceList<T>(
            IDictionary<int, T> values) where T : Interface
        {
            // Each T is stored under its base Interface type, so the result has the same element
            // type whatever T is.
            var interfaceList = new TTSortedList<int, Interface>();
            foreach (var keyValuePair in values)
            {
                interfaceList.Add(keyValuePair.Key, keyValuePair.Value);
            }
            return interfaceList;
        }

        public static TTClockTable GetClockTable(this DoipTable doipTable, ClockTableTypes type)
        {
            // Takes the first clock table of the given type in Values order, or default (null for
            // a class) when none matches.
            return doipTable.ClockTables.Values.FirstOrDefault(x => x.ClockTableTypes == type);
        }

        public static T GetCoupledTcDimmer<T>(this DoipTable doiptable, TTDimmer outputDimmer) where T : TTCDimmerBase
        {
            // Tunable whites and temp functions of type T are combined, and Union drops
            // duplicates. Each one is expanded into pairs of function and function set. The first
            // function with a set that matches the dimmer on all of Load, Centrale and mFnc/Fnc is
            // returned, or default when none matches.
            return doiptable.TunableWhites.Values.OfType<T>().Union(
                doiptable.TempFunctions.Values.OfType<T>()).SelectMany(
                tc => tc.GetAllFunctionSets(),
                (tc, functionSet) => new
                {
                    tc,
                    functionSet
                }).Where(
                a => a.functionSet.Load == outputDimmer.Load).Where(
                a => a.functionSet.Centrale == outputDimmer.Centrale).Where(
                a => a.functionSet.mFnc == outputDimmer.Fnc).Select(
                a => a.tc).FirstOrDefault();
        }

        public static T GetCoupledRgbDimmer<T>(this DoipTable doiptable, TTDimmer outputDimmer) where T : TTRGBDimmerBase
        {
            // Same pairing and three-field match as GetCoupledTcDimmer, but over Rgbs and
            // TempFunctions.
            return doiptable.Rgbs.Values.OfType<T>().Union(
                doiptable.TempFunctions.Values.OfType<T>()).SelectMany(
                rgb => rgb.GetAllFunctionSets(),
                (rgb, functionSet) => new
                {
                    rgb,
                    functionSet
                }).Where(
                a => a.functionSet.Load == outputDimmer.Load).Where(
                a => a.functionSet.Centrale == outputDimmer.Centrale).Where(
                a => a.functionSet.mFnc == outputDimmer.Fnc).Select(
                a => a.rgb).FirstOrDefault();
        }

        /// <summary>
        /// This function gets the FunctionSet that should be used if a button is pressed for a device (or interface).
        /// This should be either the first fs that has a source address, prefer the kort fs if both have them.
        /// </summary>
        public static Tuple<be.cyladex.nbtbase.classes.TTFncSet, be.cyladex.nbtfile.doip.TTDevice> GetMainFunctionSetForButton(this DoipTable doipTable, TTButton button)
        {
            // The short-press set is tried first, so when both sets resolve to a device, Kort
            // wins.
            TTDevice device = doipTable.GetDevice<TTDevice>(button.Kort.GetSourceAdres(), false);
            if (device != null)
            {
                return new Tuple<TTFncSet, TTDevice>(button.Kort, device);
            }
            // Reached only when Kort's source address does not resolve to a device.
            device = doipTable.GetDevice<TTDevice>(button.Lang.GetSourceAdres(), false);
            if (device != null)
            {
                return new Tuple<TTFncSet, TTDevice>(button.Lang, device);
            }
            // When neither set resolves, a tuple holding two nulls is returned instead of null, so
            // callers must check Item1 and Item2.
            return new Tuple<TTFncSet, TTDevice>(null, null);
        }

        public static string GetName(this DoipTable doiptable, TTFncSet fs)
        {
            try
            {
                // Any exception during the lookup is swallowed and yields an empty string, which
                // is also what an unknown address gives.
                return doiptable.GetName(fs.GetSourceAdres());
            }
            catch (Exception)
            {
                return "";
            }
        }

        public static String GetRoomName(this DoipTable doiptable, int Ld)
        {
            try
            {
                // Ld 0 returns the fixed marker string without reading Rooms.
                if (Ld == 0)
                {
                    return "» ";
                }
                return doiptable.Rooms[Ld].Name;
            }
            catch (Exception)
            {
                // A failing room lookup returns the same marker as Ld 0, so callers cannot tell
                // the two cases apart.
                return "» ";
            }
        }

        public static int GetOledIcon(this DoipTable doiptable, TTFncSet fs)
        {
            try
            {
                TTDevice device = doiptable.GetDevice<TTDevice>(fs.GetSourceAdres(), false);
                // With no device the result is 0, unlike the other fallbacks here, which give 10.
                if (device == null)
                    return 0;
                if (device is TTScreenDevice)
                {
                    // Screen icons map as follows: 0 becomes 10; 4, 5 and 8 become 6; any other
                    // value, for example 3, is returned as is.
                    switch ((device as TTScreenDevice).Icon)
                    {
                        case 0:
                            return 10;
                        case 4:
                        case 5:
                        case 8:
                            return 6;
                        default:
                            return (device as TTScreenDevice).Icon;
                    }
                }
                // A device that is not a TTScreenDevice always gets 10.
                return 10;
            }
            catch (Exception)
            {
                // Exceptions also map to 10, the same as a non-screen device.
                return 10;
            }
        }

        /// <summary>
        /// Gets the trimmed name of the device at the given address.
        /// </summary>
        public static string GetName(this DoipTable doipTable, TTAdres deviceAdres)
        {
            // An unknown address gives an empty string. The TTFncSet overload delegates here and
            // adds exception handling around the call.
            var device = doipTable.GetDevice<TTDevice>(deviceAdres, false);
            if (device != null)
            {
                return device.Name.Trim();
            }
            return "";
        }

        /// <summary>
        /// Get a interface or device
        /// </summary>
        public static T GetObject<T>(this DoipTable table, IAddressable adress)
        {
            // Device-type addresses go to GetDevice as TTAdres, and every other address type is
            // treated as a bus address. An "as" cast yields null when the object is not of that
            // type.
            switch (adress.GetAddressType())
            {
                case AddressType.Device:
                    return table.GetDevice<T>(adress as TTAdres, false);
                default:
                    return table.GetInterface<T>(adress as BusAdres);
            }
        }

        /// <summary>
        /// Get a specific interface by busAddress
        /// </summary>
        public static T GetInterface<T>(this DoipTable table, BusAdres adres)
        {
            // Output interfaces are cast to Interface so they can be unioned with the input
            // interfaces. The first interface whose BusAddress equals adres is cast to T, which
            // throws InvalidCastException if it is not a T. The result is default when nothing
            // matches.
            return table.OutputInterfaces.Values.Select(x => (Interface) x).Union(table.InputInterfaces.Values)
                .Where(x => x.BusAddress.Equals(adres))
                .Where(x => x.BusAddress.Equals(adres)).Cast<T>().FirstOrDefault();
        }

        private static IEnumerable<TTDevice> GetDevices(this DoipTable table)
        {
            // Builds one lazy sequence from every per-kind collection plus several GetFunctionList
            // results. Union removes duplicates by default equality, and nothing is read until the
            // sequence is enumerated.
            return (from x in table.Alarms.Values
                    select x as TTDevice).Union(table.Emails.Values).Union(
                    table.Messages.Values).Union(table.VideoDoorPhones.Values).Union(table.MotorGroups.Values).Union(
                    table.MotorFncs.Values).Union(table.Generalmoods.Values).Union(table.Localmoods.Values).Union(
                    table.TimedLocalMoods.Values).Union(table.SystemServices.Values).Union(table.TimedFncs.Values).Union(
                    table.IfElseFncs.Values).Union(table.Procesfncs.Values).Union(table.TunableWhites.Values).Union(
                    table.TunableWhiteGroups.Values).Union(table.Rgbs.Values).Union(table.RgbGroups.Values).Union(
                    table.ConstantLightControls.Values).Union(table.MotionDetectors.Values).Union(
                    table.Flags.Values).Union(table.Conditions.Values).Union(table.DaylightCurves.Values).Union(
                    table.AstroClocks.Values).Union(table.FanFncs.Values).Union(table.Calculations.Values).Union(
                    table.Charts.Values).Union(table.TransparentFncs.Values).Union(table.DimmerGroups.Values).Union(
                    table.Rooms.Values).Union(table.Stepfuncties.Values).Union(table.ClockLines.Values).Union(
                    table.ClockTables.Values).Union(table.Regimes.Values).Union(table.RegimeGroups.Values).Union(
                    table.VentilationEngines.Values).Union(table.GetFunctionList<TTDevice>((Functions)20, false).Select(x => x.Value))
                .Union(table.GetFunctionList<TTDevice>((Functions)119, false).Select(x => x.Value)).Union(
                    table.GetFunctionList<TTDevice>((Functions)31, false).Select(x => x.Value)).Union(
                    table.GetFunctionList<TTDevice>((Functions)129, false).Select(x => x.Value)).Union(
                    table.GetFunctionList<TTDevice>((Functions)12, false).Select(x => x.Value)).Union(
                    table.GetFunctionList<TTDevice>((Functions)1, false).Select(x => x.Value)).Union(
                    table.GetFunctionList<TTDevice>((Functions)19, false).Select(x => x.Value)).Union(
                    table.GetFunctionList<TTDevice>((Functions)22, false).Select(x => x.Value)).Union(
                    table.GetFunctionList<TTDevice>((Functions)2, false).Select(x => x.Value)).Union(
                    table.GetFunctionList<TTDevice>((Functions)6, false).Select(x => x.Value)).Union(
                    table.GetFunctionList<TTDevice>((Functions)7, false).Select(x => x.Value)).Union(
                    table.GetFunctionList<TTDevice>((Functions)22, false).Select(x => x.Value)).Union(
                    table.GetFunctionList<TTDevice>((Functions)58, false).Select(x => x.Value)).Union(
                    table.GetFunctionList<TTDevice>((Functions)30, false).Select(x => x.Value)).Union(
                    table.GetFunctionList<TTDevice>((Functions)52, false).Select(x => x.Value)).Union(
                    table.GetFunctionList<TTDevice>((Functions)28, false).Select(x => x.Value)).Union(
                    table.GetFunctionList<TTDevice>((Functions)51, false).Select(x => x.Value));
        }

        /// <summary>
        /// Gets all the permission rules of a user or group.
        /// </summary>
        public static IList<PermissionRule> GetPermissionRulesOfUserOrGroup(this DoipTable table, TTAdres id)
        {
            // Rules are matched on UserGroupId with ==. The result is a new list, empty when the
            // id has no rules.
            return table.PermmissionsTable.PermissionRules.Values.Where(x => x.UserGroupId == id).ToList();
        }

        public static IList<PermissionRule> GetPermissionRulesOfItem(this DoipTable table, TTAdres adres)
        {
            // Gathers every stored rule whose ComponentAddress equals the item address.
            var deniedRules = table.PermmissionsTable.PermissionRules.Values.Where(x => x.ComponentAddress.Equals(adres)).ToList();
            if (deniedRules.Count == 0)
            {
                // When the item has no stored rules, every user group gets a newly built Allow
                // rule.
                return table.UserTable.Groups.Values.Select((x => new PermissionRule(x.Address, PermissionRule.Type.Allow, adres))).ToList();
            }
            // Otherwise a group gets a new Allow rule only if no gathered rule has
            // UserGroupId.mFnc 249 and a UserGroupId equal to that group's address.
            var except = table.UserTable.Groups.Values.Where(
                x => !deniedRules.Any(y => y.UserGroupId.mFnc == 249 && 
                                           y.UserGroupId.Equals(x.Address))).Select(
                y => new PermissionRule(y.Address, PermissionRule.Type.Allow, adres));
            // Example: with groups A and B and one stored rule for A whose mFnc is 249, the result
            // is A's stored rule plus a new Allow rule for B, sorted by UserGroupId.
            return deniedRules.Union(except).OrderBy(x => x.UserGroupId).ToList();
        }
    }
}
