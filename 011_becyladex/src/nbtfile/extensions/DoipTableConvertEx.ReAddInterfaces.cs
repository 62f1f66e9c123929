/*
 * Private extension steps that change a DoipTable in place and return the same instance, so calls
 * can be chained. Isgui interfaces with no sensor count get one from their interface definition,
 * and solar-power GUIs get a new project type. Digital-input-style and P1 interfaces are taken out
 * of InputInterfaces, given fresh sensor addresses (and a new latch for P1), and stored back.
 * References to their old addresses are then moved in the given function sets, AURUS OLED display
 * entries and Opus room functions. Dimmer groups that no constant light control uses are removed.
 */
using System.Collections.Generic;
using System.Linq;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtfile.doip;
using be.cyladex.nbtfile.doip.Extensions;
using be.cyladex.nbtfile.doip.interfaces;
using be.cyladex.nbtfile.interfaces;
using OpusTable;

namespace be.cyladex.nbtfile.Extensions
{
    /// <summary>
    /// Extension class to convert a doip <see cref="DoipTable"/> into another sensor type
    /// </summary>
    public static partial class DoipTableConvertEx
    {
        /// <summary>
        /// restores the sensor total on an isgui interface with type hvac overip
        /// </summary>
        /// <param name="doipTable">the doip table containing the interfaces</param>
        /// <param name="tdsInterfaceService">the interface service that can retrieve the corresponding definitions</param>
        private static DoipTable RestoreSensorTotals(this DoipTable doipTable, ITdsInterfaceService tdsInterfaceService)
        {
            // Only Isgui interfaces whose SensCount is 0 are filled in; interfaces that already
            // have a count are left as they are.
            var isguiInterfaces = doipTable.InputInterfaces
                .Select(x => x.Value)
                .Where(x => x.Kind == Interfaces.Isgui)
                .Where(x => x.SensCount == 0)
                .ToList();

            foreach (var isgui in isguiInterfaces)
            {
                // The definition is looked up by the interface's kind, and the interface's Option
                // is matched against the Id of the possible interface types.
                var tdsInterfaceDefinition = tdsInterfaceService.GetTdsInterfaceDefinition(isgui.GetKind());
                var possibleIsgui = tdsInterfaceDefinition.PossibleTdsInterfaceTypes.Where(x => x.Id == isgui.Option);
                // First throws if no possible type has a matching Id, and the exception leaves
                // this method. Interfaces handled earlier in the list keep their new counts. If
                // several types match, the first one's MaximumSensorZones is used.
                isgui.SensCount = possibleIsgui.Select(x => x.HVACConfiguration.MaximumSensorZones).First();
            }
            return doipTable;
        }

        private static DoipTable ConvertIsgui(this DoipTable doipTable)
        {
            // Only the TDS value of matching GUIs changes, so the Guis collection itself is not
            // modified while it is enumerated.
            foreach (var doipGui in doipTable.Guis.Where(x => x.Value.TDS == (int)ProjectType.MqTTSolarPower))
            {
                doipGui.Value.TDS = (int)ProjectType.MqttSolarPowerIfGui;
            }
            return doipTable;
        }

        private static DoipTable RemoveAndReAddDigitalInputInterfaces(this DoipTable doipTable, IList<TTFncSet> functionSetsInProject)
        {
            // ToList takes a snapshot because the loop removes entries from InputInterfaces and
            // adds them back. Interfaces without sensors are skipped.
            var digitalInInterfaces = doipTable.InputInterfaces
                .Select(x => x.Value)
                .Where(x => x.Kind == Interfaces.DigitalIn || x.Kind == Interfaces.Ttip || x.Kind == Interfaces.TTipLed)
                .Where(x => x.Sensors.Any())
                .ToList();

            // The interface is removed before GetNextFunctionAdresses runs and is stored back
            // after its SensStart and loads change. The key it is stored under is the GetHashCode
            // value taken after those changes.
            foreach (var digitalInputOld in digitalInInterfaces)
            {
                // Clones are taken before any load is reassigned, so adresList keeps the old
                // addresses that the matching steps below rely on.
                List<TTAdres> adresList = digitalInputOld.Sensors.Select(x => x.Value.Address.Clone()).OfType<TTAdres>().ToList();
                
                //Remove old digitalInput
                doipTable.InputInterfaces.Remove(digitalInputOld.GetHashCode());
                
                //Add new one
                int offset = doipTable.GetNextFunctionAdresses(
                    function: (int)Functions.Sensor,
                    centralUnitAddress: digitalInputOld.BusAddress.CentralUnit,
                    countOfAddressesNeeded: digitalInputOld.SensCount)[0];

                // The old start is kept to work out the shift. For example, an old SensStart of 20
                // and a new offset of 35 give offsetToAdd = 15.
                int oldSensorStart = digitalInputOld.SensStart;
                digitalInputOld.SensStart = (short)offset;
                foreach (var kvp in digitalInputOld.Sensors)
                {
                    // Each sensor's number is the new start plus its key in Sensors. For example,
                    // offset 35 and key 2 give load 37.
                    kvp.Value.Load = (short)(offset + kvp.Key);
                }
                
                doipTable.InputInterfaces[digitalInputOld.GetHashCode()] = digitalInputOld;

                // Calculate the offset
                var offsetToAdd = digitalInputOld.SensStart - oldSensorStart;

                // Get all others
                var aurusOledSensors = doipTable.InputInterfaces
                                        .Select(x => x.Value)
                                        .OfType<AURUS_OLED_Interface>()
                                        .Select(x => (AURUS_OLED_BASE)x);


                // A function set whose source address equals one of the old sensor addresses has
                // its Load moved by the same shift; with offsetToAdd 15, a Load of 22 becomes 37.
                foreach (var functionSet in functionSetsInProject)
                {
                    if (adresList.FirstOrDefault(x => x.Equals(functionSet.GetSourceAdres())) != null)
                    {
                        //Update the source adres on all function sets
                        functionSet.Load = (short)(functionSet.Load + offsetToAdd);
                    }
                }

                // aurusOledSensors is a deferred query, so it runs here against InputInterfaces as
                // they are after the reinsertion.
                foreach (var item in aurusOledSensors)
                {

                    // Go over the sensor display info
                    foreach (var dîspInfo in item.SensorDisplayInfo)
                    {
                        // Display entries are keyed by a TTAdres hash code, so each old address's
                        // hash is compared with mKey.
                        if (adresList.Any(x => x.GetHashCode() == dîspInfo.mKey))
                        {
                            // Update the key
                            TTAdres old = new TTAdres(dîspInfo.mKey);
                            // The address is rebuilt from the key, its number is shifted and it is
                            // hashed again; with mKey for number 22 and a shift of 15, the new key
                            // is the hash of number 37.
                            old.mNr = (short)(old.mNr + offsetToAdd);
                            dîspInfo.mKey = old.GetHashCode();

                            // The sensor at the shifted address supplies the visibility flag for
                            // the display entry.
                            var relevantSensor = doipTable.GetDevice<TTSensor>(old);
                            dîspInfo.mVisible = relevantSensor.ShowOnDisplay;
                        }
                    }
                }

                // Update the opus interfaces (fenster kontakt)
                var opusInterfaces = doipTable.InputInterfaces
                    .Select(x => x.Value)
                    .OfType<OpusInterface<global::OpusTable.OpusTable>>()
                    .ToList();

                foreach (var opus in opusInterfaces)
                {
                    foreach (var item in opus.Table.Rooms.SelectMany(x => x.Funtions))
                    {
                        // An Opus room function matches when its central unit, function type and
                        // load equal the unit, function and number of an old address.
                        if (adresList.Any(x => x.CentralUnit == item.Central && x.mFnc == item.FunctionType && x.mNr == item.Load))
                        {
                            item.Load = (short) (item.Load + offsetToAdd);
                        }
                    }
                }
            }
            return doipTable;
        }

        private static DoipTable RemoveAndReAddP1Interfaces(this DoipTable doipTable, IList<TTFncSet> functionSetsInProject)
        {
            // Every P1 interface is handled, including ones without sensors.
            var p1Interfaces = doipTable.InputInterfaces
                .Select(x => x.Value)
                .Where(x => x.Kind == Interfaces.P1)
                .ToList();

            // Each interface is handled inside a try block. On any exception, the catch stores the
            // interface back under its hash code so it stays in the table, but changes made before
            // the failure are kept.
            foreach (var then in p1Interfaces)
            {
                try
                {
                    // Create list with old sensor adres's
                    Dictionary<TTAdres, TTSensor> oldMapping = then.Sensors.ToDictionary(x => (TTAdres)x.Value.Address.Clone(), y => y.Value);

                    //Remove old p1
                    doipTable.InputInterfaces.Remove(then.GetHashCode());

                    //Add new one
                    int latch = doipTable.GetNextILatch(kind: (int) Interfaces.P1, addMInterface: false, iinterf: null, cen: then.Address.CentralUnit)[0];
                    // Buttons are moved to the new latch: each button's load is the latch plus its
                    // key.
                    then.InpStart = latch;
                    foreach (var but in then.GetButtons())
                    {
                        but.Value.Load = (short)(latch + but.Key);
                    }

                    var offset = doipTable.GetNextFunctionAdresses(
                        function: (int) Functions.Sensor,
                        centralUnitAddress: then.BusAddress.CentralUnit,
                        countOfAddressesNeeded: then.SensCount)[0];

                    // Sensors first get start + key, just as in the digital input case, before
                    // they are rearranged below.
                    then.SensStart = offset;
                    foreach (var sen in then.Sensors)
                    {
                        sen.Value.Load = (short)(offset + sen.Key);
                    }

                    doipTable.InputInterfaces[then.GetHashCode()] = then;

                    // The sensors are copied out and the collection is cleared, so only indices 0
                    // to 4 come back in the new slot layout; any other index is dropped.
                    List<KeyValuePair<int, TTSensor>> sensors = then.Sensors.ToList();
                    then.Sensors.Clear();
                    // Holds the companion sensor created for index 3 (slot 9). Function sets that
                    // pointed at the direction-aware total use it.
                    TTSensor dualRateSensorIndex = null;
                    foreach (var sensorD in sensors)
                    {
                        int index = sensorD.Key;
                        TTSensor ttSensor = sensorD.Value;
                        // Old index 0 stays at slot 0, keeping load SensStart + 0 from above, and
                        // gets companions at slots 1, 10, 11 and 12. With SensStart 40, these have
                        // numbers 41, 50, 51 and 52.
                        if (index == 0) // Power
                        {
                            ttSensor.ConsumerCategory = 0;
                            ttSensor.SetType((int) Sensors.StandardExt);
                            ttSensor.SetSensorDefaults(then, () => doipTable.GlbVar);
                            ttSensor.ShowOnDisplay = true;
                            ttSensor.IndexOnInterface = 0;
                            ttSensor.MasterIndexOnInterface = 0;
                            then.AddSensorForIndex(ttSensor, ttSensor.IndexOnInterface);

                            // New sensors are built from the base name, the central unit and
                            // SensStart plus the slot, so their numbers follow the same start +
                            // slot rule.
                            var tempSens1 = new TTSensor(ttSensor.BaseName, then.BusAddress.CentralUnit, (short) (then.SensStart + 1));
                            tempSens1.ShowOnDisplay = true;
                            tempSens1.ConsumerCategory = 0;
                            tempSens1.SetType((int) Sensors.StandardGasInAlarm);
                            tempSens1.IndexOnInterface = index + 1;
                            tempSens1.MasterIndexOnInterface = 0;
                            then.AddSensorForIndex(tempSens1, tempSens1.IndexOnInterface);
                            // The index 0 sensor is linked to its slot 1 companion. The index 1
                            // sensor is linked the same way further down. The other indices set no
                            // links.
                            ttSensor.LinkedSensors.Add(tempSens1.Address);

                            var tempSens2 = new TTSensor(ttSensor.BaseName, then.BusAddress.CentralUnit, (short) (then.SensStart + 10));
                            tempSens2.ConsumerCategory = 0;
                            tempSens2.SetType((int) Sensors.ActivePower);
                            tempSens2.SetSensorDefaults(then, () => doipTable.GlbVar);
                            tempSens2.IndexOnInterface = 10;
                            tempSens2.MasterIndexOnInterface = 0;
                            then.AddSensorForIndex(tempSens2, tempSens2.IndexOnInterface);

                            var tempSens3 = new TTSensor(ttSensor.BaseName, then.BusAddress.CentralUnit, (short)(then.SensStart + 11));
                            tempSens3.ConsumerCategory = 0;
                            tempSens3.SetType((int)Sensors.ReactivePower);
                            tempSens3.SetSensorDefaults(then, () => doipTable.GlbVar);
                            tempSens3.IndexOnInterface = 11;
                            tempSens3.MasterIndexOnInterface = 0;
                            then.AddSensorForIndex(tempSens3, tempSens3.IndexOnInterface);

                            var tempSens4 = new TTSensor(ttSensor.BaseName, then.BusAddress.CentralUnit, (short)(then.SensStart + 12));
                            tempSens4.ConsumerCategory = 0;
                            tempSens4.SetType((int)Sensors.ApparentPower);
                            tempSens4.SetSensorDefaults(then, () => doipTable.GlbVar);
                            tempSens4.IndexOnInterface = 12;
                            tempSens4.MasterIndexOnInterface = 0;
                            then.AddSensorForIndex(tempSens4, tempSens4.IndexOnInterface);
                        }
                        else if (index == 1) // Power L1
                        {
                            ttSensor.SetType((int) Sensors.StandardExt);
                            ttSensor.SetSensorDefaults(then, () => doipTable.GlbVar);

                            ttSensor.ConsumerCategory = 1;
                            ttSensor.ShowOnDisplay = true;
                            // Old index 1 moves from SensStart + 1 to slot 4, and its companion
                            // takes slot 5.
                            ttSensor.Load = (short)(then.SensStart + 4);
                            ttSensor.IndexOnInterface = 4;
                            ttSensor.MasterIndexOnInterface = 4;
                            then.AddSensorForIndex(ttSensor, ttSensor.IndexOnInterface);

                            var tempSens1 = new TTSensor(ttSensor.BaseName, then.BusAddress.CentralUnit, (short) (then.SensStart + 5));
                            tempSens1.ShowOnDisplay = true;
                            tempSens1.ConsumerCategory = 1;
                            tempSens1.SetType((int) Sensors.StandardGasInAlarm);
                            tempSens1.IndexOnInterface = 5;
                            tempSens1.MasterIndexOnInterface = 4;
                            then.AddSensorForIndex(tempSens1, tempSens1.IndexOnInterface);

                            ttSensor.LinkedSensors.Add(tempSens1.Address);
                        }
                        else if (index == 2) // Total Power
                        {
                            ttSensor.ConsumerCategory = 0;
                            ttSensor.SetType((int) Sensors.TotalPower);
                            ttSensor.SetSensorDefaults(then, () => doipTable.GlbVar);

                            ttSensor.ShowOnDisplay = true;
                            // Old index 2 moves to slot 6, with a dual-rate companion at slot 7;
                            // with SensStart 40 these are 46 and 47.
                            ttSensor.Load = (short)(then.SensStart + 6);
                            ttSensor.IndexOnInterface = 6;
                            ttSensor.MasterIndexOnInterface = 6;
                            then.AddSensorForIndex(ttSensor, ttSensor.IndexOnInterface);

                            var tempSens1 = new TTSensor(ttSensor.BaseName, then.BusAddress.CentralUnit, (short) (then.SensStart + 7));
                            tempSens1.ShowOnDisplay = true;
                            tempSens1.ConsumerCategory = 0;
                            tempSens1.SetType((int) Sensors.TotalPowerDualRate);
                            tempSens1.IndexOnInterface = 7;
                            tempSens1.MasterIndexOnInterface = 6;
                            then.AddSensorForIndex(tempSens1, tempSens1.IndexOnInterface);
                        }
                        else if (index == 3) // Total Power +/-
                        {
                            ttSensor.ConsumerCategory = 0;
                            ttSensor.SetType((int) Sensors.TotalPowerWithDirection);
                            ttSensor.SetSensorDefaults(then, () => doipTable.GlbVar);

                            ttSensor.ShowOnDisplay = true;
                            // Old index 3 moves to slot 8, and its dual-rate companion goes to
                            // slot 9.
                            ttSensor.Load = (short) (then.SensStart + 8);
                            ttSensor.IndexOnInterface = 8;
                            ttSensor.MasterIndexOnInterface = 8;
                            then.AddSensorForIndex(ttSensor, ttSensor.IndexOnInterface);

                            dualRateSensorIndex = new TTSensor(ttSensor.BaseName, then.BusAddress.CentralUnit, (short) (then.SensStart + 9));
                            dualRateSensorIndex.ShowOnDisplay = true;
                            dualRateSensorIndex.ConsumerCategory = 0;
                            dualRateSensorIndex.SetType((int) Sensors.TotalPowerWithDirectionDualRate);
                            dualRateSensorIndex.IndexOnInterface = 9;
                            dualRateSensorIndex.MasterIndexOnInterface = 8;
                            then.AddSensorForIndex(dualRateSensorIndex, dualRateSensorIndex.IndexOnInterface);
                        }
                        else if (index == 4) // Gas
                        {
                            ttSensor.ConsumerCategory = 0;
                            ttSensor.SetType((int) Sensors.GasSensor);
                            ttSensor.SetSensorDefaults(then, () => doipTable.GlbVar);

                            ttSensor.ShowOnDisplay = true;
                            // Old index 4 moves to slot 2, with a total-amount companion at slot
                            // 3.
                            ttSensor.Load = (short) (then.SensStart + 2);
                            ttSensor.IndexOnInterface = 2;
                            ttSensor.MasterIndexOnInterface = 0;
                            then.AddSensorForIndex(ttSensor, ttSensor.IndexOnInterface);

                            var tempSens1 = new TTSensor(ttSensor.BaseName, then.BusAddress.CentralUnit, (short) (then.SensStart + 3));
                            tempSens1.ShowOnDisplay = true;
                            tempSens1.ConsumerCategory = 1;
                            tempSens1.SetType((int)Sensors.GenericTotalAmount);
                            tempSens1.IndexOnInterface = 3;
                            tempSens1.MasterIndexOnInterface = 0;
                            then.AddSensorForIndex(tempSens1, tempSens1.IndexOnInterface);
                        }
                    }

                    // Update actions
                    foreach (var functionSet in functionSetsInProject)
                    {
                        // A function set that pointed at an old address takes that sensor's
                        // current number. The values in oldMapping are the reworked sensors, so
                        // the type check sees the types set in the loop above.
                        if (oldMapping.ContainsKey(functionSet.GetSourceAdres()))
                        {
                            var functionSetOldSensor = oldMapping[functionSet.GetSourceAdres()];
                            // A function set that pointed at the sensor now typed
                            // TotalPowerWithDirection is sent to the slot 9 dual-rate companion,
                            // if one was created.
                            if (functionSetOldSensor.GetSensType() == (int) Sensors.TotalPowerWithDirection && dualRateSensorIndex != null)
                            {
                                functionSet.Load = dualRateSensorIndex.Address.mNr;
                            }
                            else
                            {                       
                                functionSet.Load = functionSetOldSensor.Address.mNr;
                            }
                        }
                    }

                    var aurusOledSensors = doipTable.InputInterfaces
                        .Select(x => x.Value)
                        .OfType<AURUS_OLED_Interface>()
                        .Select(x => (AURUS_OLED_BASE)x);

                    foreach (var item in aurusOledSensors)
                    {
                        // Go over the sensor display info
                        foreach (var dîspInfo in item.SensorDisplayInfo)
                        {
                            // The display key is turned back into a TTAdres so it can be looked up
                            // among the old addresses. This relies on TTAdres equality for
                            // dictionary keys.
                            var oldTtsAdres = new TTAdres(dîspInfo.mKey);
                            if (oldMapping.ContainsKey(oldTtsAdres))
                            {
                                // The entry is rekeyed to the hash of the sensor's current
                                // address, and visibility follows that sensor's ShowOnDisplay.
                                dîspInfo.mKey = oldMapping[oldTtsAdres].Address.GetHashCode();
                                dîspInfo.mVisible = oldMapping[oldTtsAdres].ShowOnDisplay;
                            }
                        }
                    }

                    // Update the opus interfaces (fenster kontakt)
                    var opusInterfaces = doipTable.InputInterfaces
                        .Select(x => x.Value)
                        .OfType<OpusInterface<global::OpusTable.OpusTable>>()
                        .ToList();

                    foreach (var opus in opusInterfaces)
                    {
                        foreach (var item in opus.Table.Rooms.SelectMany(x => x.Funtions))
                        {
                            // The room function's central, function type and load form the address
                            // to look up, so only functions that pointed at an old P1 sensor are
                            // changed.
                            var oldTtsAdres = new TTAdres(item.Central, item.FunctionType, item.Load);
                            if (oldMapping.ContainsKey(oldTtsAdres))
                            {
                                item.Load = oldMapping[oldTtsAdres].Address.mNr;
                            }
                        }
                    }
                }
                catch (System.Exception)
                {
                    // Reinserts the interface that was removed at the start of the try block, so a
                    // failed rework does not drop it from the table.
                    doipTable.InputInterfaces[then.GetHashCode()] = then;
                }
            }

            return doipTable;
        }

        private static DoipTable RemoveDimmerGroups(this DoipTable doipTable)
        {
            // A group is kept only if some function set of some constant light control has the
            // group's address as its source. The query runs over a ToList copy, so removing
            // entries below does not change the sequence being enumerated.
            var dimmerGroupsToRemove = doipTable.DimmerGroups.ToList().Where(x => !doipTable.ConstantLightControls.Values.Any(y => y.GetAllFunctionSets().Any(z => z.GetSourceAdres().Equals(x.Value.Address))));

            foreach (var item in dimmerGroupsToRemove)
            {
                doipTable.DimmerGroups.Remove(item.Key);
            }
            foreach (var item in doipTable.DimmerGroups.Values)
            {
                // Every remaining dimmer group gets icon 2.
                item.Icon = 2;
            }

            return doipTable;
        }
    }
}
