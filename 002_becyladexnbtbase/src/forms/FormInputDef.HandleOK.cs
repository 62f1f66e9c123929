/*
 * Commits an input interface edited in this form to the workspace's DOIP table, and holds the
 * event handlers that write single control edits into the current sensor, device or interface.
 * HandleOK first runs two checks that can reject the interface by returning false. Past them, it
 * updates ventilation engine names, paired meter sensors, charts, function sets and table-specific
 * data, then registers the interface and returns true. The handlers share form state such as
 * InputInterface, CurrentSensor, CurrentDevice and mInputNr. Several handlers refill the external
 * sensor list after a rename and then reselect index mInputNr.
 */
using be.cyladex.nbtbase;
using be.cyladex.nbtbase.Classes;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.Extensions;
using be.cyladex.nbtbase.interfaces;
using be.cyladex.nbtbase.usercontrols;
using be.cyladex.nbtbase.WorkspaceContext;
using be.cyladex.nbtfile.doip;
using be.cyladex.nbtfile.doip.Extensions;
using be.cyladex.nbtfile.doip.interfaces;
using be.cyladex.prosoft.usercontrols;
using OpusTable;
using OpusTable.Generator.Extensions;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Resources;
using System.Windows.Forms;

namespace be.cyladex.nbtbase.forms
{
    public partial class FormInputDef : Form
    {
        /// <summary>
        /// Returns false only from the two checks at the top, before anything has been changed;
        /// every later step edits the interface or the table in place and runs to the final return
        /// true. The order matters: sensors and function sets are adjusted before AddInputInterface
        /// registers the interface, and AddExtraInterfaces runs after it, only when mNewII is set.
        /// </summary>
        private bool HandleOK()
        {
            // IP interfaces need a non-blank bus IP address, except the Pentus video doorcam and
            // OPUS_OFF__TCP kinds. Because of Trim, an address made only of spaces also counts as
            // blank.
            if (InputInterface.IsIPInterface() && InputInterface.Kind != Interfaces.PENTUS_VIDEO_DOORCAM && InputInterface.Kind != Interfaces.OPUS_OFF__TCP && ((Interface)(object)InputInterface).BusAddress.IpAddress.Trim() == "")
            {
                MessageBox.Show(RsmInt.GetString("msbText7"), "CYLADEX " + RsmPro.GetString("Domotic_System"));
                return false;
            }
            // A false result from the charging point name check aborts the commit with nothing yet
            // modified.
            if (!checkChargingPointNameUniqueness(InputInterface))
            {
                return false;
            }
            if (InputInterface.Kind == Interfaces.VENTILATION_BX)
            {
                ModBusInterface modBusInterface = (ModBusInterface)InputInterface;
                // The engine list is fetched once from the DOIP table and reused for every
                // ventilation of this ModBus interface.
                IEnumerable<KeyValuePair<int, TTVentilationEngine>> ventilationEngines = WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GetFunctionList<TTVentilationEngine>(Functions.VENTILATIONENGINE, false);
                foreach (TTVentilation ventilation in ((Interface)(object)modBusInterface).mVentilation.Values)
                {
                    // An engine belongs to a ventilation when its output drives that ventilation.
                    // The ventilation name is copied to the engine and to its sensor.
                    // Ventilations without an engine are skipped.
                    TTVentilationEngine item = ventilationEngines.Where((KeyValuePair<int, TTVentilationEngine> x) => x.Value.Output.GetSourceAdres().Equals(ventilation.Address)).Select((KeyValuePair<int, TTVentilationEngine> x) => x.Value).FirstOrDefault();
                    if (item != null)
                    {
                        item.Name = ventilation.Name;
                        // The sensor is looked up in the DOIP table by the source address of the
                        // engine's AirQualitySensor, so it can sit on another interface.
                        WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GetDevice<TTSensor>(item.AirQualitySensor.GetSourceAdres()).Name = ventilation.Name;
                    }
                }
            }
            // On EVM, EUM and EBM interfaces, each type-5 sensor is paired with the type-0 sensor
            // of the same external zone. The type-0 sensor takes over the unit, signal type,
            // timing, decimals and base name settings from its type-5 partner.
            if (InputInterface.Kind == Interfaces.INPUT_INTERFACE_EVM || InputInterface.Kind == Interfaces.INPUT_INTERFACE_EUM || InputInterface.Kind == Interfaces.INPUT_INTERFACE_EBM)
            {
                int maxSens = ((InputInterface.Kind == Interfaces.INPUT_INTERFACE_EVM) ? 16 : 8);
                using IEnumerator<KeyValuePair<int, TTSensor>> enumerator2 = ((Interface)(object)InputInterface).Sensors.Where((KeyValuePair<int, TTSensor> x) => x.Value.mSensType == 5).GetEnumerator();
                while (enumerator2.MoveNext())
                {
                    var anon4 = new
                    {
                        sensor = enumerator2.Current,
                        count = ((Interface)(object)InputInterface).InpCount
                    };
                    TTSensor value = anon4.sensor.Value;
                    // The partner is the first type-0 sensor whose mExternalZoneNr matches, and
                    // its IndexOnInterface is used as the key back into Sensors. If a zone has no
                    // type-0 sensor, First throws.
                    TTSensor tTSensor = ((Interface)(object)InputInterface).Sensors[((Interface)(object)InputInterface).Sensors.Where((KeyValuePair<int, TTSensor> x) => x.Value.mSensType == 0 && x.Value.mExternalZoneNr == anon4.sensor.Value.mExternalZoneNr).Select((KeyValuePair<int, TTSensor> x) => x.Value.IndexOnInterface)
                        .First()];
                    tTSensor.mUnit = value.mUnit;
                    tTSensor.mSignalType = value.mSignalType;
                    tTSensor.mRTUnit = value.mRTUnit;
                    tTSensor.PulseCountPerTotalUnit = value.PulseCountPerTotalUnit;
                    tTSensor.RTUnitsPerTotalUnit = value.RTUnitsPerTotalUnit;
                    tTSensor.TimeBase = value.TimeBase;
                    tTSensor.TotalToDisplayTimeBase = value.TotalToDisplayTimeBase;
                    tTSensor.Name = value.BaseName;
                    tTSensor.mDecimals = value.mDecimals;
                    // ShowOnDisplay decides which sensor of the pair keeps a preset output. When
                    // the type-5 sensor is hidden, its own PresetOutput1 is zeroed and the type-0
                    // sensor may receive the selector's function set. When it is shown, the roles
                    // are swapped.
                    if (!value.ShowOnDisplay)
                    {
                        value.PresetOutput1.mFnc = 0;
                        value.PresetOutput1.Load = 0;
                        value.PresetOutput1.Centrale = 0;
                        // The selected sensor can be either member of the pair, so both addresses
                        // are compared. The function set from fncSelectorSens is applied only to
                        // the pair being edited.
                        if (CurrentSensor != null && (CurrentSensor.Address.Equals(value.Address) || CurrentSensor.Address.Equals(tTSensor.Address)))
                        {
                            tTSensor.PresetOutput1 = fncSelectorSens.GetTTFncSet();
                        }
                    }
                    else
                    {
                        tTSensor.PresetOutput1.mFnc = 0;
                        tTSensor.PresetOutput1.Load = 0;
                        tTSensor.PresetOutput1.Centrale = 0;
                        if (CurrentSensor != null && (CurrentSensor.Address.Equals(value.Address) || CurrentSensor.Address.Equals(tTSensor.Address)))
                        {
                            value.PresetOutput1 = fncSelectorSens.GetTTFncSet();
                        }
                    }
                }
            }
            // On EVMNET interfaces, every type-9 sensor that has no chart in the table gets a new
            // chart, created and registered here.
            if (InputInterface.Kind == Interfaces.INPUT_INTERFACE_EVMNET)
            {
                foreach (KeyValuePair<int, TTSensor> item2 in ((Interface)(object)InputInterface).Sensors.Where((KeyValuePair<int, TTSensor> x) => x.Value.mSensType == 9))
                {
                    if (!item2.Value.HasChart(WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable))
                    {
                        // The chart address comes from GetNextFunctionAdress for code 63 on the
                        // sensor's centrale. The chart name is the short name for 63 plus that
                        // address, so address 4 yields the short name followed by " 4".
                        short nextFunctionAdress = WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GetNextFunctionAdress(63, item2.Value.Centrale);
                        TTChart tTChart = new TTChart(WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.ShortNames.FncShort[63] + " " + nextFunctionAdress.ToString(), item2.Value.Centrale, nextFunctionAdress);
                        // The new chart starts with a single entry: the sensor's own Fnc, Load and
                        // Centrale with a press-and-release action.
                        tTChart.Sensors.Add(new TTFncSet(item2.Value.Fnc, item2.Value.Load, item2.Value.Centrale, Actions.PRESS_AND_RELEASE, byte.MaxValue, 0));
                        WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.AddChart(tTChart);
                    }
                }
            }
            // Function sets are checked for every form type except the two load shedding
            // definitions.
            if (mInputType != DefForm.LOAD_SHEDDING && mInputType != DefForm.LOAD_SHEDDING_U)
            {
                CheckFunctionSets();
            }
            InputInterface.CheckRemoveExtraFunctions();
            // Kinds 52, 65 and 67 all hand the interface to the motion detector control's
            // ConfirmData; every other kind skips that call.
            if (((Interface)(object)InputInterface).GetKind() == 52)
            {
                AURUS_Motion_Detector1.ConfirmData(InputInterface);
            }
            else if (((Interface)(object)InputInterface).GetKind() == 67 || ((Interface)(object)InputInterface).GetKind() == 65)
            {
                AURUS_Motion_Detector1.ConfirmData(InputInterface);
            }
            // Registration happens only after the sensor, chart and function-set changes above
            // have been made.
            WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.AddInputInterface(InputInterface);
            if (mNewII)
            {
                InputInterface.AddExtraInterfaces(WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable);
            }
            // For Opus interfaces, the form's working _opusTable, with its room order restored,
            // replaces the interface's table. The door bell camera is then taken from the Index of
            // the selected bell push button entry.
            if (InputInterface is OpusInterface<OpusTable.OpusTable> opusInterface)
            {
                _opusTable.RestoreOrderOfRoom().Rooms.ForEach(delegate(Room x)
                {
                    // Within each room the functions are put back in their stored order.
                    x.RestoreOrderOfFunctions();
                });
                opusInterface.Table = _opusTable;
                opusInterface.Table.DoorBellCamera = ((CmbObject)cmbBellPushButton.SelectedItem).Index;
            }
            if (InputInterface is PentusInterface pentusInterface)
            {
                // The Pentus favourites are rebuilt from scratch out of each button's ExtraShort
                // function set. Codes 206, 207, 209 and 211 always qualify, while 210 qualifies
                // only with a long-press-start action. Each match becomes a Favorite whose device
                // address carries the function code as ComponentType and the load as Load.
                pentusInterface.Table.Favorite.Clear();
                pentusInterface.Table.Favorite.AddRange(from x in pentusInterface.mButtons.Values.Select((TTButton button) => button.ExtraShort).Where((TTFncSet fncSet) => fncSet.mFnc == 206 || fncSet.mFnc == 209 || fncSet.mFnc == 207 || fncSet.mFnc == 211 || (fncSet.mFnc == 210 && fncSet.Act == Actions.LONGPRESS_START)).Select((TTFncSet fncSetdraai) => new { Fnc = fncSetdraai.mFnc, fncSetdraai.Load })
                                                                                        select new be.cyladex.pentus.Favorite
                                                                                        {
                                                                                            DeviceAddress = new be.cyladex.pentus.DeviceAddress { ComponentType = checked(x.Fnc), Load = (uint)x.Load }
                                                                                        });
            }
            if (InputInterface is AURUS_OLED_BASE)
            {
                // When the edited interface is an AURUS OLED base, every AURUS_OLED_Interface in
                // the table, not only this one, rechecks its sensor display info against the full
                // sensor list.
                foreach (AURUS_OLED_Interface item3 in WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.InputInterfaces.Values.OfType<AURUS_OLED_Interface>())
                {
                    item3.CheckSensorDisplayInfo(WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GetFunctionList<TTSensor>(Functions.SENSOR).CreateGenericTTDeviceList(), true);
                }
            }
            IDummyOpusInterface<ISipCredentials> obj = InputInterface as IDummyOpusInterface<ISipCredentials>;
            // The SIP settings are always read from the control, but they are written only when
            // the interface implements IDummyOpusInterface<ISipCredentials>. In that case a new
            // credential set with server, port, user, password and video flag replaces the table's
            // credentials.
            OpusSipSettingsControl.OpusSipSettings opusSipSettings = opusSipSettingsControl.getOpusSipSettings();
            if (obj != null)
            {
                obj.GetTable().SetSipCredentials(new SipCredentials
                {
                    HostName = opusSipSettings.SipServer,
                    Port = opusSipSettings.PortId,
                    UserName = opusSipSettings.UserId,
                    Password = opusSipSettings.Password,
                    UseSipVideoStream = opusSipSettings.IsSipVideoEnabled
                });
            }
            return true;
        }

        /// <summary>
        /// Does nothing unless the interface is ModBus, a device is current and _isChangingDevice
        /// is false. The ModBus type then picks the action: BZX ventilation sets the connector name
        /// for mInputNr and renames its CP sensors, solar panel types rename the panel, and
        /// Ecarimpact renames the device and refreshes the list. Any other type changes nothing.
        /// </summary>
        private void txbCPConnectorName_TextChanged(object sender, EventArgs e)
        {
            if (!(InputInterface is ModBusInterface))
            {
                return;
            }
            if (CurrentDevice == null)
            {
                return;
            }
            if (_isChangingDevice)
            {
                return;
            }
            ModBusInterface modBusInterface = (ModBusInterface)(object)InputInterface;
            if (modBusInterface.TypeOfModbusInterface == ModBusInterface.ModBusInterfaceType.VentilationBZX)
            {
                modBusInterface.SetCPConnectorName(mInputNr, ((TextBox)sender).Text);
                editCPSensorNames(mInputNr, modBusInterface);
            }
            else if (modBusInterface.TypeOfModbusInterface == ModBusInterface.ModBusInterfaceType.SolarPanel || modBusInterface.TypeOfModbusInterface == ModBusInterface.ModBusInterfaceType.SolarPanelInverter)
            {
                modBusInterface.SetSolarPanelName(mInputNr, ((TextBox)sender).Text);
            }
            else if (modBusInterface.TypeOfModbusInterface == ModBusInterface.ModBusInterfaceType.Ecarimpact)
            {
                CurrentDevice.Name = ((TextBox)sender).Text;
                FillLsbExternalSensors();
                lsbExternalSensors.SelectedIndex = mInputNr;
            }
        }

        /// <summary>
        /// Assumes the current device is a TTVentilation and stores the node text as its
        /// ExternalId. The list is then refilled and index mInputNr is selected again.
        /// </summary>
        private void txbNode_TextChanged(object sender, EventArgs e)
        {
            ((TTVentilation)CurrentDevice).ExternalId = txtNode.Text;
            FillLsbExternalSensors();
            lsbExternalSensors.SelectedIndex = mInputNr;
        }

        /// <summary>
        /// Adds one entry per AirQualityBrightnessLevel, in enum order, using the value's integer
        /// as index and translated text for display.
        /// </summary>
        private void FillAirQualityBrightnessCombo()
        {
            comboBox1.Items.Clear();
            foreach (AirQualityBrightnessLevel value in Enum.GetValues(typeof(AirQualityBrightnessLevel)))
            {
                comboBox1.Items.Add(new ResourceCmbObjectEnum<AirQualityBrightnessLevel>((int)value, value.ToString(), value, WorkspaceContext.ProsoftWorkspaceContext.Current.TranslationResourceService));
            }
        }

        /// <summary>
        /// Selects the entry whose underlying value equals ModerateBrightness; if no entry matches,
        /// the combo ends up with no selection. A null sensor leaves the combo as it is.
        /// </summary>
        private void SetAirQualityBrightness(TTSensor sensor)
        {
            if (sensor == null)
            {
                return;
            }
            comboBox1.SelectedItem = comboBox1.Items.OfType<ResourceCmbObjectEnum<AirQualityBrightnessLevel>>().FirstOrDefault((ResourceCmbObjectEnum<AirQualityBrightnessLevel> x) => ((Enum)(object)x.DataObject).GetUnderlayingValue() == sensor.AirqualitySettings.ModerateBrightness);
        }

        /// <summary>
        /// One brightness choice is written to the very good, good and moderate levels alike.
        /// SetAirQualityBrightness reads only the moderate level, which matches all three when they
        /// were last set here.
        /// </summary>
        private void comboBox1_SelectedValueChanged(object sender, EventArgs e)
        {
            if (CurrentSensor == null)
            {
                return;
            }
            ResourceCmbObjectEnum<AirQualityBrightnessLevel> obj = comboBox1.SelectedItem as ResourceCmbObjectEnum<AirQualityBrightnessLevel>;
            if (obj == null)
            {
                return;
            }
            byte underlayingValue = ((Enum)(object)obj.DataObject).GetUnderlayingValue();
            CurrentSensor.AirqualitySettings.VeryGoodBrightness = underlayingValue;
            CurrentSensor.AirqualitySettings.GoodBrightness = underlayingValue;
            CurrentSensor.AirqualitySettings.ModerateBrightness = underlayingValue;
        }

        /// <summary>
        /// Shows whether the sensor blinks on bad air quality; a null sensor leaves the box
        /// unchanged.
        /// </summary>
        private void SetAirQualityBlinking(TTSensor sensor)
        {
            if (sensor == null)
            {
                return;
            }
            checkBox1.Checked = sensor.AirqualitySettings.BadBlinking;
        }

        /// <summary>
        /// With no current sensor the change is not stored anywhere.
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            if (CurrentSensor == null)
            {
                return;
            }
            CurrentSensor.AirqualitySettings.BadBlinking = checkBox1.Checked;
        }

        /// <summary>
        /// Shows whether the buzzer sounds on bad air quality; a null sensor leaves the box
        /// unchanged.
        /// </summary>
        private void SetAirQualityBuzzer(TTSensor sensor)
        {
            if (sensor == null)
            {
                return;
            }
            checkBox2.Checked = sensor.AirqualitySettings.BadBuzzer;
        }

        /// <summary>
        /// With no current sensor the change is not stored anywhere.
        /// </summary>
        private void checkBox2_CheckedChanged(object sender, EventArgs e)
        {
            if (CurrentSensor == null)
            {
                return;
            }
            CurrentSensor.AirqualitySettings.BadBuzzer = checkBox2.Checked;
        }

        /// <summary>
        /// The dialog edits a clone of the current sensor, so cancelling leaves CurrentSensor
        /// untouched. On OK, only the four thresholds and the four sensor lists are copied back.
        /// ReadonlyEntries receives the addresses of every sensor on this interface.
        /// </summary>
        private void btnConfigure_Click(object sender, EventArgs e)
        {
            HealthSensorControl healthSensorControl = new HealthSensorControl();
            healthSensorControl.ReadonlyEntries = ((TTSortedList<int, TTSensor>)(object)InputInterface.Sensors).Values.Select((TTSensor x) => x.Address).ToList();
            healthSensorControl.HealthSensor = (TTSensor)CurrentSensor.Clone();
            FormCustomDialog formCustomDialog = new FormCustomDialog(healthSensorControl);
            healthSensorControl.VentilationEngineOptionsView = null;
            formCustomDialog.Width += 150;
            if (formCustomDialog.ShowDialog() == DialogResult.OK)
            {
                CurrentSensor.VocSensorThreshold = healthSensorControl.HealthSensor.VocSensorThreshold;
                CurrentSensor.RhSensorThreshold = healthSensorControl.HealthSensor.RhSensorThreshold;
                CurrentSensor.Co2SensorThreshold = healthSensorControl.HealthSensor.Co2SensorThreshold;
                CurrentSensor.ParticleSensorThreshold = healthSensorControl.HealthSensor.ParticleSensorThreshold;
                CurrentSensor.RhSensors = healthSensorControl.HealthSensor.RhSensors;
                CurrentSensor.VOCSensors = healthSensorControl.HealthSensor.VOCSensors;
                CurrentSensor.CO2Sensors = healthSensorControl.HealthSensor.CO2Sensors;
                CurrentSensor.ParticleSensors = healthSensorControl.HealthSensor.ParticleSensors;
            }
        }

        /// <summary>
        /// With a current sensor, its room is chosen and then copied to related sensors, after
        /// which the handler returns. For EVMNET or non-BZX ventilations, the related sensors are
        /// the checked _checkedListP1 entries with a non-zero Index. For EVM, EUM and EBM, it is
        /// the total time sensor when chbShowTotalTime is checked. Without a current sensor, only
        /// BZX ventilations continue to the zone branch.
        /// </summary>
        private void btnRooms_Click(object sender, EventArgs e)
        {
            // Holds keys into Sensors for the sensors that should receive the chosen room.
            List<int> list = new List<int>();
            if (CurrentSensor != null)
            {
                FormSelectRoom formSelectRoom = new FormSelectRoom(CurrentSensor.Room, WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Rooms);
                formSelectRoom.ShowDialog();
                if (InputInterface.Kind == Interfaces.INPUT_INTERFACE_EVMNET || InputInterface.Kind == Interfaces.VENTILATION_BX || InputInterface.Kind == Interfaces.INPUT_INTERFACE_EVM || InputInterface.Kind == Interfaces.INPUT_INTERFACE_EUM || InputInterface.Kind == Interfaces.INPUT_INTERFACE_EBM)
                {
                    if (InputInterface.Kind == Interfaces.INPUT_INTERFACE_EVMNET || (InputInterface.Kind == Interfaces.VENTILATION_BX && ((ModBusInterface)InputInterface).TypeOfModbusInterface != ModBusInterface.ModBusInterfaceType.VentilationBZX))
                    {
                        list = (from x in _checkedListP1.CheckedItems.OfType<ResourceCmbObjectT<ResourceKeyWrapper>>()
                                where x.Index != 0
                                select x.Index).ToList();
                    }
                    else if (InputInterface.Kind != Interfaces.VENTILATION_BX || ((ModBusInterface)InputInterface).TypeOfModbusInterface != ModBusInterface.ModBusInterfaceType.VentilationBZX)
                    {
                        if (chbShowTotalTime.Checked)
                        {
                            // The total time sensor sits InpCount keys after the input: mInputNr 2
                            // with InpCount 8 updates the sensor at key 10.
                            list.Add(mInputNr + InputInterface.InpCount);
                        }
                    }
                }
                {
                    // Runs for every kind once a sensor is current; for kinds outside the list
                    // above it is empty, so only the dialog has an effect. Each sensor gets its
                    // own copy of the room list through ToList.
                    foreach (int item in list)
                    {
                        ((TTSortedList<int, TTSensor>)(object)InputInterface.Sensors)[item].Room = CurrentSensor.Room.ToList();
                    }
                    return;
                }
            }
            if (InputInterface.Kind != Interfaces.VENTILATION_BX || ((ModBusInterface)InputInterface).TypeOfModbusInterface != ModBusInterface.ModBusInterfaceType.VentilationBZX)
            {
                return;
            }
            // In BZX zone mode, the room dialog is driven by the zone's type-9 sensor whose
            // mExternalZoneNr equals mInputNr.
            TTSensor value = InputInterface.Sensors.FirstOrDefault((KeyValuePair<int, TTSensor> x) => x.Value.mExternalZoneNr == mInputNr && x.Value.GetSensType() == 9).Value;
            FormSelectRoom formSelectRoom2 = new FormSelectRoom(value.Room, WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Rooms);
            formSelectRoom2.ShowDialog();
            // Every sensor in that zone, including the type-9 sensor itself, receives a copy of
            // the chosen room list.
            list = InputInterface.Sensors.Where((KeyValuePair<int, TTSensor> x) => x.Value.mExternalZoneNr == mInputNr).Select((KeyValuePair<int, TTSensor> x) => x.Value.IndexOnInterface)
                .ToList();
            foreach (int item2 in list)
            {
                ((TTSortedList<int, TTSensor>)(object)InputInterface.Sensors)[item2].Room = value.Room.ToList();
            }
        }

        /// <summary>
        /// Only digits and control keys such as backspace reach the slave id box.
        /// </summary>
        private void txbModbusId_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        private void txbModbusId_Leave(object sender, EventArgs e)
        {
            // Interfaces other than ModBus leave both the text and any stored id as they are. Text
            // pasted past the key filter is still validated by TryParse below.
            if (!(InputInterface is ModBusInterface modBusInterface))
                return;
            // Empty or out-of-range text keeps the stored slave id and restores the box.
            if (int.TryParse(txbModbusId.Text, out int slaveId))
                modBusInterface.SlaveId = slaveId;
            else
                txbModbusId.Text = modBusInterface.SlaveId.ToString();
        }
    }
}
