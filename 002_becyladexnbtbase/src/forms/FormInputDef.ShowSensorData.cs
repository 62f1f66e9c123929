/*
 * Loads one input's settings into the controls of FormInputDef and writes edited button texts
 * back. The Leave handlers copy description and engraving text onto the button found for mInputNr.
 * ToonDataSensor shows the current sensor according to its sensor type: it fills names, combo
 * selections, units, time bases and function presets, and sets _isSettingSensData to true only
 * while it runs. It calls ToonDataSpeedAndMode for HVAC-style sensors. FillCoolHeatControlMode
 * builds the heating and cooling combo items, and SetCoolHeatMode then selects among those items,
 * so the combos must be filled before a sensor's mode is shown. GetNextReservedAudioZoneLoad works
 * out the next free audio zone number inside the interface's reserved range.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using System.Data;
 
using be.cyladex.nbtfile.doip;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.Classes;
using be.cyladex.nbtbase;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.WorkspaceContext;
using be.cyladex.nbtfile.doip.Extensions;
using be.cyladex.nbtfile.doip.interfaces;
using be.cyladex.nbtfile.enums;

namespace be.cyladex.nbtbase.forms
{
    public partial class FormInputDef : Form
    {
    
        #region Methodes

        void txbInfo_Leave(object sender, EventArgs e)
        {
            // The button is looked up again on every Leave instead of being cached, so it always
            // matches the current mInputNr; if no button exists for that input, the edited comment
            // is dropped.
            TTButton button = InputInterface.GetButtonForKey(mInputNr);
            if (button != null)
            {
                button.Comment = inputDescription.txbDescription.Text;
            }
        }

        void txbEngraveBottom_Leave(object sender, EventArgs e)
        {
            // Same lookup as the comment handler; with no button for mInputNr, the bottom
            // engraving text is not stored anywhere.
            TTButton button = InputInterface.GetButtonForKey(mInputNr);
            if (button != null)
            {
                button.EngravingBottom = inputDescription.txbEngraveBottom.Text;
            }
        }

        void txbEngraveTop_Leave(object sender, EventArgs e)
        {
            // Same lookup; with no button for mInputNr, the top engraving text is not stored
            // anywhere.
            TTButton button = InputInterface.GetButtonForKey(mInputNr);
            if (button != null)
            {
                button.EngravingTop = inputDescription.txbEngraveTop.Text;
            }
        }

        /// <summary>
        /// The short and long flags always reach the selector. The engraving flag only has effect
        /// when info is true, because a false info hides the whole description block and returns
        /// early.
        /// </summary>
        private void SetButtonGroupBoxVisibility(bool kort, bool lang = false, bool info = false, bool engraving = false)
        {
            // tab buttons
            dualFncSelectorButton.ShowShort = kort;
            dualFncSelectorButton.ShowLong = lang;

            // Hiding the description block here also hides the engraving controls inside it, so
            // their flag is not applied.
            if (info == false)
            {
                inputDescription.Visible = false;
                return;
            }

            // Only the four engraving controls are set on this path; the Visible state of the
            // description block itself is left unchanged.
            inputDescription.txbEngraveTop.Visible = engraving;
            inputDescription.txbEngraveBottom.Visible = engraving;
            inputDescription.lblEngravingTop.Visible = engraving;
            inputDescription.lblEngravingBottom.Visible = engraving;
        }

        /// <summary>
        /// Returns the zone number that follows the zones already loaded, counting from
        /// AudZoneStart. For example, with AudZoneStart 100 and 3 entries in mAudZones it checks
        /// zone 103. It returns -1 when that number passes 4095 or when the table already holds a
        /// zone with the same key.
        /// </summary>
        private short GetNextReservedAudioZoneLoad(InputInterface inputInterface)
        {
            // A start below 1 means no range was reserved, and that is an error for the caller,
            // not a -1 result.
            if(inputInterface.AudZoneStart < 1)
            {
                throw new Exception("No range reserved");
            }

            // The candidate is the next slot after the zones the interface already holds. This
            // assumes those zones fill the range from the start without gaps.
            int zoneToCheck = inputInterface.mAudZones.Count + inputInterface.AudZoneStart;
            if(zoneToCheck > 4095)
            {
                // Loading range is between 1 and 4095
                return -1;
            }

            // Zones are keyed by central unit together with zone number, so the same number on
            // another central unit does not count as a clash.
            int lookupKeyInTable = TTAudioZone.GenerateLookUpKey(inputInterface.BusAddress.CentralUnit, zoneToCheck);
            // The whole ZONES function list is scanned with Any, so this costs time in proportion
            // to the number of zones in the table.
            bool zoneAlreadyExists = ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GetFunctionList<TTAudioZone>(Functions.ZONES, false)
                .Any(x => x.Key == lookupKeyInTable);

            if(zoneAlreadyExists)
            {
                return -1;
            }

            // The cast to short keeps the value unchanged, because it is known here to be at most
            // 4095.
            return (short)zoneToCheck;
        }

        private void btnGoToIRSoft_Click(object sender, EventArgs e)
        {
            // The OK logic runs first and may validate and store the form. Navigation only happens
            // when that leaves DialogResult at OK, so a rejected save keeps the user on this form.
            btnOK_Click(sender, e);
            if (DialogResult == DialogResult.OK)
            {
                // The list form is closed before navigating, but its FrmMain reference is still
                // read afterwards to open the interface.
                _formList.Close();

                _formList.FrmMain.GotoAlbeNor(InputInterface);
            }
        }

        void ToonDataAudio()
        {
            InputInterface.IsAlbeNorInterface();
        }


        private void txbAudio_TextChanged(object sender, EventArgs e)
        {
            // Only an exactly empty text disables the system number; text made only of spaces
            // still counts as filled and enables it.
            if (txbAudio.Text.Equals(""))
            {
                lblSystemNumber.Enabled = false;
                cmbSystemNumber.Enabled = false;
            }
            else
            {
                cmbSystemNumber.Enabled = true;
                lblSystemNumber.Enabled = true;
            }
        }

        private void cmbSystemNumber_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void ToonDataSensor()
        {
            try
            {

                // The flag is raised before any control is touched and is cleared in the finally
                // block, so it is true only while this method fills the controls, even when an
                // exception leaves early.
                _isSettingSensData = true;

                if (InputInterface.IsExternalHvacInterface())
                {
                    string hvacBrandName;
                    
                    // For the HVAC_Daikin kind, the brand and the zone label come from the
                    // interface type definition, and the label is read from the configured
                    // resource location and translation id. Every other external HVAC kind asks
                    // the HVACInputInterface itself for its brand.
                    if (InputInterface.GetKind() == (int)Interfaces.HVAC_Daikin)
                    {
                        hvacBrandName = _interfaceTypeDefinition.HVACConfiguration.BrandName;
                        lblDaikinZoneNr.Text = ProsoftWorkspaceContext.Current.TranslationResourceService
                            .GetResourceManager(_interfaceTypeDefinition.HVACConfiguration.ZoneResourceLocation)
                            .GetString(_interfaceTypeDefinition.HVACConfiguration.ZoneTranslationId);
                    }
                    else
                    {
                        hvacBrandName = ((HVACInputInterface)InputInterface).GetHVACBrandName();
                    }

                    // The translated strings are format patterns, and the brand name is put into
                    // their placeholder, so the tab and group titles name the brand.
                    tab_hvac.Text = string.Format(RsmInt.GetString("HVACIndoorUnitProperties"), hvacBrandName);
                    grbExternalSensor.Text = string.Format(RsmInt.GetString("HVACZones"), hvacBrandName);
                }

                if (CurrentSensor is object)
                {
                    pnlSensorDefinition.Enabled = true;

                    try
                    {
                        // Each branch chooses which name field feeds the text box. These kinds
                        // show the trimmed BaseName, dry-contact and impulse-counter inputs strip
                        // the PostFix, and all others show the full trimmed Name.
                        if (InputInterface.GetKind() == (int)Interfaces.HVAC_Processor || InputInterface.GetKind() == (int)Interfaces.DALI || InputInterface.GetKind() == (int)Interfaces.DMX_4CH)
                        {
                            txbSensorName.Text = CurrentSensor.BaseName.TrimEnd();
                        }
                        else if (InputInterface.GetKind() == (int)Interfaces.Dry_Contact || InputInterface.Kind == Interfaces.Impuls_Counter)
                        {
                            if(string.IsNullOrEmpty(CurrentSensor.PostFix))
                            {
                                txbSensorName.Text = CurrentSensor.Name;
                            } else
                            {
                                // Replace removes every occurrence of PostFix, not only a trailing
                                // one. For example, the Name "Meter total" with the PostFix
                                // "total" becomes "Meter" after TrimEnd.
                                txbSensorName.Text = CurrentSensor.Name.Replace(CurrentSensor.PostFix, "").TrimEnd();
                            }
                            
                        }
                        else
                        {
                            txbSensorName.Text = CurrentSensor.Name.TrimEnd();
                        }
                    }
                    catch (KeyNotFoundException)
                    {
                        // When reading the name throws KeyNotFoundException, a generic label built
                        // from the translated "Sensor" text and the address number is shown
                        // instead, for example "Sensor 3".
                        txbSensorName.Text = RsmInt.GetString("Sensor") + " " + CurrentSensor.Address.mNr;
                    }

                    int sensType = CurrentSensor.GetSensType();

                    switch (sensType)
                    {

                        case (int)eSensType.SensType_RoomThermostat:
                        case (int)eSensType.SensType_FloorThermostat:
                        case (int)eSensType.SensType_NTCThermostat:

                            SetSensDefinitionsVisibility(true, true);

                            // Each arrangement combo is matched on CmbObject.Index against the
                            // sensor's control method. If no item matches, FirstOrDefault gives
                            // null and the fallback below applies.
                            cmbArrangementH.SelectedItem = cmbArrangementH.Items.OfType<CmbObject>().Where(x => x.Index == (int)(CurrentSensor.HeatingControlMethode)).FirstOrDefault();
                            cmbArrangementC.SelectedItem = cmbArrangementC.Items.OfType<CmbObject>().Where(x => x.Index == (int)(CurrentSensor.CoolingControlMethode)).FirstOrDefault();
                            
                            // A control method of 0 hides the heating or cooling type controls.
                            // Visibility is decided from the sensor's raw value, before any
                            // fallback selection.
                            cmbHeating.Visible = (CurrentSensor.HeatingControlMethode != 0);
                            cmbCooling.Visible = (CurrentSensor.CoolingControlMethode != 0);

                            lblHeating.Visible = cmbHeating.Visible;
                            lblCooling.Visible = (CurrentSensor.CoolingControlMethode != 0);

                            lblCurrentDefaultHeatingType.Visible = lblHeating.Visible;
                            lblCurrentDefaultCoolingType.Visible = (CurrentSensor.CoolingControlMethode != 0);

                            // If no item matched the stored method, the item with Index 0 is
                            // selected, so the combo never stays empty when such an item exists.
                            if (cmbArrangementH.SelectedItem == null)
                            {
                                cmbArrangementH.SelectedItem = cmbArrangementH.Items.OfType<CmbObject>().Where(x => x.Index == 0).FirstOrDefault();
                            }

                            if (cmbArrangementC.SelectedItem == null)
                            {
                                cmbArrangementC.SelectedItem = cmbArrangementC.Items.OfType<CmbObject>().Where(x => x.Index == 0).FirstOrDefault();
                            }

                            // The relations are set after both arrangement combos hold a
                            // selection, because they are driven by those combos' selected values.
                            SetControlRelationShips(cmbArrangementH, (int)SensorHeatCool.HEAT, fncSelH1, fncSelH2, fncSelH3, lblH1, lblH2, lblH3);
                            SetControlRelationShips(cmbArrangementC, (int)SensorHeatCool.COOL, fncSelC1, fncSelC2, fncSelC3, lblC1, lblC2, lblC3);

                            break;

                        case (int)eSensType.SensType_ExternalThermostat:
                            SetSensDefinitionsVisibility(true, false);
                            break;

                        case (int)eSensType.SensType_Daikin:

                            SetSensDefinitionsVisibility( true, false );

                            // mBusy is raised around the programmatic selections and lowered right
                            // after them.
                            mBusy = true ;
                            // SystemNr and mExternalZoneNr are 1-based while SelectedIndex is
                            // 0-based. For example, system 1 and zone 4 select indexes 0 and 3. A
                            // stored value of 0 would give -1, which clears the selection.
                            cmbSystemAdr.SelectedIndex = CurrentSensor.SystemNr - 1;
                            cmbZoneNr.SelectedIndex = CurrentSensor.mExternalZoneNr - 1;
                            mBusy = false;

                            break;

                        case (int)eSensType.SensType_Daikin_Universal:
                            SetSensDefinitionsVisibility(true, false);

                            mBusy = true;
                            // Unlike the plain Daikin case, this type selects by key value rather
                            // than by position, so the combo order does not matter.
                            cmbSystemAdr.SelectedKey = CurrentSensor.SystemNr;
                            cmbZoneNr.SelectedKey = CurrentSensor.mExternalZoneNr;

                            ToonDataSpeedAndMode(CurrentSensor);

                            mBusy = false;
                            break;

                        case (int)eSensType.SensType_FloorThermostat_HVAC:

                            SetSensDefinitionsVisibility(true, false);

                            // For daikin:
                            if ((int)InputInterface.Kind == (int)Interfaces.HVAC_Daikin)
                            {
                                // For HVAC_Daikin the external zone text comes from a converter
                                // chosen by the configured driver name; other HVAC kinds format
                                // the zone from the sensor using the interface kind.
                                var converter = ProsoftWorkspaceContext.Current.DoipTableManager.ExternalHvacSensorIdConverterService.GetExternalHvacSensorIdConverter(_interfaceTypeDefinition.HVACConfiguration.DriverName);

                                txbDaikinZoneNr.Text = converter.GetExternalSensorId(CurrentSensor);
                            }
                            else
                            {
                                txbDaikinZoneNr.Text = CurrentSensor.GetExternalSensZoneStr(InputInterface.GetKind());
                            }

                            // The speed mode is set here outside mBusy, and ToonDataSpeedAndMode
                            // sets the same key again inside mBusy.
                            cmbSpeedMode.SelectedKey = CurrentSensor.SpeedCount;

                            mBusy = true;
                            chbIsHvacModeUncontrollable.Checked = CurrentSensor.UncontrollableMode;
                            ToonDataSpeedAndMode(CurrentSensor);
                            mBusy = false;

                            break;

                        case (int)eSensType.SensType_HumidityLevelSensor:
                        case (int)eSensType.SensType_ZAMELSensor:
                        case (int)eSensType.SensType_GenericIOSensor:
                        case (int)eSensType.SensType_Dali:

                            SetSensDefinitionsVisibility(true, false);

                            // In this group the humidity tab is reused and titled as the low
                            // action.
                            tab_humidity.Text = RsmInt.GetString("LowAction");

                            // Sign. Type
                            for (int i = 0; i < cmbSignalType.Items.Count; i++)
                            {
                                if (CurrentSensor.mSignalType == ((CmbObject)cmbSignalType.Items[i]).Index)
                                {
                                    cmbSignalType.SelectedIndex = i;
                                    break;
                                }
                            }

                            // Eenheid
                            txbUnit.Text = CurrentSensor.mUnit.Trim();

                            // Min
                            txbMinimum.Text = TotaalOverbodigeFloatToString(CurrentSensor.Minimum);

                            // Max
                            txbMaximum.Text = TotaalOverbodigeFloatToString(CurrentSensor.Maximum);

                            // Decimalen
                            udDecimals.Value = CurrentSensor.mDecimals;

                            UpdateMaxPreview(CurrentSensor.GetSensType());
                            UpdateMinPreview(CurrentSensor.GetSensType());

                            // buildin sensor resolution
                            UpdateResolution();

                            // The function selector is set up in a fixed order, as in the other
                            // branches: the tables first, then the parent function SENSOR, then
                            // the sensor's preset output.
                            fncSelectorSens.setTables(ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable);
                            fncSelectorSens.setParentFnc((int)Functions.SENSOR);

                            fncSelectorSens.setFncSet(CurrentSensor.PresetOutput1, -1, false, false);

                            break;

                        case (int)eSensType.SensType_DryContact:
                        case (int)eSensType.SensType_WetContact:
                        case (int)eSensType.SensType_OuttakeRisingEdgeCounter:
                        case (int)eSensType.SensType_OuttakeTelegramCounter:
                        case (int)eSensType.SensType_ElectricityMeter:

                            SetSensDefinitionsVisibility(true, false);

                            // For counters and contacts the same tab is titled as the high action,
                            // and the pulse tab takes the settings tab's title.
                            tab_humidity.Text = RsmInt.GetString("HighAction");
                            tab_pulse.Text = tab_settings.Text;

                            txbTotalUnit.Text = CurrentSensor.mUnit.Trim();

                            // A pulse count of zero or below leaves the field empty rather than
                            // showing 0.
                            if(CurrentSensor.PulseCountPerTotalUnit > 0)
                            {
                                txbPulsesPerUnit.Text = ((int)CurrentSensor.PulseCountPerTotalUnit).ToString() ?? "";
                            } else
                            {
                                txbPulsesPerUnit.Text = "";
                            }
                            
                            // Dry-contact inputs have no separate total sensor, so the real-time
                            // and total display check boxes are only loaded for other kinds.
                            if (InputInterface.Kind != Interfaces.Dry_Contact)
                            {
                                // The handler is detached so that setting Checked here does not
                                // raise CheckedChanged as if the user had clicked, and it is
                                // attached again after both check boxes are set.
                                this.chbShowRealTime.CheckedChanged -= this.chbShowRealTime_CheckedChanged;

                                this.chbShowRealTime.Checked = CurrentSensor.ShowOnDisplay;

                                // The total sensor for an input sits InpCount entries after the
                                // real-time sensor in Sensors. For example, with InpCount 8, input
                                // 2 reads its total from index 10.
                                int groupOffset = InputInterface.InpCount;
                                this.chbShowTotalTime.Checked = InputInterface.Sensors[mInputNr + groupOffset].ShowOnDisplay;

                                this.chbShowRealTime.CheckedChanged += this.chbShowRealTime_CheckedChanged;

                                this.cmbTotalDisplayTimeBase.Enabled = false;
                            }
                               

                            // The time base combo is filled before the time base selection loops
                            // below, which search its items.
                            FillCmbTimeBase();

                            if (CurrentSensor.GetSensType() == (int)eSensType.SensType_IPCounter || CurrentSensor.GetSensType() == (int)eSensType.SensType_OuttakeTelegramCounter)
                            {
                                // Telegram counters hide all real-time unit and base fields and
                                // lock the total unit and the decimals.
                                cmbRealTimeBase.Visible = false;
                                lblRealTimeUnit.Visible = false;
                                txbRealTimeUnit.Visible = false;

                                lblRTUnitsPerUnit.Visible = false;
                                txbRTUnitsPerUnit.Visible = false;

                                txbTotalUnit.Enabled = false;
                                lblRealTimeBase.Visible = false;

                                udDecimalPlacesPulse.Enabled = false;
                            }
                            else if (CurrentSensor.GetSensType() == (int)eSensType.SensType_ElectricityMeter || CurrentSensor.GetSensType() == (int)eSensType.SensType_WaterMeter)
                            {
                                // Electricity meters show every real-time field and allow editing
                                // of the total unit and the decimals.
                                lblRealTimeUnit.Visible = true;
                                txbRealTimeUnit.Visible = true;
                                lblRTUnitsPerUnit.Visible = true;
                                txbRTUnitsPerUnit.Visible = true;
                                cmbRealTimeBase.Visible = true;

                                txbTotalUnit.Enabled = true;
                                lblRealTimeBase.Visible = true;

                                udDecimalPlacesPulse.Enabled = true;
                            }
                            else
                            {
                                // The remaining types in this case, such as dry and wet contacts
                                // and rising-edge counters, hide the real-time unit fields but
                                // enable the real-time base combo.
                                cmbRealTimeBase.Enabled = true;
                                lblRealTimeUnit.Visible = false;
                                txbRealTimeUnit.Visible = false;

                                lblRTUnitsPerUnit.Visible = false;
                                txbRTUnitsPerUnit.Visible = false;

                                lblRealTimeBase.Visible = false;
                            }

                            txbRTUnitsPerUnit.Text = ((int)CurrentSensor.RTUnitsPerTotalUnit).ToString() ?? "";
                            txbRealTimeUnit.Text = CurrentSensor.mRTUnit;

                            // TimeBase                                
                            for (int i = 0; i < cmbRealTimeBase.Items.Count; i++)
                            {
                                if (CurrentSensor.TimeBase == ((CmbObject)cmbRealTimeBase.Items[i]).Index)
                                {
                                    cmbRealTimeBase.SelectedIndex = i;
                                    break;
                                }
                            }

                            // Total Display Timebase
                            for (int i = 0; i < cmbTotalDisplayTimeBase.Items.Count; i++)
                            {
                                if (CurrentSensor.TotalToDisplayTimeBase == ((CmbObject)cmbTotalDisplayTimeBase.Items[i]).Index)
                                {
                                    cmbTotalDisplayTimeBase.SelectedIndex = i;
                                    break;
                                }
                            }

                            // Decimalen
                            udDecimalPlacesPulse.Value = CurrentSensor.mDecimals;

                            // The max preview is refreshed for both the dry-contact type and the
                            // rising-edge counter type, whatever the sensor's own type is.
                            UpdateMaxPreview((int)eSensType.SensType_DryContact);
                            UpdateMaxPreview((int)eSensType.SensType_OuttakeRisingEdgeCounter);

                            fncSelectorSens.setTables(ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable);
                            fncSelectorSens.setParentFnc((int)Functions.SENSOR);

                            if (InputInterface.Kind != Interfaces.Dry_Contact)
                            {
                                // When the real-time value is not shown on the display, the preset
                                // comes from the total sensor at the InpCount offset instead of
                                // from this sensor.
                                if (CurrentSensor.ShowOnDisplay)
                                {
                                    fncSelectorSens.setFncSet(CurrentSensor.PresetOutput1, -1, false, false);
                                }
                                else
                                {
                                    int groupOffset = InputInterface.InpCount;
                                    fncSelectorSens.setFncSet(
                                        InputInterface.Sensors[mInputNr + groupOffset].PresetOutput1, 
                                        -1,
                                        false, 
                                        false);
                                }
                            }
                            else
                            {
                                fncSelectorSens.setFncSet(CurrentSensor.PresetOutput1, -1, false, false);
                            }


                            break;

                        default:
                                      
                            // Types not listed in any case share the same function selector setup
                            // and differ only in the title of the humidity tab; any unrecognised
                            // type falls back to the light sensor title.
                            if (CurrentSensor.GetSensType() == (int)eSensType.SensType_Humidity)
                            {
                                this.tab_humidity.Text = RsmInt.GetString("INTERNAL_HumiditySensor");
                            }
                            else if (CurrentSensor.GetSensType() == (int)eSensType.SensType_CO2)
                            {
                                this.tab_humidity.Text = RsmInt.GetString("INTERNAL_CO2Sensor");
                            }
                            else if (CurrentSensor.GetSensType() == (int)eSensType.SensType_ParticleMatterUltraFine)
                            {
                                this.tab_humidity.Text = RsmInt.GetString("INTERNAL_ParticleMatterUltraFineSensor");
                            }
                            else if (CurrentSensor.GetSensType() == (int)eSensType.SensType_ParticleMatterGross)
                            {
                                this.tab_humidity.Text = RsmInt.GetString("INTERNAL_ParticleMatterGrossSensor");
                            }
                            else if (CurrentSensor.GetSensType() == (int)eSensType.SensType_ParticleMatterFine)
                            {
                                this.tab_humidity.Text = RsmInt.GetString("INTERNAL_ParticleMatterFineSensor");
                            }
                            else
                            {
                                this.tab_humidity.Text = RsmInt.GetString("LightSensor");
                            }

                            SetSensDefinitionsVisibility(true, false);

                            fncSelectorSens.setTables(ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable);
                            fncSelectorSens.setParentFnc((int)Functions.SENSOR);

                            fncSelectorSens.setFncSet(CurrentSensor.PresetOutput1, -1, false, false);

                            break;
                    }
                }
                else
                { 
                    // (CurrentSensor IS Nothing)

                    if (InputInterface.IsExternalHvacInterface())
                    {
                        // With no sensor, the definition panel is disabled only on external HVAC
                        // interfaces; on other kinds it keeps its current enabled state.
                        pnlSensorDefinition.Enabled = false;
                    }

                    pnlPresets.Visible = false;

                    // The presets panel is hidden and the function tabs are filled instead, and
                    // the name box is cleared and disabled so that no stale sensor name stays on
                    // screen.
                    FillTabsFunctions();

                    txbSensorName.Enabled = false;
                    txbSensorName.Text = "";
                    lblCompensation.Visible = false;
                    udCompensation.Visible = false;
                }
            } finally
            {
                _isSettingSensData = false;
            }

        }

        void ToonDataSpeedAndMode(TTSensor sensor)
        {
            cmbSpeedMode.SelectedKey = sensor.SpeedCount;
            chbAutoSpeed.Checked = sensor.ExternalAutoSpeed;

            // First throws InvalidOperationException when no resolution item equals the sensor's
            // StepSizeResolution. The match uses exact float equality, so the stored value must be
            // one of the listed steps.
            cmbHVACResolution.SelectedItem = 
                cmbHVACResolution.Items
                .OfType<CmbObjectT<float>>()
                .First(x => x.DataObject == sensor.StepSizeResolution);

            // Auto mode can only be edited when the global table enables it; otherwise the box is
            // disabled and unchecked, whatever the sensor stores.
            if (ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GlbVar.AutoModeEnabled)
            {
                chbAutoMode.Enabled = true;
                chbAutoMode.Checked = sensor.ExternalAutoMode;
            }
            else
            {
                chbAutoMode.Enabled = false;
                chbAutoMode.Checked = false;
            }

            // The four mode items are addressed by position as heating, cooling, ventilation and
            // dry, so chbModes must hold at least four items in that order.
            chbModes.SetItemChecked(0, sensor.AllowHeating);
            chbModes.SetItemChecked(1, sensor.AllowCooling);
            chbModes.SetItemChecked(2, sensor.AllowVentilation);
            chbModes.SetItemChecked(3, sensor.AllowDry);
        }

        void SetCoolHeatMode(TTSensor sensor)
        {
            if (sensor == null)
            {
                return;
            }

            // The default heating entry is the first item that wraps a resource key.
            // FillCoolHeatControlMode adds such an item only for non-Daikin interfaces, so for
            // Daikin this is null.
            var defaultHeatType = cmbHeating.Items.OfType<ResourceCmbObjectT<ResourceKeyWrapper>>().FirstOrDefault();

            // Using the default type also writes the global heating type into the sensor, so
            // showing the mode changes the sensor's data.
            if (sensor.UseDefaultHeatingType)
            {
                cmbHeating.SelectedItem = defaultHeatType;
                sensor.HeatingSystemType = ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GlbVar.verwarming;
            }
            else
            {
                // Items are matched on HeatingSystemType.Id; if no item matches, the combo ends up
                // with no selection.
                cmbHeating.SelectedItem =
                cmbHeating.Items
                .OfType<ResourceCmbObjectT<HeatingSystemType>>()
                .FirstOrDefault(x => x.DataObject.Id == sensor.HeatingSystemType.Id);
            }

            if (sensor.UseDeafultCoolingType)
            {
                cmbCooling.SelectedItem = cmbCooling.Items.OfType<ResourceCmbObjectT<ResourceKeyWrapper>>().FirstOrDefault();
                // As with heating, the default cooling case copies the global cooling type onto
                // the sensor.
                sensor.CoolingSystemType = ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GlbVar.koeling;
            }
            else if(sensor.GetSensType() != (int)eSensType.SensType_ExternalThermostat)
            {
                cmbCooling.SelectedItem =
                cmbCooling.Items
                .OfType<ResourceCmbObjectT<CoolingSystemType>>()
                .FirstOrDefault(x => x.DataObject.Id == sensor.CoolingSystemType.Id);
            }
        }

        void FillCoolHeatControlMode()
        {
            //delete existing items
            cmbHeating.Items.Clear();
            // Both combos are rebuilt from scratch, so calling this again replaces the items
            // rather than adding duplicates.
            cmbCooling.Items.Clear();

            ResourceKeyWrapper heatCoolHvacResourceKey = new ResourceKeyWrapper("be.cyladex.resources.Resources.ListValues", "List_FormInputDef_Type_Link");

            // Non-Daikin interfaces get a DEFAULT entry with value -1 at the top, followed by all
            // system types sorted by Order. Daikin interfaces get no DEFAULT entry and only the
            // type with Id 99.
            if (InputInterface.GetKind() != (int)Interfaces.HVAC_Daikin)
            {
                // The DEFAULT entry carries a resource key wrapper instead of a system type, which
                // is how SetCoolHeatMode tells it apart from the real types.
                ResourceCmbObjectT<ResourceKeyWrapper> defaultItem = new ResourceCmbObjectT<ResourceKeyWrapper>(-1, "DEFAULT", heatCoolHvacResourceKey, ProsoftWorkspaceContext.Current.TranslationResourceService);
                cmbHeating.Items.Add(defaultItem);

                var heatingSystemTypes = ProsoftWorkspaceContext.Current.DoipTableManager.HeatingSystemTypeService.GetHeatingSystemTypes();

                foreach (HeatingSystemType item in heatingSystemTypes.OrderBy(x => x.Order))
                {
                    cmbHeating.Items.Add(new ResourceCmbObjectT<HeatingSystemType>(item.Value, item.Alias, item, ProsoftWorkspaceContext.Current.TranslationResourceService));
                }

                cmbCooling.Items.Add(new ResourceCmbObjectT<ResourceKeyWrapper>(-1, "DEFAULT", heatCoolHvacResourceKey, ProsoftWorkspaceContext.Current.TranslationResourceService));
                
                foreach (CoolingSystemType item in ProsoftWorkspaceContext.Current.DoipTableManager.CoolingSystemTypeService.GetCoolingSystemTypes().OrderBy(x => x.Order))
                {
                    cmbCooling.Items.Add(new ResourceCmbObjectT<CoolingSystemType>(item.Value, item.Alias, item, ProsoftWorkspaceContext.Current.TranslationResourceService));
                }
            }
            else
            {
                var heatingSystemTypes = ProsoftWorkspaceContext.Current.DoipTableManager.HeatingSystemTypeService.GetHeatingSystemTypes();

                // The Id filter keeps only the type with Id 99. If the service returns no such
                // type, the combo stays empty.
                foreach (HeatingSystemType item in heatingSystemTypes
                    .Where(x => x.Id == 99) /*Only give 'Hvac' as option*/)
                {
                    cmbHeating.Items.Add(new ResourceCmbObjectT<HeatingSystemType>(item.Value, item.Alias, item, ProsoftWorkspaceContext.Current.TranslationResourceService));
                }

                var coolingSystemTypes = ProsoftWorkspaceContext.Current.DoipTableManager.CoolingSystemTypeService.GetCoolingSystemTypes();

                // Cooling uses the same Id 99 filter as heating, so both combos offer the same
                // single option for Daikin.
                foreach (CoolingSystemType item in coolingSystemTypes
                    .Where(x => x.Id == 99) /*Only give 'Hvac' as option*/)
                {
                    cmbCooling.Items.Add(new ResourceCmbObjectT<CoolingSystemType>(item.Value, item.Alias, item, ProsoftWorkspaceContext.Current.TranslationResourceService));
                }
            }
        }

        #endregion
    }
}
