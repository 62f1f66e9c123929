/*
 * Sets up and loads the dialog for defining one input interface and its buttons, sensors and HVAC
 * settings. Initialize builds the controls and gets a working InputInterface, either newly created
 * or a clone of the stored one placed in the temporary table. It then fills the fixed combo-box
 * choices, loads the interface data and attaches the event handlers. OnLoad runs afterwards and
 * opens an input page chosen from mInputNr and the interface's kind; it relies on InputInterface
 * being set, as Initialize does. The Shown handler may ask which sensor drives the display of
 * AURUS 4/6 TEM interfaces. The OLED coupling methods pair the selected button (mInputNr) with a
 * neighbour on the selected tab page and keep the two buttons' function sets in step.
 */
using System;
using System.Linq;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Net.Sockets;
using System.Threading;

using be.cyladex.oledtable;
using be.cyladex.oledtable.oledtable;
using be.cyladex.irtable;
using be.cyladex.nbtfile;
using be.cyladex.nbtfile.doip;
using be.cyladex.nbtbase.WorkspaceContext;

using be.cyladex.nbtbase.usercontrols;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using System.Text;
using System.Windows.Forms.VisualStyles;
using be.cyladex.nbtbase.userControls;
using be.cyladex.nbtfile.doip.Extensions;
using be.cyladex.nbtfile.doip.interfaces;
using be.cyladex.nbtfile.exceptions;
using be.cyladex.nbtfile.interfaces;
using be.cyladex.nbtfile.Extensions;
using be.cyladex.nbtbase.forms;
using be.cyladex.nbtfile.doip.Definitions;
 
namespace be.cyladex.nbtbase.forms
{
    /// <summary>
    /// Summary description for FormInputDef.
    /// </summary>
    public partial class FormInputDef : Form
    {
        /// <summary>
        /// Chooses which input and definition page is active when the form opens, after the base
        /// Load event and SetInterfaceOptions have run.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            SetInterfaceOptions();

            // controle op activeren modbus interface
            if (mInputNr != -1 || (InputInterface is ModBusInterface))
            {
                // The outer test is true for every Modbus interface, so a Modbus interface always
                // gets its external sensor list filled here, whatever mInputNr is.
                if (InputInterface is ModBusInterface)
                {
                    FillLsbExternalSensors();
                }
            }

            // An mInputNr of -1 means no input was asked for: input 0 opens on the first category
            // found, checked in the order Modbus, buttons, audio zones, sensors. If none of these
            // apply, no input is activated.
            if (mInputNr == -1)
            {
                if (InputInterface is ModBusInterface)
                {
                    // A Modbus interface always opens on the button page, even when GetButtonCount
                    // returns 0.
                    SetActiveInput(0, DefForm.ButtonDefinition);
                }
                else if (InputInterface.GetButtonCount() > 0)
                {
                    SetActiveInput(0, DefForm.ButtonDefinition);
                }
                else if (InputInterface.AudZoneCount > 0)
                {
                    SetActiveInput(0, DefForm.AudioDefinition);
                }
                else if (InputInterface.SensCount > 0)
                {
                    SetActiveInput(0, DefForm.SensorDefinition);
                }
            }
            else
            {
                // With a given input number, a Modbus interface opens that button, while other
                // kinds only refresh the current sensor's view, and only when a sensor is
                // selected.
                if (InputInterface is ModBusInterface)
                {
                    SetActiveInput(mInputNr, DefForm.ButtonDefinition);
                }
                else
                {
                    if (CurrentSensor != null)
                    {
                        OnCurrentSensorChanged(); 
                    }
                }
             }

        }

        /// <summary>
        /// Builds the form and gets the interface being edited. If creating a temporary interface
        /// hits the interface limit, the form closes and none of the later setup runs.
        /// </summary>
        private void Initialize()
        {
            // mKey is -1 only for a new interface. mNewII then makes MakeTempIInterface create an
            // interface instead of cloning a stored one.
            if (mKey == -1)
                mNewII = true;

            InitializeComponent();
            // Runs after InitializeComponent so that the finished form's bounds are used for
            // placement.
            ScreenPlacement.KeepOnScreen(this);

            // Lets the form add a light sensor when the motion detector reports that it needs one.
            AURUS_Motion_Detector1.PropertyChanged +=AURUS_Motion_Detector1_PropertyChanged;
          

            tbcAurusOLED.SizeMode = TabSizeMode.Fixed;
            // Calls the resize handler once by hand, so the fixed tab sizing is applied before any
            // real resize happens.
            tbcAurusOLED_SizeChanged(null, null);

            tbcAurusOLED.AllowDrop = true;
            // Tab pages can be dragged. The tabPageDragged handler deals with the reordering.
            tbcAurusOLED.tabPageDragged += tbcAurusOLED_tabPageDragged;

            // DropDown style (not DropDownList) lets the user type a timeout that is not in the
            // list.
            cmbTftDisplayOFFTimeout.DropDownStyle = ComboBoxStyle.DropDown;

            // Captions for the Modbus and HVAC controls come from the resource strings, not from
            // the designer.
            lblModbusSlaveType.Text = RsmInt.GetString("ModbusSlaveType");
            lblModbusZone.Text = RsmInt.GetString("HVAC_ZONE");
            lblModbusGroupNr.Text = RsmInt.GetString("HVAC_GROUP");
            lblModes.Text = RsmInt.GetString("HVAC_Modes");
            lblSpeedMode.Text = RsmInt.GetString("HVAC_Speeds");
            chbAutoSpeed.Text = RsmInt.GetString("HVAC_AutoSpeed");

            okCancelPanel.OKButton.Click += btnOK_Click;
            okCancelPanel.CancelButton.Click += btnCancel_Click;

            // Enter and Escape are routed to the OK and Cancel buttons of the shared panel.
            AcceptButton = okCancelPanel.OKButton;
            CancelButton = okCancelPanel.CancelButton;

            try
            {
                // Only InterfaceLimitReached is caught. Other exceptions from creating or cloning
                // propagate.
                if (InputInterface == null)
                    InputInterface = MakeTempIInterface();
            }
            catch (InterfaceLimitReached e)
            {
                // Only LIBBY_TP shows a message. Every other interface type that reaches its limit
                // closes the form without one.
                if (e.InterfaceType == (int) Interfaces.LIBBY_TP)
                {
                    TTMessageBox.Show(RsmInt.GetString("msbText19"));
                }

                Close();
                // Returning here keeps the rest of Initialize from using InputInterface, which was
                // not assigned.
                return;
            }

            // The checked list box is created only for AURUS_4_BIO and for Modbus interfaces that
            // are not AggIO. It is not added to any Controls collection here.
            if (InputInterface.Kind == Interfaces.AURUS_4_BIO || (InputInterface.Kind == Interfaces.MODBUS_DEVICE &&
                                                                 ((ModBusInterface) InputInterface)
                                                                 .TypeOfModbusInterface !=
                                                                 ModBusInterface.ModBusInterfaceType.AggIO))
            {
                _checkedListP1 = new CheckedListBox
                {
                    CheckOnClick = true,
                    Location = new Point(75, 125),
                    Size = new Size(200, 200)
                };
                _checkedListP1.ItemCheck += CheckedListP1_ItemCheck;
                _checkedListP1.CheckOnClick = false;
            }


            // For AggIO Modbus devices, the power-phase label and combo box and the rooms button
            // are moved into the CP definition group box. Locations are set first, so the controls
            // land at those coordinates inside the group box.
            if (InputInterface.Kind == Interfaces.MODBUS_DEVICE &&
                ((ModBusInterface) InputInterface).TypeOfModbusInterface == ModBusInterface.ModBusInterfaceType.AggIO)
            {
                lblPowerPhase.Location = new Point(6, 55);
                cmbPowerPhases.Location = new Point(136, 55);
                grbCPDefinition.Controls.Add(btnRooms);
                lblPowerPhase.Parent = grbCPDefinition;
                cmbPowerPhases.Parent = grbCPDefinition;
            }

            // The heating and cooling selectors start hidden. Later steps decide whether to show
            // them.
            lblCooling.Visible = false;
            cmbCooling.Visible = false;
            lblCurrentDefaultCoolingType.Visible = false;
            lblHeating.Visible = false;
            cmbHeating.Visible = false;
            lblCurrentDefaultHeatingType.Visible = false;


            // Each entry carries its key, display text and the resolution value in °C (0.5 and
            // 1.0).
            cmbHVACResolution.AddItem(new CmbObjectT<float>(0, "0,5°C", false, 0.5f));
            cmbHVACResolution.AddItem(new CmbObjectT<float>(1, "1,0°C", false, 1.0f));

            cmbSpeedMode.AddItem(new CmbObject((int) SpeedModeCompleteTemp.NoControl, RsmInt.GetString("SPEED_NOCONTROL")));
            cmbSpeedMode.AddItem(new CmbObject((int) SpeedModeCompleteTemp.LowHigh, RsmInt.GetString("SPEED_LOWHIGH")));
            cmbSpeedMode.AddItem(new CmbObject((int) SpeedModeCompleteTemp.LowMedHigh, RsmInt.GetString("SPEED_LOWMEDHIGH")));

            // Keys for the lit-LED brightness follow their labels: 0 is max, 128 is medium and 240
            // is min.
            cmbLedsOn.Items.Add(new CmbObject(0, RsmInt.GetString("LEDS_MAX")));
            cmbLedsOn.Items.Add(new CmbObject(128, RsmInt.GetString("LEDS_MED")));
            cmbLedsOn.Items.Add(new CmbObject(240, RsmInt.GetString("LEDS_MIN")));

            // Night LED keys run the other way: 14 is max, 7 is medium and 0 is min, plus 15 for
            // off. A key means different things in cmbLedsNight and cmbLedsOn.
            cmbLedsNight.Items.Add(new CmbObject(14, RsmInt.GetString("LEDS_MAX")));
            cmbLedsNight.Items.Add(new CmbObject(7, RsmInt.GetString("LEDS_MED")));
            cmbLedsNight.Items.Add(new CmbObject(0, RsmInt.GetString("LEDS_MIN")));
            cmbLedsNight.Items.Add(new CmbObject(15, RsmInt.GetString("LEDS_OFF")));

            CreateRadiusLedControls();

            // The TFT brightness list uses the same keys and labels as cmbLedsOn.
            cmbTftBrightness.AddItem(new CmbObject(0, RsmInt.GetString("LEDS_MAX")));
            cmbTftBrightness.AddItem(new CmbObject(128, RsmInt.GetString("LEDS_MED")));
            cmbTftBrightness.AddItem(new CmbObject(240, RsmInt.GetString("LEDS_MIN")));

            // The 6 h entry uses the literal 360, while the other timeouts use
            // AurusTftDefinition.Timeout members.
            cmbTftDisplayOFFTimeout.AddItem(new CmbObject(360, "6 h"));
            cmbTftDisplayOFFTimeout.AddItem(new CmbObject((int)AurusTftDefinition.Timeout.OneHour, "1 h"));
            cmbTftDisplayOFFTimeout.AddItem(new CmbObject((int)AurusTftDefinition.Timeout.QuarterOfAnHour, "15 min"));
            cmbTftDisplayOFFTimeout.AddItem(new CmbObject((int)AurusTftDefinition.Timeout.FiveMinutes, "5 min"));
            cmbTftDisplayOFFTimeout.AddItem(new CmbObject((int)AurusTftDefinition.Timeout.OneMinute, "1 min"));


            cmbPowerPhases.AddItem(new CmbObject(0, RsmInt.GetString("PowerSinglePhase")));
            cmbPowerPhases.AddItem(new CmbObject(1, RsmInt.GetString("PowerThreePhase")));

            // The OLED off-timeout list runs from 60 down to 1, and each key equals its number of
            // minutes; for example the first entry is key 60, "60 min".
            for (int i = 60; i > 0; i--)
            {
                cmbOledOffTimeout.Items.Add(new CmbObject(i, i + " min"));
            }

            // Loads interface data before the picture and buttons, and all of it before the
            // function selectors get their table.
            FillInterfaceData();
            FillCmbInterfaces();
            SetPicture();
            SetButtons();


            // Both dual function selectors edit against the current workspace's DOIP table.
            dualFncSelectorButton.Table = ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable;
            dualFncSelectorExtra.Table = ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable;

            // A TDS interface without a type definition takes the entry whose Id equals
            // InputInterface.Option. First throws InvalidOperationException if no entry matches.
            if (InputInterface.GetKind() == (int)Interfaces.TDS_INTERFACE && _interfaceTypeDefinition == null)
            {
                var definitions = ProsoftWorkspaceContext.Current.DoipTableManager.TdsInterfaceService
                    .GetTdsInterfaceDefinition(InputInterface.GetKind()).PossibleTdsInterfaceTypes;
                _interfaceTypeDefinition = definitions.First(x => x.Id == InputInterface.Option);
            }

            InitializeSensorVisuals();

            //fill FncData
            if (InputInterface.GetButtonCount() > 0)
            {
                // Function and switch data are loaded only when button 0 exists on the interface.
                if (InputInterface.GetButtonForKey(0) != null)
                {
                    CheckFunctionSets();
                    FillFunctionData();
                    FillSwitchData(mInputNr);
                }
            }
                //fill sensData
            else if (InputInterface.SensCount > 0)
            {
                

                // && binds tighter than ||, so this branch runs for any external HVAC interface,
                // or for a Modbus device that is not AggIO.
                if (InputInterface.IsExternalHvacInterface() || InputInterface.GetKind() == (int)Interfaces.MODBUS_DEVICE &&
                    ((ModBusInterface) InputInterface).TypeOfModbusInterface !=
                    ModBusInterface.ModBusInterfaceType.AggIO)
                {
                    FillLsbExternalSensors();
                    // With entries present, selecting the first one lets the list's selection
                    // drive the display. With an empty list, the sensor data is shown directly.
                    if (lsbExternalSensors.Items.Count > 0)
                    {
                        lsbExternalSensors.SelectedIndex = 0;
                    }
                    else
                    {
                        ToonDataSensor();
                    }


                    if (InputInterface.IsExternalHvacInterface())
                    {
                        // Function tabs are filled only for external HVAC interfaces, not for
                        // Modbus devices.
                        FillTabsFunctions();
                    }
                }
            }

            // Handlers are attached only after all the filling above, so values set while loading
            // do not reach them.
            dualFncSelectorButton.ShortFncSetChangedEvent += dualFncSelectorButton_FncSetShortChangedEvent;
            dualFncSelectorButton.LongFncSetChangedEvent += dualFncSelectorButton_FncSetLongChangedEvent;
            dualFncSelectorButton.Edit_Button_Clicked += fncSelector_Edit_Button_Clicked;
            dualFncSelectorButton.New_Button_Clicked += fncSelector_New_Button_Clicked;
            dualFncSelectorButton.TableChanged += fncSelector_TableChanged;

            dualFncSelectorExtra.ShortFncSetChangedEvent += dualFncSelectorExtra_FncSetShortChangedEvent;
            dualFncSelectorExtra.LongFncSetChangedEvent += dualFncSelectorExtra_FncSetLongChangedEvent;
            dualFncSelectorExtra.Edit_Button_Clicked += fncSelector_Edit_Button_Clicked;
            dualFncSelectorExtra.New_Button_Clicked += fncSelector_New_Button_Clicked;
            dualFncSelectorExtra.TableChanged += fncSelector_TableChanged;

         
            // The motion detector shares the edit and new handlers used by the function selectors.
            AURUS_Motion_Detector1.Edit_Button_Clicked += fncSelector_Edit_Button_Clicked;
            AURUS_Motion_Detector1.New_Button_Clicked += fncSelector_New_Button_Clicked;


            cmbPowerPhases.SelectedIndexChanged += CmbPowerPhases_SelectedIndexChanged;

            // Each heating and cooling function selector (H1–H3, C1–C3) has its own Changed
            // handler.
            fncSelH1.Changed += fncSelH1_Changed;
            fncSelH2.Changed += fncSelH2_Changed;
            fncSelH3.Changed += fncSelH3_Changed;
            fncSelC1.Changed += fncSelC1_Changed;
            fncSelC2.Changed += fncSelC2_Changed;
            fncSelC3.Changed += fncSelC3_Changed;
            fncSelectorSens.Changed += fncSelectorSens_Changed;
            fncSelectorSens.TableChanged += fncSelectorSens_TableChanged;
            fncSelectorSens.New_Button_Clicked += fncSelector_New_Button_Clicked;
            fncSelectorSens.Edit_Button_Clicked += fncSelector_Edit_Button_Clicked;
            // The sensor function selector hides its level setting.
            fncSelectorSens.LevelVisible = false;

            udCompensation.BackColor = SystemColors.Window;


            // The sensor type and compensation handlers are attached after loading as well, so
            // setting their values during Initialize does not fire them.
            cmbSensorType.SelectedIndexChanged += cmbSensType_SelectedIndexChanged;
            udCompensation.SelectedItemChanged += udSensorCompensation_SelectedItemChanged;

            //Events
            inputDescription.chbInvertInput.CheckedChanged += chbInputInverted_CheckedChanged;
            inputDescription.chbButtonEnable.CheckedChanged += chbButtonControl_CheckedChanged;
            inputDescription.chkCludeForPresentReset.CheckedChanged += chkCludeForPresentReset_CheckedChanged;
            inputDescription.chbRemoteControl.CheckedChanged += chbRemoteControl_CheckedChanged;
            inputDescription.chbEdgeTriggered.CheckedChanged += chbEdgeTriggered_CheckedChanged;
            inputDescription.chbPulse.CheckedChanged += chbPulseSensor_CheckedChanged;

            inputDescription.chbCoupleHorizontal.CheckedChanged += chbCoupleHorizontal_CheckedChanged;
            inputDescription.chbCoupleVertical.CheckedChanged += chbCoupleVertical_CheckedChanged;

            // Description and engraving text are handled when focus leaves the text box, not on
            // every keystroke.
            inputDescription.txbDescription.Leave += txbInfo_Leave;
            inputDescription.txbEngraveBottom.Leave += txbEngraveBottom_Leave;
            inputDescription.txbEngraveTop.Leave += txbEngraveTop_Leave;

            txbSensorName.Leave += txbSensName_Leave;
        }

        /// <summary>
        /// Acts only when RequiresLightSensor changes to true. It adds a light sensor at key 1 for
        /// AURUS_OLED and key 0 for AURUS_SENSOR and AURUS_SENSOR_BIO. Other kinds, and a key that
        /// already holds a sensor, leave the sensors unchanged.
        /// </summary>
        private void AURUS_Motion_Detector1_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(AURUS_Motion_Detector1.RequiresLightSensor) && AURUS_Motion_Detector1.RequiresLightSensor)
            {
                int lightSensorKey = -1;
                if (InputInterface.Kind == Interfaces.AURUS_OLED)
                {
                    lightSensorKey = 1;
                }else if (InputInterface.Kind == Interfaces.AURUS_SENSOR || InputInterface.Kind == Interfaces.AURUS_SENSOR_BIO)
                {
                    lightSensorKey = 0;
                }

                if (lightSensorKey == -1)
                {
                    return;
                }

                if (InputInterface.Sensors.ContainsKey(lightSensorKey))
                {
                    return;
                }

                // The sensor number is SensStart plus the key. For example, SensStart 12 on an
                // AURUS_OLED gives sensor 13, named with the localized "Sensor" word followed by
                // 13.
                short sensorNumber = (short) (InputInterface.SensStart + lightSensorKey);
                var newSensor = new TTSensor($"{RsmInt.GetString("Sensor")} {sensorNumber}", InputInterface.BusAddress.CentralUnit, sensorNumber);
                // The sensor is added under its key before its type and defaults are set.
                AddSensor(newSensor,lightSensorKey);

                newSensor.SetType(SensorTypes.LIGHT_SENSOR);
                // Defaults get lambdas, so the global variables, type definition and HVAC
                // sensor-id converter are read from the current workspace only when the sensor
                // asks for them.
                newSensor.SetSensorDefaults(InputInterface, () => ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GlbVar, x => _interfaceTypeDefinition,
                    (x,y) => ProsoftWorkspaceContext.Current.DoipTableManager.ExternalHvacSensorIdConverterService.GetExternalHvacSensorIdConverter(y.HVACConfiguration.DriverName));
            }
        }

        /// <summary>
        /// For a new interface, the creation path depends on mType, and mKey is then replaced by
        /// the new interface's hash code. For an existing one, the stored interface at mKey is
        /// cloned and the clone is registered in TempInputInterfaces under its own hash code, so
        /// the form edits the copy.
        /// </summary>
        private InputInterface MakeTempIInterface()
        {
            InputInterface newInterface;
            if (mNewII)
            {
                // IR and S5_IR share this branch. Only plain IR reaches CreateInputInterface
                // inside it.
                if (mType == (int)Interfaces.IR || mType == (int)Interfaces.S5_IR)
                {
                    

                    if (mType == (int)Interfaces.S5_IR)
                    {
                        newInterface = GetOrCreateHVACDeviceAndCreateInterface(mType);
                    } else {
                        newInterface = ProsoftWorkspaceContext.Current.DoipTableManager.CreateInputInterface(mType, mCentrale);
                    }
                } else if (mType == (int)Interfaces.TDS_INTERFACE)
                {
                    newInterface = CheckHVACCSelected((int)Interfaces.TDS_INTERFACE);
                } else if (mType == (int)Interfaces.MODBUS_DEVICE)
                {
                    newInterface = GetOrCreateModbusDevice(mType);
                } else {
                   newInterface = ProsoftWorkspaceContext.Current.DoipTableManager.CreateInputInterface(mType, mCentrale);
                }

                // From here on, mKey identifies the new interface instead of holding -1.
                mKey = newInterface.GetHashCode();
                

                return newInterface;
            }

            InputInterface interfaceToEdit = (InputInterface)ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.InputInterfaces[mKey].Clone();
            ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.TempInputInterfaces[interfaceToEdit.GetHashCode()] = interfaceToEdit;

            return interfaceToEdit;
        } 

        /// <summary>
        /// Runs once the form is visible, so the sensor-choice dialog opens over it.
        /// </summary>
        private void FormInputDef_Shown(object sender, EventArgs e)
        {

            if (InputInterface.Kind == Interfaces.AURUS_4_TEM)
            {
                CheckAURUS_4_TEMP();
            } else if (InputInterface.Kind == Interfaces.AURUS_6_TEM)
            {
                CheckAURUS_6_TEMP();
            }
        }

        /// <summary>
        /// Asks for a display sensor only for an AURUS_4_TEM interface that has none yet.
        /// </summary>
        private void CheckAURUS_4_TEMP()
        {
            if (InputInterface.Kind != Interfaces.AURUS_4_TEM)
            {
                return;
            }

            var aurus4TInterface = (AURUS_4_TEMP_Interface)InputInterface;
            if (aurus4TInterface.HasDisplaySensor())
            {
                return;
            }

            ShowFormAURUS_4_TEMP(aurus4TInterface);
        }

        /// <summary>
        /// Does the same check for AURUS_6_TEM and uses the same selection dialog.
        /// </summary>
        private void CheckAURUS_6_TEMP()
        {
            if (InputInterface.Kind != Interfaces.AURUS_6_TEM)
            {
                return;
            }

            AURUS_6_TEMP_Interface aurus = (AURUS_6_TEMP_Interface)InputInterface;
            if (aurus.HasDisplaySensor())
            {
                return;
            }

            ShowFormAURUS_4_TEMP(aurus);
        }

        /// <summary>
        /// Any result other than OK leaves the display sensor unchanged. INTERNAL opens the sensor
        /// page at input 0 and uses the first sensor. NONE clears the display sensor. OTHER uses
        /// the sensor key chosen in the dialog.
        /// </summary>
        private void ShowFormAURUS_4_TEMP(AURUS_OLED_BASE aurus)
        {
            using (var aurusSensorSelectionForm = new FormAURUS_4_TEMP(aurus))
            {
                aurusSensorSelectionForm.ShowDialog();
                if (aurusSensorSelectionForm.DialogResult != DialogResult.OK)
                {
                    return;
                }

                switch (aurusSensorSelectionForm.GetResult())
                {
                    case FormAURUS_4_TEMP.SENSOR_SELECTION.INTERNAL:
                        SetActiveInput(0, DefForm.SensorDefinition);
                        // A sensor type key of 0 is changed to 1 when the internal sensor is
                        // chosen.
                        if (cmbSensorType.SelectedKey == 0)
                        {
                            cmbSensorType.SelectedKey = 1;
                        }

                        if (aurus.Sensors.Count > 0)
                        {
                            // The display sensor is stored by the hash code of the first sensor in
                            // the collection's order, and only when at least one sensor exists.
                            aurus.SetDisplaySensor(aurus.Sensors.Values[0].GetHashCode());
                        }

                        break;
                    case FormAURUS_4_TEMP.SENSOR_SELECTION.NONE:
                        aurus.ClearDisplaySensor();
                        break;
                    case FormAURUS_4_TEMP.SENSOR_SELECTION.OTHER:
                        aurus.SetDisplaySensor(aurusSensorSelectionForm.GetSensorKey());
                        break;
                    default: return;
                }
            }
        }

        /// <summary>
        /// Passes the icon lookup to the current DOIP table.
        /// </summary>
        private int GetOledIcon(TTFncSet fs)
        {
            return ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GetOledIcon(fs);
        }

        /// <summary>
        /// Works only on AURUS_OLED interfaces. If the selected button is not coupled and neither
        /// button has a coupling flag, only the coupling checkbox for the orientation is enabled or
        /// disabled. If it is coupled, the coupling is either removed or the start function is
        /// copied to the partner button.
        /// </summary>
        private void CheckOLEDCoupling(bool calledFromShortChanged = false)
        {
            if (InputInterface is AURUS_OLED_Interface oledInterface)
            {
                int coupleNr = getOledCoupleNr();
                bool coupleButtonsAllowed = true;
                bool coupleButtons = false;

                OLEDTable oledTable = oledInterface.mOledTable;
                if (InputInterface.Orientation == 0)
                {
                    // Horizontal pairs are even/odd neighbours, and the flag is read from the even
                    // button. For example, with mInputNr 5 the partner is 4, and button 4's
                    // IsCoupled decides.
                    if (mInputNr % 2 == 0)
                    {

                        if (oledTable.getButton(mInputNr).IsCoupled == 1)
                        {
                            coupleButtons = true;
                        }
                    }
                    else
                    {
                        if (oledTable.getButton(coupleNr).IsCoupled == 1)
                        {
                            coupleButtons = true;
                        }
                    }
                }
                else
                {

                    // Vertical coupling holds when the current flag is 1 or 2, when the partner's
                    // flag is 2, or when the partner's is 1 and the current one's is 3.
                    if (oledTable.getButton(mInputNr).IsCoupled == 2 || oledTable.getButton(mInputNr).IsCoupled == 1)
                    {
                        coupleButtons = true;
                    }
                    else if (oledTable.getButton(coupleNr).IsCoupled == 2 ||
                            (oledTable.getButton(coupleNr).IsCoupled == 1 &&
                            oledTable.getButton(mInputNr).IsCoupled == 3))
                    {
                        coupleButtons = true;
                    }

                }


                if (!coupleButtons)
                {
                    // An uncoupled pair in which either button still has a nonzero flag may not be
                    // coupled, and the checkbox state is left as it is.
                    if (oledInterface.mOledTable.getButton(mInputNr).IsCoupled != 0 ||
                        oledInterface.mOledTable.getButton(coupleNr).IsCoupled != 0)
                        coupleButtonsAllowed = false;
                }

                if (!coupleButtons && coupleButtonsAllowed)
                {
                    bool buttonsCanCouple = ButtonCanCouple();
                    if (InputInterface.Orientation == 0)
                    {
                        inputDescription.chbCoupleHorizontal.Enabled = buttonsCanCouple;
                    }
                    else
                    {
                        inputDescription.chbCoupleVertical.Enabled = buttonsCanCouple;
                    }


                }
                else if (coupleButtons)
                {
                    // Coupling is dropped when this runs after a short-function change that left
                    // the short function empty (mFnc 0). The auto-filled long function is then
                    // cleared as well.
                    bool removeCoupling =
                        (calledFromShortChanged && InputInterface.GetFncSet(mInputNr, true).mFnc == 0);
                    if (!ButtonCanCouple() | removeCoupling)
                    {
                        RemoveOLEDCoupling(coupleNr);
                        if (removeCoupling)
                            ClearAutoFilledLongFunction(mInputNr);
                    }
                    else
                    {
                        // The short function is the source unless it is empty. In that case the
                        // long function and the partner's long set are used, and the separate
                        // long-function copy below is skipped.
                        TTFncSet startFncSet =
                            dualFncSelectorButton.ShortTTFncSet;
                        TTFncSet coupleFncSet = InputInterface.GetFncSet(coupleNr, true);

                        TTFncSet startFncSetLong = null;
                        TTFncSet coupleFncSetLong = null;
                        if (startFncSet.mFnc == 0)
                        {
                            startFncSet = dualFncSelectorButton.LongTTFncSet;
                            coupleFncSet = InputInterface.GetFncSet(coupleNr, false);
                        }
                        else
                        {
                            startFncSetLong = dualFncSelectorButton.LongTTFncSet;
                            coupleFncSetLong = InputInterface.GetFncSet(coupleNr, false);
                        }

                        if (startFncSet.mFnc != coupleFncSet.mFnc)
                        {
                            RemoveOLEDCoupling(coupleNr);
                        }

                        // For function codes 0xDC and 0x2A, Data is copied with ToArray, so the
                        // partner gets its own array. 0x1E copies nothing, and any other code
                        // copies Load and Centrale only when they differ.
                        if (startFncSet.mFnc == 0xDC || startFncSet.mFnc == 0x2A)
                        {
                            coupleFncSet.Data = startFncSet.Data.ToArray();
                        }
                        else if (startFncSet.mFnc != 0x1E)
                        {
                            if (startFncSet.Load != coupleFncSet.Load ||
                                startFncSet.Centrale != coupleFncSet.Centrale)
                            {
                                coupleFncSet.Centrale = startFncSet.Centrale;
                                coupleFncSet.Load = startFncSet.Load;

                                // The long function is copied as well only when it has the same
                                // source address as the short one.
                                if (startFncSetLong != null &&
                                    startFncSetLong.GetSourceAdres().Equals(startFncSet.GetSourceAdres()))
                                {
                                    coupleFncSetLong.mFnc =
                                        startFncSetLong.mFnc; // copy te complete fncset. Data is by reference!
                                    coupleFncSetLong.Load = startFncSetLong.Load;
                                    coupleFncSetLong.Centrale = startFncSetLong.Centrale;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Clears both function sets of the partner button and resets its flag, image, arrow and
        /// text. On the current button only the flag and arrow are reset. The orientation's
        /// coupling checkbox is then unticked, which fires its CheckedChanged handler from
        /// Initialize if it was ticked.
        /// </summary>
        private void RemoveOLEDCoupling(int coupleNr)
        {
            InputInterface.SetFncSet(coupleNr, true, new TTFncSet(), ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable);
            InputInterface.SetFncSet(coupleNr, false, new TTFncSet(), ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable);


            // Buttons are indexed modulo 8 on the selected tab page. For example, coupleNr 13
            // refers to button 5 of the page selected in tbcAurusOLED.
            OLEDButton coupledButton =
                    ((AURUS_OLED_Interface)InputInterface).mOledTable.mPages[tbcAurusOLED.SelectedIndex].mButtons[
                        coupleNr % 8];
            coupledButton.IsCoupled = 0;
            coupledButton.ImageName = null;
            coupledButton.ArrowName = null;
            if (coupledButton.mText != null)
                coupledButton.mText.Clear();


            OLEDButton button = ((AURUS_OLED_Interface)InputInterface).mOledTable.mPages[tbcAurusOLED.SelectedIndex].mButtons[mInputNr % 8];
            button.IsCoupled = 0;
            button.ArrowName = null;
            if (InputInterface.Orientation == 0)
            {
                inputDescription.chbCoupleHorizontal.Checked = false;
            }
            else
            {      
                inputDescription.chbCoupleVertical.Checked = false;
            }
        }

        /// <summary>
        /// Horizontal: an even mInputNr pairs with the next button and an odd one with the previous
        /// (6↔7). Vertical: flag 1 pairs with the next button, and flag 3 searches the selected
        /// page. Any other flag pairs with the button four away in the other half of the 8-button
        /// page: 10 (position 2) gives 14, and 13 (position 5) gives 9.
        /// </summary>
        private int getOledCoupleNr()
        {
            int coupleNr = 0;

            if (InputInterface.Orientation == 0)
            {
                if (mInputNr % 2 == 0)
                {
                    coupleNr = mInputNr + 1;
                }
                else
                {
                    coupleNr = mInputNr - 1;
                }
            }
            else
            {
                if (((AURUS_OLED_Interface)InputInterface).mOledTable.getButton(mInputNr).IsCoupled == 1)
                {
                    coupleNr = mInputNr + 1;
                }
                else if (((AURUS_OLED_Interface)InputInterface).mOledTable.getButton(mInputNr).IsCoupled == 3)
                {
                    OLEDButton button =
                            ((AURUS_OLED_Interface)InputInterface).mOledTable
                                .mPages[tbcAurusOLED.SelectedIndex].mButtons[mInputNr % 8];


                    // Finds the button on the page whose coupled button is the current one. If
                    // that button's flag is 2 the partner is four back, otherwise one back. If no
                    // match is found, coupleNr stays 0.
                    for (int i = 0; i < 8; i++)
                    {
                        if (((AURUS_OLED_Interface)InputInterface).mOledTable.getCoupledButton(
                            tbcAurusOLED.SelectedIndex, i) == button)
                        {
                            if (((AURUS_OLED_Interface)InputInterface).mOledTable.mPages[tbcAurusOLED.SelectedIndex]
                                .mButtons[i].IsCoupled == 2)
                            {
                                coupleNr = mInputNr - 4;
                            }
                            else
                                coupleNr = mInputNr - 1;
                            break;
                        }
                    }
                }
                else
                {
                    if (mInputNr % 8 < 4)
                    {
                        coupleNr = mInputNr + 4;
                    }
                    else
                    {
                        coupleNr = mInputNr - 4;
                    }
                }
            }

            return coupleNr;
        }

    }
}
