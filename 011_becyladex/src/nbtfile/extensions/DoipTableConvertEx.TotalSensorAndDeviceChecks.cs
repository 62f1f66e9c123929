using System;
using System.Collections.Generic;
using System.Linq;
using System.Resources;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtfile.doip;
using be.cyladex.nbtfile.doip.buttons;
using be.cyladex.nbtfile.doip.Extensions;
using be.cyladex.nbtfile.doip.interfaces;
using be.cyladex.nbtfile.doip.motors;
using be.cyladex.nbtfile.exceptions;
using be.cyladex.nbtfile.users;
using be.cyladex.nbtfile.users.cloud;
using Constants = be.cyladex.nbtbase.constants;

namespace be.cyladex.nbtfile.Extensions
{
    /// <summary>
    /// This file should contain the necessary conversions logic for doiptable. If we are adding new elements that need to be containted in the doiptable
    /// this needs to be supplied via code rather than the oneditor file because then normal installations won't have issues.
    /// </summary>
    public static partial class DoipTableConvertEx
    {
        #region Total sensor
        /// <summary>
        /// In 1.1 a conversion is done for senors: PwrMeter. The energy meter sensors will then be converied from type Powermeter to Energy meter with a new added senssor of type total energy meter
        /// </summary>
        /// <param name="doipTable"></param>
        /// <param name="functionSetsInProject"></param>
        /// <returns></returns>
        private static DoipTable AddTotalSensor(this DoipTable doipTable, IList<TTFncSet> functionSetsInProject)
        {
            ////Where to find energy meters:
            foreach (var doipTableInputInterface in doipTable.InputInterfaces.Select(x => x.Value)
                .Where(x => x.Kind == Constants.Interfaces.TC3_BUS || x.Kind == Constants.Interfaces.TELETOUCH_3 ||
                            x.Kind == Constants.Interfaces.TELETOUCH_3_CAN))
            {
                ////Use a tolist to create a clone because foreach doesn't work when modfifing the collection 
                foreach (var doipTableInputInterfaceSensor in doipTableInputInterface.Sensors
                    .Where(x => x.Value.GetSensType() ==
                                Constants.SensorTypeConstants.ENERGY_SENSOR_BASE_TYPE).ToList())
                {
                    // The total sensor's number is the meter's number plus the interface's input
                    // count, so it sits past the last physical input. For example, meter nr 3 on
                    // an interface with 16 inputs gives total sensor nr 19.
                    var totalSensor = new TTSensor(doipTableInputInterfaceSensor.Value.BaseName,
                        doipTableInputInterface.BusAddress.CentralUnit,
                        (short) (doipTableInputInterfaceSensor.Value.Address.mNr + doipTableInputInterface.InpCount));
                    totalSensor.SetType(Constants.SensorTypeConstants.POWER_SENSOR_TOTAL_TYPE);
                    // Energy totals get fixed time bases, and the meter is set to the same values
                    // below.
                    totalSensor.TimeBase = 3; 
                    totalSensor.TotalToDisplayTimeBase = 4;  //Day
                    
                    doipTableInputInterfaceSensor.Value.TimeBase = 3;  
                    doipTableInputInterfaceSensor.Value.TotalToDisplayTimeBase = 4;  //Day

                    //Add the total sensor to the energy meter interface, with a nr that is equal to the iterator of the energy meter + 16
                    
                    doipTableInputInterface.Sensors.Add(doipTableInputInterfaceSensor.Key + 16, totalSensor);
                    // The index on the interface is the meter's key plus 16, and the master index
                    // points back to the meter. For example, meter key 2 gets a total at key 18
                    // with master index 2.
                    totalSensor.IndexOnInterface = doipTableInputInterfaceSensor.Key + 16;
                    totalSensor.MasterIndexOnInterface = doipTableInputInterfaceSensor.Key;
                    // Defaults are applied after the sensor is placed on the interface. The
                    // callbacks return null, so no lookups are resolved here.
                    totalSensor.SetSensorDefaults(doipTableInputInterface, () => doipTable.GlbVar, (x) => null, (x,y) => null);

                    //Create the total sensor a chart link.
                    if (doipTableInputInterfaceSensor.Value.HasChart(doipTable))
                    {
                        //Reserve a spot for the new sensor chart
                        var chartAddress = doipTable.GetNextFunctionAdresses((int)Constants.Functions.AD_CHART, totalSensor.Centrale, 1)[0];
                    
                        //Create the chart
                        var totalSensorSettingsChart =
                            new TTChart(doipTable.ShortNames.FncShort[(int)Constants.Functions.AD_CHART] + " " + chartAddress, totalSensor.Centrale,
                                chartAddress);
                        // The chart gets a single settings entry that points at the new total
                        // sensor.
                        totalSensorSettingsChart.Sensors.Add(new TTFncSet(totalSensor.Fnc, totalSensor.Load, totalSensor.Centrale, Constants.Actions.ACT_SETTINGS, byte.MaxValue, 0));
                    
                        //Add it to the doiptable.
                        doipTable.Charts.Add(totalSensorSettingsChart.GetHashCode(), totalSensorSettingsChart);
                    }
                    
                    //Give ownership of the display to the total sensor device, let the parent device (without options button) point to the sensor (to drop a link) and hide the original total sensor from the config screens.
                    if (doipTableInputInterfaceSensor.Value.ShowOnDisplay)
                    {
                        // Both sensors end up shown when the meter was already on the display.
                        // Otherwise only the total sensor is shown.
                        totalSensor.ShowOnDisplay = true;
                        doipTableInputInterfaceSensor.Value.ShowOnDisplay = true;
                    }
                    else
                    {
                        doipTableInputInterfaceSensor.Value.ShowOnDisplay = false;
                        totalSensor.ShowOnDisplay = true;

                        // The total sensor takes over the meter's preset. The meter gets its own
                        // clone of Empty, so later edits don't touch the shared Empty instance.
                        totalSensor.PresetOutput1 = doipTableInputInterfaceSensor.Value.PresetOutput1;
                        doipTableInputInterfaceSensor.Value.PresetOutput1 = TTFncSet.Empty.Clone();

                        // Every function set in the project whose source is the meter is
                        // re-pointed to the total sensor, so links follow the device that now owns
                        // the display.
                        foreach (var funcSetInProject in functionSetsInProject)
                        {
                            if (funcSetInProject.GetSourceAdres().Equals(doipTableInputInterfaceSensor.Value.Address))
                            {
                                funcSetInProject.mFnc = totalSensor.Fnc;
                                funcSetInProject.Centrale = totalSensor.Centrale;
                                funcSetInProject.Load = totalSensor.Load;
                            }
                        }

                        // The meter's day and night values are doubled onto the total sensor, and
                        // the meter keeps zero, so only the total carries them. For example, Day 5
                        // on the meter becomes Day 10 on the total.
                        totalSensor.Day = doipTableInputInterfaceSensor.Value.Day * 2;
                        doipTableInputInterfaceSensor.Value.Day = 0;
                        totalSensor.Night = doipTableInputInterfaceSensor.Value.Night * 2;
                        doipTableInputInterfaceSensor.Value.Night = 0;
                        // The meter lists the total sensor as linked, so the hidden meter still
                        // leads to it.
                        doipTableInputInterfaceSensor.Value.LinkedSensors.Add(totalSensor.Address);
                    }
                }
                // This second pass handles power meters the same way. The sensor list is copied
                // first, so adding totals while looping does not disturb the enumeration.
                foreach (var doipTableInputInterfaceSensor in doipTableInputInterface.Sensors
                    .Where(x => x.Value.GetSensType() ==
                                Constants.SensorTypeConstants.POWER_SENSOR_BASE_TYPE).ToList())
                {
                    var totalSensor = new TTSensor(doipTableInputInterfaceSensor.Value.BaseName,
                        doipTableInputInterface.BusAddress.CentralUnit,
                        (short) (doipTableInputInterfaceSensor.Value.Address.mNr + doipTableInputInterface.InpCount));
                    totalSensor.SetType(Constants.SensorTypeConstants.ENERGY_SENSOR_TOTAL_TYPE);
                    // Unlike the energy branch, a power total inherits the meter's own time base.
                    // Only the display time base is forced to day.
                    totalSensor.TimeBase = doipTableInputInterfaceSensor.Value.TimeBase;
                    totalSensor.TotalToDisplayTimeBase = 4;  //Day
                    doipTableInputInterfaceSensor.Value.TotalToDisplayTimeBase = 4;

                    //Add the total sensor to the energy meter interface, with a nr that is equal to the iterator of the energy meter + 16
                    
                    doipTableInputInterface.Sensors.Add(doipTableInputInterfaceSensor.Key + 16, totalSensor);
                    totalSensor.IndexOnInterface = doipTableInputInterfaceSensor.Key + 16;
                    totalSensor.MasterIndexOnInterface = doipTableInputInterfaceSensor.Key;
                    totalSensor.SetSensorDefaults(doipTableInputInterface, () => doipTable.GlbVar, (x) => null, (x,y) => null);

                    //Create the total sensor a chart link.
                    if (doipTableInputInterfaceSensor.Value.HasChart(doipTable))
                    {
                        //Reserve a spot for the new sensor chart
                        var chartAddress = doipTable.GetNextFunctionAdresses((int)Constants.Functions.AD_CHART, totalSensor.Centrale, 1)[0];
                    
                        //Create the chart
                        var totalSensorSettingsChart =
                            new TTChart(doipTable.ShortNames.FncShort[(int)Constants.Functions.AD_CHART] + " " + chartAddress, totalSensor.Centrale,
                                chartAddress);
                        totalSensorSettingsChart.Sensors.Add(new TTFncSet(totalSensor.Fnc, totalSensor.Load, totalSensor.Centrale, Constants.Actions.ACT_SETTINGS, byte.MaxValue, 0));
                    
                        //Add it to the doiptable.
                        doipTable.Charts.Add(totalSensorSettingsChart.GetHashCode(), totalSensorSettingsChart);
                    }
                    
                    //Give ownership of the display to the total sensor device, let the parent device (without options button) point to the sensor (to drop a link) and hide the original total sensor from the config screens.
                    if (doipTableInputInterfaceSensor.Value.ShowOnDisplay)
                    {
                        totalSensor.ShowOnDisplay = true;
                        doipTableInputInterfaceSensor.Value.ShowOnDisplay = true;
                    }
                    else
                    {
                        doipTableInputInterfaceSensor.Value.ShowOnDisplay = false;
                        totalSensor.ShowOnDisplay = true;
                        
                        totalSensor.PresetOutput1 = doipTableInputInterfaceSensor.Value.PresetOutput1;
                        doipTableInputInterfaceSensor.Value.PresetOutput1 = TTFncSet.Empty.Clone();

                        foreach (var funcSetInProject in functionSetsInProject)
                        {
                            if (funcSetInProject.GetSourceAdres().Equals(doipTableInputInterfaceSensor.Value.Address))
                            {
                                funcSetInProject.mFnc = totalSensor.Fnc;
                                funcSetInProject.Centrale = totalSensor.Centrale;
                                funcSetInProject.Load = totalSensor.Load;
                            }
                        }

                        totalSensor.Day = doipTableInputInterfaceSensor.Value.Day * 2;
                        doipTableInputInterfaceSensor.Value.Day = 0;
                        totalSensor.Night = doipTableInputInterfaceSensor.Value.Night * 2;
                        doipTableInputInterfaceSensor.Value.Night = 0;
                        doipTableInputInterfaceSensor.Value.LinkedSensors.Add(totalSensor.Address);
                    }
                }
            }
            return doipTable;
        }

        #endregion
        
        #region Missing system regimes
        /// <summary>
        /// Make sure all system regimes available.
        /// </summary>
        /// <param name="doipTable"></param>
        private static DoipTable AddMissingRegimes(this DoipTable doipTable)
        {
            // Regimes are added before clock tables.
            doipTable.AddRegimes();
            doipTable.AddClockTables();
            return doipTable;
        }
        #endregion

        #region Link clock table lines to their clock table
        
        /// <summary>
        /// We restore the link between the clock tables and their linked clock lines
        /// </summary>
        /// <param name="doipTable"></param>
        private static DoipTable RestoreClockTableLinks(this DoipTable doipTable)
        {
            // Each clock line is added to the fixed clock table for its list type. Indexing
            // ClockTables throws if that table is absent, so AddMissingRegimes must run before
            // this. Adding a line whose address is already in the table can also throw.
            foreach (var clockLine in doipTable.ClockLines.Values)
            {
                switch (clockLine.ClockList)
                {
                    case Constants.ClockTableTypes.DaysOfWeekClockList:
                        doipTable.ClockTables[TTAdresses.ContinuesClockTable.GetHashCode()].ClockLines.Add(clockLine.Address, new TTFncSet(clockLine.Address, Constants.Actions.ACT_CLOCKLINE, 0, 0));
                        break;
                    case Constants.ClockTableTypes.MondayToFridayClockList:
                        doipTable.ClockTables[TTAdresses.WorkDaysClockTable.GetHashCode()].ClockLines.Add(clockLine.Address, new TTFncSet(clockLine.Address, Constants.Actions.ACT_CLOCKLINE, 0, 0));
                        break;
                    case Constants.ClockTableTypes.SaturdayAndSundayClockList:
                        doipTable.ClockTables[TTAdresses.WeekendClockTable.GetHashCode()].ClockLines.Add(clockLine.Address, new TTFncSet(clockLine.Address, Constants.Actions.ACT_CLOCKLINE, 0, 0));
                        break;
                    case Constants.ClockTableTypes.SpecialClockList:
                        doipTable.ClockTables[TTAdresses.SpecialClockTable.GetHashCode()].ClockLines.Add(clockLine.Address, new TTFncSet(clockLine.Address, Constants.Actions.ACT_CLOCKLINE, 0, 0));
                        break;
                    case Constants.ClockTableTypes.PresenceSimulationClockList:
                        doipTable.ClockTables[TTAdresses.PresenceSimulationClockTable.GetHashCode()].ClockLines.Add(clockLine.Address, new TTFncSet(clockLine.Address, Constants.Actions.ACT_CLOCKLINE, 0, 0));
                        break;
                    default:
                        // A list type outside the five known ones stops the whole load instead of
                        // leaving the line unlinked.
                        throw new System.NotImplementedException("Unable to add clock line of list type " + clockLine.ClockList + " to the correct clock table");
                }
            }
            return doipTable;
        }
        #endregion

        #region Convert local moods with only motors to motor group

        /// <summary>
        /// Convert local moods with only motors to motor group
        /// </summary>
        /// <param name="doipTable"></param>
        private static DoipTable ConvertLocalMoodsWithOnlyMotorsToMotorGroups(this DoipTable doipTable)
        {
            foreach (var localMood in doipTable.Localmoods)
            {
                // The query is lazy. It is evaluated by Count and Select before mOutput is
                // rewritten below, so both see the original outputs.
                var motors = localMood.Value.mOutput.Where(x => x.mFnc == (byte)Constants.Functions.AD_MOTOR && x.Act == Constants.Actions.ACT_COMMAND);

                // Only moods with more than one motor command are converted. A single motor stays
                // a plain output.
                if (motors.Count() > 1)
                {
                    // Devices are looked up by each output's centrale, function and load. The
                    // group's centrale comes from the first motor found.
                    var motorsInLocalMood = motors.Select(x => doipTable.GetDevice<TTMotorBase>(new TTAdres(x.Centrale, x.mFnc, x.Load), false)).ToList();

                    //pick centrale from the first motor and room from localmood.
                    var centrale = motorsInLocalMood.First().Centrale;
                    var adres = doipTable.GetNextFunctionAdresses((int)Constants.Functions.AD_MOTORGROUP, centrale, 1, true, 1001)[0];

                    var motorGroup = new TTMotorGroup(localMood.Value.Name, centrale, adres);
                    motorGroup.Room = localMood.Value.Room;

                    //add motors to motor group.
                    motorGroup.Motors.AddRange(motorsInLocalMood);
                    // The indexer is used, so a group with the same hash replaces an existing
                    // entry instead of throwing.
                    doipTable.MotorGroups[motorGroup.GetHashCode()] = motorGroup;

                    //only the first motor need to be switched to the motorgroup, the others need to be removed from the localmood.
                    var firstMotor = true;
                    // The first motor output is rewritten to command the new group. Later motor
                    // outputs become empty, so the mood fires the group once instead of each motor
                    // separately.
                    for (int i = 0; i < localMood.Value.mOutput.Length; i++)
                    {
                        if (localMood.Value.mOutput[i].mFnc == (byte)Constants.Functions.AD_MOTOR && localMood.Value.mOutput[i].Act == Constants.Actions.ACT_COMMAND)
                        {
                            if (firstMotor)
                            {
                                localMood.Value.mOutput[i].mFnc = motorGroup.Fnc;
                                localMood.Value.mOutput[i].Load = motorGroup.Load;
                                localMood.Value.mOutput[i].Centrale = motorGroup.Centrale;
                                firstMotor = false;
                            }
                            else
                            {
                                localMood.Value.mOutput[i] = TTFncSet.Empty.Clone();
                            }
                        }
                    }
                }
            }
            return doipTable;
        }

        #endregion

        #region Validations for overlapping devices

        /// <summary>
        /// Check if overlapping devices are present in the doiptable.
        /// </summary>
        /// <param name="table"></param>
        private static Tuple<DoipTable, IEnumerable<Tuple<TTDevice, Interface>>> CheckOverlappingDevices(
            this Tuple<DoipTable, IEnumerable<Tuple<TTDevice, Interface>>> table)
        {
            //First check if any devices with equal nrs exist. If so throw an exception, because we cannot 
            //guarantee the system integrity otherwise.
            var devicesWithEqualNr = table.Item2.GroupBy(x => x.Item1.Address).Where(x => x.Count() > 1).ToList();
            // Devices sharing an address make the load fail. Every member of each duplicate group
            // is listed in the message.
            if (devicesWithEqualNr.Count > 0)
            {
                // Entries with no device or no address are left out of the message text. The
                // parent name is added only when an interface is known.
                var devices = devicesWithEqualNr.SelectMany(x => x).Where(x => x.Item1 != null && x.Item1.Address != null).Select(x =>
                    {
                        if (x.Item2 == null)
                        {
                            return "Address: " + x.Item1.Address;
                        }

                        return "Address: " + x.Item1.Address + " Parent: " + x.Item2.Name;
                    })
                    .Aggregate((x, y) => x + " | " + y + "\r\n");

                throw new AggregateNbtParserException(table.Item1, new Exception[] { new OverlappingDevicesException("Devices with overlapping addresses found for " + devices, devicesWithEqualNr) });
            }

            return table;
        }

        
        /// <summary>
        /// Check if devices with number 0 are present in the doiptable.
        /// </summary>
        /// <param name="table"></param>
        private static Tuple<DoipTable, IEnumerable<Tuple<TTDevice, Interface>>> CheckZeroLoadDevices(
            this Tuple<DoipTable, IEnumerable<Tuple<TTDevice, Interface>>> table)
        {
            // Buttons without options, rooms and clock tables may legally have number 0, so they
            // are excluded.
            var devicesWithZeroAddress = table.Item2.Where(x => x.Item1.Address.mNr < 1)
                .Where(x => !(x.Item1 is NoOptionsButton))
                .Where(x => !(x.Item1 is TTRoom))
                .Where(x => !(x.Item1 is TTClockTable))
                .ToList();
            
            // The load is rejected when any remaining device has a number below 1.
            if (devicesWithZeroAddress.Count > 0)
            {
                var devices = devicesWithZeroAddress
                    .Select(x => x.Item1.Address.ToString())
                    .Aggregate((x, y) => x + " | " + y);

                throw new AggregateNbtParserException(table.Item1, new Exception[] { new DevicesWithZeroAsNumberException("Devices with nr 0 found for " + devices, devicesWithZeroAddress.Select(x => x.Item1).ToList()) });
            }

            return table;
        }
        #endregion
        #region ProSoft
        /// <summary>
        /// If inputs have an inpstart value, these will be reset to -1.
        /// </summary>
        /// <param name="doipTable"></param>
        /// <returns></returns>
        private static DoipTable ClearInputStart(this DoipTable doipTable)
        {
            // Only card input interfaces are reset. Other input interfaces keep their start value.
            foreach (var cardInputInterface in doipTable.InputInterfaces.Select(x => x.Value).OfType<CardInputInterface>())
            {
                cardInputInterface.InpStart = -1;
            }

            return doipTable;

        }

        /// <summary>
        /// All users with group 1 (NoGroupAssigned in old files) get group 0
        /// </summary>
        /// <param name="doipTable"></param>
        /// <returns></returns>
        private static DoipTable ChangeAllGroupToGuest(this DoipTable doipTable)
        {
            //group anders vervangen als group 0 niet bestaat
            var groups = doipTable.UserTable.Groups;
            // Users in group 1 are moved to group 0 before the group itself is renumbered, so
            // their group reference keeps matching.
            foreach (var user in doipTable.UserTable.Users.Select(x => x.Value).Where(x => x.Group.mNr == 1))
            {
                user.Group.mNr = 0;
            }

            // The existing group 1 becomes group 0 in place, with the localized name and access
            // rule behavior 0.
            var group = groups.Select(x => x.Value).FirstOrDefault(x => x.Address.mNr == 1);
            var rm = new ResourceManager("be.cyladex.resources.Resources.CardSoftRes",
                typeof(be.cyladex.resources.Resources.ProsoftNames).Assembly);
            if (group != null)
            {
                
                groups.Remove(group.Address);
                group.Address.mNr = 0;
                groups[group.Address] = group;
                group.Name = rm.GetString("NoGroupAssigned");
                group.AccessRuleBehavior = 0;
            }
            else
            {
                // When no group 1 exists, a new group is created with the localized name and
                // access rule behavior 0.
                var noOneGroup = new Group(rm.GetString("NoGroupAssigned"),
                    new TTAdres(0, 249, 0));
                noOneGroup.AccessRuleBehavior = 0;
                
                groups.Add(noOneGroup.Address, noOneGroup);
            }

            // The guest user is written through the indexer, so running this again replaces the
            // guest user instead of adding a second one.
            var guestUser = new User(new TTAdres(0, 248, 0), "Guest");
            guestUser.CloudRole = CloudRoleBase.CreateCloudRole(CloudRoles.User);
            // The guest's group uses the same address as the group created above when none
            // existed.
            guestUser.Group = new TTAdres(0, 249, 0);
            doipTable.UserTable.Users[guestUser.Address] = guestUser;

            return doipTable;
            
        }
        #endregion
    }
}
