/*
 * Reacts to a change in the sensor type combo by creating, removing or retyping the sensor behind
 * the active input, and keeps related entries on the same interface in step. It first finds the
 * existing sensor: on GEN25 thermostats it is keyed by the P1 list selection, otherwise by
 * mInputNr. It then picks one of three branches from the chosen key and whether a sensor was
 * found: key 0 removes the sensor, a non-zero key with no sensor creates one, and a different
 * non-zero key retypes it. Each branch also maintains companion sensors, GEN25 linked sensors, and
 * the Rh, VOC, CO2 and particle reference lists held by a sensor at a fixed key. CurrentSensor is
 * refreshed at the end.
 */
namespace be.cyladex.nbtbase.forms
{
    using be.cyladex.nbtbase;
    using be.cyladex.nbtbase.classes;
    using be.cyladex.nbtbase.constants;
    using be.cyladex.nbtbase.WorkspaceContext;
    using be.cyladex.nbtfile;
    using be.cyladex.nbtfile.doip;
    using be.cyladex.nbtfile.doip.Extensions;
    using be.cyladex.nbtfile.doip.interfaces;
    using be.cyladex.nbtfile.interfaces;
    using ICSharpCode.SharpZipLib.Zip;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;
    using System.Windows.Forms;

    public partial class FormInputDef : Form
    {
        private void cmbSensType_SelectedIndexChanged(object sender, EventArgs e)
        {
            int num;
            int sensorNr;
            int num4 = 0;
            int index = 0;
            // -1 means there is no P1 selection, and the lookup below then falls back to mInputNr.
            // Only GEN25 thermostats read the P1 list.
            int selectedIndex = -1;
            if ((InputInterface.Kind == Interfaces.NTIF_TYPE_THERMOSTAT_GEN25) && (_checkedListP1.SelectedItem != null))
            {
                selectedIndex = ((ResourceCmbObjectT<be.cyladex.nbtbase.Classes.ResourceKeyWrapper>)_checkedListP1.SelectedItem).Index;
            }
            // Linear scan over Keys and Values by position. num4 stays 0 when no key matches and
            // serves as the "sensor found" test in the branches below, while index keeps the
            // matched key. For example, with no P1 selection and mInputNr 2, the entry with key 2
            // is taken.
            int num8 = 0;
            while (num8 < InputInterface.Sensors.Count)
            {
                if ((((selectedIndex != -1) && (InputInterface.Sensors.Keys[num8] == selectedIndex)) || ((selectedIndex == -1) && (InputInterface.Sensors.Keys[num8] == mInputNr))))
                {
                    num4 = InputInterface.Sensors.Values[num8].GetHashCode();
                    index = InputInterface.Sensors.Keys[num8];
                    break;
                }
                num8++;
            }
            // Key 0 is handled as "remove the sensor"; which of the three branches runs depends on
            // this key and on num4.
            num = cmbSensorType.SelectedKey;
            if ((num == 0) && (num4 != 0))
            {
                InputInterface.Sensors[index].GetSensType();
                if (InputInterface.Kind == Interfaces.NTIF_TYPE_THERMOSTAT_GEN25)
                {
                    TTSensor mainSensor = InputInterface.Sensors[index];
                    // The keys are collected with ToList first, so removing from Sensors does not
                    // disturb the enumeration. The filter matches other sensors that share the
                    // main sensor's MasterIndexOnInterface. When mInputNr is 0 it also matches
                    // every sensor of type 30, 31 or 32, which are the types the creation path
                    // adds at keys 10 to 12.
                    foreach (int num2 in InputInterface.Sensors.Where<KeyValuePair<int, TTSensor>>(new LinkedSensorFilter { mainSensor = mainSensor, parent = new FormStateMatcher { form = this, index = index } }.IsLinkedSensor).Select<KeyValuePair<int, TTSensor>, int>(s => s.Key).ToList<int>())
                    {
                        InputInterface.Sensors.Remove(num2);
                    }
                    // Unchecks the P1 entry whose Index equals the removed key. Each key is looked
                    // up again by Index to get its list position, because SetItemChecked takes a
                    // position.
                    foreach (int num3 in _checkedListP1.Items.OfType<ResourceCmbObjectT<be.cyladex.nbtbase.Classes.ResourceKeyWrapper>>().Where<ResourceCmbObjectT<be.cyladex.nbtbase.Classes.ResourceKeyWrapper>>(it => (it.Index == index)).Select<ResourceCmbObjectT<be.cyladex.nbtbase.Classes.ResourceKeyWrapper>, int>(it => it.Index).ToList<int>())
                    {
                        _checkedListP1.SetItemChecked(_checkedListP1.Items.IndexOf(_checkedListP1.Items.OfType<ResourceCmbObjectT<be.cyladex.nbtbase.Classes.ResourceKeyWrapper>>().Where<ResourceCmbObjectT<be.cyladex.nbtbase.Classes.ResourceKeyWrapper>>(it => (it.Index == num3)).First<ResourceCmbObjectT<be.cyladex.nbtbase.Classes.ResourceKeyWrapper>>()), false);
                    }
                }
                // Read before Remove, because the sensor can no longer be reached through Sensors
                // afterwards.
                bool flag1 = InputInterface.Sensors[index].IsConsumptionSensor();
                InputInterface.Sensors.Remove(index);
                // Outside GEN25, removing a consumption sensor recreates the input button and
                // reloads the input through SetActiveInput. Every other removal only refreshes the
                // IR emitter zone combo from the workspace function list.
                if (flag1 && (InputInterface.Kind != Interfaces.NTIF_TYPE_THERMOSTAT_GEN25))
                {
                    InputInterface.CreateAndAddButtonForKey(mInputNr);
                    SetActiveInput(mInputNr, DefForm.FormNorLoad, null);
                }
                else
                {
                    this.FillCmbIRZones<TTSensor>(cmbSensorZone, ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GetFunctionList<TTSensor>(Functions.FNC_SENSTYPE_IR_EMITTER, false).CreateGenericTTDeviceList<TTSensor>(), InputInterface.mSensorzone);
                }
                // Drops the companion sensor that the creation path adds at key mInputNr +
                // InpCount on these kinds. For example, InpCount 4 and mInputNr 1 remove key 5.
                if ((InputInterface.Kind == Interfaces.NTIF_TYPE_THERMOSTAT_GEN2_INP4OUT4) || (InputInterface.Kind == Interfaces.NTIF_TYPE_RFU_OUTPUTS_ONLY) || (InputInterface.Kind == Interfaces.NTIF_TYPE_RFU_THERMOSTAT_GEN4_WITH_INPUTS_ONLY))
                {
                    int num5 = InputInterface.InpCount;
                    InputInterface.Sensors.Remove(mInputNr + num5);
                }
                // On a room thermostat, the sensor at key 8 holds lists of references to other
                // sensors. The entry whose iVal equals the removed key is dropped from the list
                // that matches the type. These type checks read CurrentSensor, which this handler
                // reassigns only on its last line.
                if ((InputInterface.Kind == Interfaces.NTIF_TYPE_ROOM_THERMOSTAT) && InputInterface.Sensors.ContainsKey(8))
                {
                    TTSensor sensor2 = InputInterface.Sensors[8];
                    // Type 2 pairs with RhSensors, 0x6b with VOCSensors and 40 with CO2Sensors,
                    // the same pairing the creation branch uses when it adds references. Fine-dust
                    // sensors pair with ParticleSensors.
                    if (CurrentSensor.GetSensType() == 2)
                    {
                        TTFncSet item = sensor2.RhSensors.FirstOrDefault<TTFncSet>(s => s.iVal == index);
                        if (item != null)
                        {
                            sensor2.RhSensors.Remove(item);
                        }
                    }
                    if (CurrentSensor.GetSensType() == 0x6b)
                    {
                        TTFncSet set3 = sensor2.VOCSensors.FirstOrDefault<TTFncSet>(s => s.iVal == index);
                        if (set3 != null)
                        {
                            sensor2.VOCSensors.Remove(set3);
                        }
                    }
                    if (CurrentSensor.GetSensType() == 40)
                    {
                        TTFncSet set4 = sensor2.CO2Sensors.FirstOrDefault<TTFncSet>(s => s.iVal == index);
                        if (set4 != null)
                        {
                            sensor2.CO2Sensors.Remove(set4);
                        }
                    }
                    if (CurrentSensor.IsFineDust())
                    {
                        TTFncSet set5 = sensor2.ParticleSensors.FirstOrDefault<TTFncSet>(s => s.iVal == index);
                        if (set5 != null)
                        {
                            sensor2.ParticleSensors.Remove(set5);
                        }
                    }
                }
                // Air quality generation 1 keeps its list holder at key 3 and updates only the Rh
                // and VOC lists. No CO2 list is touched for this kind, as in the creation branch.
                if ((InputInterface.Kind == Interfaces.NTIF_TYPE_AIR_QUALITY_GENERATION_1) && InputInterface.Sensors.ContainsKey(3))
                {
                    TTSensor sensor3 = InputInterface.Sensors[3];
                    if (CurrentSensor.GetSensType() == 2)
                    {
                        TTFncSet set6 = sensor3.RhSensors.FirstOrDefault<TTFncSet>(s => s.iVal == index);
                        if (set6 != null)
                        {
                            sensor3.RhSensors.Remove(set6);
                        }
                    }
                    if (CurrentSensor.GetSensType() == 0x6b)
                    {
                        TTFncSet set7 = sensor3.VOCSensors.FirstOrDefault<TTFncSet>(s => s.iVal == index);
                        if (set7 != null)
                        {
                            sensor3.VOCSensors.Remove(set7);
                        }
                    }
                }
                // Air quality generation 2 keeps its list holder at key 5 and covers Rh, VOC and
                // CO2, but not particles.
                if ((InputInterface.Kind == Interfaces.NTIF_TYPE_AIR_QUALITY_GENERATION_2) && InputInterface.Sensors.ContainsKey(5))
                {
                    TTSensor sensor4 = InputInterface.Sensors[5];
                    if (CurrentSensor.GetSensType() == 2)
                    {
                        TTFncSet set8 = sensor4.RhSensors.FirstOrDefault<TTFncSet>(s => s.iVal == index);
                        if (set8 != null)
                        {
                            sensor4.RhSensors.Remove(set8);
                        }
                    }
                    if (CurrentSensor.GetSensType() == 0x6b)
                    {
                        TTFncSet set9 = sensor4.VOCSensors.FirstOrDefault<TTFncSet>(s => s.iVal == index);
                        if (set9 != null)
                        {
                            sensor4.VOCSensors.Remove(set9);
                        }
                    }
                    if (CurrentSensor.GetSensType() == 40)
                    {
                        TTFncSet set10 = sensor4.CO2Sensors.FirstOrDefault<TTFncSet>(s => s.iVal == index);
                        if (set10 != null)
                        {
                            sensor4.CO2Sensors.Remove(set10);
                        }
                    }
                }
            }
            else if ((num != 0) && (num4 == 0))
            {
                // sensorNr is used in the default name and, outside GEN25, as the sensor number
                // passed to the constructor. For example, SensStart 16 and mInputNr 3 give 19.
                sensorNr = InputInterface.SensStart + mInputNr;
                // When CheckSensorFree returns false, the combo is set back to key 0 and no sensor
                // is created.
                if (!CheckSensorFree())
                {
                    cmbSensorType.SelectedKey = 0;
                }
                else
                {
                    TTSensor listItem;
                    string sensorTypeShortName;
                    if (InputInterface.Kind == Interfaces.NTIF_TYPE_THERMOSTAT_GEN25)
                    {
                        // Returning here also skips the CurrentSensor refresh at the end of the
                        // handler.
                        if (skipCreateSensor)
                        {
                            return;
                        }
                        // The name starts from the mapped name for the active button, or else from
                        // the button text. It can be replaced further down by the type short name.
                        if (_nameMapping.ContainsKey(ActiveButton))
                        {
                            txbSensorName.Text = _nameMapping[ActiveButton];
                        }
                        else
                        {
                            txbSensorName.Text = ActiveButton.Text;
                        }
                        // Without a P1 selection the sensor goes at key mInputNr. Its number is
                        // SensStart + selectedIndex, while MasterIndexOnInterface stays mInputNr;
                        // that master index is what the removal filter uses to find linked sensors
                        // of this input.
                        if (selectedIndex == -1)
                        {
                            selectedIndex = mInputNr;
                        }
                        listItem = new TTSensor(txbSensorName.Text, InputInterface.BusAddress.CentralUnit, (short)(InputInterface.SensStart + selectedIndex));
                        AddSensor(listItem, selectedIndex);
                        listItem.MasterIndexOnInterface = mInputNr;
                        listItem.ShowOnDisplay = true;
                        // Inputs 0, 6 and 8 get consumer category 0 and input 4 gets 1. Any other
                        // input leaves ConsumerCategory as it was. Each linked sensor below
                        // follows the same rule.
                        if ((mInputNr == 0) || (mInputNr == 6) || (mInputNr == 8))
                        {
                            listItem.ConsumerCategory = 0;
                        }
                        else if (mInputNr == 4)
                        {
                            listItem.ConsumerCategory = 1;
                        }
                        // Paired with CheckSensorList(false) at the end of this block, and all
                        // sensor additions for GEN25 happen between the two calls.
                        CheckSensorList(true);
                        // Takes every P1 item whose check state is not Indeterminate, so both
                        // checked and unchecked entries get a linked sensor. Only Indeterminate
                        // entries are left out.
                        List<int> source = _checkedListP1.Items.OfType<ResourceCmbObjectT<be.cyladex.nbtbase.Classes.ResourceKeyWrapper>>().Where(p1SensorItem => _checkedListP1.GetItemCheckState(_checkedListP1.Items.IndexOf(p1SensorItem)) != CheckState.Indeterminate).Select<ResourceCmbObjectT<be.cyladex.nbtbase.Classes.ResourceKeyWrapper>, int>(p1SensorItem => p1SensorItem.Index).ToList<int>();
                        List<TTAdres> list4 = new List<TTAdres>();
                        foreach (int num11 in source)
                        {
                            TTSensor sensor5 = new TTSensor(txbSensorName.Text, InputInterface.BusAddress.CentralUnit, (short)(InputInterface.SensStart + num11));
                            int num12 = num11;
                            // num13 is the item's position in the list, not its Index, and
                            // _p1SensorTypeOnIndex is read by that position. For example, an item
                            // with Index 7 at position 2 takes its type from
                            // _p1SensorTypeOnIndex[2].
                            int num13 = _checkedListP1.Items.IndexOf(_checkedListP1.Items.OfType<ResourceCmbObjectT<be.cyladex.nbtbase.Classes.ResourceKeyWrapper>>().First<ResourceCmbObjectT<be.cyladex.nbtbase.Classes.ResourceKeyWrapper>>(p1SensorItem => (p1SensorItem.Index == num11)));
                            AddSensor(sensor5, num12);
                            sensor5.MasterIndexOnInterface = mInputNr;
                            sensor5.ShowOnDisplay = true;
                            if ((mInputNr == 0) || (mInputNr == 6) || (mInputNr == 8))
                            {
                                sensor5.ConsumerCategory = 0;
                            }
                            else if (mInputNr == 4)
                            {
                                sensor5.ConsumerCategory = 1;
                            }
                            // The type is set before SetSensorDefaults, the same order used for
                            // every sensor this handler creates or retypes.
                            sensor5.SetType(_p1SensorTypeOnIndex[num13]);
                            // SetSensorDefaults receives three lookups: the table's global
                            // variables, the interface type definition whose Id equals the
                            // interface's Option, and the external HVAC sensor id converter for
                            // the definition's driver name. First throws if no definition has that
                            // Id.
                            sensor5.SetSensorDefaults(InputInterface, () => ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GlbVar, v1 => ProsoftWorkspaceContext.Current.DoipTableManager.TdsInterfaceService.GetTdsInterfaceDefinition(v1.GetKind()).PossibleTdsInterfaceTypes.First(y => y.Id == v1.Option), (v, d) => ProsoftWorkspaceContext.Current.DoipTableManager.ExternalHvacSensorIdConverterService.GetExternalHvacSensorIdConverter(d.HVACConfiguration.DriverName));
                            list4.Add(sensor5.Address);
                        }
                        // Replaces LinkedSensors with the addresses just built, so any earlier
                        // list of links is discarded.
                        listItem.LinkedSensors = list4;
                        // For input 0, sensors of types 30, 31 and 32 are added at keys 10, 11 and
                        // 12, unless some sensor on the interface already reports
                        // IsVolatileOrganicCompoundSensor. They are not put in LinkedSensors; the
                        // removal branch finds them by type when mInputNr is 0.
                        if (mInputNr == 0)
                        {
                            if (!InputInterface.Sensors.Any<KeyValuePair<int, TTSensor>>(item => (item.Value.IsVolatileOrganicCompoundSensor())))
                            {
                                string name = txbSensorName.Text;
                                // Their name is the BaseName of the first temperature sensor, if
                                // there is one, or otherwise the text box.
                                TTSensor sensor6 = InputInterface.Sensors.Select<KeyValuePair<int, TTSensor>, TTSensor>(item => item.Value).FirstOrDefault<TTSensor>(s => s.IsTemperatureSensor());
                                if (sensor6 != null)
                                {
                                    name = sensor6.BaseName;
                                }
                                TTSensor sensor7 = new TTSensor(name, InputInterface.BusAddress.CentralUnit, (short)(InputInterface.SensStart + 10));
                                sensor7.ConsumerCategory = 0;
                                sensor7.SetType(30);
                                sensor7.SetSensorDefaults(InputInterface, () => ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GlbVar, v1 => ProsoftWorkspaceContext.Current.DoipTableManager.TdsInterfaceService.GetTdsInterfaceDefinition(v1.GetKind()).PossibleTdsInterfaceTypes.First(y => y.Id == v1.Option), (v, d) => ProsoftWorkspaceContext.Current.DoipTableManager.ExternalHvacSensorIdConverterService.GetExternalHvacSensorIdConverter(d.HVACConfiguration.DriverName));
                                AddSensor(sensor7, 10);
                                sensor7.MasterIndexOnInterface = mInputNr;
                                // The cast requires InputInterface to be a DigitalInputInterface
                                // at this point. Key 10 is always added, while keys 11 and 12 are
                                // added only when the power phase is ThreePhase.
                                if (((DigitalInputInterface)((object)InputInterface)).PowerPhase == PowerPhase.ThreePhase)
                                {
                                    TTSensor sensor8 = new TTSensor(name, InputInterface.BusAddress.CentralUnit, (short)(InputInterface.SensStart + 11));
                                    sensor8.ConsumerCategory = 0;
                                    sensor8.SetType(0x1f);
                                    sensor8.SetSensorDefaults(InputInterface, () => ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GlbVar, v1 => ProsoftWorkspaceContext.Current.DoipTableManager.TdsInterfaceService.GetTdsInterfaceDefinition(v1.GetKind()).PossibleTdsInterfaceTypes.First(y => y.Id == v1.Option), (v, d) => ProsoftWorkspaceContext.Current.DoipTableManager.ExternalHvacSensorIdConverterService.GetExternalHvacSensorIdConverter(d.HVACConfiguration.DriverName));
                                    AddSensor(sensor8, 11);
                                    sensor8.MasterIndexOnInterface = mInputNr;
                                    TTSensor sensor9 = new TTSensor(name, InputInterface.BusAddress.CentralUnit, (short)(InputInterface.SensStart + 12));
                                    sensor9.ConsumerCategory = 0;
                                    sensor9.SetType(0x20);
                                    sensor9.SetSensorDefaults(InputInterface, () => ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GlbVar, v1 => ProsoftWorkspaceContext.Current.DoipTableManager.TdsInterfaceService.GetTdsInterfaceDefinition(v1.GetKind()).PossibleTdsInterfaceTypes.First(y => y.Id == v1.Option), (v, d) => ProsoftWorkspaceContext.Current.DoipTableManager.ExternalHvacSensorIdConverterService.GetExternalHvacSensorIdConverter(d.HVACConfiguration.DriverName));
                                    AddSensor(sensor9, 12);
                                    sensor9.MasterIndexOnInterface = mInputNr;
                                }
                            }
                        }
                        // Closes the pair opened by CheckSensorList(true), after the main, linked
                        // and input-0 sensors are all in place.
                        CheckSensorList(false);
                    }
                    else
                    {
                        // Outside GEN25 the key is mInputNr and the sensor number is sensorNr. The
                        // default name is the localized "Sensor" string followed by that number.
                        listItem = new TTSensor(RsmInt.GetString("Sensor") + " " + sensorNr, InputInterface.BusAddress.CentralUnit, (short) sensorNr);
                        AddSensor(listItem, mInputNr);
                        listItem.MasterIndexOnInterface = mInputNr;
                        listItem.ShowOnDisplay = true;
                        CopyRoomsFromFirstSensor(listItem);
                    }
                    // Both creation paths continue from here. If the short name is not empty, it
                    // replaces the name, followed by sensorNr. On the GEN25 path sensorNr is still
                    // SensStart + mInputNr even when the sensor number used selectedIndex, so
                    // SensStart 16, mInputNr 0 and selectedIndex 3 give sensor number 19 but a
                    // name ending in 16.
                    listItem.SetType(num);
                    sensorTypeShortName = listItem.GetSensorTypeShortName();
                    if (!string.IsNullOrEmpty(sensorTypeShortName))
                    {
                        listItem.Name = sensorTypeShortName + " " + sensorNr;
                    }
                    listItem.SetSensorDefaults(InputInterface, () => ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GlbVar, v1 => ProsoftWorkspaceContext.Current.DoipTableManager.TdsInterfaceService.GetTdsInterfaceDefinition(v1.GetKind()).PossibleTdsInterfaceTypes.First(y => y.Id == v1.Option), (v, d) => ProsoftWorkspaceContext.Current.DoipTableManager.ExternalHvacSensorIdConverterService.GetExternalHvacSensorIdConverter(d.HVACConfiguration.DriverName));
                    // Type 1 gets a compensation of -2 and every other type gets 0. The retype
                    // branch applies the same rule.
                    if (num == 1)
                    {
                        listItem.Compensation = -2f;
                    }
                    else
                    {
                        listItem.Compensation = 0f;
                    }
                    if ((InputInterface.Kind == Interfaces.NTIF_TYPE_THERMOSTAT_GEN2_INP4OUT4) || (InputInterface.Kind == Interfaces.NTIF_TYPE_RFU_OUTPUTS_ONLY) || (InputInterface.Kind == Interfaces.NTIF_TYPE_RFU_THERMOSTAT_GEN4_WITH_INPUTS_ONLY))
                    {
                        int num6 = InputInterface.InpCount;
                        // Adds the companion sensor at key mInputNr + InpCount with number
                        // sensorNr + InpCount. For example, SensStart 16, mInputNr 1 and InpCount
                        // 4 give key 5 and number 21. It shares the main sensor's base name and
                        // master index, and its address is appended to the main sensor's
                        // LinkedSensors.
                        TTSensor sensor10 = new TTSensor(listItem.BaseName, InputInterface.BusAddress.CentralUnit, (short)(sensorNr + num6));
                        AddSensor(sensor10, mInputNr + num6);
                        sensor10.MasterIndexOnInterface = mInputNr;
                        // The companion's type follows the main sensor: 0x15 when the main type is
                        // 9, and 0x1d otherwise. The retype branch keeps the same rule.
                        if (listItem.GetSensType() == 9)
                        {
                            sensor10.SetType(0x15);
                        }
                        else
                        {
                            sensor10.SetType(0x1d);
                        }
                        listItem.LinkedSensors.Add(sensor10.Address);
                        sensor10.SetSensorDefaults(InputInterface, () => ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GlbVar, v1 => ProsoftWorkspaceContext.Current.DoipTableManager.TdsInterfaceService.GetTdsInterfaceDefinition(v1.GetKind()).PossibleTdsInterfaceTypes.First(y => y.Id == v1.Option), (v, d) => ProsoftWorkspaceContext.Current.DoipTableManager.ExternalHvacSensorIdConverterService.GetExternalHvacSensorIdConverter(d.HVACConfiguration.DriverName));
                    }
                    if (num == 6)
                    {
                        // mBusy is held true while the system and zone combos are set from code,
                        // and it is cleared once the values are copied to the sensor. The system
                        // combo is forced to its first entry, so SystemNr becomes 1.
                        mBusy = true;
                        cmbSystemAdr.SelectedIndex = 0;
                        listItem.SystemNr = cmbSystemAdr.SelectedIndex + 1;
                        // The zone number comes from the interface's Option. When that is 0,
                        // earlier interfaces at keys mKey - 1, mKey - 2 and so on are tried until
                        // one has a non-zero Option.
                        int defZoneNr = InputInterface.Option;
                        if (defZoneNr == 0)
                        {
                            int utilzoneCount = 0;
                            while (defZoneNr == 0)
                            {
                                utilzoneCount++;
                                defZoneNr = ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.InputInterfaces[mKey - utilzoneCount].Option;
                            }
                        }
                        // Each zone number owns eight combo entries, one per input. For example,
                        // defZoneNr 2 and mInputNr 3 select index 11, which is stored as external
                        // zone 12.
                        cmbZoneNr.SelectedIndex = ((defZoneNr - 1) * 8) + mInputNr;
                        listItem.mExternalZoneNr = cmbZoneNr.SelectedIndex + 1;
                        mBusy = false;
                    }
                    else if (num == 0x68)
                    {
                        // Also wrapped in mBusy while the external sensor list is refilled for
                        // this input.
                        mBusy = true;
                        FillLsbExternalSensors(mInputNr);
                        mBusy = false;
                    }
                    else if (num == 0x65)
                    {
                        mBusy = true;
                        // HVAC interfaces show the id produced by the driver's converter. Other
                        // kinds store tmpExternalzoneNr on the sensor and show its zone string for
                        // the interface kind. In both cases the external sensor list is refilled
                        // afterwards.
                        if (InputInterface.Kind == Interfaces.NTIF_TYPE_HVAC)
                        {
                            IExternalHvacSensorIdConverter externalHvacSensorIdConverter = ProsoftWorkspaceContext.Current.DoipTableManager.ExternalHvacSensorIdConverterService.GetExternalHvacSensorIdConverter(_interfaceTypeDefinition.HVACConfiguration.DriverName);
                            txbDaikinZoneNr.Text = externalHvacSensorIdConverter.GetExternalSensorId(listItem);
                        }
                        else
                        {
                            listItem.mExternalZoneNr = tmpExternalzoneNr;
                            txbDaikinZoneNr.Text = listItem.GetExternalSensZoneStr(InputInterface.GetKind());
                        }
                        FillLsbExternalSensors(mInputNr);
                        mBusy = false;
                    }
                    else if ((num == 0x2a) || (num == 0x2b) || (num == 0x29))
                    {
                        // Types 0x29, 0x2a and 0x2b add a reference only to the particle list of
                        // the room thermostat's sensor at key 8. Other kinds get nothing.
                        if ((InputInterface.Kind == Interfaces.NTIF_TYPE_ROOM_THERMOSTAT) && InputInterface.Sensors.ContainsKey(8))
                        {
                            InputInterface.Sensors[8].ParticleSensors.Add(new TTFncSet(listItem.Address));
                        }
                    }
                    else if (num == 40)
                    {
                        // Type 40 adds to CO2Sensors at key 8 on room thermostats or at key 5 on
                        // generation 2. Generation 1 passes the outer check but has no inner case,
                        // so nothing is added for it.
                        if ((((InputInterface.Kind == Interfaces.NTIF_TYPE_ROOM_THERMOSTAT) || (InputInterface.Kind == Interfaces.NTIF_TYPE_AIR_QUALITY_GENERATION_2)) || (InputInterface.Kind == Interfaces.NTIF_TYPE_AIR_QUALITY_GENERATION_1)))
                        {
                            if ((InputInterface.Kind == Interfaces.NTIF_TYPE_ROOM_THERMOSTAT) && InputInterface.Sensors.ContainsKey(8))
                            {
                                InputInterface.Sensors[8].CO2Sensors.Add(new TTFncSet(listItem.Address));
                            }
                            if ((InputInterface.Kind == Interfaces.NTIF_TYPE_AIR_QUALITY_GENERATION_2) && InputInterface.Sensors.ContainsKey(5))
                            {
                                InputInterface.Sensors[5].CO2Sensors.Add(new TTFncSet(listItem.Address));
                            }
                        }
                    }
                    else if (num == 0x6b)
                    {
                        // Types 0x6b and, below, 2 add to VOCSensors and RhSensors at key 8, 5 or
                        // 3 depending on the kind. The removal branch drops these entries by
                        // matching iVal against the removed key.
                        if ((((InputInterface.Kind == Interfaces.NTIF_TYPE_ROOM_THERMOSTAT) || (InputInterface.Kind == Interfaces.NTIF_TYPE_AIR_QUALITY_GENERATION_2)) || (InputInterface.Kind == Interfaces.NTIF_TYPE_AIR_QUALITY_GENERATION_1)))
                        {
                            if ((InputInterface.Kind == Interfaces.NTIF_TYPE_ROOM_THERMOSTAT) && InputInterface.Sensors.ContainsKey(8))
                            {
                                InputInterface.Sensors[8].VOCSensors.Add(new TTFncSet(listItem.Address));
                            }
                            if ((InputInterface.Kind == Interfaces.NTIF_TYPE_AIR_QUALITY_GENERATION_2) && InputInterface.Sensors.ContainsKey(5))
                            {
                                InputInterface.Sensors[5].VOCSensors.Add(new TTFncSet(listItem.Address));
                            }
                            if ((InputInterface.Kind == Interfaces.NTIF_TYPE_AIR_QUALITY_GENERATION_1) && InputInterface.Sensors.ContainsKey(3))
                            {
                                InputInterface.Sensors[3].VOCSensors.Add(new TTFncSet(listItem.Address));
                            }
                        }
                    }
                    else if (num == 2)
                    {
                        if ((((InputInterface.Kind == Interfaces.NTIF_TYPE_ROOM_THERMOSTAT) || (InputInterface.Kind == Interfaces.NTIF_TYPE_AIR_QUALITY_GENERATION_2)) || (InputInterface.Kind == Interfaces.NTIF_TYPE_AIR_QUALITY_GENERATION_1)))
                        {
                            if ((InputInterface.Kind == Interfaces.NTIF_TYPE_ROOM_THERMOSTAT) && InputInterface.Sensors.ContainsKey(8))
                            {
                                InputInterface.Sensors[8].RhSensors.Add(new TTFncSet(listItem.Address));
                            }
                            if ((InputInterface.Kind == Interfaces.NTIF_TYPE_AIR_QUALITY_GENERATION_2) && InputInterface.Sensors.ContainsKey(5))
                            {
                                InputInterface.Sensors[5].RhSensors.Add(new TTFncSet(listItem.Address));
                            }
                            if ((InputInterface.Kind == Interfaces.NTIF_TYPE_AIR_QUALITY_GENERATION_1) && InputInterface.Sensors.ContainsKey(3))
                            {
                                InputInterface.Sensors[3].RhSensors.Add(new TTFncSet(listItem.Address));
                            }
                        }
                    }
                    else if (num == 50)
                    {
                        // Type 50 works the other way round. It points its own preset output at
                        // itself, links the first RGB dimmer and the first buzzer, then gathers
                        // references to sensors already present at fixed keys. First throws if
                        // mRgb or mBuzzers is empty.
                        if ((((InputInterface.Kind == Interfaces.NTIF_TYPE_ROOM_THERMOSTAT) || (InputInterface.Kind == Interfaces.NTIF_TYPE_AIR_QUALITY_GENERATION_2)) || (InputInterface.Kind == Interfaces.NTIF_TYPE_AIR_QUALITY_GENERATION_1)))
                        {
                            listItem.PresetOutput1.SetSourceAddress(listItem.Address);
                            listItem.RgbOutput = new TTFncSet(InputInterface.mRgb.First<KeyValuePair<int, TTRGBDimmerBase>>().Value.Address) { NbtType = "r" };
                            listItem.BuzzerOutput = new TTFncSet(InputInterface.mBuzzers.First<KeyValuePair<int, TTBuzzer>>().Value.Address) { NbtType = "b" };
                            // Keys 1, 2, 6 and 7 are taken whenever they are present. Keys 3 and 5
                            // are taken only when they hold a CO2 sensor or a fine-dust sensor.
                            if (InputInterface.Sensors.ContainsKey(1))
                            {
                                listItem.RhSensors.Add(new TTFncSet(InputInterface.Sensors[1].Address));
                            }
                            if (InputInterface.Sensors.ContainsKey(2))
                            {
                                listItem.VOCSensors.Add(new TTFncSet(InputInterface.Sensors[2].Address));
                            }
                            if (InputInterface.Sensors.ContainsKey(3) && InputInterface.Sensors[3].IsCo2Sensor())
                            {
                                listItem.CO2Sensors.Add(new TTFncSet(InputInterface.Sensors[3].Address));
                            }
                            if (InputInterface.Sensors.ContainsKey(5) && InputInterface.Sensors[5].IsFineDust())
                            {
                                listItem.ParticleSensors.Add(new TTFncSet(InputInterface.Sensors[5].Address));
                            }
                            if (InputInterface.Sensors.ContainsKey(6))
                            {
                                listItem.ParticleSensors.Add(new TTFncSet(InputInterface.Sensors[6].Address));
                            }
                            if (InputInterface.Sensors.ContainsKey(7))
                            {
                                listItem.ParticleSensors.Add(new TTFncSet(InputInterface.Sensors[7].Address));
                            }
                        }
                    }
                    // Selects the name for immediate editing, then refreshes the IR emitter zone
                    // combo so it includes the new sensor.
                    txbSensorName.SelectAll();
                    txbSensorName.Focus();
                    this.FillCmbIRZones<TTSensor>(cmbSensorZone, ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GetFunctionList<TTSensor>(Functions.FNC_SENSTYPE_IR_EMITTER, false).CreateGenericTTDeviceList<TTSensor>(), InputInterface.mSensorzone);
                }
            }
            else if (((num != 0) && (num4 != 0)) && (num != InputInterface.Sensors[index].GetSensType()))
            {
                // Builds the automatic name, which is the short name plus Load, and checks whether
                // the current name still equals it. For example, a sensor named "X 17" whose short
                // name is "X" and whose Load is 17 is renamed to the new type's short name plus
                // 17. A name that differs is kept.
                string item = InputInterface.Sensors[index].GetSensorTypeShortName() + " " + InputInterface.Sensors[index].Load;
                bool flag2 = InputInterface.Sensors[index].Name == item;
                InputInterface.Sensors[index].SetType(num);
                InputInterface.Sensors[index].SetSensorDefaults(InputInterface, () => ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GlbVar, v1 => ProsoftWorkspaceContext.Current.DoipTableManager.TdsInterfaceService.GetTdsInterfaceDefinition(v1.GetKind()).PossibleTdsInterfaceTypes.First(y => y.Id == v1.Option), (v, d) => ProsoftWorkspaceContext.Current.DoipTableManager.ExternalHvacSensorIdConverterService.GetExternalHvacSensorIdConverter(d.HVACConfiguration.DriverName));
                if (flag2)
                {
                    string str2 = InputInterface.Sensors[index].GetSensorTypeShortName();
                    if (!string.IsNullOrEmpty(str2))
                    {
                        InputInterface.Sensors[index].Name = str2 + " " + InputInterface.Sensors[index].Load;
                    }
                }
                if (num == 1)
                {
                    InputInterface.Sensors[index].Compensation = -2f;
                }
                else
                {
                    InputInterface.Sensors[index].Compensation = 0f;
                }
                // The companion at key mInputNr + InpCount is read with the indexer, so it must
                // already exist on these kinds. Its address is added to LinkedSensors only when it
                // is missing, so repeated type changes do not add it twice.
                if ((InputInterface.Kind == Interfaces.NTIF_TYPE_THERMOSTAT_GEN2_INP4OUT4) || (InputInterface.Kind == Interfaces.NTIF_TYPE_RFU_OUTPUTS_ONLY) || (InputInterface.Kind == Interfaces.NTIF_TYPE_RFU_THERMOSTAT_GEN4_WITH_INPUTS_ONLY))
                {
                    int num9 = InputInterface.InpCount;
                    TTSensor linkedSensor = InputInterface.Sensors[mInputNr + num9];
                    if (InputInterface.Sensors[index].GetSensType() == 9)
                    {
                        linkedSensor.SetType(0x15);
                    }
                    else
                    {
                        linkedSensor.SetType(0x1d);
                    }
                    if (!InputInterface.Sensors[index].LinkedSensors.Contains(linkedSensor.Address))
                    {
                        InputInterface.Sensors[index].LinkedSensors.Add(linkedSensor.Address);
                    }
                    linkedSensor.SetSensorDefaults(InputInterface, () => ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GlbVar, v1 => ProsoftWorkspaceContext.Current.DoipTableManager.TdsInterfaceService.GetTdsInterfaceDefinition(v1.GetKind()).PossibleTdsInterfaceTypes.First(y => y.Id == v1.Option), (v, d) => ProsoftWorkspaceContext.Current.DoipTableManager.ExternalHvacSensorIdConverterService.GetExternalHvacSensorIdConverter(d.HVACConfiguration.DriverName));
                }
                // Only the retype branch calls OnCurrentSensorChanged.
                OnCurrentSensorChanged();
            }
            // Runs after every branch, including when the key equals the existing type or when key
            // 0 finds no sensor. Only the early skipCreateSensor return skips it.
            CurrentSensor = GetCurrentSensor();
        }
    }
}
