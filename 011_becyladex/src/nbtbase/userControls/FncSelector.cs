/*
 * Builds a WinForms user control for choosing a function and then a load, action, level and
 * related options, with each child control wired to its own handler. The constructor runs the
 * designer setup and then leaves only the function combo box enabled. It also hides the fade
 * controls and the time picker. A fixed four-group table pairs Functions values with translated
 * display text. Setting ParentDevice stores the device's Fnc as the parent function and
 * recalculates the input source, and the control reports choices through its Changed, TableChanged
 * and button-click events.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Windows.Forms;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.interfaces;
using be.cyladex.nbtfile.exceptions;
using be.cyladex.nbtfile.interfaces;
using be.cyladex.nbtfile.doip;
using System.Diagnostics;

namespace be.cyladex.nbtbase.usercontrols
{
    public partial class FncSelector : UserControl
    {
        /// <summary>
        /// Layout names kept as public string constants, so callers can name a layout without
        /// repeating the literal.
        /// </summary>
        public const string LAYOUT_LOADONLY = "LoadOnly";
        public const string LAYOUT_LOADONLY_FILL = "LoadOnlyFill";
        public const string LAYOUT_SERVICE = "Service";
        public const string LAYOUT_SINGLE_LINE = "SingleLine";
        public const string LAYOUT_GMD = "GMD";
        public const string LAYOUT_CONDITION = "Condition";
        public const string LAYOUT_SENSOR_LVL = "SensorLevel";
        public const string LAYOUT_DEFAULT = "Normal";
        public const string LAYOUT_FNC_AND_LOAD = "FunctionAndLoad";
        public const string LAYOUT_FNC_AND_LOAD_ONLY = "FunctionAndLoadNoButtons";
        public const string LAYOUT_CONDITION_LIKE = "Condition_Like";
        public const string LAYOUT_DUAL_LINE_CONDITION = "DualLineCondition";

        /// <summary>
        /// Function choices in four groups: no function plus the output types, the load functions,
        /// and two further groups. Each label is looked up through RsmPSTxt.GetString once, when
        /// the instance is built, not each time the list is shown. VentilationSystemOutput and
        /// VentilationSystem use the same text key, so both show the same label.
        /// </summary>
        private List<List<KeyValuePair<Functions, string>>> mCmbFunctionsItemCollection = new List<List<KeyValuePair<Functions, string>>> {
            new List<KeyValuePair<Functions, string>>
            {
                // NO FUNCTION
                new KeyValuePair<Functions, string>(Functions.None,                 RsmPSTxt.GetString("IDS_NoFnc")),

                // Output
                new KeyValuePair<Functions, string>(Functions.Relay,                RsmPSTxt.GetString("IDS_RelaisFnc")),
                new KeyValuePair<Functions, string>(Functions.Dimmer,               RsmPSTxt.GetString("IDS_DimmerFnc")),           // Only used to define the function of an output pin (Relay,Dimmer or Motor)
                new KeyValuePair<Functions, string>(Functions.Motor,                RsmPSTxt.GetString("IDS_Motor")),
                new KeyValuePair<Functions, string>(Functions.SensorZone,           RsmPSTxt.GetString("IDS_Sensorzone")),
                new KeyValuePair<Functions, string>(Functions.AudioZone,            RsmPSTxt.GetString("IDS_Audiozone")),
                new KeyValuePair<Functions, string>(Functions.Flag,                 RsmPSTxt.GetString("IDS_Flag")),
                new KeyValuePair<Functions, string>(Functions.ChargingConnector,    RsmPSTxt.GetString("IDS_ChargingConnector")),   // Specific Output for carCharger
                new KeyValuePair<Functions, string>(Functions.SolarPanel,           RsmPSTxt.GetString("IDS_SolarPanel")),          // Specific Output for solar panels
                new KeyValuePair<Functions, string>(Functions.SmartBattery,         RsmPSTxt.GetString("IDS_SmartBattery")),         // Specific Output for smart batterie
                new KeyValuePair<Functions, string>(Functions.VentilationSystemOutput, RsmPSTxt.GetString("IDS_VentilationSystem")),
            },
            new List<KeyValuePair<Functions, string>>
            {
                // Load functions
                new KeyValuePair<Functions, string>(Functions.LMD,                  RsmPSTxt.GetString("IDS_LMD")),
                new KeyValuePair<Functions, string>(Functions.TLM,                  RsmPSTxt.GetString("IDS_TLM")),
                new KeyValuePair<Functions, string>(Functions.GMD,                  RsmPSTxt.GetString("IDS_GMD")),
            },
            new List<KeyValuePair<Functions, string>>
            {
                new KeyValuePair<Functions, string>(Functions.Timed,                RsmPSTxt.GetString("IDS_Timed")),
                new KeyValuePair<Functions, string>(Functions.Motion,               RsmPSTxt.GetString("IDS_Motion")),
                new KeyValuePair<Functions, string>(Functions.CLC,                  RsmPSTxt.GetString("IDS_CLC")),
                new KeyValuePair<Functions, string>(Functions.VentilationEngine,    RsmPSTxt.GetString("IDS_VentilationEngine")),
                new KeyValuePair<Functions, string>(Functions.RGB,                  RsmPSTxt.GetString("IDS_RGB")),
                new KeyValuePair<Functions, string>(Functions.TC,                   RsmPSTxt.GetString("IDS_TC")),
                new KeyValuePair<Functions, string>(Functions.STEP,                 RsmPSTxt.GetString("IDS_STEP")),
                new KeyValuePair<Functions, string>(Functions.TpDisp,               RsmPSTxt.GetString("IDS_TpDisp")),
                new KeyValuePair<Functions, string>(Functions.TpBeep,               RsmPSTxt.GetString("IDS_TpBeep")),
                new KeyValuePair<Functions, string>(Functions.LCD,                  RsmPSTxt.GetString("IDS_LCD")),
                new KeyValuePair<Functions, string>(Functions.TouchScreenFnc,       RsmPSTxt.GetString("TouchScreenFnc")),
                new KeyValuePair<Functions, string>(Functions.TpKey,                RsmPSTxt.GetString("IDS_TpKey")),
            },
            new List<KeyValuePair<Functions, string>>
            {
                new KeyValuePair<Functions, string>(Functions.Transform,            RsmPSTxt.GetString("IDS_Trans")),
                new KeyValuePair<Functions, string>(Functions.FanFnc,               RsmPSTxt.GetString("IDS_FanFnc")),
                new KeyValuePair<Functions, string>(Functions.VentilationSystem,    RsmPSTxt.GetString("IDS_VentilationSystem")),
                new KeyValuePair<Functions, string>(Functions.Fancoil,              RsmPSTxt.GetString("IDS_FANCOIL")),

                new KeyValuePair<Functions, string>(Functions.ClockFunction,        RsmPSTxt.GetString("IDS_ClockFunction")),
                new KeyValuePair<Functions, string>(Functions.Conditional,          RsmPSTxt.GetString("IDS_Cond")),
                new KeyValuePair<Functions, string>(Functions.IfElse,               RsmPSTxt.GetString("IDS_IfElseFnc")),
                new KeyValuePair<Functions, string>(Functions.Process,              RsmPSTxt.GetString("IDS_ProcesFnc")),
                new KeyValuePair<Functions, string>(Functions.Calculation,          RsmPSTxt.GetString("Calculation")),
                new KeyValuePair<Functions, string>(Functions.SerialCode,           RsmPSTxt.GetString("IDS_SERIALCODE")),
                new KeyValuePair<Functions, string>(Functions.Service,              RsmPSTxt.GetString("IDS_Service")),
                new KeyValuePair<Functions, string>(Functions.AccessControl,        RsmPSTxt.GetString("IDS_AccessControl")),
                new KeyValuePair<Functions, string>(Functions.MotorFunction,        RsmPSTxt.GetString("IDS_MotorFnc")),
                new KeyValuePair<Functions, string>(Functions.CameraDoorphone,        RsmPSTxt.GetString("CAMERA_OR_DOORPHONE"))
            }
        };

        public FncSelectorMode FncSelectorMode { get; set; }

        /// <summary>
        /// Static, so every FncSelector instance shares one translation service and one table
        /// manager, and assigning either from anywhere affects all controls.
        /// </summary>
        public static ITranslationResourceService TranslationResourceService { get; set; }
        public static IDoipTableManager DoipTableManager { get; set; }

        private InputSource _inputSource;
        public InputSource InputSource
        {
            get { return _inputSource; }
            set { _inputSource = value; }
        }

        private TTDevice _parentDevice = null;
        public TTDevice ParentDevice
        {
            get { return _parentDevice; }
            set
            {
                // Assigning the device that is already set returns early, so the input source is
                // not recalculated again.
                if (_parentDevice == value)
                    return;
                _parentDevice = value;
                // With no device the parent function falls back to 0, the same value the
                // constructor starts with. Otherwise it takes the device's Fnc value.
                if (value == null)
                    mParentFnc = 0;
                else
                    mParentFnc = value.Fnc;
                // Called after mParentFnc is updated, so any use of the parent function inside it
                // sees the new value.
                ReCalculateInputSource();
            }
        }

        /// <summary>
        /// Changed and TableChanged share one handler type, while the New and Edit buttons raise
        /// their own events with their own handler types.
        /// </summary>
        public event FncSelectorHandler Changed;
        public event FncSelectorHandler TableChanged;
        public event FncSelectorNewHandler New_Button_Clicked;
        public event FncSelectorEditHandler Edit_Button_Clicked;

        private bool _colorVisible = false;
        private bool _isInitializingLevel = false;

        public FncSelector()
        {
            // Must run first, because the paint hookup and every setting below touch controls that
            // this call creates.
            InitializeComponent();
            // The colour preview's paint handler is attached here rather than in the designer
            // setup.
            this.picColorPrev.Paint += new PaintEventHandler(PicColorPrev_Paint);

            LayOut = "normal";
            // Starting state: only the function can be chosen, and the load, New, Edit and action
            // controls stay disabled until other code enables them.
            cmbFunction.Enabled = true;
            cmbLoad.Enabled = false;
            btnNew.Enabled = false;
            btnEdit.Enabled = false;
            cmbAction.Enabled = false;

            // FadeOut & FadeIn are not used
            FadeEnabled = false;
            this.cmbFadeIn.Enabled = false;
            this.cmbFadeOut.Enabled = false;
            this.cmbFadeIn.Visible = false;
            this.cmbFadeOut.Visible = false;
            this.lblFadeIn.Visible = false;
            this.lblFadeOut.Visible = false;

            // By default, level value is disabled
            cmbLevel.Enabled = false;

            // Not visible
            dateTimePicker1.Enabled = false;
            dateTimePicker1.Visible = false;
            // The designer sets minimum, maximum and value to the same midnight instant. Here the
            // maximum moves twelve hours later, so the picker spans midnight to noon of that fixed
            // day. The minimum keeps the designer's value, so neither assignment falls outside the
            // other bound.
            dateTimePicker1.MinDate = new DateTime(2000, 1, 1, 0, 0, 0);
            dateTimePicker1.MaxDate = new DateTime(2000, 1, 1, 12, 0, 0);

            // No table yet, and the function set starts as a freshly created TTFncSet.
            tabel = null;
            mFncset = new TTFncSet();
            mParentFnc = 0;

            // The fade labels still get translated text even though the constructor keeps them
            // hidden.
            lblFadeIn.Text = RsmPSTxt.GetString("FadeIn");
            lblFadeOut.Text = RsmPSTxt.GetString("FadeOut");
        }

        public object Function { get; set; }

        public Nullable<ConditionPropertie> RequiredCondition { get; set; }

        public List<TTAdres> ValidDevices { get; set; }

        #region Private properties
        public bool mFadeEnabled = false;
        public bool mDelayVisible = false;
        private string mLayout;
        private bool mMoreClicked = false;
        private bool mMoreActive = true;
        private bool LastActionWasSort = false;
        private DoipTable tabel;
        private TTFncSet mFncset;
        /// <summary>
        /// Holds the parent device's Fnc, or 0 when there is none. Because it is public, code can
        /// set it directly, which bypasses ParentDevice and the input-source recalculation.
        /// </summary>
        public int mParentFnc;
        private int mParentFncKey;
        private int mParentIndex;
        private int mParentOpt;
        private Interface mParentInterface;
        private bool mNewFncSet;
        public bool mEventStarted = false;
        public bool lvlbusy = false;
        #endregion

        /// <summary>
        /// Owner-drawn with variable item height, and the designer starts it with no selected item
        /// and key -1.
        /// </summary>
        private TTLineSeparatedComboBox cmbFunction;
        /// <summary>
        /// Owner-drawn load list. Besides SelectedIndexChanged it handles SelectionChangeCommitted
        /// and DropDownClosed, and its KeyDown goes to the same FncSelector_KeyDown handler as the
        /// whole control.
        /// </summary>
        private ImageComboBox cmbLoad;
        private System.Windows.Forms.ComboBox cmbAction;
        private System.Windows.Forms.ComboBox cmbFadeIn;
        private System.Windows.Forms.Label lblFadeIn;
        private System.Windows.Forms.Label lblFadeOut;
        private System.Windows.Forms.ComboBox cmbFadeOut;
        private System.Windows.Forms.Button btnNew;
        private System.Windows.Forms.Button btnEdit;
        /// <summary>
        /// Unlike the other combo boxes it is not set to DropDownList, so a level can be typed.
        /// List picks go to cmbLevel_SelectedIndexChanged, while its Leave event runs
        /// cmbLevel_TextChanged, so typed text is handled when focus leaves rather than on every
        /// keystroke.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbLevel;
        /// <summary>
        /// Uses a custom format with up-down arrows instead of a calendar, and handles both
        /// ValueChanged and Leave.
        /// </summary>
        private System.Windows.Forms.DateTimePicker dateTimePicker1;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Button btnColor;
        private System.Windows.Forms.PictureBox picColorPrev;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Its Tag starts as the string "0" in the designer setup.
        /// </summary>
        private System.Windows.Forms.Button btnCondition;

        /// <summary>
        /// Designer setup: creates each child control, applies its localized size, position and
        /// text from the resource file, sets tooltips for the New, Edit and colour buttons, and
        /// wires the event handlers. Layout is suspended throughout and resumed without forcing an
        /// immediate layout pass. Children are added with btnCondition first, and earlier entries
        /// in the Controls collection sit higher in the z-order.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FncSelector));
            this.cmbFunction = new be.cyladex.nbtbase.usercontrols.TTLineSeparatedComboBox();
            this.cmbAction = new System.Windows.Forms.ComboBox();
            this.cmbFadeIn = new System.Windows.Forms.ComboBox();
            this.cmbFadeOut = new System.Windows.Forms.ComboBox();
            this.cmbLevel = new System.Windows.Forms.ComboBox();
            this.lblFadeIn = new System.Windows.Forms.Label();
            this.lblFadeOut = new System.Windows.Forms.Label();
            this.btnNew = new System.Windows.Forms.Button();
            this.btnEdit = new System.Windows.Forms.Button();
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.btnColor = new System.Windows.Forms.Button();
            this.picColorPrev = new System.Windows.Forms.PictureBox();
            this.btnCondition = new System.Windows.Forms.Button();
            this.cmbLoad = new be.cyladex.nbtbase.usercontrols.ImageComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.picColorPrev)).BeginInit();
            this.SuspendLayout();
            // 
            // cmbFunction
            // 
            this.cmbFunction.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cmbFunction.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFunction.FormattingEnabled = true;
            resources.ApplyResources(this.cmbFunction, "cmbFunction");
            this.cmbFunction.Name = "cmbFunction";
            this.cmbFunction.SelectedItem = null;
            this.cmbFunction.SelectedKey = -1;
            this.cmbFunction.SelectedIndexChanged += new System.EventHandler(this.cmbFunction_SelectedIndexChanged);
            // 
            // cmbAction
            // 
            this.cmbAction.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAction.FormattingEnabled = true;
            resources.ApplyResources(this.cmbAction, "cmbAction");
            this.cmbAction.Name = "cmbAction";
            this.cmbAction.SelectedIndexChanged += new System.EventHandler(this.cmbAction_SelectedIndexChanged);
            // 
            // cmbFadeIn
            // 
            this.cmbFadeIn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFadeIn.FormattingEnabled = true;
            resources.ApplyResources(this.cmbFadeIn, "cmbFadeIn");
            this.cmbFadeIn.Name = "cmbFadeIn";
            this.cmbFadeIn.SelectedIndexChanged += new System.EventHandler(this.cmbFadeIn_SelectedIndexChanged);
            // 
            // cmbFadeOut
            // 
            this.cmbFadeOut.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFadeOut.FormattingEnabled = true;
            resources.ApplyResources(this.cmbFadeOut, "cmbFadeOut");
            this.cmbFadeOut.Name = "cmbFadeOut";
            this.cmbFadeOut.SelectedIndexChanged += new System.EventHandler(this.cmbFadeOut_SelectedIndexChanged);
            // 
            // cmbLevel
            // 
            this.cmbLevel.DropDownWidth = 75;
            this.cmbLevel.FormattingEnabled = true;
            resources.ApplyResources(this.cmbLevel, "cmbLevel");
            this.cmbLevel.Name = "cmbLevel";
            this.cmbLevel.SelectedIndexChanged += new System.EventHandler(this.cmbLevel_SelectedIndexChanged);
            this.cmbLevel.Leave += new System.EventHandler(this.cmbLevel_TextChanged);
            // 
            // lblFadeIn
            // 
            resources.ApplyResources(this.lblFadeIn, "lblFadeIn");
            this.lblFadeIn.Name = "lblFadeIn";
            // 
            // lblFadeOut
            // 
            resources.ApplyResources(this.lblFadeOut, "lblFadeOut");
            this.lblFadeOut.Name = "lblFadeOut";
            // 
            // btnNew
            // 
            resources.ApplyResources(this.btnNew, "btnNew");
            this.btnNew.Name = "btnNew";
            this.toolTip1.SetToolTip(this.btnNew, resources.GetString("btnNew.ToolTip"));
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // btnEdit
            // 
            resources.ApplyResources(this.btnEdit, "btnEdit");
            this.btnEdit.Name = "btnEdit";
            this.toolTip1.SetToolTip(this.btnEdit, resources.GetString("btnEdit.ToolTip"));
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // dateTimePicker1
            // 
            resources.ApplyResources(this.dateTimePicker1, "dateTimePicker1");
            this.dateTimePicker1.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePicker1.MaxDate = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            this.dateTimePicker1.MinDate = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.ShowUpDown = true;
            this.dateTimePicker1.Value = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            this.dateTimePicker1.ValueChanged += new System.EventHandler(this.dateTimePicker1_ValueChanged);
            this.dateTimePicker1.Leave += new System.EventHandler(this.dateTimePicker1_Leave);

            // 
            // btnColor
            // 
            resources.ApplyResources(this.btnColor, "btnColor");
            this.btnColor.Name = "btnColor";
            this.toolTip1.SetToolTip(this.btnColor, resources.GetString("btnColor.ToolTip"));
            this.btnColor.Click += new System.EventHandler(this.btnSelectColor_Click);
            // 
            // picColorPrev
            // 
            resources.ApplyResources(this.picColorPrev, "picColorPrev");
            this.picColorPrev.Name = "picColorPrev";
            this.picColorPrev.TabStop = false;
            this.picColorPrev.Click += new System.EventHandler(this.picColorPrev_Click);
            // 
            // btnCondition
            // 
            resources.ApplyResources(this.btnCondition, "btnCondition");
            this.btnCondition.Name = "btnCondition";
            this.btnCondition.Tag = "0";
            this.btnCondition.Click += new System.EventHandler(this.btnCondition_Click);
            // 
            // cmbLoad
            // 
            this.cmbLoad.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbLoad.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLoad.DropDownWidth = 288;
            this.cmbLoad.FormattingEnabled = true;
            resources.ApplyResources(this.cmbLoad, "cmbLoad");
            this.cmbLoad.Name = "cmbLoad";
            this.cmbLoad.SelectedIndexChanged += new System.EventHandler(this.cmbLoad_SelectedIndexChanged);
            this.cmbLoad.SelectionChangeCommitted += new System.EventHandler(this.cmbLoad_SelectionChangeCommitted);
            this.cmbLoad.DropDownClosed += new System.EventHandler(this.cmbLoad_DropDownClosed);
            this.cmbLoad.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FncSelector_KeyDown);
            // 
            // FncSelector
            // 
            this.Controls.Add(this.btnCondition);
            this.Controls.Add(this.picColorPrev);
            this.Controls.Add(this.btnColor);
            this.Controls.Add(this.dateTimePicker1);
            this.Controls.Add(this.btnEdit);
            this.Controls.Add(this.btnNew);
            this.Controls.Add(this.lblFadeOut);
            this.Controls.Add(this.lblFadeIn);
            this.Controls.Add(this.cmbLevel);
            this.Controls.Add(this.cmbFadeOut);
            this.Controls.Add(this.cmbFadeIn);
            this.Controls.Add(this.cmbFunction);
            this.Controls.Add(this.cmbAction);
            this.Controls.Add(this.cmbLoad);
            this.Name = "FncSelector";
            resources.ApplyResources(this, "$this");
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FncSelector_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.picColorPrev)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
