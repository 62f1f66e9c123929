/*
 * Backs a Windows Forms dialog that edits one input interface of the DOIP table and its buttons,
 * sensors and connectors. Each constructor records the kind, key, parent list and central unit,
 * then calls Initialize while InitForm is true. Selection moves through a chain of properties:
 * ActiveButton resolves a device from the button's Tag, CurrentDevice sends sensors on to
 * CurrentSensor, and CurrentSensor moves its PropertyChanged subscription and raises the change
 * hooks. Setting InputInterface can switch the form to Galaxy settings before its hook runs. Opus
 * and Pentus interfaces get a room table, generated when needed, and its rooms feed the item
 * selection control.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;
using System.Windows.Forms;
using be.cyladex.nbtbase.Classes.Extensions;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.extensions;
using be.cyladex.nbtbase.interfaces;
using be.cyladex.nbtbase.usercontrols;
using be.cyladex.nbtbase.WorkspaceContext;
using be.cyladex.nbtfile.doip;
using be.cyladex.nbtfile.doip.Definitions;
using be.cyladex.nbtfile.doip.interfaces;
using be.cyladex.nbtfile.exceptions;
using OpusTable;
using OpusTable.Generator;
using OpusTable.Generator.Extensions;

namespace be.cyladex.nbtbase.forms
{
    public partial class FormInputDef : Form
    {
        #region Fields

        /// <summary>
        /// Win32 WM_SETREDRAW message id, for use with the SendMessage import; a window sent it
        /// with wParam false stops repainting until it is sent again with true.
        /// </summary>
        private const int WM_SETREDRAW = 11;

        /// <summary>
        /// Set to true while the CurrentSensor or CurrentDevice setter runs; each setter clears it
        /// in a finally block, so an exception thrown inside a setter does not leave it set.
        /// </summary>
        private bool _isChangingDevice;
        private List<int> _p1SensorTypeOnIndex = new List<int>();
        private Dictionary<Button, string> _nameMapping = new Dictionary<Button, string>();

        private bool skipCreateSensor;

        /// <summary>
        /// -1 means no input number has been chosen yet.
        /// </summary>
        private int mInputNr = -1;
        /// <summary>
        /// The cast of -1 stores a "not set" value that need not match any named DefForm member;
        /// the InputInterface setter overwrites it with GalaxySettings for Galaxy Modbus
        /// interfaces.
        /// </summary>
        private DefForm mInputType = (DefForm)(-1);
        /// <summary>
        /// Holds the object returned by Clone() on the Opus table, not the interface's table
        /// itself, so edits made through the form land on that object.
        /// </summary>
        private OpusTable.OpusTable _opusTable;
        private TdsInterfaceTypeDefinition _interfaceTypeDefinition;
        private InputInterface _inputInterface;
        private FormList _formList;
        private TTAudioZone mAudioZone;
        private CentralUnit mCentrale;
        private TTSensor _currentSensor;
        private int tmpExternalzoneNr = -1;

        private List<Button> mSwitchButtons = new List<Button>();
        private List<Button> mSensorButtons = new List<Button>();
        private List<Button> mAudioButtons = new List<Button>();
        private List<Label> mLabels = new List<Label>();
        private CheckedListBox _checkedListP1;
        private bool _isSettingSensData;
        private Button _activeButton;
        private TTDevice _currentDevice;

        private bool mNewII;
        private int mType;
        private int mKey;
        /// <summary>
        /// Each constructor that loads data sets this equal to mKey, so the key the form opened
        /// with is still available if mKey changes later.
        /// </summary>
        private int OldKey;
        /// <summary>
        /// The three loading constructors set this to true before Initialize and clear it
        /// afterwards; the parameterless constructor never sets it, so it stays false there.
        /// </summary>
        private bool InitForm;
        private string grbFeedbackDefaultText;
        private bool mBusy;
        private bool mButtonChanged;
        private bool mSuppressCoupleButtonsCascade;
        private int tmpExternalGroupNr;
        private gui.AurusSenseSensorBtn aurusSenseSensorBtn;
        private bool mDraggabaleControlBusy;

        private System.ComponentModel.IContainer components;
        private Panel pnlRadiusLed;
        private Label lblRadiusLed;
        private ComboBox cmbRadiusLed;
        private Label lblRadiusImmunity;
        private ComboBox cmbRadiusImmunity;
        private Label lblRadiusSensitivity;
        private ComboBox cmbRadiusSensitivity;
        private TextBox txbModbusId;
        private Label lblModbusId;
        private Label lblPowerPhase;
        private OpusSipSettingsControl opusSipSettingsControl;
        private ComboBox cmbInterfaces;
        private Label lblName;
        private Label lblAdress;
        private TextBox txbName;
        private TextBox txbAdress;
        private CheckBox chbIREnable;
        private Label lblAudioZone;
        private Label lblSensorZone;
        private ComboBox cmbAudioZone;
        private ComboBox cmbSensorZone;
        private GroupBox grbTypeInterface;
        private CheckBox chbBeepOnIR;
        private Button btnCustomize;
        private Label lblIDCode;
        private TextBox txbIDCode;
        private GroupBox grbAudioZone;
        private TextBox txbAudio;
        private Label lblSystemNumber;
        private ComboBox cmbSystemNumber;
        private GroupBox grbSystemNumber;
        private Label lblArrangementH;
        private ComboBox cmbArrangementH;
        private Label lblH1;
        private Label lblH3;
        private Label lblH2;
        private Label lblC3;
        private Label lblC2;
        private Label lblC1;
        private ComboBox cmbArrangementC;
        private Label lblArrangementC;
        private PictureBox picInterface;
        private Label lblAantalAdr;
        private ComboBox cmbAantalAdr;
        private FncSelector fncSelH3;
        private FncSelector fncSelH2;
        private FncSelector fncSelH1;
        private FncSelector fncSelectorSens;
        private FncSelector fncSelC3;
        private FncSelector fncSelC2;
        private FncSelector fncSelC1;
        private Label lblSystemAdr;
        private Label lblZoneNr;
        private TTComboBox cmbZoneNr;
        private TTComboBox cmbSystemAdr;
        private TTComboBox cmbPowerPhases;
        private ComboBox cmbCentrale;
        private Label lblCentralUnit;
        private ComboBox cmbBusNr;
        private TextBox txbIpAdres;
        private Label lblIpAdres;
        private Label lblPortNr;
        private TextBox txbPortNr;
        private Panel pnlDaikin;
        private ListBox lsbExternalSensors;
        private Button btnDeleteDaikin;
        private Button btnAddDaikin;
        private MaskedTextBox txbDaikinZoneNr;
        private Label lblDaikinZoneNr;
        private Label lblRgbZone;
        private ComboBox cmbRgbZone;
        private Button btnGoToIRSoft;
        private oled.DraggableTabControl tbcAurusOLED;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private TabPage tabPage3;
        private TabPage tabPage4;
        private ToolTip toolTip1;
        private ComboBox cmbLedsNight;
        private Label lblLedsNightIllumination;
        private ComboBox cmbLedsOn;
        private TabControl tbcInterface;
        private TabPage tabInterfaceData;
        private TabPage tabAdvanced;
        private TableLayoutPanel tlpInterfaceOptions;
        private Panel pnlFeedBackLedsBrightnes;
        private Panel pnlIDCode;
        private Panel pnlLedsOffIfOledDisplayOFF;
        private ComboBox cmbOledOffTimeout;
        private CheckBox chbOledLedsOff;
        private Label lblOledOffTimeout;
        private GroupBox grbFeedback;
        private FlowLayoutPanel flpFeedback;
        private GroupBox grbInterfaceOrientation;
        private RadioButton btnVertical;
        private RadioButton btnHorizontal;
        private GroupBox grbMitsubishiSpeed;
        private DataGridView dtgMitsubishiSpeed;
        private DataGridViewTextBoxColumn clmCyladex;
        private DataGridViewComboBoxColumn clmMitsubishi;
        private CheckBox chbAuditiveFeedback;
        private Panel pnlTftDisplay;
        private TTComboBox cmbTftDisplayOFFTimeout;
        private Label label2;
        private TTComboBox cmbTftBrightness;
        private Label lblDisplayBrightness;
        private Label LblLedsOn;
        private TTComboBox cmbModbusSlave;
        private Label lblModbusSlaveType;
        private GroupBox grbExternalSensor;
        private FlowLayoutPanel flowLayoutPanel1;
        private GroupBox grbEditInALBENOR;
        private GroupBox grbDisplay;
        private FlowLayoutPanel flpDisplay;
        private Panel pnlOledDisplay;
        private Panel pnlMotionDetectorFeedBackOnIRLed;
        private CheckBox chbMotionDetectorFeedBackOnIRLed;
        private Panel pnlAuditiveFeedback;
        private Panel pnl;
        private TabControl TBC_functions;
        private TabPage tab_buttonFncs;
        private TabPage tab_hvac;
        private InputDescription inputDescription;
        private ItemSelection itemSelection;
        private TabPage tab_heat;
        private TabPage tab_humidity;
        private TabPage tab_cool;
        private TabPage tab_settings;
        private Label lblMaxPreview1;
        private Label lblMinPreview1;
        private Label lblResolution1;
        private Label lblMaxPreview;
        private Label lblMinPreview;
        private Label lblResolution;
        private TextBox txbMaximum;
        private Label lblMaximum;
        private TextBox txbMinimum;
        private Label lblMinimun;
        private ComboBox cmbSignalType;
        private Label lblSignalType;
        private NumericUpDown udDecimals;
        private Label lblDecimals;
        private TextBox txbUnit;
        private Label lblUnit;
        private TabPage tab_galaxy;
        private Label lblGalaxyZoneName;
        private Label lblGalaxyZoneNr;
        private TextBox txbGalaxyZoneName;
        private ComboBox cmbGalaxyZoneNr;
        private Label lblModbusZone;
        private OKCancelPanel okCancelPanel;
        private Label lblModbusGroupNr;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private TTComboBox cmbHVACResolution;
        private Label lblHVACResolution;
        private CheckBox chbIsHvacModeUncontrollable;
        private userControls.DualFncSelector dualFncSelectorButton;
        private GroupBox grbSensorDefinition;
        internal DomainUpDown udCompensation;
        internal Label label3;
        internal Label lblCompensation;
        internal TTComboBox cmbSensorType;
        internal Label lblSensorType;
        internal TextBox txbSensorName;
        private TableLayoutPanel tlpMainContent;
        private Panel pnlInterfaceData;
        private Panel pnlFunctions;
        private Panel pnlInputDescription;
        private Panel pnlSensorDefinition;
        private Panel pnlInputProperties;
        private TableLayoutPanel tlpInputProperties;
        private Panel pnlEditInAlbeNor;
        private Panel pnlAudioZone;
        private Panel pnlSystemNumber;
        private TabPage tabHVACModeAndSpeed;
        private CheckBox chbAutoMode;
        private TTComboBox cmbSpeedMode;
        private CheckedListBox chbModes;
        private Label lblModes;
        private Label lblSpeedMode;
        private CheckBox chbAutoSpeed;
        private TabPage tabAURUS_SENSE;
        private AURUS_Motion_Detector AURUS_Motion_Detector1;
        private TabPage tab_ExtraFunctions;
        private userControls.DualFncSelector dualFncSelectorExtra;
        private GroupBox grbGalaxy;
        private GroupBox grbPorta;
        private CheckBox chbPorta;
        private Label lblHvacType;
        private Label lblCPType;
        private TextBox txbHvacType;
        private Button btnEditHVACDevice;
        private ComboBox cmbHeating;
        private Label lblHeating;
        private ComboBox cmbCooling;
        private Panel pnlPresets;
        private Label lblCooling;
        private Label lblCurrentDefaultHeatingType;
        private Label lblCurrentDefaultCoolingType;
        private TabPage tabPage5;
        private GroupBox grbOpus;
        private ComboBox cmbBellPushButton;
        private Label lblShowCamera;
        private Button btnRooms;
        private Label lblCPTypeValue;
        private GroupBox grbCPDefinition;
        private TextBox txbCPConnectorName;
        private Label lblCPConnector;
        private Panel pnlCP;
        private TabPage tab_pulse;
        private Label lblRealTimeBase;
        private Label lblPulseMax2;
        private Label lblPulse2Max;
        private ComboBox cmbTotalDisplayTimeBase;
        private CheckBox chbShowTotalTime;
        private Label label1;
        private Label lblTotalUnit;
        private CheckBox chbShowRealTime;
        private Label lblDecimalPlacesPulse;
        private ComboBox cmbRealTimeBase;
        private NumericUpDown udDecimalPlacesPulse;
        private TextBox txbRealTimeUnit;
        private TextBox txbRTUnitsPerUnit;
        private Label lblPulseMax1;
        private TextBox txbPulsesPerUnit;
        private Label lblPulseMax;
        private Label lblRTUnitsPerUnit;
        private Label lblRealTimeUnit;
        private TextBox txbTotalUnit;
        private Label lblHvacModeSetting;
        private TextBox txtNode;
        private Label lblNode;
        private TabPage tab_airquality;
        private Button btnConfigure;
        private Label label4;
        private Label label6;
        private Label label5;
        private ComboBox comboBox1;
        private CheckBox checkBox2;
        private CheckBox checkBox1;
        private GroupBox groupBox1;
        private Label label12;
        private Label label11;
        private Label label10;
        private Label label9;
        private Label label8;

        /// <summary>
        /// Selecting a button also selects its device, and the button's Tag must hold a boxed int
        /// or the cast throws. On a Modbus slave interface the Tag indexes mCPConnectors, so Tag 3
        /// selects mCPConnectors[3]; on any other interface the Tag goes to GetButtonForKey.
        /// Setting null clears only the button field and leaves CurrentDevice as it was.
        /// </summary>
        private Button ActiveButton
        {
            get => _activeButton;
            set
            {
                _activeButton = value;
                if (_activeButton != null)
                {
                    if ((InputInterface as ModBusInterface)?.TypeOfModbusInterface == ModBusInterface.ModBusInterfaceType.ModBusSlave)
                    {
                        CurrentDevice = ((ModBusInterface)InputInterface).mCPConnectors[(int)value.Tag];
                    }
                    else
                    {
                        CurrentDevice = InputInterface.GetButtonForKey((int)value.Tag);
                    }
                }
            }
        }

        /// <summary>
        /// Assigning the same reference returns early, but the finally block still runs. A new
        /// value drops the handler from the old sensor and attaches it to the new one, so only the
        /// selected sensor reaches CurrentSensor_PropertyChanged. OnCurrentSensorChanged then runs,
        /// and the assignment to CurrentDevice stores the sensor in _currentDevice as well. Setting
        /// null leads CurrentDevice to its null branch, which clears _currentDevice too.
        /// </summary>
        private TTSensor CurrentSensor
        {
            get => _currentSensor;
            set
            {
                try
                {
                    _isChangingDevice = true;
                    if (ReferenceEquals(_currentSensor, value))
                    {
                        return;
                    }

                    if (_currentSensor != null)
                    {
                        _currentSensor.PropertyChanged -= CurrentSensor_PropertyChanged;
                    }

                    _currentSensor = value;

                    if (_currentSensor != null)
                    {
                        _currentSensor.PropertyChanged += CurrentSensor_PropertyChanged;
                    }

                    OnCurrentSensorChanged();
                    CurrentDevice = _currentSensor;
                }
                finally
                {
                    _isChangingDevice = false;
                }
            }
        }
        /// <summary>
        /// A selected sensor takes precedence over _currentDevice, so a stale _currentDevice stays
        /// hidden while a sensor is set.
        /// </summary>
        private TTDevice CurrentDevice
        {
            get
            {
                // Returns null only when neither a sensor nor a device is selected.
                return CurrentSensor ?? _currentDevice;
            }

            set
            {
                try
                {
                    _isChangingDevice = true;
                    // Worked trace for a new sensor S: CurrentSensor = S runs that setter, whose
                    // own CurrentDevice = S call now finds CurrentSensor equal to S and takes the
                    // next branch. That branch stores S in _currentDevice and raises
                    // OnCurrentDeviceChanged. Back here it is raised a second time.
                    if (value is TTSensor && !ReferenceEquals(CurrentSensor, value))
                    {
                        CurrentSensor = value as TTSensor;
                        OnCurrentDeviceChanged();
                    }
                    else if (value != null && !ReferenceEquals(_currentDevice, value))
                    {
                        // The getter prefers CurrentSensor, so an old sensor has to be dropped
                        // here or the new non-sensor device would stay hidden behind it.
                        if (CurrentSensor != null && !ReferenceEquals(CurrentSensor, value))
                        {
                            CurrentSensor = null;
                        }
                        _currentDevice = value;
                        OnCurrentDeviceChanged();
                    }
                    else if (value == null && CurrentSensor != null)
                    {
                        CurrentSensor = null;
                        OnCurrentDeviceChanged();
                    }
                    else if (value == null)
                    {
                        _currentDevice = null;
                        OnCurrentDeviceChanged();
                    }
                }
                finally
                {
                    _isChangingDevice = false;
                }
            }
        }

        /// <summary>
        /// The Galaxy check runs before OnInputInterfaceChange so that hook already sees
        /// GalaxySettings in mInputType. Any other interface type leaves mInputType at its previous
        /// value.
        /// </summary>
        private InputInterface InputInterface
        {
            get => _inputInterface;
            set
            {
                _inputInterface = value;
                if ((InputInterface as ModBusInterface)?.TypeOfModbusInterface == ModBusInterface.ModBusInterfaceType.Galaxy)
                {
                    mInputType = DefForm.GalaxySettings;
                }

                OnInputInterfaceChange();
            }
        }


        /// <summary>
        /// Each access asks the current workspace's translation service for the manager again;
        /// nothing is cached in the form.
        /// </summary>
        private System.Resources.ResourceManager RsmOpt => ProsoftWorkspaceContext.Current.TranslationResourceService.GetResourceManager("be.cyladex.resources.Resources.OptionForm");
        /// <summary>
        /// RsmInt and RsmInputDefForm request the same resource name.
        /// </summary>
        private System.Resources.ResourceManager RsmInt => ProsoftWorkspaceContext.Current.TranslationResourceService.GetResourceManager("be.cyladex.resources.Resources.InputDefForm");
        private System.Resources.ResourceManager RsmPic => ProsoftWorkspaceContext.Current.TranslationResourceService.GetResourceManager("be.cyladex.resources.Resources.Pictures");
        private System.Resources.ResourceManager RsmPro => ProsoftWorkspaceContext.Current.TranslationResourceService.GetResourceManager("be.cyladex.resources.Resources.ProsoftNames");
        private System.Resources.ResourceManager RsmInputDefForm => ProsoftWorkspaceContext.Current.TranslationResourceService.GetResourceManager("be.cyladex.resources.Resources.InputDefForm");


        #endregion Fields

        #region Constructors

        /// <summary>
        /// Takes the kind and central unit from the caller, where the other loading constructors
        /// derive them from the DOIP table entry for the key.
        /// </summary>
        public FormInputDef(int type, int key, FormList parent, CentralUnit c)
        {
            // Kept true while Initialize runs and set back to false once it returns.
            InitForm = true;

            mType = type;
            _formList = parent;
            mKey = key;
            OldKey = key;
            mCentrale = c;

            Initialize();

            InitForm = false;
        }

        /// <summary>
        /// Runs only the designer setup, so no interface is loaded, Initialize is never called, and
        /// mKey and mType keep their default of 0.
        /// </summary>
        public FormInputDef() { InitializeComponent(); }
        /// <summary>
        /// Looks the interface up by key in DoipTable.InputInterfaces. The central unit comes from
        /// the index in its BusAddress.CentralUnit, and the kind comes from GetKind.
        /// </summary>
        public FormInputDef(int key, FormList frmlist)
        {
            InitForm = true;

            _formList = frmlist;

            mCentrale = ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Centrales[
                ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.InputInterfaces[key].BusAddress.CentralUnit];

            mType = ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.InputInterfaces[key].GetKind();

            mKey = key;
            OldKey = key;

            Initialize();

            InitForm = false;
        }
        /// <summary>
        /// Same lookup as the constructor above, but the FormList is built here from the main form
        /// instead of being passed in.
        /// </summary>
        public FormInputDef(int key, FormMain parent)
        {
            InitForm = true;

            _formList = new FormList(parent, 203);
            mCentrale = ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Centrales[
                ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.InputInterfaces[key].BusAddress.CentralUnit];
            mType = ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.InputInterfaces[key].GetKind();

            mKey = key;
            OldKey = key;

            Initialize();

            InitForm = false;
        }

        #endregion Constructors

        #region Methods
        /// <summary>
        /// The managed bool wParam is marshalled as a Win32 BOOL, which fits redraw-style messages
        /// that take a true or false flag.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "SendMessage")]
        private static extern IntPtr SendMessage(IntPtr hWnd, int msg, bool wParam, int lParam);

        /// <summary>
        /// Expects InputInterface to be an OpusInterface&lt;OpusTable.OpusTable&gt;; the "as" cast
        /// gives null for any other type, and the first member access then throws.
        /// </summary>
        private void InitializeOpusInterfaceConfiguration()
        {
            OpusInterface<OpusTable.OpusTable> opusInterface = InputInterface as OpusInterface<OpusTable.OpusTable>;

            // A table is generated when the interface has none or when its table was generated
            // automatically; a hand-edited table is used as it stands.
            if (opusInterface.Table == null || opusInterface.IsTableAutoGenerated)
            {
                System.Reactive.Subjects.ReplaySubject<be.cyladex.nbtbase.interfaces.ItemChanged> _item = null;
                // GetOpusTable returns the table and, through the out parameter, a ReplaySubject
                // of change notifications about the generated items.
                _opusTable = ProsoftWorkspaceContext.Current.DoipTableManager.GetOpusTable<OpusTable.OpusTable, ITableArtifactGeneratorT<OpusTable.OpusTable, DoipTable, IOpusInterface<OpusTable.OpusTable>>>(
                opusInterface,
                ArtifactGeneratorFactory.CreateTableGenerater(x => ProsoftWorkspaceContext.Current.WriteLog(x)),
                () => opusInterface.Name,
                out _item);

                // Distinct by type keeps only the first notification of each type, so ToDictionary
                // never meets a duplicate key. Rx ToDictionary emits a single dictionary, and only
                // when the subject completes. The sort fix then runs once, restoring room order if
                // a room change was seen and function order if a function change was seen. It acts
                // on opusInterface.Table, not on _opusTable.
                _item.Distinct(x => x.GetType()).ToDictionary(x => x.GetType()).Subscribe(x => FixOpusTableSortOrder(opusInterface.Table, x.ContainsKey(typeof(be.cyladex.nbtbase.interfaces.ItemChangedT<OpusTable.Room>)), x.ContainsKey(typeof(be.cyladex.nbtbase.interfaces.ItemChangedT<OpusTable.Function>))));
            }
            else
            {
                _opusTable = opusInterface.Table;
            }

            // Both branches pass through Clone(); the "as" cast leaves _opusTable null if the
            // clone is not an OpusTable.
            _opusTable = _opusTable.Clone() as OpusTable.OpusTable;

            // Room selection items come from the cloned table, resolved against the DOIP table
            // manager, its short names and the translation service.
            itemSelection.SetRoomItems(
                _opusTable.ToRoomsSelectionItem(
                    ProsoftWorkspaceContext.Current.DoipTableManager,
                    ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.ShortNames,
                    ProsoftWorkspaceContext.Current.TranslationResourceService));
        }

        /// <summary>
        /// Expects InputInterface to be a PentusInterface, the same precondition as the Opus path.
        /// </summary>
        private void InitializePentusInterfaceConfiguration()
        {
            PentusInterface pentusInterface = InputInterface as PentusInterface;
            // Unlike the Opus path, a generated table is assigned straight back to the interface.
            // No clone is taken and nothing subscribes to the change notifications.
            if (pentusInterface.Table == null || pentusInterface.IsTableAutoGenerated)
            {
                System.Reactive.Subjects.ReplaySubject<be.cyladex.nbtbase.interfaces.ItemChanged> _item = null;
                pentusInterface.Table = ProsoftWorkspaceContext.Current.DoipTableManager.GetPentusTable<be.cyladex.pentus.PentusTable, ITableArtifactGeneratorT<be.cyladex.pentus.PentusTable, DoipTable, IPentusInterface<be.cyladex.pentus.PentusTable>>>(
                pentusInterface,
                PentusTable.Generator.ArtifactGeneratorFactory.CreateTableGenerater(
                    ProsoftWorkspaceContext.Current.TranslationResourceService, x => ProsoftWorkspaceContext.Current.WriteLog(x)),
                    () => pentusInterface.Name,
                out _item);
            }

            // Room items are built from the interface's own Pentus table.
            itemSelection.SetRoomItems(
                pentusInterface.Table.ToRoomsSelectionItem(
                    ProsoftWorkspaceContext.Current.DoipTableManager,
                    ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.ShortNames,
                    ProsoftWorkspaceContext.Current.TranslationResourceService));
        }

        /// <summary>
        /// The two flags act independently. With fixRooms true and fixFunctions false only the room
        /// order is restored; with both false the table is left untouched.
        /// </summary>
        private void FixOpusTableSortOrder(OpusTable.OpusTable table, bool fixRooms, bool fixFunctions)
        {
            if (fixRooms)
            {
                table.RestoreOrderOfRoom();
            }

            if (fixFunctions)
            {
                // Every room in the table restores the order of its own functions.
                table.Rooms.ForEach(x => x.RestoreOrderOfFunctions());
            }
        }
        #endregion Methods
    }
}
