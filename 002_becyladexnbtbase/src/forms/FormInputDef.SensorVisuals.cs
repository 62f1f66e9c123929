/*
 * Builds and switches the sensor-definition part of an input definition form.
 * InitializeSensorVisuals binds the function selectors, fills the sensor-type list chosen by
 * interface kind and input number, then fills the signal-type list and both control-method lists.
 * SetUserControlPresetType puts one preset editor into pnlPresets to match the current sensor's
 * kind, and GetCurrentSensor supplies that sensor from the interface's sensor map when the form
 * edits a sensor definition. The two Set...Visibility helpers turn single labels and inputs on or
 * off from flags given by the caller. All of these read form state such as InputInterface,
 * mInputNr and _interfaceTypeDefinition, so that state must be set before they run.
 */
#region

using System;
using System.Data;
using System.Resources;
using System.Windows.Forms;
using be.cyladex.nbtbase;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.usercontrols;
using be.cyladex.nbtbase.WorkspaceContext;
using be.cyladex.nbtfile.doip;
using be.cyladex.nbtfile.doip.Definitions;
using static be.cyladex.nbtfile.doip.TTMemoryMap;

#endregion

namespace be.cyladex.nbtbase.forms
{
    public partial class FormInputDef : Form
    {
        private void InitializeSensorVisuals()
        {
            // The sensor selector uses parent option 1, index 0. The three H selectors share
            // parent option 95 and the three C selectors share 96, and their index 0, 1 or 2 tells
            // them apart inside that option.
            InitFncSelectorHeatCool(fncSelectorSens, 1, 0);
            InitFncSelectorHeatCool(fncSelH1, 95, 0);
            InitFncSelectorHeatCool(fncSelH2, 95, 1);
            InitFncSelectorHeatCool(fncSelH3, 95, 2);
            InitFncSelectorHeatCool(fncSelC1, 96, 0);
            InitFncSelectorHeatCool(fncSelC2, 96, 1);
            InitFncSelectorHeatCool(fncSelC3, 96, 2);


            InitGroupAndZoneData();

            // Every kind starts from a single entry with code 0. Branches that call ClearItems
            // again drop it, so their list offers no way to pick "no sensor" unless they add one
            // back.
            cmbSensorType.ClearItems();
            cmbSensorType.AddItem(new CmbObject(0, RsmInt.GetString("NoSensor")));
            // The three HVAC interface branches replace the list with one entry. All three use the
            // same SensType code, so only the shown text differs between them.
            if (InputInterface.Kind==Interfaces.DaikinAltherma)
            {
                cmbSensorType.ClearItems();
                cmbSensorType.AddItem(new CmbObject(Convert.ToInt32(SensType.DaikinSensor), RsmInt.GetString("DaikinSensor")));                
            }
            else if (InputInterface.Kind == Interfaces.TdsBasedHvacInterface)
            {
                cmbSensorType.ClearItems();
                // The label here is not taken from RsmInt. It comes from the resource manager that
                // the workspace translation service returns for the interface type definition's
                // resource location, read with that definition's translation id, so
                // _interfaceTypeDefinition must already be loaded.
                cmbSensorType.AddItem(new CmbObject(Convert.ToInt32(SensType.DaikinSensor), 
                    ProsoftWorkspaceContext.Current.TranslationResourceService.GetResourceManager(_interfaceTypeDefinition.HVACConfiguration.SensorTypeResourceLocation)
                        .GetString(_interfaceTypeDefinition.HVACConfiguration.SensorTypeTranslationId)));
            }
            else if (InputInterface.Kind == Interfaces.ESversaHvacControl)
            {
                cmbSensorType.ClearItems();
                cmbSensorType.AddItem(new CmbObject(Convert.ToInt32(SensType.DaikinSensor), RsmInt.GetString("MitsubishiSensor")));
            }
            else if (InputInterface.Kind == Interfaces.IrHvacControl)
            {
                // There is no ClearItems here, so this kind offers the code 0 entry plus the IR
                // sensor.
                cmbSensorType.AddItem(new CmbObject(Convert.ToInt32(SensType.IrCookieSensor), RsmInt.GetString("IR_COOKIE_SENSOR")));
            }
            else if (InputInterface.Kind == Interfaces.DaliMaster
                || InputInterface.Kind == Interfaces.DaliMasterAlt
                || InputInterface.Kind == Interfaces.MobileDim255
                || InputInterface.Kind == Interfaces.DaliSmall
                || InputInterface.Kind == Interfaces.DaliSmallEoSw
                || InputInterface.Kind == Interfaces.DaliWithSensorPort
                || InputInterface.Kind == Interfaces.DaliController64
                )
            {
                // Every listed DALI-style kind gets the same single internal temperature entry
                // whatever the input number, next to the code 0 entry.
                cmbSensorType.AddItem(new CmbObject(Convert.ToInt32(SensType.TemperatureSensor), RsmInt.GetString("INTERNAL_TemperatureSensor")));
            }
            else if (InputInterface.Kind==Interfaces.RfBroadcastMulti
                || InputInterface.Kind == Interfaces.RfBroadcastMultiI
                || InputInterface.Kind == Interfaces.RfV1Spirit
                || InputInterface.Kind == Interfaces.RfV1SpiritI
                || InputInterface.Kind == Interfaces.RfV1StyleI
                )
            {
                // On these RF kinds each input number maps to one fixed internal sensor. Input 1
                // offers only humidity, for example, and an input number above 2 falls through
                // every test and leaves just the code 0 entry.
                if (mInputNr == 0)
                {
                    cmbSensorType.AddItem(new CmbObject(Convert.ToInt32(SensType.TemperatureSensor), RsmInt.GetString("INTERNAL_TemperatureSensor")));
                }
                else if (mInputNr == 1)
                {
                    cmbSensorType.AddItem(new CmbObject(Convert.ToInt32(SensType.HumiditySensor), RsmInt.GetString("INTERNAL_HumiditySensor")));
                }
                else if (mInputNr == 2)
                {
                    cmbSensorType.AddItem(new CmbObject(Convert.ToInt32(SensType.VolatileOrganicCompoundSensor), RsmInt.GetString("INTERNAL_VOCSensor")));
                }
            }

            else if (InputInterface.Kind == Interfaces.RfBasePulse)
            {
                // This kind has the longest fixed map, nine inputs from 0 to 8. Input 4 offers
                // barometric pressure, and input 9 or higher gets only the code 0 entry.
                if (mInputNr == 0)
                {
                    cmbSensorType.AddItem(new CmbObject(Convert.ToInt32(SensType.TemperatureSensor), RsmInt.GetString("INTERNAL_TemperatureSensor")));
                }
                else if (mInputNr == 1)
                {
                    cmbSensorType.AddItem(new CmbObject(Convert.ToInt32(SensType.HumiditySensor), RsmInt.GetString("INTERNAL_HumiditySensor")));
                }
                else if (mInputNr == 2)
                {
                    cmbSensorType.AddItem(new CmbObject(Convert.ToInt32(SensType.VolatileOrganicCompoundSensor), RsmInt.GetString("INTERNAL_VOCSensor")));
                }
                else if (mInputNr == 3)
                {
                    cmbSensorType.AddItem(new CmbObject(Convert.ToInt32(SensType.Co2Sensor), RsmInt.GetString("INTERNAL_CO2Sensor")));
                }
                else if (mInputNr == 4)
                {
                    cmbSensorType.AddItem(new CmbObject(Convert.ToInt32(SensType.BarometricPressureSensor), RsmInt.GetString("INTERNAL_BarometricPressureSensor")));
                }
                else if (mInputNr == 5)
                {
                    cmbSensorType.AddItem(new CmbObject(Convert.ToInt32(SensType.ParticleMatterUltraFineSensor), RsmInt.GetString("INTERNAL_ParticleMatterUltraFineSensor")));
                }
                else if (mInputNr == 6)
                {
                    cmbSensorType.AddItem(new CmbObject(Convert.ToInt32(SensType.ParticleMatterFineSensor), RsmInt.GetString("INTERNAL_ParticleMatterFineSensor")));
                }
                else if (mInputNr == 7)
                {
                    cmbSensorType.AddItem(new CmbObject(Convert.ToInt32(SensType.ParticleMatterGrossSensor), RsmInt.GetString("INTERNAL_ParticleMatterGrossSensor")));
                }
                else if (mInputNr == 8)
                {
                    cmbSensorType.AddItem(new CmbObject(Convert.ToInt32(SensType.OverallAirqualitySensor), RsmInt.GetString("INTERNAL_OverallAirqualitySensor")));
                }
            }
            else if (InputInterface.Kind == Interfaces.RfBasePulseAlt1)
            {
                // Same idea as the branch above, but with six inputs. Overall air quality moves
                // down to input 5 and the three particle-matter sensors are not offered.
                if (mInputNr == 0)
                {
                    cmbSensorType.AddItem(new CmbObject(Convert.ToInt32(SensType.TemperatureSensor), RsmInt.GetString("INTERNAL_TemperatureSensor")));
                }
                else if (mInputNr == 1)
                {
                    cmbSensorType.AddItem(new CmbObject(Convert.ToInt32(SensType.HumiditySensor), RsmInt.GetString("INTERNAL_HumiditySensor")));
                }
                else if (mInputNr == 2)
                {
                    cmbSensorType.AddItem(new CmbObject(Convert.ToInt32(SensType.VolatileOrganicCompoundSensor), RsmInt.GetString("INTERNAL_VOCSensor")));
                }
                else if (mInputNr == 3)
                {
                    cmbSensorType.AddItem(new CmbObject(Convert.ToInt32(SensType.Co2Sensor), RsmInt.GetString("INTERNAL_CO2Sensor")));
                }
                else if (mInputNr == 4)
                {
                    cmbSensorType.AddItem(new CmbObject(Convert.ToInt32(SensType.BarometricPressureSensor), RsmInt.GetString("INTERNAL_BarometricPressureSensor")));
                }
                else if (mInputNr == 5)
                {
                    cmbSensorType.AddItem(new CmbObject(Convert.ToInt32(SensType.OverallAirqualitySensor), RsmInt.GetString("INTERNAL_OverallAirqualitySensor")));
                }
            }
            else if (InputInterface.Kind == Interfaces.RfBasePulseAlt2)
            {
                // Four inputs here. Overall air quality sits at input 3, where the longer maps put
                // CO2.
                if (mInputNr == 0)
                {
                    cmbSensorType.AddItem(new CmbObject(Convert.ToInt32(SensType.TemperatureSensor), RsmInt.GetString("INTERNAL_TemperatureSensor")));
                }
                else if (mInputNr == 1)
                {
                    cmbSensorType.AddItem(new CmbObject(Convert.ToInt32(SensType.HumiditySensor), RsmInt.GetString("INTERNAL_HumiditySensor")));
                }
                else if (mInputNr == 2)
                {
                    cmbSensorType.AddItem(new CmbObject(Convert.ToInt32(SensType.VolatileOrganicCompoundSensor), RsmInt.GetString("INTERNAL_VOCSensor")));
                }
                else if (mInputNr == 3)
                {
                    cmbSensorType.AddItem(new CmbObject(Convert.ToInt32(SensType.OverallAirqualitySensor), RsmInt.GetString("INTERNAL_OverallAirqualitySensor")));
                }
            }
            else if (InputInterface.Kind == Interfaces.RfWindow)
            {
                // Input 0 is temperature and input 1 is light. Any other input keeps only the code
                // 0 entry.
                if (mInputNr == 0)
                {
                    cmbSensorType.AddItem(new CmbObject(Convert.ToInt32(SensType.TemperatureSensor), RsmInt.GetString("INTERNAL_TemperatureSensor")));
                }
                else if (mInputNr == 1)
                {
                    cmbSensorType.AddItem(new CmbObject(Convert.ToInt32(SensType.LightSensor), RsmInt.GetString("INTERNAL_LightSensor")));
                }
            }
            else if (InputInterface.Kind == Interfaces.RfBuildingBlockRemote || InputInterface.Kind == Interfaces.RfBase)
            {
                // Both kinds offer a light sensor on input 0 only.
                if (mInputNr == 0)
                {
                    cmbSensorType.AddItem(new CmbObject(Convert.ToInt32(SensType.LightSensor), RsmInt.GetString("INTERNAL_LightSensor")));
                }
            }
            else if (InputInterface.Kind == Interfaces.RfModbus || InputInterface.Kind == Interfaces.RfModbusI || InputInterface.Kind == Interfaces.RfModbusAlt)
            {
                // The Modbus kinds drop the code 0 entry and always show three choices: digital
                // input, power sensor and pulse sensor. So one of these three is always available
                // to select.
                cmbSensorType.ClearItems();
                cmbSensorType.AddItem(new CmbObject(Convert.ToInt32(SensType.DigInput), RsmInt.GetString("UseAsDigInput")));
                cmbSensorType.AddItem(new CmbObject(Convert.ToInt32(SensType.PowerSensor), RsmInt.GetString("PowerSensor")));
                cmbSensorType.AddItem(new CmbObject(Convert.ToInt32(SensType.PulseSensor), RsmInt.GetString("PulseSensor")));
            }
            else if (InputInterface.Kind == Interfaces.EnergyReaderAlt)
            {
                cmbSensorType.AddItem(new CmbObject(Convert.ToInt32(SensType.PT100), RsmInt.GetString("PT100")));
            }
            else if (InputInterface.Kind == Interfaces.EnergyMeter)
            {
                // _p1SensorTypeOnIndex is cleared together with the list so that codes from an
                // earlier call do not pile up. The no-sensor entry is added back with the enum's
                // code and is not recorded in _p1SensorTypeOnIndex.
                cmbSensorType.ClearItems();
                _p1SensorTypeOnIndex.Clear();
                cmbSensorType.AddItem(new CmbObject(Convert.ToInt32(SensType.NoSensor), RsmInt.GetString("NoSensor")));

                // Only inputs 0, 4, 6 and 8 get a meter entry. For any other input the list holds
                // just the no-sensor entry and _p1SensorTypeOnIndex stays empty. Each case adds
                // one visible entry but records several codes: for input 0 the combo has 2 items
                // and the list has 4 codes.
                switch (mInputNr)
                {
                    case 0:
                        // The captions in this switch are literal text, not RsmInt lookups, so
                        // they are not translated.
                        cmbSensorType.AddItem(new CmbObject(Convert.ToInt32(SensType.PowerSensor), "Consumption"));
                        _p1SensorTypeOnIndex.Add(Convert.ToInt32(SensType.PowerSensor));
                        _p1SensorTypeOnIndex.Add(Convert.ToInt32(SensType.P1DsmrExportCounter));
                        _p1SensorTypeOnIndex.Add(Convert.ToInt32(SensType.P1DsmrExportCounterTariff1));
                        _p1SensorTypeOnIndex.Add(Convert.ToInt32(SensType.P1DsmrExportCounterTariff2));
                        break;
                    // Input 4 shows the same power-sensor code as input 0. Only its caption
                    // differs, and it records two codes instead of four.
                    case 4:
                        cmbSensorType.AddItem(new CmbObject(Convert.ToInt32(SensType.PowerSensor), "Injection"));
                        _p1SensorTypeOnIndex.Add(Convert.ToInt32(SensType.PowerSensor));
                        _p1SensorTypeOnIndex.Add(Convert.ToInt32(SensType.P1DsmrExportCounter));
                        break;
                    case 6:
                        cmbSensorType.AddItem(new CmbObject(Convert.ToInt32(SensType.P1GasAuxSwitch), "Gas"));
                        _p1SensorTypeOnIndex.Add(Convert.ToInt32(SensType.P1GasAuxSwitch));
                        _p1SensorTypeOnIndex.Add(Convert.ToInt32(SensType.P1GasCounter));
                        break;
                    case 8:
                        cmbSensorType.AddItem(new CmbObject(Convert.ToInt32(SensType.P1WaterAlert), "Water"));
                        _p1SensorTypeOnIndex.Add(Convert.ToInt32(SensType.P1WaterAlert));
                        _p1SensorTypeOnIndex.Add(Convert.ToInt32(SensType.P1WaterCounter));
                        break;                        
                }
            }
            else if (InputInterface.Kind == Interfaces.EnergyMeterAlt)
            {
                // This kind always gets one power entry with no no-sensor entry, whatever the
                // input number. It records the same two codes as input 4 of the meter branch
                // above.
                cmbSensorType.ClearItems();
                _p1SensorTypeOnIndex.Clear();
                cmbSensorType.AddItem(new CmbObject(Convert.ToInt32(SensType.PowerSensor), "Consumption"));
                _p1SensorTypeOnIndex.Add(Convert.ToInt32(SensType.PowerSensor));
                _p1SensorTypeOnIndex.Add(Convert.ToInt32(SensType.P1DsmrExportCounter));
            }
            else
            {
                // Fallback for every other kind: the six general-purpose sensor types are added
                // after the code 0 entry.
                cmbSensorType.AddItem(new CmbObject(Convert.ToInt32(SensType.TemperatureSensor), RsmInt.GetString("TempSensor")));
                cmbSensorType.AddItem(new CmbObject(Convert.ToInt32(SensType.UnderTiles), RsmInt.GetString("UnderfloorSensor")));
                cmbSensorType.AddItem(new CmbObject(Convert.ToInt32(SensType.HumiditySensor), RsmInt.GetString("HumSensor")));
                cmbSensorType.AddItem(new CmbObject(Convert.ToInt32(SensType.LightSensorDark), RsmInt.GetString("LightSensDark")));
                cmbSensorType.AddItem(new CmbObject(Convert.ToInt32(SensType.LightSensor), RsmInt.GetString("LightSensNormal")));
                cmbSensorType.AddItem(new CmbObject(Convert.ToInt32(SensType.SunshineSensor), RsmInt.GetString("LightSensSun")));
                // EnergyReader gets PT100 ahead of the analog group, so its list ends with PT100,
                // sun-analog, analog and wind. LogicController gets only the last three.
                if (InputInterface.Kind==Interfaces.EnergyReader)
                {
                    cmbSensorType.AddItem(new CmbObject(Convert.ToInt32(SensType.PT100), RsmInt.GetString("PT100")));
                }
                if (InputInterface.Kind==Interfaces.LogicController || InputInterface.Kind == Interfaces.EnergyReader)
                {
                    cmbSensorType.AddItem(new CmbObject(Convert.ToInt32(SensType.SunAnalogSensor), RsmInt.GetString("SunAnalogSensor")));    
                    cmbSensorType.AddItem(new CmbObject(Convert.ToInt32(SensType.AnalogSensor), RsmInt.GetString("AnalogSensor")));
                    cmbSensorType.AddItem(new CmbObject(Convert.ToInt32(SensType.WindSensor), RsmInt.GetString("WindSensor")));
                }
            }



            // This list is filled through Items directly, unlike cmbSensorType, which uses
            // ClearItems and AddItem.
            cmbSignalType.Items.Clear();
            // Only LogicController gets the 0-5 V entry with code 0. For every other kind the
            // first item carries code 1, so a list position is not the same as a code: position 0
            // is 0-10 V there, but 0-5 V here.
            if (InputInterface.Kind==Interfaces.LogicController)
            {
                cmbSignalType.Items.Add(new CmbObject(0, RsmInt.GetString("ZeroToFiveV")));    
            }
            cmbSignalType.Items.Add(new CmbObject(1, RsmInt.GetString("ZeroToTenV")));
            cmbSignalType.Items.Add(new CmbObject(2, RsmInt.GetString("ZeroToTwentymA")));
            cmbSignalType.Items.Add(new CmbObject(3, RsmInt.GetString("FourToTwentymA")));

            // The H and C control-method lists are filled with the same entries. They are filled
            // after the sensor list.
            FillCmbControlMethod(cmbArrangementH);
            FillCmbControlMethod(cmbArrangementC);
            FillCoolHeatControlMode();
        }

        /// <summary>
        /// Clears the given combo and fills it with a fixed set of control methods. The codes do
        /// not follow list order: the fourth item carries 141 and the sixth 57. Anything that
        /// selects an entry has to match on the CmbObject code, not on the position.
        /// </summary>
        private void FillCmbControlMethod(ComboBox cmb)
        {
            cmb.Items.Clear();
            cmb.Items.Add(new CmbObject(0, RsmInt.GetString("None")));
            cmb.Items.Add(new CmbObject(1, RsmInt.GetString("StandardRelay")));
            cmb.Items.Add(new CmbObject(2, RsmInt.GetString("AnalogControl")));
            cmb.Items.Add(new CmbObject(141, RsmInt.GetString("Steps2OR")));
            cmb.Items.Add(new CmbObject(140, RsmInt.GetString("Steps2AND")));
            cmb.Items.Add(new CmbObject(57, RsmInt.GetString("StepsOR")));
            cmb.Items.Add(new CmbObject(56, RsmInt.GetString("StepsAND")));
            cmb.Items.Add(new CmbObject(22, RsmInt.GetString("FanCoilUnit")));
            cmb.Items.Add(new CmbObject(8, RsmInt.GetString("LocalMood")));
            cmb.Items.Add(new CmbObject(15, RsmInt.GetString("Flag")));
        }

        /// <summary>
        /// Points a selector at the shared DOIP table from the workspace context, then sets its
        /// parent function, option and index. The table is set first, before the parent values.
        /// </summary>
        private void InitFncSelectorHeatCool(FncSelector fncsel, int parentopt, int parentindex)
        {
            fncsel.setTables(ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable);
            fncsel.setParentFnc(20); // SENS
            fncsel.setParentOpt(parentopt);
            fncsel.setParentIndex(parentindex);
        }
    

        private void InitGroupAndZoneData()
        {
  
        }

        /// <summary>
        /// Keeps at most one preset editor in pnlPresets, picked by the first matching sensor check
        /// in the chain below. If the first control already has the right type and holds the same
        /// sensor, it is left alone so any edits in it are kept. Does nothing when no sensor is
        /// current.
        /// </summary>
        private void SetUserControlPresetType()
        {
            if (CurrentSensor != null)
            {
                if (CurrentSensor.IsTemperatureSensor() && CurrentSensor.HasPresetsAvailable())
                {
                    // Rebuild or update when the panel is empty, when its first control is of
                    // another type, or when it is this type but bound to a different sensor.
                    if (pnlPresets.Controls.Count == 0 || pnlPresets.Controls[0] is TemperaturePresetControl == false ||
                        pnlPresets.Controls[0] is TemperaturePresetControl &&
                        ((TemperaturePresetControl) pnlPresets.Controls[0]).CurrentSensor != CurrentSensor)
                    {
                        // Only the temperature editor is reused when just the sensor changes: its
                        // CurrentSensor is reassigned and the control is not recreated. The other
                        // branches always clear the panel and build a new control.
                        if (pnlPresets.Controls.Count > 0 && pnlPresets.Controls[0] is TemperaturePresetControl)
                        {
                            (pnlPresets.Controls[0] as TemperaturePresetControl).CurrentSensor = CurrentSensor;
                        }
                        else
                        {
                            pnlPresets.Controls.Clear();
                            // Only the temperature editor also receives the interface type
                            // definition.
                            var tempPresetControl = new TemperaturePresetControl
                            {
                                InterfaceTypeDefinition = _interfaceTypeDefinition,
                                CurrentSensor = CurrentSensor,
                                InputInterface = InputInterface
                            };
                            pnlPresets.Controls.Add(tempPresetControl);
                        }
                    }
                }
                else if (CurrentSensor.IsLightSensor() && CurrentSensor.HasPresetsAvailable())
                {
                    // Light, VOC, humidity, wind and analog follow the same pattern: they rebuild
                    // when the panel holds another control type or another sensor.
                    if (pnlPresets.Controls.Count == 0 || pnlPresets.Controls[0] is LightPresetControl == false ||
                        pnlPresets.Controls[0] is LightPresetControl &&
                        ((LightPresetControl) pnlPresets.Controls[0]).CurrentSensor != CurrentSensor)
                    {
                        pnlPresets.Controls.Clear();
                        LightPresetControl tempPresetControl = new LightPresetControl
                        {
                            CurrentSensor = CurrentSensor,
                            InputInterface = InputInterface
                        };
                        pnlPresets.Controls.Add(tempPresetControl);
                    }
                }
                else if (CurrentSensor.IsVolatileOrganicCompoundSensor() && CurrentSensor.HasPresetsAvailable())
                {
                    if (pnlPresets.Controls.Count == 0 || pnlPresets.Controls[0] is VocPresetControl == false ||
                        pnlPresets.Controls[0] is VocPresetControl &&
                        ((VocPresetControl) pnlPresets.Controls[0]).CurrentSensor != CurrentSensor)
                    {
                        pnlPresets.Controls.Clear();
                        VocPresetControl tempPresetControl = new VocPresetControl
                        {
                            CurrentSensor = CurrentSensor,
                            InputInterface = InputInterface
                        };
                        pnlPresets.Controls.Add(tempPresetControl);
                    }
                }
                else if (CurrentSensor.IsHumiditySensor() && CurrentSensor.HasPresetsAvailable())
                {
                    if (pnlPresets.Controls.Count == 0 || pnlPresets.Controls[0] is HumidityPresetControl == false ||
                        pnlPresets.Controls[0] is HumidityPresetControl &&
                        ((HumidityPresetControl) pnlPresets.Controls[0]).CurrentSensor != CurrentSensor)
                    {
                        pnlPresets.Controls.Clear();
                        HumidityPresetControl tempPresetControl = new HumidityPresetControl
                        {
                            CurrentSensor = CurrentSensor,
                            InputInterface = InputInterface
                        };
                        pnlPresets.Controls.Add(tempPresetControl);
                    }
                }
                else if (CurrentSensor.IsWindSensor() && CurrentSensor.HasPresetsAvailable())
                {
                    if (pnlPresets.Controls.Count == 0 || pnlPresets.Controls[0] is WindPresetControl == false ||
                        pnlPresets.Controls[0] is WindPresetControl &&
                        ((WindPresetControl)pnlPresets.Controls[0]).CurrentSensor != CurrentSensor)
                    {
                        pnlPresets.Controls.Clear();
                        WindPresetControl tempPresetControl = new WindPresetControl
                        {
                            CurrentSensor = CurrentSensor,
                            InputInterface = InputInterface
                        };
                        pnlPresets.Controls.Add(tempPresetControl);
                    }
                }
                else if (CurrentSensor.IsAnalogSensor() && CurrentSensor.HasPresetsAvailable())
                {
                    if (pnlPresets.Controls.Count == 0 || pnlPresets.Controls[0] is AnalogPresetControl == false ||
                        pnlPresets.Controls[0] is AnalogPresetControl &&
                        ((AnalogPresetControl)pnlPresets.Controls[0]).CurrentSensor != CurrentSensor)
                    {
                        pnlPresets.Controls.Clear();
                        AnalogPresetControl tempPresetControl = new AnalogPresetControl
                        {
                            CurrentSensor = CurrentSensor,
                            InputInterface = InputInterface
                        };
                        pnlPresets.Controls.Add(tempPresetControl);
                    }
                }
                else if (CurrentSensor.IsConsumptionSensor())
                {
                    // For consumption sensors the presets may live on a different sensor object
                    // than the one being edited.
                    TTSensor sensorWithPreset;
                    // A sensor shown on the display carries its own presets. Otherwise the
                    // companion sensor is read at key mInputNr + InpCount: with 8 inputs, input 2
                    // reads key 10. That key must exist in Sensors or the indexer throws.
                    if (CurrentSensor.ShowOnDisplay)
                    {
                        sensorWithPreset = CurrentSensor;
                    }
                    else
                    {
                        var numInputs = InputInterface.InpCount;
                        sensorWithPreset =(InputInterface.Sensors[mInputNr + numInputs]);
                    }

                    // This early return skips the visibility update at the end, so the panel keeps
                    // whatever it showed before. The same holds for the fine dust, CO2 and
                    // barometric branches.
                    if (!sensorWithPreset.HasPresetsAvailable())
                    {
                        return;
                    }

                    // The comparison uses sensorWithPreset, not CurrentSensor, because the editor
                    // is bound to the companion sensor when it is not shown on the display.
                    if (pnlPresets.Controls.Count == 0 || pnlPresets.Controls[0] is PulseCounterPresetControl == false ||
                        pnlPresets.Controls[0] is PulseCounterPresetControl &&
                        ((PulseCounterPresetControl) pnlPresets.Controls[0]).CurrentSensor != sensorWithPreset)
                    {
                        pnlPresets.Controls.Clear();
                        PulseCounterPresetControl tempPresetControl = new PulseCounterPresetControl
                        {
                            CurrentSensor = sensorWithPreset,
                            InputInterface = InputInterface
                        };
                        pnlPresets.Controls.Add(tempPresetControl);
                    }
                }
                else if (CurrentSensor.IsFineDust())
                {
                    if (!CurrentSensor.HasPresetsAvailable())
                    {
                        return;
                    }

                    if (pnlPresets.Controls.Count == 0 || pnlPresets.Controls[0] is FineDustPresetControl == false ||
                        pnlPresets.Controls[0] is FineDustPresetControl &&
                        ((FineDustPresetControl) pnlPresets.Controls[0]).CurrentSensor != CurrentSensor)
                    {
                        pnlPresets.Controls.Clear();
                        FineDustPresetControl tempPresetControl = new FineDustPresetControl
                        {
                            CurrentSensor = CurrentSensor,
                            InputInterface = InputInterface
                        };
                        pnlPresets.Controls.Add(tempPresetControl);
                    }
                }
                else if (CurrentSensor.GetSensType() == Convert.ToInt32(SensType.Co2Sensor))
                {
                    if (!CurrentSensor.HasPresetsAvailable())
                    {
                        return;
                    }

                    if (pnlPresets.Controls.Count == 0 || pnlPresets.Controls[0] is Co2PresetControl == false ||
                        pnlPresets.Controls[0] is Co2PresetControl &&
                        ((Co2PresetControl) pnlPresets.Controls[0]).CurrentSensor != CurrentSensor)
                    {
                        pnlPresets.Controls.Clear();
                        Co2PresetControl tempPresetControl = new Co2PresetControl()
                        {
                            CurrentSensor = CurrentSensor,
                            InputInterface = InputInterface
                        };
                        pnlPresets.Controls.Add(tempPresetControl);
                    }
                }
                else if (CurrentSensor.GetSensType() == Convert.ToInt32(SensType.BarometricPressureSensor))
                {
                    if (!CurrentSensor.HasPresetsAvailable())
                    {
                        return;
                    }

                    if (pnlPresets.Controls.Count == 0 || pnlPresets.Controls[0] is BaroPresetControl == false ||
                        pnlPresets.Controls[0] is BaroPresetControl &&
                        ((BaroPresetControl) pnlPresets.Controls[0]).CurrentSensor != CurrentSensor)
                    {
                        pnlPresets.Controls.Clear();
                        BaroPresetControl tempPresetControl = new BaroPresetControl
                        {
                            CurrentSensor = CurrentSensor,
                            InputInterface = InputInterface
                        };
                        pnlPresets.Controls.Add(tempPresetControl);
                    }
                }
                else if (CurrentSensor.GetSensType() == Convert.ToInt32(SensType.OverallAirqualitySensor))
                {
                    // Air quality rebuilds the editor on every call, without checking for presets
                    // or for an existing control, and it does not pass InputInterface to the
                    // editor.
                    pnlPresets.Controls.Clear();
                    AirqualityPresetControl tempPresetControl = new AirqualityPresetControl()
                    {
                        CurrentSensor = CurrentSensor
                    };
                    pnlPresets.Controls.Add(tempPresetControl);
                }
                else
                {
                    // Any other sensor type empties the panel, which then hides it below.
                    pnlPresets.Controls.Clear();
                }

                // The panel is shown only while it holds an editor. Branches that return early
                // never reach this line.
                pnlPresets.Visible = pnlPresets.Controls.Count > 0;
            }
        }

        /// <summary>
        /// Returns the sensor for the current input number, or null when the form is not editing a
        /// sensor definition or the interface's sensor map has no entry at that key.
        /// </summary>
        private TTSensor GetCurrentSensor()
        {
            if (mInputType != DefForm.SensDef)
            {
                return null;
            }

            try
            {
                var sensorNr = mInputNr;
                // ContainsKey guards the indexer so that a missing key gives null instead of an
                // exception.
                return ((this.InputInterface.Sensors.ContainsKey(sensorNr))) ? (this.InputInterface.Sensors[sensorNr]) : null;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// enabled greys out the sensor-type label and the name box but leaves them visible.
        /// compensation shows or hides the compensation label and its up-down control as a pair.
        /// </summary>
        private void SetSensDefinitionsVisibility(bool enabled, bool compensation)
        {
            lblSensorType.Enabled = enabled;
            txbSensorName.Enabled=enabled;
            lblCompensation.Visible = compensation;
            udCompensation.Visible = compensation;
        }

        private void SetExternalSensVisibility(
            bool airzone,
            bool modbus,
            bool ipsens,
            bool SpeedAndMode
            )
        {
            // The system-address and zone combos are shared by the first two modes. They show when
            // either flag is set, while each mode shows its own labels, so both flags true shows
            // all four labels over the same two combos.
            lblModbusGroupNr.Visible = modbus;
            lblModbusZone.Visible = modbus;
            lblSystemAdr.Visible = airzone;
            lblZoneNr.Visible = airzone;
            cmbSystemAdr.Visible = airzone | modbus;
            cmbZoneNr.Visible = airzone | modbus;

            lblDaikinZoneNr.Visible = ipsens;
            txbDaikinZoneNr.Visible = ipsens;

            lblSpeedMode.Visible = SpeedAndMode;
            // On interfaces whose TDS is 15200, the mode label and auto-mode box are hidden and
            // the HVAC-mode setting is shown, whatever SpeedAndMode is. On all others the
            // HVAC-mode setting is hidden and the mode controls follow SpeedAndMode.
            if (InputInterface.GetTDS() == 15200)
            {
                lblModes.Visible = false;
                chbAutoMode.Visible = false;
                lblHvacModeSetting.Visible = true;
                chbIsHvacModeUncontrollable.Visible = true;
            }
            else
            {
                chbModes.Visible = SpeedAndMode;
                lblModes.Visible = SpeedAndMode;
                lblHvacModeSetting.Visible = false;
                chbIsHvacModeUncontrollable.Visible = false;
            }
            // Speed mode, auto speed and HVAC resolution always follow SpeedAndMode, whatever the
            // TDS.
            cmbSpeedMode.Visible = SpeedAndMode;
            chbAutoSpeed.Visible = SpeedAndMode;
            cmbHVACResolution.Visible = SpeedAndMode;
            lblHVACResolution.Visible = SpeedAndMode;
        }
    }
}
