/*
 * Declares the fields of the main window's partial class: its menus, module tool strips and module
 * panels, the diagnostics and G3 diagnostics controls, the GUI editor's paging, drag and rotation
 * state, the resource managers, and the connection state. The connection state is the current
 * gateway, the response stream, the upgrade form and the latest connection status. No methods are
 * declared here, so these fields are the state that the form's code shares. Most reference fields
 * stay null until assigned, and most value fields start at their language defaults. Glb, guirooms
 * and pnlGUI are created when the form is constructed. _activeFunctionType starts at -1 and
 * _latestConnectionStatus starts at NOT_CONNECTED.
 */
using be.cyladex.g3.proto.endpoints;
using be.cyladex.guitable.guitable;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.diagnostics.Views;
using be.cyladex.nbtbase.forms.gui;
using be.cyladex.nbtbase.screentables;
using be.cyladex.nbtfile.doip;
using Google.Protobuf;
using Renci.SshNet;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Reactive.Linq;
using System.Threading;
using System.Windows.Forms;
using Cyladex.Doip.Connection;

namespace be.cyladex.nbtbase.forms
{
    /// <summary>
    /// Hoofdvenster van ProSoft
    /// </summary>
    public partial class FormMain : Form
    {
        #region Attributes
        #region Creation

        /// <summary>
        /// Table view from the diagnostics Views namespace, named with its full namespace. It is
        /// null until assigned.
        /// </summary>
        private be.cyladex.nbtbase.diagnostics.Views.Tabel dTabel;

        #endregion Creation

        #region CentraleUnits & Diagnose
        /// <summary>
        /// Current gateway used for upload / production / diagnostics.
        /// </summary>
        private IApiGateway _usedConnection;

        /// <summary>
        /// One TTRadioButton per diagnostics category, twelve in all (relays through audio zones).
        /// Two more RadioButton fields below cover starting and stopping a search.
        /// </summary>
        private TTRadioButton btnRelais;
        private TTRadioButton btnDimmer;
        private TTRadioButton btnMotor;
        private TTRadioButton btnDigInp;
        private TTRadioButton btnAnaInp;
        private TTRadioButton btnCPControl;
        private TTRadioButton btnInverterControl;
        private TTRadioButton btnSensorControl;
        private TTRadioButton btnOther;
        private TTRadioButton btnInterfaces;
        private TTRadioButton btnMonitor;
        private TTRadioButton btnAudioZones;
        /// <summary>
        /// These two search buttons are plain RadioButton, not TTRadioButton like the category
        /// buttons above.
        /// </summary>
        private RadioButton btnSearchInterfaces;
        private RadioButton btnStopSearch;

        /// <summary>
        /// Combo boxes for choosing a bus and an input/output. Each has a caption label declared
        /// further down.
        /// </summary>
        private ComboBox cmbBussen;
        private ComboBox cmbInOuts;
        private GroupBox grbSearch;
        /// <summary>
        /// Two split containers and three panels (items, interfaces, logs) that make up the
        /// diagnostics layout.
        /// </summary>
        private SplitContainer spcDiagnosticsV;
        private SplitContainer spcDiagnosticsH;
        private FlowLayoutPanel pnlItems;
        private Panel pnlInterfaces;
        private Panel pnlLogs;
        /// <summary>
        /// Has no access modifier, so C# makes it private. It starts false.
        /// </summary>
        bool isUpgrading = false;
        /// <summary>
        /// Two-level lookup: the outer int key gives an inner dictionary, and its int key gives an
        /// ApplicationInfo. The field is null until assigned. Reading a missing key through the
        /// indexer throws KeyNotFoundException, so TryGetValue avoids that.
        /// </summary>
        private IDictionary<int, IDictionary<int, ApplicationInfo>> versionInfos;
        /// <summary>
        /// Private by default and starts false.
        /// </summary>
        bool _isClimate = false;
        /// <summary>
        /// Dit is de observable van de responses.
        /// </summary>
        private IObservable<IMessage> updateStream;
        /// <summary>
        /// A null value means no upgrade form is currently held.
        /// </summary>
        private FormUpgrade currentUpgradeForm = null;

        /// <summary>
        /// Caption labels for the diagnostics area and the bus and in/out combo boxes.
        /// </summary>
        private Label lblDiagnostics;
        private Label lblBussen;
        private Label lblInOuts;

        /// <summary>
        /// Starts at -1, which differs from every zero-based index, so it is distinct from any real
        /// type number until a value is assigned.
        /// </summary>
        private int _activeFunctionType = -1;

        #endregion CentraleUnits & Diagnose

        #region G3 Diagnostics
        /// <summary>
        /// Grid and five framing panels for the G3 diagnostics view.
        /// </summary>
        private DataGridView dtgDiagnostics;
        private Panel pnlCenter;
        private Panel pnlLeft;
        private Panel pnlRight;
        private Panel pnlTop;
        private Panel pnlBottom;
        /// <summary>
        /// Extra panel placed inside the top area by its name; it starts null like the others.
        /// </summary>
        private Panel pnlTopTop;
        /// <summary>
        /// Detail form of type FormErrorDetail, held in a field with a PascalCase name.
        /// </summary>
        private FormErrorDetail InterfaceStatusDetails;
        #endregion G3 Diagnostics

        #region GUI
        /// <summary>
        /// Null until a connection id has been stored.
        /// </summary>
        private string _lastConnectionId;

        /// <summary>
        /// Coordinate pair that starts at the origin (0, 0).
        /// </summary>
        private int xCor = 0;
        private int yCor = 0;
        /// <summary>
        /// Flags for an icon change and a room change in progress; both start false.
        /// </summary>
        private bool mIconChanging = false;
        private bool mRoomChanging = false;

        /// <summary>
        /// Icon index that starts at 0.
        /// </summary>
        private int SelectedIcon = 0;
        /// <summary>
        /// mLeftPage has no initializer, so it defaults to 0, the same as mNumberPages.
        /// </summary>
        private int mLeftPage;
        private int mNumberPages = 0;
        /// <summary>
        /// The button being worked on in the GUI editor, and whether a drag of it is in progress.
        /// </summary>
        private GuiButton mActiveButton;
        private bool mDraggingActiveButton;
        /// <summary>
        /// Public, so other classes can use these 64-pixel and 32-pixel image lists directly.
        /// </summary>
        public ImageList mImg64;
        public ImageList mImg32;
        /// <summary>
        /// List that is null until created, so code must create it before adding to it.
        /// </summary>
        private List<InAccessiblePanel> RechtHoeken;
        /// <summary>
        /// Saved click position, size and image for the editor. Point and Size are value types, so
        /// they start at (0,0) and 0x0.
        /// </summary>
        private bool mForcedJumpToFirstPage;
        private Point mClickPos;
        private Size mOriginalSize;
        private Image mOriginalImage;
        /// <summary>
        /// Cursor stored in its own field, null until assigned.
        /// </summary>
        private Cursor mRotateCursor;
        /// <summary>
        /// Visualiser instance, null until assigned.
        /// </summary>
        private ScreenVisualiser mVisualiser;
        /// <summary>
        /// Ten double fields sharing the rot prefix. Each defaults to 0.0, so a read before the
        /// first write returns zero.
        /// </summary>
        private double rota2;
        private double rotb2;
        private double rotc2;
        private double rota;
        private double rotb;
        private double rotcos;
        private double rotm;
        private double rotwhalf;
        private double rothhalf;
        private double rotangle;
        /// <summary>
        /// Sensor reference, null until assigned.
        /// </summary>
        private TTSensor mSensor;
        /// <summary>
        /// Two drawing-mode flags, both false by default.
        /// </summary>
        private bool DrawingClockTree;
        private bool DrawingNode;
        /// <summary>
        /// Nullable Point: null means no point is set, which keeps it apart from a real point at
        /// (0, 0).
        /// </summary>
        private Point? mNewClockPoint;
        /// <summary>
        /// String path field, null until assigned.
        /// </summary>
        private string initFile;
        /// <summary>
        /// Start form and open-file dialog, both null until created.
        /// </summary>
        private FormOpen startform;
        private OpenFileDialog DlgOpen;
        /// <summary>
        /// Has no access modifier, so it is private, and it starts false.
        /// </summary>
        bool mResizeBusy;
        #endregion GUI

        #region Creation

        /// <summary>
        /// De globale variabelen
        /// </summary>
        public ClsGlb Glb = new ClsGlb();

        /// <summary>
        /// Cancelling a CancellationTokenSource is permanent, so each new read needs a new source.
        /// The source is also disposable.
        /// </summary>
        private CancellationTokenSource readCancellationSource;

        /// <summary>
        /// Ten public ResourceManager fields, all null until assigned. ResourceManager.GetString
        /// returns null for a name that is not found.
        /// </summary>
        public System.Resources.ResourceManager RsmPic;
        public System.Resources.ResourceManager RsmText;
        public System.Resources.ResourceManager RsmPro;
        public System.Resources.ResourceManager RsmGui;
        public System.Resources.ResourceManager RsmSsh;
        public System.Resources.ResourceManager RsmPS;
        public System.Resources.ResourceManager RmIR;
        public System.Resources.ResourceManager RsmList;
        public System.Resources.ResourceManager RsmInt;
        public System.Resources.ResourceManager RsmSer;

        /// <summary>
        /// ALs de hierarchische list active is
        /// </summary>
        public bool HList;
        /// <summary>
        /// Defaults to 0, so the first value listed in its comment applies until the field is set.
        /// </summary>
        private int mSystem; // 0: klassiek, 1:G3

        /// <summary>
        /// Clock-move and time-soft initialisation flags, both false by default.
        /// </summary>
        private bool mMovingClock;
        private bool mInitTimeSoft;

        /// <summary>
        /// Volledig file bij openen
        /// </summary>
        private bool mOldFile;

        /// <summary>
        /// Halfvol file bij openen
        /// </summary>
        private bool mHalfOldFile;

        /// <summary>
        /// Receive flag and overflow flag; both default to false.
        /// </summary>
        private bool mReceivedFile;

        private bool mOverFlowError;

        /// <summary>
        /// Er wordt in het programma bijgevolg de file niet uit de centrale uitgelezen
        /// </summary>
        public bool ReadingFiles;

        /// <summary>
        /// Options form, null until created.
        /// </summary>
        private FormOption mOptionForm;

        /// <summary>
        /// De rooms van de guisoft
        /// </summary>
        public SortedList<int, GuiRoom> guirooms = new SortedList<int, GuiRoom>();

        /// <summary>
        /// Drag button for the GUI editor, null until created.
        /// </summary>
        private GuiDragButton FrmDrag;

        /// <summary>
        /// Het formulier van de SSH
        /// </summary>
        public FormCom mFrmSsh;

        /// <summary>
        /// Public, so other classes can reach the production form, like mFrmSsh above.
        /// </summary>
        public FormProduction mFrmProd;

        /// <summary>
        /// Created by its initializer, so this public panel exists before any constructor code
        /// runs.
        /// </summary>
        public RasteredImagePanel pnlGUI = new RasteredImagePanel();

        #region Threads

        /// <summary>
        /// Two thread fields, null until created. A Thread object can be started once only, so
        /// running the work again needs a new Thread.
        /// </summary>
        private Thread GuiThread;

        private Thread OLEDThread;

        #endregion Threads

        #endregion Creation

        #endregion

        #region Uploads production etc
        /// <summary>
        /// Private by default and false until set.
        /// </summary>
        bool mSearchError;
        /// <summary>
        /// Three tree nodes held as fields, so they can be reached again without searching the
        /// tree.
        /// </summary>
        TreeNode nodeNotUsed;
        TreeNode nodeNoOutputs;
        TreeNode nodeRoomNotUsed;
        #endregion Uploads production etc

        #region Designer variables

        /// <summary>
        /// Components added to an IContainer are disposed when the container is disposed.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Save dialog and print document.
        /// </summary>
        private SaveFileDialog DlgSave;
        private System.Drawing.Printing.PrintDocument DocPrint;
        /// <summary>
        /// Mode tool strip with public buttons for the ProSoft, TimeSoft, CardSoft and AlbeNor
        /// modules.
        /// </summary>
        private ToolStrip tstMode;
        public ToolStripButton tsbProsoft;
        public ToolStripButton tsbTimesoft;
        public ToolStripButton tsbCardsoft;
        public ToolStripButton tsbAlbeNor;
        /// <summary>
        /// Two tool strip containers, one split container for TimeSoft, a logo and a tree list.
        /// </summary>
        private ToolStripContainer toolStripContainer2;
        private ToolStripContainer toolStripContainer1;
        private SplitContainer spcTimesoft;
        private PictureBox picLogo;
        private TreeView trvList;
        /// <summary>
        /// Main menu strip and its File, Edit, Extra and Help items.
        /// </summary>
        private MenuStrip menuStrip1;
        private ToolStripMenuItem fileToolStripMenuItem;
        private ToolStripMenuItem newToolStripMenuItem;
        private ToolStripMenuItem openToolStripMenuItem;
        private ToolStripMenuItem openLogToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator;
        private ToolStripMenuItem saveToolStripMenuItem;
        private ToolStripMenuItem saveAsToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem printToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem exitToolStripMenuItem;
        private ToolStripMenuItem editToolStripMenuItem;
        private ToolStripMenuItem roomsToolStripMenuItem;
        private ToolStripMenuItem outputsToolStripMenuItem;
        private ToolStripMenuItem inputsOtherToolStripMenuItem;
        private ToolStripMenuItem tsmEditIrdb;
        private ToolStripMenuItem functionsToolStripMenuItem;
        private ToolStripMenuItem hUGEPROJECTToolStripMenuItem;
        private ToolStripMenuItem extraToolStripMenuItem;
        private ToolStripMenuItem optionsToolStripMenuItem;
        private ToolStripMenuItem hierarchiclistToolStripMenuItem;
        private ToolStripMenuItem helpToolStripMenuItem;
        private ToolStripMenuItem aboutToolStripMenuItem;
        /// <summary>
        /// Tool strip for the ProSoft module.
        /// </summary>
        private ToolStrip tstProsoft;

        #region Usersoft
        /// <summary>
        /// Usersoft control, named with its full namespace.
        /// </summary>
        private be.cyladex.prosoft.usercontrols.MainUserSoft userSoft;
        #endregion Usersoft

        /// <summary>
        /// Voice tool strip, followed by buttons for rooms, outputs, inputs, functions, options,
        /// diagnostics and the hierarchic list.
        /// </summary>
        private ToolStrip tstVoice;
        private ToolStripButton DeleteVoiceConfig;
        private ToolStripButton ExportVoiceConfig;
        private ToolStripButton Rooms;
        private ToolStripButton Outputs;
        private ToolStripButton Inputs;
        private ToolStripButton tsbFunctions;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripButton Options;
        private ToolStripButton tsbDiagnostics1;
        private ToolStripButton HierarchicList;
        /// <summary>
        /// TimeSoft tool strip and the clock tree it works with.
        /// </summary>
        private ToolStrip tstTimesoft;
        private ToolStripButton EditClockToolStripButton;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripButton toolStripButton1;
        private TreeView trvClocks;
        /// <summary>
        /// CardSoft strip and buttons for creating five kinds of clock and deleting one.
        /// </summary>
        private ToolStrip tstCardSoft;
        private ToolStripButton newContClocktoolStripButton;
        private ToolStripButton newWorkClocktoolStripButton;
        private ToolStripButton newWkndClocktoolStripButton;
        private ToolStripButton newPresClocktoolStripButton;
        private ToolStripButton newSpecClocktoolStripButton;
        private ToolStripButton DeleteClockToolStripButton;
        private TableLayoutPanel tableLayoutPanel1;
        /// <summary>
        /// Six day panels, Tuesday to Sunday. pnlMonday is declared separately below, giving seven
        /// TIMESOFT_Day_Panel fields in all.
        /// </summary>
        private be.cyladex.nbtbase.usercontrols.TIMESOFT_Day_Panel pnlTuesDay;
        private be.cyladex.nbtbase.usercontrols.TIMESOFT_Day_Panel pnlWednesDay;
        private be.cyladex.nbtbase.usercontrols.TIMESOFT_Day_Panel pnlThursDay;
        private be.cyladex.nbtbase.usercontrols.TIMESOFT_Day_Panel pnlFriDay;
        private be.cyladex.nbtbase.usercontrols.TIMESOFT_Day_Panel pnlSaturDay;
        private be.cyladex.nbtbase.usercontrols.TIMESOFT_Day_Panel pnlSunday;
        private ToolStripContainer ClokListtoolStripContainer;
        /// <summary>
        /// Strip of five buttons for showing one clock kind at a time.
        /// </summary>
        private ToolStrip RegimesToolStrip;
        private ToolStripButton tsbShowCont;
        private ToolStripButton tsbShowWorkday;
        private ToolStripButton tsbShowWeekend;
        private ToolStripButton tsbShowPresence;
        private ToolStripButton tsbShowSpecial;
        private be.cyladex.nbtbase.usercontrols.TIMESOFT_Day_Panel pnlMonday;
        private TableLayoutPanel tlpWeek;
        private TableLayoutPanel tableLayoutPanel2;
        /// <summary>
        /// Context menu, date picker and next-week button. The matching previous-week button is
        /// btnPrevWeek.
        /// </summary>
        private ContextMenuStrip cmsSelectClock;
        private DateTimePicker dateTimePicker1;
        private Button btnNextWeek;
        private ToolTip toolTip1;
        private ToolStrip tstGeneral;
        private ToolStrip tstCentralUnit;
        private ToolStripButton newToolStripButton;
        private ToolStripButton openToolStripButton;
        private ToolStripButton saveToolStripButton;
        private ToolStripButton printToolStripButton;
        private ToolStripSeparator toolStripSeparator9;
        private ToolStripButton Transmit;
        /// <summary>
        /// The clock menu holds two sets of five add-clock items; the second set has names ending
        /// in 1.
        /// </summary>
        private ToolStripMenuItem editClocksToolStripMenuItem;
        private ToolStripMenuItem addContiniousClockToolStripMenuItem;
        private ToolStripMenuItem addWorkdayClockToolStripMenuItem;
        private ToolStripMenuItem addWeekendClockToolStripMenuItem;
        private ToolStripMenuItem addPresSimulationClockToolStripMenuItem;
        private ToolStripMenuItem addSpecialClockToolStripMenuItem;
        private ToolStripMenuItem addContiniousClockToolStripMenuItem1;
        private ToolStripMenuItem addWorkdayClockToolStripMenuItem1;
        private ToolStripMenuItem addWeekendClockToolStripMenuItem1;
        private ToolStripMenuItem addPresSimulationClockToolStripMenuItem1;
        private ToolStripMenuItem addSpecialClockToolStripMenuItem1;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem editClockToolStripMenuItem;
        private ToolStripMenuItem deleteClockToolStripMenuItem;
        /// <summary>
        /// Card menu items, including import and export of users.
        /// </summary>
        private ToolStripMenuItem editCardsToolStripMenuItem;
        private ToolStripMenuItem newCardToolStripMenuItem;
        private ToolStripMenuItem deleteCardToolStripMenuItem;
        private ToolStripMenuItem importUsersMenuItem;
        private ToolStripMenuItem exportUsersMenuItem;
        private Button btnPrevWeek;
        private TableLayoutPanel tlpTimeSoftDate;
        /// <summary>
        /// Seven day labels, one for each day panel.
        /// </summary>
        private Label lblMonday;
        private Label lblTuesday;
        private Label lblWednesday;
        private Label lblSunday;
        private Label lblSaturday;
        private Label lblFriday;
        private Label lblThursday;
        /// <summary>
        /// GuiSoft split container and tool strip.
        /// </summary>
        private SplitContainer spcGuisoft;
        private ToolStripButton tsbGuisoft;
        private ToolStripMenuItem editGuiToolStripMenuItem1;
        private ToolStripMenuItem DeleteGuiToolStripMenuItem;
        private ToolStrip tstGuisoft;
        private ToolStripButton GuiPropertiestoolStripButton;
        private SplitContainer spcGuiRooms;
        private ComboBox cmbRooms;
        /// <summary>
        /// Eleven radio buttons for GUI item categories, from lights through ventilation.
        /// </summary>
        private RadioButton rdbLight;
        private RadioButton rdbAll;
        private RadioButton rdbCamera;
        private RadioButton rdbAudio;
        private RadioButton rdbSensors;
        private RadioButton rdbMood;
        private RadioButton rdbMotor;
        private RadioButton rdbDevice;
        private RadioButton rdbControl;
        private RadioButton rdbThermostats;
        private RadioButton rdbVentilation;
        private ToolStripButton NewGuitoolStripButton;
        /// <summary>
        /// Public, so other classes can read or change the GUI list.
        /// </summary>
        public ToolStripComboBox ListGuitoolStripComboBox;
        private ToolStripComboBox ListCentralUnits;
        private ToolStripButton DeleteGuitoolStripButton;
        /// <summary>
        /// List view for room items, with a 16-pixel image list.
        /// </summary>
        private ListView lsvGuiRoomItems;
        private ImageList GuiItems16;
        /// <summary>
        /// Tab control with function and control tabs, plus the icon list view.
        /// </summary>
        private TabControl tbcGUIItemTabs;
        private TabPage tabFunctions;
        private TabPage tabControls;
        private ListView lsvGuiIcons;
        /// <summary>
        /// Context menu for editing or deleting a GUI item.
        /// </summary>
        private ContextMenuStrip cmsGuiItem;
        private ToolStripMenuItem tsmEditGuiItem;
        private ToolStripMenuItem tsmDeleteGuiItem;
        private SplitContainer splitContainer1;
        private ToolStripMenuItem EditGuiToolStripMenuItem;

        /// <summary>
        /// Screen panel with left and right buttons.
        /// </summary>
        private Panel pnlGuiScreen;
        private Button btnRight;
        private Button btnLeft;
        private ToolStripMenuItem selectActiveGUIToolStripMenuItem;
        private ToolStripMenuItem newGUIToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripSeparator toolStripSeparator4;

        private ToolStripMenuItem LicensestoolStripMenuItem;
        /// <summary>
        /// A user can only scroll a ScrollBar up to Maximum - LargeChange + 1, not all the way to
        /// Maximum.
        /// </summary>
        private VScrollBar vScrollBar1;
        private HScrollBar hScrollBar1;
        private ToolStripMenuItem copyGuiItemToolStripMenuItem;
        private SplitContainer splitContainer2;
        private ComboBox cmbIcons;
        private SplitContainer splitContainer3;
        private ComboBox cmbIconsLib;
        private Label lblSelectRoom;
        private Label lblSelectIcon;
        private Label lblIconLib;
        private ToolStripMenuItem changeImageToolStripMenuItem;
        private ToolStripButton CopytoolStripButton2;

        /// <summary>
        /// Central-units and documentation menu items.
        /// </summary>
        private ToolStripMenuItem tsmCentralUnits;
        private ToolStripMenuItem dOIPToolStripMenuItem;
        private Panel pnlDiagnostics;
        private ToolStripMenuItem technicalGUIToolStripMenuItem;
        private ToolStripMenuItem documentationToolStripMenuItem;
        private ToolStripMenuItem technicalHandbookToolStripMenuItem;
        private ToolStripMenuItem dataSheetsToolStripMenuItem;
        private ToolStripMenuItem releaseNotesToolStripMenuItem;

        private ToolStripSeparator toolStripSeparator8;
        /// <summary>
        /// Library export and import items.
        /// </summary>
        private ToolStripMenuItem ExportLibrariestoolStripMenuItem;
        private ToolStripMenuItem ImportLibrariestoolStripMenuItem;
        private Panel pnlGuiWithIconsRooms;
        private Panel pnlGuiIcons;
        /// <summary>
        /// Raster tool strip, with numeric inputs for the interval and the X and Y offsets.
        /// </summary>
        private ToolStrip tstGuiRaster;
        private ToolStripButton tsbShowRaster;
        private ToolStripLabel tslInterval;
        private ToolStripNumericUpDown tsnInterval;
        private ToolStripLabel tslOffsetX;
        private ToolStripLabel tslOffsetY;
        private ToolStripNumericUpDown tsnOffsetX;
        private ToolStripNumericUpDown tsnOffsetY;
        private ToolStripSeparator toolStripSeparator10;
        private ToolStripSeparator toolStripSeparator11;
        private ToolStripSeparator toolStripSeparator12;
        private ToolStripMenuItem releaseNotesToolStripMenuItem1;
        /// <summary>
        /// Monitor button and menu item, followed by menu items for importing GUI images by
        /// category.
        /// </summary>
        private ToolStripButton tsbMonitor;
        private ToolStripSeparator toolStripSeparator13;
        private ToolStripMenuItem monitorToolStripMenuItem;
        private ToolStripMenuItem importGUIImagesgifToolStripMenuItem;
        private ToolStripMenuItem lightsToolStripMenuItem;
        private ToolStripMenuItem devicesToolStripMenuItem;
        private ToolStripMenuItem moodsToolStripMenuItem;
        private ToolStripMenuItem motorsToolStripMenuItem;
        private ToolStripMenuItem sensorToolStripMenuItem;
        private ToolStripMenuItem audioToolStripMenuItem;
        private ToolStripMenuItem cameraURLToolStripMenuItem;
        private ToolStripMenuItem iPCamerasToolStripMenuItem;
        private ToolStrip toolStrip1;
        /// <summary>
        /// Three ImageToolStripButton filters for all clocks, thermostat clocks and non-thermostat
        /// clocks.
        /// </summary>
        private be.cyladex.nbtbase.usercontrols.ImageToolStripButton tsbAllClocks;
        private be.cyladex.nbtbase.usercontrols.ImageToolStripButton tsbThermostat;
        private be.cyladex.nbtbase.usercontrols.ImageToolStripButton tsbNonThermostat;
        private Panel panel1;
        private TableLayoutPanel tlpViewTimesoft;
        /// <summary>
        /// Field of type FrmALBENOR, despite its pnl prefix.
        /// </summary>
        private be.cyladex.nbtbase.albenor.FrmALBENOR pnlAlbeNor;
        private GroupBox grbViewTimesoft;
        private GroupBox grbClockList;
        private Panel panel2;
        private ToolStripMenuItem viewToolStripMenuItem;
        private ToolStripMenuItem showAllClocksToolStripMenuItem;
        private ToolStripMenuItem showThermostatClocksToolStripMenuItem;
        private ToolStripMenuItem showAllnoneThermostatClocksToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator14;
        private ToolStripMenuItem showContiniousClocksToolStripMenuItem;
        private ToolStripMenuItem showWorkdayClocksToolStripMenuItem;
        private ToolStripMenuItem showWeekendClocksToolStripMenuItem;
        private ToolStripMenuItem showPrescenceSimulationTableToolStripMenuItem;
        private ToolStripMenuItem showSpecialClockTableToolStripMenuItem;
        /// <summary>
        /// Thermostat clock menu, and a zone selector with previous and next buttons.
        /// </summary>
        private ContextMenuStrip cmsThermostatClocks;
        private TableLayoutPanel tlpThermostatZone;
        private Button btnPreviousZone;
        private Button btnNextZone;
        private be.cyladex.nbtbase.usercontrols.TTComboBox cmbThermostatZone;
        private ToolStripMenuItem pICOSToolStripMenuItem;
        /// <summary>
        /// Context menu with a single delete-function item.
        /// </summary>
        private ContextMenuStrip cmsDeleteUnusedFunction;
        private ToolStripMenuItem deleteFunctionToolStripMenuItem;
        /// <summary>
        /// Communication menu for transmit, receive, production and cloud.
        /// </summary>
        private ToolStripMenuItem communicationToolStripMenuItem1;
        private ToolStripMenuItem transmitToolStripMenuItem;
        private ToolStripMenuItem receiveToolStripMenuItem;
        private ToolStripMenuItem productionToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator15;
        private ToolStripMenuItem cloudToolStripMenuItem;
        /// <summary>
        /// DaliSoft and voice assistance buttons, and the DALI addressing control.
        /// </summary>
        private ToolStripButton tsbDaliSoft;
        private ToolStripButton tsbVoiceAssistance;
        private be.cyladex.nbtbase.usercontrols.UcDaliAddressing ucDaliSoft;
        private ToolStripMenuItem openLocationToolstrip;
        #endregion Designer variables

        /// <summary>
        /// Main layout tables, module tool strip flow panel and main panel.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel tblMainPanel;
        private System.Windows.Forms.TableLayoutPanel tblTopToolStripPanel;
        private System.Windows.Forms.FlowLayoutPanel flpModuleToolStripContainer;
        private System.Windows.Forms.Panel pnlMain;
        /// <summary>
        /// Logout, login and offline controls, plus the panel that holds them.
        /// </summary>
        private be.cyladex.nbtbase.usercontrols.LogoutControl logOutControl;
        private be.cyladex.nbtbase.usercontrols.LoginControl logInControl;
        private be.cyladex.nbtbase.usercontrols.OfflineControl offlineControl;
        private System.Windows.Forms.Panel pnlLogin;
        /// <summary>
        /// Menu items for opening a file as a template and opening an autosave file.
        /// </summary>
        private ToolStripMenuItem openAsTemplate;
        private ToolStripMenuItem openAutoSafeFile;
        /// <summary>
        /// Voice assistance and EnergySoft controls, and the EnergySoft button.
        /// </summary>
        private be.cyladex.nbtbase.usercontrols.ConfigureVoiceAssistance ucVoiceAssistance;
        private be.cyladex.prosoft.usercontrols.ConfigureEnergySoft ucEnergySoft;
        private ToolStripButton tsbEnergySoft;

        #region Diagnostics GUI (nieuwe diagnostics)
        /// <summary>
        /// Private by default and starts false.
        /// </summary>
        bool _diagnosticIsDisabled = false;
        /// <summary>
        /// This starts as NOT_CONNECTED, so a status check made before any connection has reported treats
        /// the link as closed.
        /// </summary>
        private be.cyladex.connection.ConnectionStatus _latestConnectionStatus = be.cyladex.connection.ConnectionStatus.NOT_CONNECTED;
        #endregion Diagnostics GUI (nieuwe diagnostics)
    }
}
