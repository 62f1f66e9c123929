/*
 * Lets the user edit one function of the active central unit in a single dialog: a timed,
 * transparent, motion detector, fan exhaust, if-then-else or process function. Rows of function
 * selectors and option lists are shown, hidden and relabelled to suit the function kind. The
 * constructor either creates a fresh function through the workspace's table manager or clones the
 * one it is given. SetLayout then configures and fills the controls before SetData loads the
 * function into them, and SetData depends on that order. While the dialog is open, the selectors'
 * Changed handlers and the option list handlers write straight into the working copy in mFunction.
 * OK clears rows with no load, passes the function to the table manager's matching Add method,
 * marks the main form unsaved and exposes the function through NewDevice; Cancel hands it to
 * CancelNewDevice instead.
 */
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.Classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.Extensions;
using be.cyladex.nbtbase.usercontrols;
using be.cyladex.nbtbase.WorkspaceContext;
using be.cyladex.nbtfile.doip;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using NbtConstants = Cyladex.SmartLogic.NbtConstants;

namespace be.cyladex.nbtbase.forms
{
    public partial class FormTwoFnc : Form, IInterfaces.INewDeviceScreenT<TTDevice>, prosoft.forms.IInterfaces.INewDeviceScreen
    {
        /// <summary>
        /// Function kind constant from NbtConstants. It picks the layout, the data mapping and the
        /// concrete TT type that mFunction is cast to in every handler.
        /// </summary>
        private int mType;
        private int mKey;
        private bool mNew;
        /// <summary>
        /// Working function that the dialog edits. When a device is passed in this is a clone of
        /// it, so assignments made here land on the clone rather than on the caller's object.
        /// </summary>
        private TTDevice mFunction;
        /// <summary>
        /// Resource set that supplies the dialog titles, group captions, option labels and option
        /// texts.
        /// </summary>
        private ResourceManager Rsm;
        private ResourceManager RsmPS;
        private FormList FrmList;
        private string Error1 = "";
        /// <summary>
        /// functionType must be one of the six NbtConstants function kinds handled below. parent
        /// may be null, in which case the main form's saved flag is never touched.
        /// </summary>
        public FormTwoFnc(TTDevice function, FormList parent, int functionType)
        {
            mType = functionType;
            FrmList = parent;
            mFunction = function;

            // A null function means a new one is wanted, so a blank function of the requested kind
            // is created for the active central unit's number.
            if (mFunction == null)
            {
                switch (mType)
                {
                    case NbtConstants.FNC_TRANSPARENT:
                        mFunction =
                            ProsoftWorkspaceContext.Current.DoipTableManager.CreateTransparentFunction(
                                ProsoftWorkspaceContext.Current.ActiveCentralUnit.Nr);
                        break;
                    case NbtConstants.FNC_MOTION_DETECTOR:
                        mFunction =
                            ProsoftWorkspaceContext.Current.DoipTableManager.CreateMotionDetector(
                                 ProsoftWorkspaceContext.Current.ActiveCentralUnit.Nr);
                        break;
                    case NbtConstants.FNC_TIMED:
                        mFunction =
                            ProsoftWorkspaceContext.Current.DoipTableManager.CreateTimedFunction(
                                 ProsoftWorkspaceContext.Current.ActiveCentralUnit.Nr);
                        break;
                    case NbtConstants.FNC_FAN:
                        mFunction =
                            ProsoftWorkspaceContext.Current.DoipTableManager.CreateFanExhaustFunction(
                                 ProsoftWorkspaceContext.Current.ActiveCentralUnit.Nr);
                        break;
                    case NbtConstants.FNC_IFELSE:
                        mFunction =
                            ProsoftWorkspaceContext.Current.DoipTableManager.CreateIfThenElseFunction(
                                 ProsoftWorkspaceContext.Current.ActiveCentralUnit.Nr);
                        break;
                    case NbtConstants.FNC_PROCESS:
                        mFunction =
                            ProsoftWorkspaceContext.Current.DoipTableManager.CreateProcessFunction(
                                ProsoftWorkspaceContext.Current.ActiveCentralUnit.Nr);
                        break;
                    default:
                        break;
                }
            }
            else
            {
                // Work on a copy so that field assignments made by this dialog do not replace
                // fields of the passed device.
                mFunction = (TTDevice) mFunction.Clone();
            }

            // Runs last because SetLayout and SetData both read mType and mFunction.
            Initialize();
        }

        /// <summary>
        /// Builds the designer controls, wires the OK and Cancel buttons and loads the resource
        /// sets. It then configures the controls and fills them with the function's data.
        /// </summary>
        private void Initialize()
        {
            InitializeComponent();
            ScreenPlacement.KeepOnScreen(this);

            // Enter and Escape trigger the panel's OK and Cancel buttons, which run the same
            // handlers as a click.
            AcceptButton = okCancelPanel1.OKButton;
            CancelButton = okCancelPanel1.CancelButton;
            okCancelPanel1.OKButton.Click += btnOK_Click;
            okCancelPanel1.CancelButton.Click += btnCancel_Click;

            Rsm = new ResourceManager("be.cyladex.resources.Resources.TwoFunctionForm",
                typeof(be.cyladex.resources.Resources.ProsoftNames).Assembly);
            RsmPS = new ResourceManager("be.cyladex.resources.Resources.ProsoftNames",
                typeof(be.cyladex.resources.Resources.ProsoftNames).Assembly);


            if (mKey == -1)
            {
                mNew = true;
            }

            // SetLayout must come first: it fills the room, icon and setting lists and gives each
            // selector its parent and tables, and SetData's combobox lookups and setFncSet calls
            // need those in place.
            SetLayout();
            SetData();

            cmbIcon.BackColor = Color.FromKnownColor(KnownColor.Window);
            cmbRoom.BackColor = Color.FromKnownColor(KnownColor.Window);
        }

        /// <summary>
        /// Set only by OK, so it stays null when the dialog is cancelled.
        /// </summary>
        public TTDevice NewDevice { get; private set; } = null;

        /// <summary>
        /// Copies the function's name, room, icon, options and function sets into the controls.
        /// Which selector row receives which set depends on the function kind.
        /// </summary>
        private void SetData()
        {
            txbName.Text = mFunction.Name; //name

            switch (mType)
            {
                case NbtConstants.FNC_TIMED: //timed
                    // Room and icon are stored as CmbObject.Index values, not as list positions,
                    // so they are matched through SelectIndexInCombobox.
                    SelectIndexInCombobox(cmbRoom, ((TTTimedFnc) mFunction).Room); //rooms
                    SelectIndexInCombobox(cmbIcon, ((TTTimedFnc) mFunction).Icon); //icons
                    fncSelector1.Function = mFunction;    //output
                    fncSelector1.setFncSet(((TTTimedFnc) mFunction).mOutput, -1, false, false);
                    break;
                case NbtConstants.FNC_MOTION_DETECTOR: //motion detector
                    fncsLightSensor.Function = mFunction;
                    fncsLightSensor.setFncSet(((TTMotionDetector) mFunction).LightCondition, -1, false, false);
                    fncSelector1.Function = mFunction;
                    fncSelector1.setFncSet(((TTMotionDetector) mFunction).ExtraCondition, -1, false, false);
                    fncSelector2.Function = mFunction; //output
                    fncSelector2.setFncSet(((TTMotionDetector) mFunction).Output, -1, false, false);
                    fncsLightSensor.Enabled = true; //light sensor
                    break;
                case NbtConstants.FNC_FAN: //fan exhaust
                    fncSelector2.Function = mFunction;    //outputs
                    fncSelector1.setFncSet(((TTFanFnc) mFunction).mOutplight, -1, false, false);
                    fncSelector2.setFncSet(((TTFanFnc) mFunction).mOutpfan, -1, false, false);
                    // Selecting the stored setting raises cmbSetting0_SelectedIndexChanged. For
                    // the fan that handler loads mDelayedOn into the delay picker and shows or
                    // hides it. If the stored value matches no item, nothing is selected and the
                    // handler does not run.
                    SelectIndexInCombobox(cmbSetting0, ((TTFanFnc) mFunction).mSetting);
                    break;
                case NbtConstants.FNC_PROCESS: //process
                    fncSelector1.setFncSet(((TTProcesFnc) mFunction).mChk, -1, false, false);
                    fncSelector2.setFncSet(((TTProcesFnc) mFunction).mOutp, -1, false, false);
                    // Process settings 0 and 1 belong to cmbSetting0 and cmbSetting1 respectively.
                    SelectIndexInCombobox(cmbSetting0, ((TTProcesFnc) mFunction).GetSetting(0));
                    SelectIndexInCombobox(cmbSetting1, ((TTProcesFnc) mFunction).GetSetting(1));
                    break;
                case NbtConstants.FNC_IFELSE: //if then else
                    // An If saved empty has no kind (OK stores an empty set), so its row gets a new
                    // function's If, a condition with no load, and lists the conditions as New does.
                    if (((TTIfElseFnc) mFunction).mCondition.mFnc == 0)
                        ((TTIfElseFnc) mFunction).mCondition = new TTFncSet((byte)Functions.COND, -1, 0, default(Actions), 255, 0);
                    fncSelector1.setFncSet(((TTIfElseFnc) mFunction).mCondition, -1, false, false);
                    fncSelector2.setFncSet(((TTIfElseFnc) mFunction).mContrue, -1, false, false);
                    fncSelector3.setFncSet(((TTIfElseFnc) mFunction).mConfalse, -1, false, false);
                    break;
                case NbtConstants.FNC_TRANSPARENT: //transparent
                    fncSelector1.setFncSet(((TTTransFnc) mFunction).mOutput, -1, false, false);
                    break;
            }
        }

        /// <summary>
        /// Scans for the item whose CmbObject.Index equals the given value and selects its
        /// position. With the icon list 0, 1, 2, 7, the value 7 selects position 3. When nothing
        /// matches, the current selection is left unchanged.
        /// </summary>
        private void SelectIndexInCombobox(ComboBox combobox, int index)
        {
            for (var i = 0; i < combobox.Items.Count; i++)
            {
                if (((CmbObject) combobox.Items[i]).Index == index)
                {
                    combobox.SelectedIndex = i;
                    return;
                }
            }
        }

        /// <summary>
        /// Wires the selector events, sets the parents and tables, and then shows, hides and labels
        /// the rows and options for the function kind. It also fills the lists that SetData later
        /// selects from.
        /// </summary>
        private void SetLayout()
        {
            // Clearing first keeps the lists from holding duplicate items.
            cmbIcon.Items.Clear();
            cmbRoom.Items.Clear();
            cmbSetting0.Items.Clear();
            cmbSetting1.Items.Clear();

            //Set events
            fncSelector1.Changed += fncSelector1_Changed;
            fncSelector2.Changed += fncSelector2_Changed;
            fncSelector3.Changed += fncSelector3_Changed;
            fncsLightSensor.Changed += fncsLightSensor_Changed;
            // The three regular rows share the TableChanged, New and Edit handlers. The light
            // sensor row is wired for Changed only.
            fncSelector1.TableChanged += fncSelector_TableChanged;
            fncSelector2.TableChanged += fncSelector_TableChanged;
            fncSelector3.TableChanged += fncSelector_TableChanged;
            fncSelector1.New_Button_Clicked += fncSelector_New_Button_Clicked;
            fncSelector2.New_Button_Clicked += fncSelector_New_Button_Clicked;
            fncSelector3.New_Button_Clicked += fncSelector_New_Button_Clicked;
            fncSelector1.Edit_Button_Clicked += fncSelector_Edit_Button_Clicked;
            fncSelector2.Edit_Button_Clicked += fncSelector_Edit_Button_Clicked;
            fncSelector3.Edit_Button_Clicked += fncSelector_Edit_Button_Clicked;
            //Set parents and parentindexes
            fncSelector1.setParentFnc(mType);
            fncSelector2.setParentFnc(mType);
            fncSelector3.setParentFnc(mType);
            fncsLightSensor.setParentFnc(mType);
            // Rows 1 to 3 get indexes 0, 1 and 2 in grid order, and the light sensor row gets 3.
            fncSelector1.setParentIndex(0);
            fncSelector2.setParentIndex(1);
            fncSelector3.setParentIndex(2);
            fncsLightSensor.setParentIndex(3);
            // The tables come after the parents, so each row's first list is its own parent's.
            fncSelector1.setTables(ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable);
            fncSelector2.setTables(ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable);
            fncSelector3.setTables(ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable);
            fncsLightSensor.setTables(ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable);

            // These are the default layouts. The motion detector, if-then-else and process cases
            // below switch some rows to condition layouts.
            fncsLightSensor.LayOut = "SensorLevel";
            fncSelector1.LayOut = "SingleLine";
            fncSelector2.LayOut = "SingleLine";
            fncSelector3.LayOut = "SingleLine";

            switch (mType)
            {
                // Timed and transparent functions use one output row, with no light sensor, second
                // or third row, or options.
                case NbtConstants.FNC_TIMED: //timed
                case NbtConstants.FNC_TRANSPARENT: //transparent
                    dateTimePicker1.Visible = false;
                    tlpLightSensor.Visible = false;
                    grbFunction1.Text = Rsm.GetString("FNC_TRANS_TIMED");
                    grbFunction2.Visible = false;
                    grbFunction3.Visible = false;
                    grbOptions.Visible = false;
                    // Transparent leaves this case early, without room, category or delay.
                    if (mType == NbtConstants.FNC_TRANSPARENT)
                    {
                        RoomIconVisible(false);
                        fncSelector1.DelayVisible = false;
                        Text = Rsm.GetString("DEF_TRANS");
                        Error1 = Rsm.GetString("ERROR1_TRANS");
                        break;
                    }

                    // Only the timed function shows the delay and room/category fields and fills
                    // the room and icon lists.
                    fncSelector1.DelayVisible = true;
                    RoomIconVisible(true);
                    //rooms
                    FillCmbRooms(ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Rooms);

                    cmbIcon.Enabled = true;
                    cmbRoom.Enabled = true;

                    // The icon values are 0, 1, 2 and 7, so list position and stored value differ
                    // for the last entry.
                    cmbIcon.Items.Add(new CmbObject(0,
                        EnumEx.GetResourceString(Icons.Lighting,
                            ProsoftWorkspaceContext.Current.TranslationResourceService)));
                    cmbIcon.Items.Add(new CmbObject(1,
                        EnumEx.GetResourceString(Icons.Heating,
                            ProsoftWorkspaceContext.Current.TranslationResourceService)));
                    cmbIcon.Items.Add(new CmbObject(2,
                        EnumEx.GetResourceString(Icons.Cooling,
                            ProsoftWorkspaceContext.Current.TranslationResourceService)));
                    cmbIcon.Items.Add(new CmbObject(7,
                        EnumEx.GetResourceString(Icons.External,
                            ProsoftWorkspaceContext.Current.TranslationResourceService)));

                    Text = Rsm.GetString("DEF_TIMED");
                    Error1 = Rsm.GetString("ERROR1_TIMED");
                    break;

                // The motion detector shows the light sensor row and a condition row in the first
                // group and an output row with delay in the second.
                case NbtConstants.FNC_MOTION_DETECTOR: //motion detector

                    dateTimePicker1.Visible = false;
                    toolTip1.SetToolTip(lblLightLevel, Rsm.GetString("SmartLightTip"));
                    grbFunction1.Text = Rsm.GetString("FNC_MOTION1");
                    grbFunction2.Text = Rsm.GetString("FNC_TRANS_TIMED");
                    grbFunction2.Visible = true;
                    grbFunction3.Visible = false;
                    grbOptions.Visible = false;
                    RoomIconVisible(false);
                    Text = Rsm.GetString("DEF_MOTION");
                    Error1 = Rsm.GetString("ERROR1_MOTION");

                    fncSelector1.LayOut = "Condition";
                    fncSelector2.DelayVisible = true;
                    break;

                case NbtConstants.FNC_FAN: //fan exhaust

                    // The fan keeps the delay picker but hides the second setting list. The picker
                    // is moved from column 2 into column 1 of row 1, taking the hidden list's
                    // place.
                    dateTimePicker1.Visible = true;
                    tlpLightSensor.Visible = false;
                    cmbSetting1.Visible = false;

                    tlpOptions.Controls.Remove(dateTimePicker1);
                    tlpOptions.Controls.Add(dateTimePicker1, 1, 1);

                    // For the fan, option row 0 picks the mode and option row 1 labels the delay
                    // picker, which cmbSetting0_SelectedIndexChanged shows only for setting 1.
                    lblOption0.Text = Rsm.GetString("FAN_SETTING_LABEL");
                    lblOption1.Text = Rsm.GetString("FAN_SETTING2_LABEL");
                    //setting1
                    cmbSetting0.Items.Add(new CmbObject(0, Rsm.GetString("FAN_SETTING_1")));
                    cmbSetting0.Items.Add(new CmbObject(1, Rsm.GetString("FAN_SETTING_2")));

                    RoomIconVisible(false);
                    grbFunction1.Text = Rsm.GetString("FNC_FAN1");
                    grbFunction2.Text = Rsm.GetString("FNC_FAN2");
                    grbFunction2.Visible = true;
                    grbFunction3.Visible = false;

                    fncSelector1.DelayVisible = false;
                    fncSelector2.DelayVisible = true;

                    grbOptions.Visible = true;
                    lblOption0.Visible = true;
                    lblOption1.Visible = true;
                    cmbSetting0.Visible = true;

                    Text = Rsm.GetString("DEF_FAN");
                    Error1 = Rsm.GetString("ERROR1_FAN");
                    break;
                // If-then-else uses three rows: a condition in group 1 and the two condition-like
                // rows in groups 2 and 3.
                case NbtConstants.FNC_IFELSE: //if then else

                    dateTimePicker1.Visible = false;
                    RoomIconVisible(false);
                    grbFunction1.Text = Rsm.GetString("FNC_IFELSE1");
                    grbFunction2.Text = Rsm.GetString("FNC_IFELSE2");
                    grbFunction3.Text = Rsm.GetString("FNC_IFELSE3");
                    tlpLightSensor.Visible = false;
                    grbFunction2.Visible = true;
                    grbFunction3.Visible = true;
                    grbOptions.Visible = false;

                    fncSelector1.DelayVisible = false;
                    fncSelector2.DelayVisible = false;
                    fncSelector3.DelayVisible = false;

                    fncSelector1.LayOut = "Condition";
                    fncSelector2.LayOut = "Condition_Like";
                    fncSelector3.LayOut = "Condition_Like";

                    Text = Rsm.GetString("DEF_IFELSE");
                    Error1 = Rsm.GetString("ERROR1_IFELSE");
                    break;
                // Process uses a condition row and a condition-like row, with three choices for
                // setting 0 and two for setting 1.
                case NbtConstants.FNC_PROCESS:
                    dateTimePicker1.Visible = false;
                    lblOption0.Text = Rsm.GetString("PROCES_SETTING_LABEL_1");
                    lblOption1.Text = Rsm.GetString("PROCES_SETTING_LABEL_2");
                    //setting1
                    cmbSetting0.Items.Add(new CmbObject(0, Rsm.GetString("PROCES_SETTING_1")));
                    cmbSetting0.Items.Add(new CmbObject(1, Rsm.GetString("PROCES_SETTING_2")));
                    cmbSetting0.Items.Add(new CmbObject(2, Rsm.GetString("PROCES_SETTING_3")));
                    //setting2
                    cmbSetting1.Items.Add(new CmbObject(0, Rsm.GetString("PROCES_SETTING_4")));
                    cmbSetting1.Items.Add(new CmbObject(1, Rsm.GetString("PROCES_SETTING_5")));

                    RoomIconVisible(false);
                    grbFunction1.Text = Rsm.GetString("FNC_PROCES1");
                    grbFunction2.Text = Rsm.GetString("FNC_PROCES2");
                    tlpLightSensor.Visible = false;
                    grbFunction2.Visible = true;
                    fncSelector1.LayOut = "Condition";
                    fncSelector2.LayOut = "Condition_Like";
                    grbFunction3.Visible = false;

                    grbOptions.Visible = true;
                    lblOption0.Visible = true;
                    lblOption1.Visible = true;
                    cmbSetting0.Visible = true;
                    cmbSetting1.Visible = true;

                    Text = Rsm.GetString("DEF_PROCES");
                    Error1 = Rsm.GetString("ERROR1_PROCES");
                    break;
            }
        }

        /// <summary>
        /// Adds one item per room, using the room key as CmbObject.Index and the room name as its
        /// text, in the sorted list's key order. A null list yields no items.
        /// </summary>
        private void FillCmbRooms(TTSortedList<int, TTRoom> rooms)
        {
            if (rooms == null) rooms = new TTSortedList<int, TTRoom>();
            for (var i = 0; i < rooms.Count; i++)
            {
                cmbRoom.Items.Add(new CmbObject(rooms.Keys[i], rooms.Values[i].Name));
            }
        }

        /// <summary>
        /// Shows or hides the room and category labels and lists together, and resets both lists to
        /// the window background colour.
        /// </summary>
        private void RoomIconVisible(bool visible)
        {
            lblRoom.Visible = visible;
            lblCategory.Visible = visible;
            cmbRoom.Visible = visible;
            cmbIcon.Visible = visible;
            cmbRoom.BackColor = Color.FromKnownColor(KnownColor.Window);
            cmbIcon.BackColor = Color.FromKnownColor(KnownColor.Window);
        }

        /// <summary>
        /// Commits the name only when focus leaves the box. A blank or whitespace-only entry
        /// restores the stored name, while a valid entry is stored untrimmed.
        /// </summary>
        private void txbName_Leave(object sender, EventArgs e)
        {
            if (txbName.Text.Trim() != "") mFunction.Name = txbName.Text;
            else txbName.Text = mFunction.Name;
        }

        /// <summary>
        /// For the fan this sets the mode. Setting 0 zeroes the delay, resets the picker to
        /// 00:00:00 and hides it. Setting 1 shows the picker at MinDate plus mDelayedOn seconds;
        /// for example, 90 shows 00:01:30. For every other function kind the value is written as
        /// process setting 0.
        /// </summary>
        private void cmbSetting0_SelectedIndexChanged(object sender, EventArgs e)
        {
            var val = ((CmbObject) cmbSetting0.SelectedItem).Index;

            if (mType == NbtConstants.FNC_FAN)      //FanExhaust
            {
                ((TTFanFnc) mFunction).mSetting = val;

                if (val == 0)
                {
                    ((TTFanFnc) mFunction).mDelayedOn = 0;
                    dateTimePicker1.Value = dateTimePicker1.MinDate;
                    lblOption1.Visible = false;
                    dateTimePicker1.Visible = false;
                }
                else if (val == 1)
                {
                    dateTimePicker1.Value =
                        dateTimePicker1.MinDate.AddSeconds(((TTFanFnc) mFunction).mDelayedOn);
                    lblOption1.Visible = true;
                    dateTimePicker1.Visible = true;
                }
            }
            else
            {
                ((TTProcesFnc) mFunction).SetSetting(0, val);
            }
        }

        /// <summary>
        /// Only the process layout fills this list, and its choice is stored as process setting 1.
        /// </summary>
        private void cmbSetting1_SelectedIndexChanged(object sender, EventArgs e)
        {
            ((TTProcesFnc) mFunction).SetSetting(1, ((CmbObject) cmbSetting1.SelectedItem).Index);
        }

        /// <summary>
        /// Finishes the edit. Each row whose selection has Load -1 gets an empty function set. The
        /// function is then passed to the table manager's matching Add method, the main form is
        /// marked unsaved and the dialog closes.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Moving focus to the OK button raises txbName_Leave when OK is triggered with Enter
            // from the name box, so the typed name is stored before the function is handed on.
            okCancelPanel1.OKButton.Focus();
            // NewDevice refers to the same object as mFunction, so the changes made below are
            // visible through it.
            NewDevice = mFunction;
            switch (mType)
            {
                case NbtConstants.FNC_FAN: //FanExhaust
                    // Load -1 means the row holds no device. The stored set is then replaced by an
                    // empty one rather than kept half filled.
                    if (fncSelector1.GetTTFncSet().Load == -1)
                        ((TTFanFnc)mFunction).mOutplight = new TTFncSet();
                    if (fncSelector2.GetTTFncSet().Load == -1)
                        ((TTFanFnc)mFunction).mOutpfan = new TTFncSet();

                    ProsoftWorkspaceContext.Current.DoipTableManager.AddFanExhaustFunction(((TTFanFnc)mFunction));

                    // The delay is stored in seconds taken from the picker's time of day; for
                    // example, 00:02:30 becomes 150. Any other setting stores 0.
                    if (((TTFanFnc) mFunction).mSetting == 1)
                        ((TTFanFnc) mFunction).mDelayedOn = (int) dateTimePicker1.Value.TimeOfDay.TotalSeconds;
                    else ((TTFanFnc) mFunction).mDelayedOn = 0;
                    // With no parent list, the saved flag is left as it is.
                    FrmList?.FrmMain.SetSaved(false);
                    break;
                case NbtConstants.FNC_MOTION_DETECTOR: //MotionDetector
                    // The empty light condition keeps NbtType "l", unlike the other empty sets.
                    if (fncsLightSensor.GetTTFncSet().Load == -1)
                        ((TTMotionDetector) mFunction).LightCondition = new TTFncSet {NbtType = "l"};
                    if (fncSelector1.GetTTFncSet().Load == -1)
                        ((TTMotionDetector) mFunction).ExtraCondition = new TTFncSet();
                    if (fncSelector2.GetTTFncSet().Load == -1)
                        ((TTMotionDetector) mFunction).Output = new TTFncSet();

                    ProsoftWorkspaceContext.Current.DoipTableManager.AddMotionDetector(((TTMotionDetector) mFunction));
                    FrmList?.FrmMain.SetSaved(false);
                    break;
                case NbtConstants.FNC_TIMED: //TimedFunction
                    if (fncSelector1.GetTTFncSet().Load == -1) //Connected output
                        ((TTTimedFnc) mFunction).mOutput = new TTFncSet();

                    // Room and icon are overwritten only when an item is selected. Otherwise the
                    // function keeps its current values.
                    var selectedRoom = cmbRoom.SelectedItem as CmbObject;
                    if (selectedRoom != null)
                        ((TTTimedFnc) mFunction).Room = selectedRoom.Index;
                    var selectedIcon = cmbIcon.SelectedItem as CmbObject;
                    if (selectedIcon != null)
                        ((TTTimedFnc) mFunction).Icon = selectedIcon.Index;

                    ProsoftWorkspaceContext.Current.DoipTableManager.AddTimedFunction(((TTTimedFnc) mFunction));

                    FrmList?.FrmMain.SetSaved(false);
                    break;
                case NbtConstants.FNC_IFELSE: //IfThenElse
                    // If-then-else reads all three sets straight from the selectors, so the stored
                    // sets match the rows even without a Changed event.
                    if (fncSelector1.GetTTFncSet().Load == -1) //Connected output
                        ((TTIfElseFnc) mFunction).mCondition = new TTFncSet();
                    else ((TTIfElseFnc) mFunction).mCondition = fncSelector1.GetTTFncSet();
                    if (fncSelector2.GetTTFncSet().Load == -1) //Connected output
                        ((TTIfElseFnc) mFunction).mContrue = new TTFncSet();
                    else ((TTIfElseFnc) mFunction).mContrue = fncSelector2.GetTTFncSet();
                    if (fncSelector3.GetTTFncSet().Load == -1) //Connected output
                        ((TTIfElseFnc) mFunction).mConfalse = new TTFncSet();
                    else ((TTIfElseFnc) mFunction).mConfalse = fncSelector3.GetTTFncSet();

                    ProsoftWorkspaceContext.Current.DoipTableManager.AddIfThenElseFunction(
                        ((TTIfElseFnc) mFunction));
                    FrmList?.FrmMain.SetSaved(false);
                    break;
                case NbtConstants.FNC_PROCESS: //Process
                    if (fncSelector1.GetTTFncSet().Load == -1) //Connected output
                        ((TTProcesFnc) mFunction).mChk = new TTFncSet();
                    if (fncSelector2.GetTTFncSet().Load == -1) //Connected output
                        ((TTProcesFnc) mFunction).mOutp = new TTFncSet();

                    ProsoftWorkspaceContext.Current.DoipTableManager.AddProcessFunction(((TTProcesFnc) mFunction));
                    FrmList?.FrmMain.SetSaved(false);
                    break;
                case NbtConstants.FNC_TRANSPARENT:
                    if (fncSelector1.GetTTFncSet().Load == -1) //Connected output
                        ((TTTransFnc) mFunction).mOutput = new TTFncSet();

                    ProsoftWorkspaceContext.Current.DoipTableManager.AddTransparentFunction(((TTTransFnc) mFunction));
                    FrmList?.FrmMain.SetSaved(false);
                    break;
            }

            Close();
        }

        /// <summary>
        /// Lets the table manager discard the working function and then closes without setting
        /// NewDevice.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            ProsoftWorkspaceContext.Current.DoipTableManager.CancelNewDevice(mFunction);

            Close();
        }


        /// <summary>
        /// Stores the light sensor row's set as the motion detector's light condition whenever that
        /// row changes.
        /// </summary>
        private void fncsLightSensor_Changed(FncSelector sender)
        {
            ((TTMotionDetector) mFunction).LightCondition = fncsLightSensor.GetTTFncSet();
        }

        /// <summary>
        /// Keeps the first row's set in step with the function: output for timed and transparent,
        /// extra condition for the motion detector, light output for the fan, check for process and
        /// condition for if-then-else.
        /// </summary>
        private void fncSelector1_Changed(object sender)
        {
            switch (mType)
            {
                case NbtConstants.FNC_TIMED: //timed
                    ((TTTimedFnc) mFunction).mOutput = fncSelector1.GetTTFncSet();
                    break;
                case NbtConstants.FNC_MOTION_DETECTOR: //motion detector
                    ((TTMotionDetector) mFunction).ExtraCondition = fncSelector1.GetTTFncSet();
                    break;
                case NbtConstants.FNC_FAN: //fan exhaust
                    ((TTFanFnc) mFunction).mOutplight = fncSelector1.GetTTFncSet();
                    break;
                case NbtConstants.FNC_PROCESS: //process
                    ((TTProcesFnc) mFunction).mChk = fncSelector1.GetTTFncSet();
                    break;
                case NbtConstants.FNC_IFELSE: //if then else
                    ((TTIfElseFnc) mFunction).mCondition = fncSelector1.GetTTFncSet();
                    break;
                case NbtConstants.FNC_TRANSPARENT: //transparent
                    ((TTTransFnc) mFunction).mOutput = fncSelector1.GetTTFncSet();
                    break;
            }
        }

        /// <summary>
        /// Second row: output for the motion detector, fan output for the fan, output for process
        /// and the true branch for if-then-else. Timed and transparent have no second row, so they
        /// are ignored.
        /// </summary>
        private void fncSelector2_Changed(object sender)
        {
            switch (mType)
            {
                case NbtConstants.FNC_MOTION_DETECTOR: //motion detector
                    ((TTMotionDetector) mFunction).Output = fncSelector2.GetTTFncSet();
                    break;
                case NbtConstants.FNC_FAN: //fan exhaust
                    ((TTFanFnc) mFunction).mOutpfan = fncSelector2.GetTTFncSet();
                    break;
                case NbtConstants.FNC_PROCESS: //process
                    ((TTProcesFnc) mFunction).mOutp = fncSelector2.GetTTFncSet();
                    break;
                case NbtConstants.FNC_IFELSE: //if then else
                    ((TTIfElseFnc) mFunction).mContrue = fncSelector2.GetTTFncSet();
                    break;
            }
        }

        /// <summary>
        /// Only if-then-else shows a third row, and it holds the false branch.
        /// </summary>
        private void fncSelector3_Changed(object sender)
        {
            if (mType == NbtConstants.FNC_IFELSE) //if then else
                ((TTIfElseFnc) mFunction).mConfalse = fncSelector3.GetTTFncSet();
        }

        /// <summary>
        /// Reloads the table into all four selectors when any row reports a table change, such as a
        /// device created from one row, so every row's lists show the same devices.
        /// </summary>
        private void fncSelector_TableChanged(object sender)
        {
            //Set Devices
            fncSelector1.setTables(ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable);
            fncSelector2.setTables(ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable);
            fncSelector3.setTables(ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable);
            fncsLightSensor.setTables(ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable);
        }

        /// <summary>
        /// Passes the table, the parent list and the current row's function kind to the shared
        /// handler, and returns whatever device that handler gives back.
        /// </summary>
        private TTDevice fncSelector_New_Button_Clicked(FncSelector sender)
        {
            return FunctionSelectorButtonHandler.Handle_New_Press(
                ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable, FrmList, sender.GetTTFncSet().mFnc, null);
        }

        /// <summary>
        /// The current row's function kind, load and central unit are passed on so the shared
        /// handler can find the device to edit.
        /// </summary>
        private TTDevice fncSelector_Edit_Button_Clicked(FncSelector sender)
        {
            var TTfncSet = sender.GetTTFncSet();

            return FunctionSelectorButtonHandler.TryHandle_Edit_Press(
                ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable, FrmList,
                TTfncSet.mFnc,
                TTfncSet.Load, TTfncSet.Centrale);
        }

        /// <summary>
        /// Returns the function confirmed with OK, or null after Cancel or before OK.
        /// </summary>
        public TTDevice GetNewDevice()
        {
            return NewDevice;
        }
    }
}
