using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using be.cyladex.guitable;
using be.cyladex.guitable.guitable;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.doip;
using be.cyladex.nbtbase.doip.interfaces.audio;
using be.cyladex.nbtfile.doip.Definitions;
using be.cyladex.nbtfile.doip.Extensions;
using be.cyladex.nbtfile.interfaces;
using be.cyladex.nbtfile.users;

namespace be.cyladex.nbtfile.doip
{
    public partial class DoipTableManager : IDoipTableManager, INotifyPropertyChanged, IDisposable
    {
        /// <summary>
        /// Removes all DALI RGB Functions from a dali rgb dimmer (temp fuinction).
        /// Should be used to clean up unused functions from the doiptable when deleting a dimmer
        /// </summary>
        /// <param name="dimmerToRemove">Dimmer to check and clear</param>
        public void RemoveDaliRgbFunction(TTDimmer dimmerToRemove)
        {
            //remove all pure rgb elements
            // The old Control address string and show/hide setting have no counterpart: DaliDimmer is the set that points at the controlled dimmer, and room 0 / icon 0 (not placed on a screen) stands for "no show/hide device or action".
            foreach (var pair in DoipTable.Rgbs.Select(x => x).Where(x => x.Value is TTDaliRGBDimmer).Where(x => ((TTDaliRGBDimmer)x.Value).DaliDimmer.GetSourceAdres().Equals(dimmerToRemove.Address)).Where(x=> ((TTDaliRGBDimmer)x.Value).Room == 0).Where(y=> ((TTDaliRGBDimmer)y.Value).Icon == 0).ToList())
            {
                // The filtered matches are materialised with ToList first, so removing keys here
                // does not modify the collection being enumerated. Only entries bound to this
                // dimmer with room 0 and icon 0 are removed.
                DoipTable.Rgbs.Remove(pair.Key);
            }


            //remove temp functions using dali rgb dimmers
            foreach (var pair in DoipTable.TempFunctions.Select(x => x).Where(x => x.Value is TTDaliRGBDimmer).Where(x => ((TTDaliRGBDimmer)x.Value).DaliDimmer.GetSourceAdres().Equals(dimmerToRemove.Address)).Where(y =>
                ((TTDaliRGBDimmer)y.Value).Room == 0).Where(y =>
                ((TTDaliRGBDimmer)y.Value).Icon == 0).ToList())
            {
                // Temp functions are checked separately because a DALI RGB function may live in
                // either table; both must be cleared or an orphan stays behind.
                DoipTable.TempFunctions.Remove(pair.Key);
            }
        }

        /// <summary>
        /// Removes all DALI TC Functions from a dali tc dimmer (temp fuinction).
        /// Should be used to clean up unused functions from the doiptable when deleting a dimmer
        /// </summary>
        /// <param name="dimmerToRemove">Dimmer to check and clear</param>
        public void RemoveDaliTcFunction(TTDimmer dimmerToRemove)
        {
            //remove all tunable white elements
            foreach (var pair in DoipTable.TunableWhites.Select(x => x).Where(x => x.Value is TTDaliTcDimmer).Where(x => ((TTDaliTcDimmer)x.Value).DaliDimmer.GetSourceAdres().Equals(dimmerToRemove.Address)).Where(x =>
                ((TTDaliTcDimmer)x.Value).Room == 0).Where(y =>
                ((TTDaliTcDimmer)y.Value).Icon == 0).ToList())
            {
                // Same rule as the RGB removal: only tunable white entries with room 0 and
                // icon 0 that control this dimmer are removed.
                DoipTable.TunableWhites.Remove(pair.Key);
            }


            //remove temp functions using dali tc dimmers
            foreach (var pair in DoipTable.TempFunctions.Select(x => x).Where(x => x.Value is TTDaliTcDimmer).Where(x => ((TTDaliTcDimmer)x.Value).DaliDimmer.GetSourceAdres().Equals(dimmerToRemove.Address)).Where(x =>
                ((TTDaliTcDimmer)x.Value).Room == 0).Where(x =>
                ((TTDaliTcDimmer)x.Value).Icon == 0).ToList())
            {
                // The snapshot taken by ToList lets TempFunctions be changed inside the loop
                // without invalidating the enumeration.
                DoipTable.TempFunctions.Remove(pair.Key);
            }
        }

        /// <summary>
        /// Lets an ISfixer update UI (GUI) tables;
        /// </summary>
        private void RestoreGuiTables()
        {
            // Only GUI tables with TDS 15101 or 15102 are handed to the fixer; every other table
            // is left untouched.
            foreach (var table in DoipTable.Guis.Select(x => x.Value))         //Guitable binding fixes
            {
                if (table.TDS == 15101)
                {
                    // The fix runs on a background task that is not awaited, so this method can
                    // return before the table has been updated.
                    Task.Factory.StartNew(() => ISguiFixer.Instance.FixGuiTable(table));

                }

                if (table.TDS == 15102)
                {
                    Task.Factory.StartNew(() => ISguiFixer.Instance.FixGuiTable(table));
                }
            }
            
        }


        /// <summary>
        /// Recomputes the lowest zone and source numbers for each audio soft interface after
        /// loading, because those start values are not kept per interface.
        /// </summary>
        private void RestoreStartOffsets()
        {
            //Addresses of audio interfaces are added per soft interface, not per interface
            foreach (var input in DoipTable.InputInterfaces.Values)
            {
                if (input is AlbeNorInterface)
                {
                    // Min() throws on an empty sequence, so an interface with no zones keeps its
                    // current AudZoneStart.
                    if (input.mAudZones.Any())
                    {
                        // Example: zones numbered 12, 10 and 15 give AudZoneStart 10.
                        input.AudZoneStart = input.mAudZones.Values.Select(x => x.Address.mNr).Min();
                    }

                    // Same empty guard for sources; with no sources, AudSourceStart is left
                    // unchanged.
                    if (input.mAudSources.Any())
                    {
                        input.AudSourceStart = input.mAudSources.Values.Select(x => x.Address.mNr).Min();
                    }
                }

            }
        }

        private void RestoreSensorCount()
        {
            foreach (var input in DoipTable.InputInterfaces.Values)
            {
                // Null entries in the interface table are skipped rather than failing the whole
                // restore.
                if (input is null) continue;
                // Only kind 256 interfaces whose SensCount is zero or negative are filled in; any
                // positive count that was loaded is kept.
                if (!(input.SensCount <= 0) || input.GetKind() != 256) continue;
                //If sens count == 0 and the kind of the interface is a hvac touch panel then use the maximum sensor zones per possible tdsinterface type.
                var maxSensors = (from interfaceDefinition
                    in TdsInterfaceService.GetTdsInterfaceDefinition(input.GetKind())
                        .
                            PossibleTdsInterfaceTypes
                    where interfaceDefinition.Id == input.Option
                    let hvacPanel = interfaceDefinition.HVACConfiguration
                    select hvacPanel.MaximumSensorZones).First();
                // First() throws if no possible interface type has an Id equal to input.Option, so
                // an unknown option aborts the restore.
                input.SensCount = maxSensors;
            }
        }

        /// <summary>
        /// Devices are keyed by the address hash. Returns null when the key is absent, so callers
        /// can treat a missing device as a no-op.
        /// </summary>
        private T RemoveDevice<T>(TTAdres adres, TTSortedList<int, T> masterList) where T : TTDevice
        {
            if (!masterList.ContainsKey(adres.GetHashCode()))
            {
                return null;
            }

            var result = masterList[adres.GetHashCode()];
            masterList.Remove(adres.GetHashCode());
            return result;
        }

        public TTRoom RemoveRoom(TTAdres room)
        {
            //Auto: ab CentralUnit is disregarded, setting to 0;
            var number = (TTAdres)room.Clone();
            // The clone keeps the caller's address unchanged while the lookup key ignores the
            // central unit.
            number.CentralUnit = 0;
            // Rooms are also keyed with function 0, so any function part of the given address is
            // ignored.
            number.mFnc = 0;

            // Returns null if no room matches the normalised address.
            return RemoveDevice(number, DoipTable.Rooms);
        }

        public TTRoomGroup RemoveRoomGroup(TTAdres roomGroup)
        {
            // The room group address is used as given; unlike rooms, its central unit is not
            // cleared.
            var deletedRoomGroup = RemoveDevice(roomGroup, DoipTable.RoomGroups);

            //Handle rooms that were part of the deleted group
            if (deletedRoomGroup == null) return null;
            // Rooms that pointed at the removed group are moved to the address (0, 152, 0), so no
            // room keeps a dangling group reference.
            foreach (var x in DoipTable.Rooms.Where(x => x.Value.RoomGroup == deletedRoomGroup.GetHashCode()).Select(x => x.Value))
            {
                x.RoomGroup = new TTAdres(0, 152, 0).GetHashCode();
            }

            return deletedRoomGroup;
        }

        public TTVideoDoorPhone RemoveVideoDoorPhone(TTAdres videoDoorPhone)
        {
            //Auto: ab CentralUnit is disregarded, setting to 0;
            var number = (TTAdres)videoDoorPhone.Clone();
            number.CentralUnit = 0;
            return RemoveDevice(number, DoipTable.VideoDoorPhones);
        }


        public TTCalculation RemoveCalculation(TTAdres calculation)
        {
            //Auto: ab CentralUnit is disregarded, setting to 0;
            var number = (TTAdres)calculation.Clone();
            number.CentralUnit = 0;
            return RemoveDevice(number, DoipTable.Calculations);
        }

        public TTDimGroup RemoveDimmerGroup(TTAdres dimmerGroup)
        {
            //Auto: ab CentralUnit is disregarded, setting to 0;
            var number = (TTAdres)dimmerGroup.Clone();
            number.CentralUnit = 0;
            return RemoveDevice(number, DoipTable.DimmerGroups);
        }

        public TTMotionDetector RemoveMotionDetector(TTAdres motionDetector)
        {
            // Motion detectors that belong to an interface must be removed together with that
            // interface, so a direct removal throws instead.
            var ownerInterface = DoipTable.GetOwnerInterface<Interface>(motionDetector);
            if (ownerInterface != null)
            {
                throw new Exception($"Motion detector has a parent interface {ownerInterface.Item2.BusAddress}. Please remove the interface instead");
            }

            return RemoveDevice(motionDetector, DoipTable.MotionDetectors);
        }

        public TTFlag RemoveFlag(TTAdres flag)
        {
            //Auto: ab CentralUnit is disregarded, setting to 0;
            var number = (TTAdres)flag.Clone();
            number.CentralUnit = 0;
            return RemoveDevice(number, DoipTable.Flags);
        }

        public TTMessage RemoveMessage(TTAdres message)
        {
            //Auto: ab CentralUnit is disregarded, setting to 0;
            var number = (TTAdres)message.Clone();
            number.CentralUnit = 0;
            return RemoveDevice(number, DoipTable.Messages);
        }

        public TTAlarm RemoveAlarm(TTAdres alarm)
        {
            //Auto: ab CentralUnit is disregarded, setting to 0;
            var number = (TTAdres)alarm.Clone();
            number.CentralUnit = 0;
            return RemoveDevice(number, DoipTable.Alarms);
        }

        /// <summary>
        /// Returns the removed user, or null when the id is unknown; Remove on a missing key does
        /// nothing.
        /// </summary>
        public User RemoveUser(TTAdres id)
        {
            User old = null;
            if (DoipTable.UserTable.Users.ContainsKey(id))
            {
                old = DoipTable.UserTable.Users[id];
            }

            DoipTable.UserTable.Users.Remove(id);
            return old;
        }

        public Group RemoveGroup(TTAdres id)
        {
            Group old = null;
            if (DoipTable.UserTable.Groups.ContainsKey(id))
            {
                old = DoipTable.UserTable.Groups[id];
            }

            DoipTable.UserTable.Groups.Remove(id);
            return old;
        }

        public TTEmail RemoveEmail(TTAdres email)
        {
            //Auto: ab CentralUnit is disregarded, setting to 0;
            var number = (TTAdres)email.Clone();
            number.CentralUnit = 0;
            return RemoveDevice(number, DoipTable.Emails);
        }

        public TTGeneralMood RemoveGeneralMood(TTAdres generalMood)
        {
            //Auto: ab CentralUnit is disregarded, setting to 0;
            var number = (TTAdres)generalMood.Clone();
            number.CentralUnit = 0;
            return RemoveDevice(number, DoipTable.Generalmoods);
        }


        public TTCondition RemoveCondition(TTAdres condition)
        {
            //Auto: ab CentralUnit is disregarded, setting to 0;
            var number = (TTAdres)condition.Clone();
            number.CentralUnit = 0;
            return RemoveDevice(number, DoipTable.Conditions);
        }


        public IList<PermissionRule> RemovePermissionsOfItem(TTAdres adres)
        {
            // The matches are listed before removal so the rule table is not modified while it is
            // being enumerated. Rules are keyed by the rule's own hash, not by the component
            // address.
            var permissions = DoipTable.PermmissionsTable.PermissionRules.Values.Where(x => x.ComponentAddress.Equals(adres)).ToList();
            foreach (var permission in permissions)
            {
                DoipTable.PermmissionsTable.PermissionRules.Remove(permission.GetHashCode());
            }

            return permissions;
        }

        public IList<PermissionRule> RemoveGroupPermissionsOfItem(TTAdres adres, TTAdres groepId)
        {
            // Only rules whose group id has function 249 are removed, so a user rule with the same
            // id is kept.
            var permissions = DoipTable.PermmissionsTable.PermissionRules.Values.Where(x => x.ComponentAddress.Equals(adres)).Where(x => x.UserGroupId==groepId && x.UserGroupId.mFnc == 249).ToList();
            foreach (var permission in permissions)
            {
                DoipTable.PermmissionsTable.PermissionRules.Remove(permission.GetHashCode());
            }

            return permissions;
        }

        public IList<PermissionRule> RemovePermissionRulesForGroup(TTAdres groupAddress)
        {
            // Removes every rule for the group, whatever component it covers.
            var rules = DoipTable.PermmissionsTable.PermissionRules.Values.Where(x => x.UserGroupId.Equals(groupAddress)).ToList();
            foreach (var permission in rules)
            {
                DoipTable.PermmissionsTable.PermissionRules.Remove(permission.GetHashCode());
            }

            return rules;
        }

        public IList<PermissionRule> RemoveUserPermissionsOfItem(TTAdres adres, TTAdres userId)
        {
            // Function 248 limits the match to user rules; group rules on the same item are kept.
            var permissions = DoipTable.PermmissionsTable.PermissionRules.Values.Where(x => x.ComponentAddress.Equals(adres)).Where(x => x.UserGroupId==userId && x.UserGroupId.mFnc == 248).ToList();
            foreach (var permission in permissions)
            {
                DoipTable.PermmissionsTable.PermissionRules.Remove(permission.GetHashCode());
            }

            return permissions;
        }


        public TTClockLine RemoveClockLine(TTAdres clockLine)
        {
            //Auto: ab CentralUnit is disregarded, setting to 0;
            var number = (TTAdres)clockLine.Clone();
            number.CentralUnit = 0;
            return RemoveDevice(number, DoipTable.ClockLines);

        }

        public TTLocalMood RemoveLocalMood(TTAdres localMood)
        {
            //Auto: ab CentralUnit is disregarded, setting to 0;
            var number = (TTAdres)localMood.Clone();
            number.CentralUnit = 0;
            return RemoveDevice(number, DoipTable.Localmoods);

        }

        /// <summary>
        /// The address is used as given, including its central unit, so the caller must pass the
        /// same central unit the entry was stored with.
        /// </summary>
        public TTCLCFunction RemoveConstantLightingControl(TTAdres constantLightingControl)
        {
            // Returns null if no control with this exact address exists.
            return RemoveDevice(constantLightingControl, DoipTable.ConstantLightControls);

        }

        public TTSensor RemoveSensor(TTAdres sensor)
        {
            // Sensors are looked up with the central unit included, unlike most functions in this
            // class.
            return RemoveDevice(sensor, DoipTable.Sensors);

        }

        public TTChart RemoveChart(TTAdres chart)
        {
            //This should not take into account the CU
            var number = (TTAdres)chart.Clone();
            // Charts are stored with central unit 0, so the lookup key is normalised to match.
            number.CentralUnit = 0;
            return RemoveDevice(number, DoipTable.Charts);

        }
        public TTLocalMood RemoveTimedLocalMood(TTAdres timedLocalMood)
        {
            //Auto: ab CentralUnit is disregarded, setting to 0;
            var number = (TTAdres)timedLocalMood.Clone();
            number.CentralUnit = 0;
            return RemoveDevice(number, DoipTable.TimedLocalMoods);

        }
        /// <summary>
        /// Step functions are stored as TTLocalMood in their own table.
        /// </summary>
        public TTLocalMood RemoveStepFunction(TTAdres stepFunction)
        {
            //Auto: ab CentralUnit is disregarded, setting to 0;
            var number = (TTAdres)stepFunction.Clone();
            number.CentralUnit = 0;
            return RemoveDevice(number, DoipTable.Stepfuncties);

        }


        public TTFanFnc RemoveFanExhaustFunction(TTAdres fanFunction)
        {
            // Like motion detectors, fans owned by an interface can only be removed through that
            // interface.
            var ownerInterface = DoipTable.GetOwnerInterface<Interface>(fanFunction);
            if (ownerInterface != null)
            {
                throw new Exception($"Fan has a parent interface {ownerInterface.Item2.BusAddress}. Please remove the interface instead");
            }
            // The ownership check uses the original address; only the lookup key has its central
            // unit cleared.
            var number = (TTAdres)fanFunction.Clone();
            number.CentralUnit = 0;
            return RemoveDevice(number, DoipTable.FanFncs);
        }

        public TTFanCoil RemoveFanCoil(TTAdres fanCoil)
        {
            var ownerInterface = DoipTable.GetOwnerInterface<Interface>(fanCoil);
            if (ownerInterface != null)
            {
                throw new Exception($"Fancoil has a parent interface {ownerInterface.Item2.BusAddress}. Please remove the interface instead");
            }
            // Fan coils keep the given central unit in the key, unlike fan exhaust functions.
            return RemoveDevice(fanCoil, DoipTable.FanCoilFncs);
        }

        public TTProcesFnc RemoveProcessFunction(TTAdres procesFnc)
        {
            // Process functions are looked up with central unit 0.
            var number = (TTAdres)procesFnc.Clone();
            number.CentralUnit = 0;
            return RemoveDevice(number, DoipTable.Procesfncs);
        }
    }
}
