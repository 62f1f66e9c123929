/*
 * Edits one output interface of the workspace's DoipTable on a working copy. MakeTempOInterface
 * clones the stored interface, or creates a new one when the key is -1, and the controls then
 * change only that copy until OK. Assigning OutputInterface rebuilds the title, options, picture
 * and button layout. Assigning ActiveButton resolves an output through GetCurrentOutput, and
 * assigning ActiveOutput moves the PropertyChanged subscription and the options screen in
 * grbOption to that output. DALI2 and DALMX kinds use a dimmer list and a ballast grid in place of
 * the fixed output list. btnOK_Click validates the copy, adds companion interfaces and writes it
 * back through the table manager, while FormClosing cleans up or resynchronizes after a cancel.
 */
using be.cyladex.resources.Resources;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using be.cyladex.dalitable.dalitable;
using be.cyladex.dalitable.exceptions;
using be.cyladex.nbtbase.Classes;
using static be.cyladex.nbtbase.Classes.Resources;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.doip;
using be.cyladex.nbtbase.doip.viewModels;
using be.cyladex.nbtbase.forms.gui;
using be.cyladex.nbtbase.forms.IInterfaces;
using be.cyladex.nbtbase.forms.gui.OutputOptions;
using be.cyladex.nbtbase.userControls;
using be.cyladex.nbtbase.usercontrols;
using be.cyladex.nbtbase.WorkspaceContext;
using be.cyladex.nbtfile.doip;
using be.cyladex.nbtfile.doip.Definitions;
using be.cyladex.nbtfile.doip.Extensions;
using be.cyladex.nbtfile.doip.interfaces;
using be.cyladex.nbtfile.doip.motors;

namespace be.cyladex.nbtbase.forms
{
    /// <summary>
    /// Dialog that owns one working copy of an output interface. It is set up by Initialize, then
    /// driven by event handlers that mutate the fields below; only btnOK_Click writes the copy back
    /// to the table.
    /// </summary>
    public class FormOutputDef : Form
    {
        #region my vars

        /// <summary>
        /// The sixteen designer buttons, keyed 0..15 by output index. Each button's Tag holds the
        /// TTOutput it stands for, and OnActiveButtonChanged compares that Tag by reference with
        /// ActiveOutput to decide which button to highlight.
        /// </summary>
        private SortedList<int, Button> mBtnsOutput;
        /// <summary>
        /// -1 means no output chosen yet; SetTLRelLayout checks for it before indexing mBtnsOutput.
        /// </summary>
        private int _activeButton = -1;
        /// <summary>
        /// Options screen currently placed in grbOption. AfterOutputChanged reuses it when the
        /// factory asks for the same control type, otherwise it replaces it.
        /// </summary>
        private IInterfaces.TTInterfaceScreenPart OptionsControl;
        /// <summary>
        /// Assigning the index already held does nothing, so the output is not reloaded; any other
        /// index runs OnActiveButtonChanged, which resolves the output and recolors every button.
        /// </summary>
        private int ActiveButton
        {
            get => _activeButton;
            set
            {
                if (_activeButton == value) { return; }
                _activeButton = value;
                OnActiveButtonChanged();
            }
        }

        /// <summary>
        /// Null means the RGB preset has not been read. SetDali2Options reads it,
        /// btnAddDimmer_Click clears it, and BeforeActiveOutputChange reads it again while a dimmer
        /// is being added.
        /// </summary>
        private bool? _daliPresetRgbSupported;
        /// <summary>
        /// First TC dimmer of the interface, read together with _daliPresetRgbSupported and cast to
        /// TTDaliTcDimmer in AfterOutputChanged for the Kelvin range.
        /// </summary>
        private TTCDimmerBase _daliPresetTcSupported;
        /// <summary>
        /// True only while btnAddDimmer_Click runs FillLsbDimmers for the dimmer it just added, so
        /// the preset activation reaches that dimmer alone.
        /// </summary>
        private bool _isNewOutput = false;
        /// <summary>
        /// The dimmer just added by btnAddDimmer_Click. AfterOutputChanged matches it by reference
        /// against ActiveOutput.
        /// </summary>
        private TTOutput _newOutput = null;

        /// <summary>
        /// Stays null until MakeTempOInterface runs, which is why dudDaliRange_SelectedItemChanged
        /// tests for null.
        /// </summary>
        private OutputInterface _outputInterface;

        /// <summary>
        /// The setter stores the incoming interface's DimCount as _oldDimCount before swapping,
        /// then OnOutputInterfaceChanged rebuilds the layout. Reassigning the same reference is
        /// ignored.
        /// </summary>
        private OutputInterface OutputInterface
        {
            get => _outputInterface;
            set
            {
                if (_outputInterface == value) { return; }
                _oldDimCount = value.DimCount;
                _outputInterface = value;
                OnOutputInterfaceChanged();
            }
        }

        /// <summary>
        /// Kind requested for a new interface; GetCurrentOutput also falls back on it for
        /// interfaces that mix output types.
        /// </summary>
        private int mType;
        /// <summary>
        /// Table key of the edited interface. It is -1 at construction for a new interface and
        /// becomes the new interface's hash code in MakeTempOInterface.
        /// </summary>
        private int mKey;
        /// <summary>
        /// Key as passed in, which stays -1 for a new interface. GetOriginalBusAddress uses it to
        /// find the stored original, and btnOK_Click reads companions at mOldKey + i.
        /// </summary>
        private int mOldKey;
        /// <summary>
        /// Kind at load time; btnOK_Click compares it with the current kind to decide whether
        /// companion interfaces must be rebuilt.
        /// </summary>
        private int mOldKind;
        private FormList FrmList;
        /// <summary>
        /// True when the constructor got key -1. It selects the create path in MakeTempOInterface,
        /// btnOK_Click and FormClosing.
        /// </summary>
        private bool mNew;
        private CentralUnit mCentrale;
        /// <summary>
        /// Set only by btnCancel_Click; FormOutputDef_FormClosing reads it to choose between
        /// removing functions and resynchronizing.
        /// </summary>
        private bool cancelled;
        /// <summary>
        /// True through Initialize, and set briefly around programmatic selection changes, so that
        /// handlers such as cmbBusnr_SelectedIndexChanged and cmbDMXAddress_SelectedIndexChanged
        /// return early and OnOutputInterfaceChanged keeps the loaded options.
        /// </summary>
        private bool mInit = true;

        // resourcemanagers
        private System.Resources.ResourceManager RsmPic;
        /// <summary>
        /// Resource managers created in Initialize. RsmInt and RsmMain supply message texts,
        /// RsmOutp the full-dimmer message, and RsmPic the interface pictures.
        /// </summary>
        private System.Resources.ResourceManager RsmOutp;
        private System.Resources.ResourceManager RsmNbt;
        private System.Resources.ResourceManager RsmInt;
        private System.Resources.ResourceManager RsmMain;
        /// <summary>
        /// The dim count before any modifications. used to validate change of dimcount in dali mode => dimcount doesn't necessarily save it's old value
        /// </summary>
        private int _oldDimCount;

        /// <summary>
        /// Output whose options are shown. It is null before the first selection, and btnOK_Click
        /// sets it to null to detach the handler before saving.
        /// </summary>
        private TTOutput _activeOutput;

        /// <summary>
        /// The order matters: BeforeActiveOutputChange unsubscribes the old output, then
        /// AfterOutputChanged subscribes the new one and binds the options screen, so at most one
        /// output is subscribed at a time. Assigning null still detaches the old output, and
        /// AfterOutputChanged returns at once.
        /// </summary>
        private TTOutput ActiveOutput
        {
            get => _activeOutput;
            set
            {
                if (_activeOutput == value) { return; }
                BeforeActiveOutputChange();
                _activeOutput = value;
                AfterOutputChanged();
            }
        }

        /// <summary>
        /// Set false at the end of Initialize and true again by FormOutputDef_Shown. In between,
        /// control_Enter ignores buttons that gain focus.
        /// </summary>
        public bool mShown = true;

        #endregion

        #region designer vars

        private IContainer components;
        private OutputLoadList normalOutputLoadList;
        private OutputLoadList daliOutputLoadList;
        private TextBox txbName;
        private TextBox txbAdress;
        private GroupBox grbOutputType;
        private PictureBox picOutputType;
        private Button btnOK;
        private Button btnCancel;
        private Button btnOut8;
        private Button btnOut7;
        private Button btnOut6;
        private Button btnOut5;
        private Button btnOut4;
        private Button btnOut3;
        private Button btnOut2;
        private Button btnOut1;
        private GroupBox grbOption;
        private GroupBox groupBox1;
        private GroupBox grbInterfaceData;
        private Label lblAddress;
        private Label lblCentrale;
        private Label lblInterfaceName;
        private ComboBox cmbCentrale;
        private ComboBox cmbBusnr;
        private GroupBox grbDaliDimmers;
        private Panel pnlDaliDimmers;
        private ListBox lsbDaliDimmers;
        private Button btnDelete;
        private Button btnAddDimmer;
        private GroupBox grbDaliDimmer;
        private Panel pnlBallastList;
        private RadioButton rdbDaliGroup;
        private RadioButton rdbSingleBallast;
        private RadioButton rdbUseForDali;
        private RadioButton rdbUseForDSI;
        private RadioButton rdbUseForDmx;
        private DataGridView dtgBallasts;
        private Panel pnlDxmDimmerProperties;
        private ComboBox cmbDmxAddress;
        private Label lblDmxAddress;
        private Panel pnlDaliDimmerProperties;
        private DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn1;
        private ToolTip toolTip1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private GroupBox grbFanCoil;
        private FanCoilDefinition fanCoilDefinition1;
        private MotorDefinition motorDefinition1;
        private CustomPanel pnlOputputList;
        private Button btnOut9;
        private Button btnOut16;
        private Button btnOut15;
        private Button btnOut14;
        private Button btnOut13;
        private Button btnOut12;
        private Button btnOut11;
        private Button btnOut10;
        private Panel pnlDaliDimmerOutput;
        private DataGridViewCheckBoxColumn colBallastAddedToDim;
        private DataGridViewTextBoxColumn colBallastID;
        private DataGridViewTextBoxColumn colBallastName;
        private DataGridViewTextBoxColumn colDimIdForBallast;
        private ComboBox cmbInterfaceOptions;
        private DomainUpDown dudDaliRange;
        private Label lblReserverRange;
        private Label lblAdress;

        #endregion

        #region Nieuw OInterface

        /// <summary>
        /// Both constructors delegate to Initialize, which does all setup; c is the central unit
        /// used when creating a new interface.
        /// </summary>
        public FormOutputDef(int type, int key, FormList parent, CentralUnit c)
        {
            Initialize(type, key, parent, c);
        }

        /// <summary>
        /// Wraps FrmMain in a new FormList built with 204, so code that reaches FrmMain through
        /// FrmList still works.
        /// </summary>
        public FormOutputDef(int type, int key, FormMain FrmMain, CentralUnit centralUnit)
        {
            Initialize(type, key, new FormList(FrmMain, 204), centralUnit);
        }

        private void OnActiveButtonChanged()
        {
            // Resolves the output for the new index first, because the highlight loop compares
            // each button's Tag with it.
            ActiveOutput = GetCurrentOutput(ActiveButton);
            foreach (var b in mBtnsOutput)
            {
                if (b.Value.Tag == ActiveOutput)
                {
                    // The matching button gets a yellow back color, a border of 2 and bold text;
                    // all other buttons return to the defaults in SetDefaultBtnColor.
                    b.Value.BackColor = Color.Yellow;
                    b.Value.FlatAppearance.BorderSize = 2;
                    b.Value.Font = new Font(b.Value.Font, FontStyle.Bold);
                }
                else SetDefaultBtnColor(b.Value);
            }
            // fill motor info if needed
            if (OutputInterface.GetGroup() == (int)TTFonctionKind.Motor)
            {
                // Motor interfaces also show the motor definition panel. It gets a model of the
                // active output, cast to TTMotor, together with the workspace table.
                motorDefinition1.setMotorModel(new TTMotorModel((TTMotor)ActiveOutput), WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable);
            }
        }

        /// <summary>
        /// Doesn't change off screen latch if it has a starindexes value
        /// </summary>
        /// <param name="kind"></param>
        /// <param name="startIndexes"></param>
        /// <returns></returns>
        private string getOffseteName(int kind, int[] startIndexes = null)
        {
            // Builds a range label such as "(17 - 24)" from the start indexes of the next latch
            // and the counts from GetTotalCounts. The indexes are fetched from GetNextLatch only
            // when the caller passes none.
            if (startIndexes == null)
            {
                startIndexes = GetNextLatch(kind);
            }
            // TIDO22110 always uses slot 1. For example, startIndexes[1] = 17 with
            // GetTotalCounts(kind)[1] = 8 gives "(17 - 24)".
            if (kind == (int)Interfaces.TIDO22110)
            {
                return "(" + startIndexes[1].ToString() + " - " + (startIndexes[1] + OutputInterface.GetTotalCounts(kind)[1] - 1) + ")";
            }
            // FAN shows slot 3 and the next number, for example "(5 - 6)"; FANCOIL shows slot 3
            // alone.
            if (kind == (int)Interfaces.FAN)
            {
                return "(" + startIndexes[3] + " - " + (startIndexes[3] + 1) + ")";
            }
            if (kind == (int)Interfaces.FANCOIL)
            {
                return "(" + startIndexes[3] + ")";
            }
            // Other kinds use the first of slots 0, 1 and 2 whose start is positive. When none is
            // positive, the result is an empty string.
            if (startIndexes[0] > 0)
            {
                return "(" + startIndexes[0] + " - " + (startIndexes[0] + OutputInterface.GetTotalCounts(kind)[0] - 1) + ")";
            }
            if (startIndexes[1] > 0)
            {
                return "(" + startIndexes[1] + " - " + (startIndexes[1] + OutputInterface.GetTotalCounts(kind)[1] - 1) + ")";
            }
            if (startIndexes[2] > 0)
            {
                return "(" + startIndexes[2] + " - " + (startIndexes[2] + OutputInterface.GetTotalCounts(kind)[2] - 1) + ")";
            }
            return "";
        }

        private void InitDesignerLists()
        {
            // Maps output index 0..15 to btnOut1..btnOut16. All are hidden here, and
            // LocateAndSizeOutputBtns makes visible only the buttons it places for the interface
            // kind.
            mBtnsOutput = new SortedList<int, Button>()
                { { 0, btnOut1 }
                , { 1, btnOut2 }
                , { 2, btnOut3 }
                , { 3, btnOut4 }
                , { 4, btnOut5 }
                , { 5, btnOut6 }
                , { 6, btnOut7 }
                , { 7, btnOut8 }
                , { 8, btnOut9 }
                , { 9, btnOut10 }
                , { 10, btnOut11 }
                , { 11, btnOut12 }
                , { 12, btnOut13 }
                , { 13, btnOut14 }
                , { 14, btnOut15 }
                , { 15, btnOut16 } };
            foreach (KeyValuePair<int, Button> b in mBtnsOutput)
            {
                b.Value.Visible = false;
            }
        }

        #endregion

        private void Initialize(int type, int key, FormList parent, CentralUnit c)
        {
            #region initialisation
            // mKey and mOldKey start equal; only MakeTempOInterface changes mKey, and only for a
            // new interface.
            mType = type;
            mKey = key;
            mOldKey = key;
            FrmList = parent;
            // InitializeComponent must come before InitDesignerLists and before
            // MakeTempOInterface, because the OutputInterface setter runs SetButtons, which needs
            // the buttons, mBtnsOutput and picOutputType.
            InitializeComponent();
            ScreenPlacement.KeepOnScreen(this);

            InitDesignerLists();

            // Only the normal list's selection is tracked here; the DALI layout selects outputs
            // through lsbDaliDimmers.
            normalOutputLoadList.PropertyChanged += OutputLoadList_PropertyChanged;

            // Enter triggers OK and Escape triggers Cancel.
            this.AcceptButton = btnOK;
            this.CancelButton = btnCancel;

            //resourcemanagers
            RsmInt = new System.Resources.ResourceManager("be.cyladex.resources.Resources.InputDefForm", typeof(ProsoftNames).Assembly);
            RsmOutp = new System.Resources.ResourceManager("be.cyladex.resources.Resources.OutputDefForm", typeof(ProsoftNames).Assembly);
            RsmPic = new System.Resources.ResourceManager("be.cyladex.resources.Resources.Pictures", typeof(ProsoftNames).Assembly);
            RsmNbt = new System.Resources.ResourceManager("be.cyladex.resources.Resources.NBTTable", typeof(ProsoftNames).Assembly);
            RsmMain = new System.Resources.ResourceManager("be.cyladex.resources.Resources.MainForm", typeof(ProsoftNames).Assembly);

            // Enumerable.Range(5, 60) yields 5..64, so after Reverse the range list starts at 64
            // and ends at 5.
            dudDaliRange.Items.AddRange(Enumerable.Range(5, 60).Reverse().ToList()); // hard coded also in output legacy interface

            grbFanCoil.Visible = false;

            // mKey -1 marks a new interface. For an existing one the range and protocol radio
            // buttons are disabled, and rdbUseForDali_CheckedChanged later enables the range again
            // when DALI gets checked.
            if (mKey == -1)
            {
                mNew = true;
            }
            else
            {
                // do not fill default dali dimmers before checkbox checked status has been set for the Tds interface type
                dudDaliRange.Enabled = false;
                rdbUseForDSI.Enabled = false;
                rdbUseForDmx.Enabled = false;
                rdbUseForDali.Enabled = false;
            }

            // Assigned before MakeTempOInterface because a new interface is created on this
            // central. For an existing interface, MakeTempOInterface replaces it with the
            // interface's own central.
            mCentrale = c;

            MakeTempOInterface();
            // Captured once the copy exists; btnOK_Click compares it with the kind at save time.
            mOldKind = (int)OutputInterface.Kind;

            // Both load lists learn the interface kind before any outputs are assigned to them.
            normalOutputLoadList.SetTTInterface(OutputInterface.Kind);
            daliOutputLoadList.SetTTInterface(OutputInterface.Kind);


            #endregion
            #region Interface Data

            //centrale combo
            for (int a = 0; a < WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Centrales.Count; a++)
            {
                // Each central of the table becomes a combo entry whose Index is the table key and
                // whose text is the long description.
                cmbCentrale.Items.Add(new CmbObject(WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Centrales.Keys[a], WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Centrales.Values[a].ToLongString()));
            }
            // Selects the entry whose Index equals the interface's central unit. If nothing
            // matches, the combo stays unselected.
            for (int a = 0; a < cmbCentrale.Items.Count; a++)
            {
                if (((CmbObject)cmbCentrale.Items[a]).Index == OutputInterface.BusAddress.CentralUnit)
                {
                    cmbCentrale.SelectedIndex = a;
                    break;
                }
            }
            //busnr en adress
            if (OutputInterface.BusAddress.Autobus == 0)
            {
                // An Autobus of 0 hides the bus and address controls. Otherwise the bus combo
                // lists the central's available autobus numbers and selects the current bus, and
                // mInit, still true, keeps cmbBusnr_SelectedIndexChanged from reacting.
                cmbBusnr.Visible = false;
                txbAdress.Visible = false;
                lblAddress.Visible = false;
            }
            else
            {
                foreach (int i in mCentrale.GetAvailableAutobusNumbers())
                {
                    cmbBusnr.Items.Add(new CmbObject(i, "AUTOBUS " + i));
                }
                SelectBus(OutputInterface.BusAddress.Autobus);
            }
            // The box shows the bus address minus 100, so a stored 105 shows as "5";
            // txbAdress_Leave adds the 100 back.
            txbAdress.Text = (OutputInterface.BusAddress.AutobusAddress - 100).ToString();
            // naam
            txbName.Text = OutputInterface.Name;

            #endregion
            #region Form Layout
            // All special panels start hidden; each layout method shows only what it needs.
            grbDaliDimmer.Visible = false;
            pnlDaliDimmers.Visible = false;
            motorDefinition1.Visible = false;

            // Three layouts: a dimmer list for DALI2 and DALMX, a fan coil panel for FANCOIL, and
            // the fixed output list for every other kind.
            if (OutputInterface.Kind == Interfaces.DALI2 || OutputInterface.Kind == Interfaces.DALMX)
                SetDaliDsiDmxLayout();

            else if (OutputInterface.Kind == Interfaces.FANCOIL)
                SetFanCoilLayout();

            else
            {
                // For fixed-list kinds the central cannot be changed here.
                cmbCentrale.Enabled = false;
                cmbCentrale.BackColor = Color.White;
                // Sizes the list to the dimmer, relay, motor and fan count from GetAmountToFill
                // before entries are labeled.
                normalOutputLoadList.LoadCount = GetAmountToFill();

                if (OutputInterface.GetGroup() == (int)TTFonctionKind.Motor)
                {
                    SetMotorLayout();
                }
                else
                {
                    // Labels get a D, R or F prefix only when the interface has both dimmers and
                    // relays; single-type interfaces show plain numbers.
                    var isDim_Rel = false;
                    // We start with ouputs
                    var totalItemCount = 0;
                    if (OutputInterface.mDimmers.Count > 0)
                        if (OutputInterface.mRelays.Count > 0) isDim_Rel = true;
                    // dimmers and bells and pre-/postalarms
                    if (OutputInterface.mDimmers.Count > 0)
                    {
                        // Once there are dimmers, relays and fans start at list index 8 whatever
                        // the dimmer count. With 8 dimmers and 8 relays, the dimmers fill 0..7 and
                        // the relays 8..15.
                        totalItemCount += 8;
                        // Dimmer labels count from DimStart; DimStart 33 gives 33..40, or D33..D40
                        // when relays are also present.
                        int d = OutputInterface.DimStart;
                        for (int i = 0; i < OutputInterface.mDimmers.Count; i++)
                        {
                            // Each list entry and the button at the same index share one TTOutput,
                            // and the Tag lets OnActiveButtonChanged find the button again.
                            if (isDim_Rel) normalOutputLoadList[i].LoadLabel = "D" + (d + i);
                            else normalOutputLoadList[i].LoadLabel = (d + i).ToString();
                            normalOutputLoadList[i].Output = GetCurrentOutput(i);
                            mBtnsOutput[i].Tag = normalOutputLoadList[i].Output;
                        }
                    }
                    // relais + special relay TDS19110
                    if (OutputInterface.mRelays.Count > 0 && OutputInterface.mFans.Count == 0)
                    {
                        // Relays are listed only when there are no fans, matching GetAmountToFill,
                        // which drops relays whenever fans exist.
                        int r = OutputInterface.RelStart;
                        int max = OutputInterface.mRelays.Count + totalItemCount;
                        // actBtn counts relays from 0 for the label, while i is the list index
                        // that may start at 8.
                        int actBtn = 0;
                        for (int i = totalItemCount; i < max; i++)
                        {
                            if (isDim_Rel) normalOutputLoadList[i].LoadLabel = "R" + (r + actBtn);
                            else normalOutputLoadList[i].LoadLabel = (r + actBtn).ToString();
                            normalOutputLoadList[i].Output = GetCurrentOutput(i);
                            mBtnsOutput[i].Tag = normalOutputLoadList[i].Output;
                            actBtn++;
                        }
                    }
                    // fan
                    if (OutputInterface.mFans.Count > 0)
                    {
                        // Fans follow the same pattern, numbered from FanStart.
                        int r = OutputInterface.FanStart;
                        int max = OutputInterface.mFans.Count + totalItemCount;
                        int actBtn = 0;
                        for (int i = totalItemCount; i < max; i++)
                        {
                            if (isDim_Rel) normalOutputLoadList[i].LoadLabel = "F" + (r + actBtn);
                            else normalOutputLoadList[i].LoadLabel = (r + actBtn).ToString();
                            normalOutputLoadList[i].Output = GetCurrentOutput(i);
                            mBtnsOutput[i].Tag = normalOutputLoadList[i].Output;
                            actBtn++;
                        }
                    }
                }
                // special definitions for some interfaces
                if (OutputInterface.Kind == Interfaces.TIDO_13611 || OutputInterface.Kind == Interfaces.TIDO_13610)
                    SetTLRelLayout();

                // select first output to have a starting point
                var firstOutput = normalOutputLoadList.GetOuptItems().FirstOrDefault(x => x.Enabled);
                // Starts on the first enabled entry so the buttons and options show a selection.
                // When no entry is enabled, ActiveButton stays -1.
                if (firstOutput != null)
                    SetActiveButton(firstOutput.LoadNumber);
            }

            #endregion
            // Handlers that test mInit start reacting only from here on.
            mInit = false;
            mShown = false;
        }

        private void OutputLoadList_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Keeps ActiveButton in step with the list's active entry and gives focus back to the
            // list when it is visible.
            if (e.PropertyName == nameof(OutputLoadList.ActiveOutputLoadItem))
            {
                ActiveButton = normalOutputLoadList.ActiveOutputLoadItem.LoadNumber;
                if(normalOutputLoadList.Visible)
                    normalOutputLoadList.Focus();
            }
        }

        private void SetFanCoilLayout()
        {
            // Fan coils hide the output list and options and show the fan coil panel, fed with the
            // first fan cast to TTFanCoil.
            groupBox1.Visible = false;
            grbOption.Visible = false;
            grbFanCoil.Visible = true;
            fanCoilDefinition1.SetFanCoilFunction(((TTFanCoil)OutputInterface.mFans.Values[0]));
        }

        private void SetDaliDsiDmxLayout()
        {
            // set dali layout
            grbDaliDimmer.Visible = true;
            // DALI kinds replace the picture and output list with the protocol radio buttons and
            // the dimmer list.
            pnlDaliDimmers.Visible = true;
            picOutputType.Visible = false;
            groupBox1.Visible = false;

            // Create new list of dali dimmers if needed
            if (OutputInterface.mDaliTable == null)
                OutputInterface.mDaliTable = new DaliTable(OutputInterface.DimStart, 1);

            // fill layout with existing modules
            SelectRdbForDaliDsiDmxProtocol();
        }

        private void SetMotorLayout()
        {
            // Motor interfaces always fill four entries numbered from MotStart, for example 5..8
            // when MotStart is 5.
            for (int a = 0; a < 4; a++)
            {
                normalOutputLoadList[a].LoadLabel = (OutputInterface.MotStart + a).ToString();
                normalOutputLoadList[a].Output = GetCurrentOutput(a);
                mBtnsOutput[a].Tag = normalOutputLoadList[a].Output;
            }
            // Shrinks the group box to the list height plus 32 pixels, so the motor definition
            // panel fits below it.
            groupBox1.Height = normalOutputLoadList.Size.Height + 32;
            motorDefinition1.Visible = true;
            grbOption.Visible = false;
        }

        #region form things and events

        private void SetTLRelLayout()
        {
            // TIDO_13610 cannot change bus or address here.
            if (OutputInterface.Kind == Interfaces.TIDO_13610)
            {
                cmbBusnr.Enabled = false;
                txbAdress.Enabled = false;
            }
            foreach (KeyValuePair<int, Button> b in mBtnsOutput)
            {
                // Only buttons whose Tag is a TTRelay are touched; a set Option disables both the
                // button and the matching list entry, and grays the button.
                TTRelay rel = b.Value.Tag as TTRelay;
                if (rel != null)
                {
                    b.Value.Enabled = !rel.Option;
                    normalOutputLoadList[rel].Enabled = !rel.Option;
                    if (b.Value.Enabled)
                        b.Value.BackColor = Color.White;
                    else
                        b.Value.BackColor = SystemColors.Control;
                }
            }
            // If the active button has just been disabled, selection moves to the first enabled
            // key. FirstOrDefault gives 0 when none is enabled, and the list scrolls to the active
            // item.
            if (ActiveButton != -1 && !mBtnsOutput[ActiveButton].Enabled)
            {
                ActiveButton = mBtnsOutput
                    .Where(x => x.Value.Enabled)
                    .Select(x=>x.Key)
                    .FirstOrDefault();
                pnlOputputList.AutoScrollPosition = normalOutputLoadList.ActiveOutputLoadItem.Location;
            }
        }

        // Events
        /// <summary>
        ///  event for changing interface adress
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txbAdress_Leave(object sender, EventArgs e)
        {
            int adress;
            try
            {
                // The accepted range is 1..99. Any out-of-range or unparsable text brings back the
                // stored address minus 100.
                adress = int.Parse(txbAdress.Text);
                if (adress < 1 || adress > 99)
                {
                    txbAdress.Text = (OutputInterface.BusAddress.AutobusAddress - 100).ToString();
                    return;
                }
                // With an OldCentral in use, addresses on that bus are limited to 66.
                if (WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.OldCentral != -1)
                {
                    if (OutputInterface.BusAddress.Autobus == WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.OldCentral && adress > 66)
                    {
                        txbAdress.Text = (OutputInterface.BusAddress.AutobusAddress - 100).ToString();
                        return;
                    }
                }
                // Converts the shown number back to the stored form, so "7" becomes 107.
                adress += 100;
            }
            catch (FormatException)
            {
                txbAdress.Text = (OutputInterface.BusAddress.AutobusAddress - 100).ToString();
                return;
            }
            // Takes central and bus from the combos. CheckAdres both validates and, on success,
            // writes this address into the interface; on failure the user sees the entered number
            // and the text is reset.
            var newAddress = new BusAdres((byte)((CmbObject)cmbCentrale.SelectedItem).Index, ((CmbObject)cmbBusnr.SelectedItem).Index, (short)adress);
            if (!CheckAdres(newAddress, false))
            {
                MessageBox.Show(string.Format(RsmInt.GetString("msbText14"), (adress - 100), cmbBusnr.SelectedItem.ToString()), "CYLADEX " + NamesRsm.GetString("Domotic_System"));
                txbAdress.Text = (OutputInterface.BusAddress.AutobusAddress - 100).ToString();
            }
        }

        /// <summary>
        /// event for changing bus number
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbBusnr_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Skipped during Initialize and while other code changes the selection under mInit.
            if (mInit)
                return;

            // Moving to the OldCentral bus is refused while the address is above 166, which is 66
            // as shown; for example, 170 shows as 70. The old bus is reselected under mInit so
            // this handler does not run again.
            if (WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.OldCentral != -1 && ((CmbObject)cmbBusnr.SelectedItem).Index == WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.OldCentral)
            {
                if (OutputInterface.BusAddress.AutobusAddress > 166)
                {
                    for (int a = 0; a < cmbBusnr.Items.Count; a++)
                    {
                        if (((CmbObject)cmbBusnr.Items[a]).Index == OutputInterface.BusAddress.Autobus)
                        {
                            mInit = true;
                            cmbBusnr.SelectedIndex = a;
                            mInit = false;
                        }
                    }
                    return;
                }
            }

            // Returning to the stored bus keeps the stored address when CheckAdres still accepts
            // it, which also writes it back into the interface.
            BusAdres oldAddress = GetOriginalBusAddress();
            if (oldAddress != null &&
                oldAddress.CentralUnit == OutputInterface.BusAddress.CentralUnit
                && oldAddress.Autobus == ((CmbObject)cmbBusnr.SelectedItem).Index
                && CheckAdres(oldAddress.Clone(), true))
            {
                mInit = true;
                txbAdress.Text = (OutputInterface.BusAddress.AutobusAddress - 100).ToString();
                mInit = false;
                return;
            }
            // Tries the current address on the new bus first.
            BusAdres ba = new BusAdres(OutputInterface.BusAddress.CentralUnit, ((CmbObject)cmbBusnr.SelectedItem).Index, (short)OutputInterface.BusAddress.AutobusAddress);
            if (!CheckAdres(ba, true))
            {
                // If it is taken, the search restarts at 101 and moves up one start at a time
                // through GetNextIOAdress until CheckAdres accepts a result or the start reaches
                // 199.
                int newadress = 101;
                ba = WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GetNextIOAdress((byte)((CmbObject)cmbCentrale.SelectedItem).Index, true, ((CmbObject)cmbBusnr.SelectedItem).Index, newadress, 99);
                while (!CheckAdres(ba, true) && newadress < 199)
                {
                    newadress++;
                    ba = WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GetNextIOAdress((byte)((CmbObject)cmbCentrale.SelectedItem).Index, true, ((CmbObject)cmbBusnr.SelectedItem).Index, newadress, 99);
                }
                // With no free address, the user is told and the previous bus is reselected.
                // Otherwise the box shows the found address minus 100, and CheckAdres has already
                // stored it.
                if (!CheckAdres(ba, true))
                {
                    MessageBox.Show(string.Format(RsmInt.GetString("msbText14"), txbAdress.Text, cmbBusnr.SelectedItem.ToString()), "CYLADEX " + NamesRsm.GetString("Domotic_System"));
                    for (int a = 0; a < cmbBusnr.Items.Count; a++)
                    {
                        if (((CmbObject)cmbBusnr.Items[a]).Index == OutputInterface.BusAddress.Autobus)
                        {
                            mInit = true;
                            cmbBusnr.SelectedIndex = a;
                            mInit = false;
                        }
                    }
                    return;
                }
                else
                {
                    mInit = true;
                    txbAdress.Text = (ba.AutobusAddress - 100).ToString();
                    mInit = false;
                }
            }
        }

        private void cmbBusnr_TextChanged(object sender, EventArgs e)
        {
            // Reacts only to typed text that matches no list entry. Blank text, an existing
            // selection or mInit returns at once.
            if (mInit || cmbBusnr.Text.Trim().Equals("") || cmbBusnr.SelectedIndex != -1)
                return;
            try
            {
                // A number that is an available autobus selects it; anything else, including a
                // parse error, restores the current bus under mInit.
                int BusNr = int.Parse(cmbBusnr.Text);
                if (mCentrale.GetAvailableAutobusNumbers().Contains(BusNr))
                    SelectBus(BusNr);
                else
                    throw new Exception();
            }
            catch (Exception)
            {
                mInit = true;
                SelectBus(OutputInterface.BusAddress.Autobus);
                mInit = false;
            }
        }

        private void cmbBusnr_Leave(object sender, EventArgs e)
        {
            // Leaving the combo with no selection restores the interface's bus.
            if (cmbBusnr.SelectedIndex == -1)
            {
                mInit = true;
                SelectBus(OutputInterface.BusAddress.Autobus);
                mInit = false;
            }
        }

        /// <summary>
        /// event for changing interface name
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txbName_Leave(object sender, EventArgs e)
        {
            // A blank name is refused and the stored name is shown again; any other text becomes
            // the interface name.
            if (txbName.Text.Trim() == "")
            {
                txbName.Text = OutputInterface.Name;
                return;
            }
            OutputInterface.Name = txbName.Text;
        }

        private void txbNameX_Leave(object sender, EventArgs e)
        {
            // The first output rename locks the central combo.
            if (cmbCentrale.Enabled)
            {
                cmbCentrale.Enabled = false;
                cmbCentrale.BackColor = Color.White;
            }
            // The sender's Tag carries the output index as text, and GetCurrentOutput maps it to
            // the output to rename.
            var i = int.Parse(((TextBox)sender).Tag.ToString());
            var name = ((TextBox)sender).Text;
            GetCurrentOutput(i).Name = name;
        }

        private void control_Enter(object sender, EventArgs e)
        {
            // Focus changes before FormOutputDef_Shown are ignored.
            if (!mShown)
                return;
            // FirstOrDefault gives 0 for a control that is not an output button.
            var index = mBtnsOutput.Where(x => x.Value == sender).Select(x => x.Key).FirstOrDefault();
            SetActiveButton(index);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // For a new DALI2 interface, the RGB and TC functions of each dimmer are removed from
            // the table manager before closing.
            if (OutputInterface.GetKind() == (int)Interfaces.DALI2 && mOldKey == -1)
            {
                // remove the dali rgb and tc functions of the new dimmers
                foreach (TTDimmer dimmer in OutputInterface.mDimmers.Values)
                {
                    WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.RemoveDaliRgbFunction(dimmer);
                    WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.RemoveDaliTcFunction(dimmer);
                }
            }
            // FormOutputDef_FormClosing reads cancelled to decide what to undo.
            cancelled = true;
            this.Visible = false;
            base.Dispose();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // A DALI table with a dimmer that has no ballast makes Validate throw
            // DimmerWithoutBallastException; the user is warned and the form stays open.
            if (OutputInterface.mDaliTable != null)
            {
                try
                {
                    OutputInterface.mDaliTable.Validate();
                }
                catch (DimmerWithoutBallastException)
                {
                    TTMessageBox.Show(RsmMain.GetString("msbText106"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
            }
            // Detaches the PropertyChanged handler from the active output before saving.
            ActiveOutput = null;
            // Moving focus to OK runs the Leave handler of the field being edited, so its value
            // reaches the copy before it is saved.
            btnOK.Focus();
            if (mNew)
            {
                // A new DALI interface may still refuse a changed range, which aborts the save.
                if (OutputInterface.Kind == Interfaces.DALI2 || OutputInterface.Kind == Interfaces.DALMX)
                {
                    if (DaliRangeChangeRejected())
                        return;
                }
                // Only kinds that FrmList reports as multiple get companion interfaces.
                if (FrmList.IsMultipleType(OutputInterface.GetKind()))
                    AddExtraInterfaces();
            }
            else
            {
                BusAdres originalAddress = GetOriginalBusAddress();
                // An existing interface needs its companions rebuilt when the kind changed, the
                // original is gone or the bus address moved.
                if (mOldKind != OutputInterface.GetKind() || originalAddress == null || !originalAddress.Equals(OutputInterface.BusAddress))
                {
                    var doipTable = WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable;
                    // count is the number of interfaces this kind occupies; companions are the
                    // count - 1 interfaces after the main one.
                    int count = doipTable.GetInterfCount(OutputInterface.GetKind());
                    // keep the settings of the companion interfaces on the new address
                    var companions = new OutputInterface[count];
                    // Clones each companion stored at mOldKey + i and moves it to the new address
                    // + i; for example, a new address of 120 puts the first companion at 121.
                    for (int i = 1; i < count; i++)
                    {
                        companions[i - 1] = (OutputInterface)doipTable.OutputInterfaces[mOldKey + i].Clone();
                        companions[i - 1].SetOutputInterfaceAddress(new BusAdres(OutputInterface.BusAddress.CentralUnit, OutputInterface.BusAddress.Autobus, (short)(OutputInterface.BusAddress.AutobusAddress + i)));
                    }
                    // AddExtraInterfaces creates default companions at the new addresses; the loop
                    // below then puts back the cloned settings wherever the kind still matches.
                    AddExtraInterfaces();
                    for (int i = 1; i < count; i++)
                    {
                        // The table is keyed by the interface hash code, so the companion keys are
                        // that hash plus i.
                        if (doipTable.OutputInterfaces[OutputInterface.GetHashCode() + i].GetKind() == companions[i - 1].GetKind())
                            doipTable.OutputInterfaces[OutputInterface.GetHashCode() + i] = companions[i - 1];
                    }
                }
                else if (OutputInterface.Kind == Interfaces.DALI2 || OutputInterface.Kind == Interfaces.DALMX)
                {
                    if (DaliRangeChangeRejected())
                        return;
                }
            }
            // Writes the copy into the table and marks the workspace unsaved.
            WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.AddOutputInterface(OutputInterface);
            FrmList.FrmMain.SetSaved(false);
            if (OutputInterface.Kind == Interfaces.FAN)
            {
                // Fan and fan coil settings are copied into the table's function lists, but only
                // under keys that already exist there.
                CopyMultiSpeedFanFunctions(WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.VentFncs);
            }
            else if (OutputInterface.Kind == Interfaces.FANCOIL)
            {
                CopyMultiSpeedFanFunctions(WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.FanCoilFncs);
            }
            else if (OutputInterface.Kind == Interfaces.TIDO22110)
            {
                try
                {
                    // copy the options of the dimmers to the relays of the coupled relay interface
                    var relayInterface = WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.OutputInterfaces.Values
                        .OfType<OutputInterface>()
                        .Where(x => x.GetKind() == (int)Interfaces.TIDO_13610)
                        .FirstOrDefault(x => x.BusAddress.GetHashCode() == OutputInterface.BusAddress.GetHashCode() + 1);
                    if (relayInterface != null && relayInterface.Kind == Interfaces.TIDO_13610)
                    {
                        foreach (KeyValuePair<int, TTRelay> relay in relayInterface.mRelays)
                        {
                            // Each relay takes the Option of the dimmer with the same key. When it
                            // is set, the relay's room and icon are cleared and it takes the
                            // dimmer's name.
                            relay.Value.Option = OutputInterface.mDimmers[relay.Key].Option;
                            try
                            {
                                if (OutputInterface.mDimmers[relay.Key].Option)
                                {
                                    relay.Value.Room = 0;
                                    relay.Value.Icon = 0;
                                    relay.Value.Name = OutputInterface.mDimmers[relay.Key].Name;
                                }
                            }
                            catch (Exception)
                            {
                            }
                        }
                    }
                }
                catch (Exception)
                {
                }
            }
            // Closes after saving; the cancelled flag is false, so FormClosing changes nothing.
            Close();
            base.Dispose();
        }

        /// <summary>
        /// asks confirmation for a changed dali range, resets the range when refused
        /// </summary>
        /// <returns>true if the change was refused</returns>
        private bool DaliRangeChangeRejected()
        {
            // Asks only when DimCount differs from the value seen when the interface was loaded.
            // Cancel resets the count to 64, selects 64 in the range and returns true; an
            // unchanged count or OK returns false.
            if (OutputInterface.DimCount != _oldDimCount && TTMessageBox.Show(RsmMain.GetString("msbText126"), MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation) == DialogResult.Cancel)
            {
                OutputInterface.forceSetDimCount(64);
                dudDaliRange.SelectedItem = dudDaliRange.Items.OfType<int>().First(x => x == 64);
                return true;
            }
            return false;
        }

        private void CopyMultiSpeedFanFunctions<T>(TTDeviceList<int, T> list) where T : TTMultiSpeedFanBase
        {
            // Replaces table entries with clones of the edited fans, keyed by fan key. Keys
            // missing from the table are not added.
            foreach (KeyValuePair<int, TTMultiSpeedFanBase> fanKp in OutputInterface.mFans)
            {
                if (list.ContainsKey(fanKp.Key))
                {
                    list[fanKp.Key] = (T)fanKp.Value.Clone();
                }
            }
        }

        /// <summary>
        /// checks if the current adress resside can be accepted as a new adress for this interface in current adress format
        /// </summary>
        /// <param name="ba"></param>
        /// <returns></returns>
        private bool CheckAdres(BusAdres ba, bool countThis)
        { // true als er geen conflicten zijn
            // A null address is rejected. The address hash is the key the table uses for its free
            // checks.
            if (ba == null)
                return false;
            var address = ba.GetHashCode();
            // The address must be free in the table or belong to this interface's own block.
            if (WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.InterfaceFree(address, countThis) || IsOwnAddress(ba))
            {
                switch (OutputInterface.Kind)
                {
                    case Interfaces.TIDO22110:
                        // TIDO22110 also needs the next address (hash + 1) free or its own. Every
                        // accepted path writes ba into the interface, so a successful check also
                        // changes the address.
                        if (WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.NextInterfaceFree(address, countThis) || IsOwnAddress(new BusAdres(address + 1)))
                        {
                            OutputInterface.SetOutputInterfaceAddress(ba);
                            return true;
                        }
                        return false;

                    case Interfaces.GATEWAY_DX:
                        // GATEWAY_DX needs the three following addresses free or its own; these
                        // checks always pass false for countThis.
                        for (int i = 1; i <= 3; i++)
                        {
                            if (!WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.InterfaceFree(address + i, false) && !IsOwnAddress(new BusAdres(address + i)))
                            {
                                return false;
                            }
                        }
                        OutputInterface.SetOutputInterfaceAddress(ba);
                        return true;

                    default:
                        OutputInterface.SetOutputInterfaceAddress(ba);
                        return true;
                }
            }
            return false;
        }

        private bool IsOwnAddress(BusAdres ba)
        {
            // A new interface has no original, so no address counts as its own.
            var originalAddress = GetOriginalBusAddress();
            if (originalAddress == null) return false;

            // Treats at least one address as its own. An original at 120 with an interface count
            // of 4 makes 120..123 its own, so the interface can move within its block.
            int max = Math.Max(1, WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GetInterfCount(OutputInterface.GetKind()));

            var isOwnAddress = Enumerable.Range(0, max)
                .Any(i => new BusAdres(originalAddress.CentralUnit, originalAddress.Autobus, (short)(originalAddress.AutobusAddress + i)).Equals(ba));
            return isOwnAddress;
        }

        private BusAdres GetOriginalBusAddress()
        {
            // Null for a new interface or when the original key is no longer in the table.
            return mOldKey == -1 || !WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.OutputInterfaces.TryGetValue(mOldKey, out var originalInterface)
                ? null
                : originalInterface.BusAddress;
        }

        private bool IsOldDirectOInterface(int kind)
        {
            // Kinds 104, 105 and 106 are handled apart in EnableAdres.
            switch (kind)
            {
                case 104:
                    return true;
                case 105:
                    return true;
                case 106:
                    return true;

                default:
                    return false;
            }
        }

        private void EnableAdres()
        {
            // For these kinds without an OldCentral the bus is set to 0, and the address and bus
            // controls are hidden.
            if (IsOldDirectOInterface(OutputInterface.GetKind()))
            {
                if (WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.OldCentral == -1)
                {
                    OutputInterface.BusAddress.Autobus = 0;
                }
                txbAdress.Enabled = false;
                txbAdress.BackColor = SystemColors.Window;
                txbAdress.Visible = false;
                cmbBusnr.Visible = false;
            }
            else if ((int)OutputInterface.Kind == (int)Interfaces.GATEWAY_DX) // TDS13603
            {
                // GATEWAY_DX allows address and bus changes only when Option is not 0;
                // OnOutputInterfaceChanged sets Option to 4 after its free check passes.
                if (OutputInterface.Option == 0)
                {
                    txbAdress.Enabled = false;
                    cmbBusnr.Enabled = false;
                }
                else
                {
                    cmbBusnr.Enabled = true;
                    txbAdress.Enabled = true;
                }
            }
            else
            {
                txbAdress.Enabled = true;
                txbAdress.Visible = true;
            }
        }

        private void SelectBus(int busNr)
        {
            // Selects the entry whose Index is busNr; when none matches, the selection is left as
            // it was.
            for (int a = 0; a < cmbBusnr.Items.Count; a++)
            {
                if (busNr == ((CmbObject)cmbBusnr.Items[a]).Index)
                {
                    cmbBusnr.SelectedIndex = a;
                    return;
                }
            }
        }

        /// <summary>
        /// berekent aantal dynamische outputs van dit ointerface
        /// </summary>
        /// <returns></returns>
        private int GetAmountToFill()
        {
            // Counts dimmers, motors and fans, plus relays only when there are no fans. With 8
            // dimmers and 8 relays this gives 16; with 8 relays and 3 fans it gives 3.
            return
                (OutputInterface.mDimmers.Count)
                + (OutputInterface.mFans.Count > 0 ? 0 : OutputInterface.mRelays.Count)//relay als er geen fans zijn
                + (OutputInterface.mMotors.Count)
                + (OutputInterface.mFans.Count);
        }

        /// <summary>
        /// sets standard names for the buttons. cannot be done in designer
        /// </summary>
        private void SetButtons()
        {
            // Positions are given in 320-unit picture coordinates and scaled by GetWidth and
            // GetHeigth. The first eight buttons are first numbered 1..8.
            int kind = OutputInterface.GetKind();

            for (int i = 0; i < 8; i++)
            {
                mBtnsOutput[i].Text = (i + 1).ToString();
            }

            int amntToFill, width, height, deltaX, deltaY, xOffset, yOffset, xHalfWayOffset, yHalfWayOffset;
            amntToFill = GetAmountToFill();
            // Kind 205 places no buttons.
            if (kind == 205) amntToFill = 0; // fan coil

            //setup buttonsize and starting position
            width = 0;
            height = 0;
            deltaX = 0;
            deltaY = 0;
            xOffset = 12;
            yOffset = 0;
            xHalfWayOffset = -1;
            yHalfWayOffset = -1;

            switch (kind)
            {
                case 104:
                case 105:
                case 151:
                case 152:
                case 153:
                case 154:
                case 159:
                case 243:
                case 249:
                    // Kind 105 renumbers its eight buttons 9..16.
                    if (kind == 105) for (int i = 0; i < 8; i++) { mBtnsOutput[i].Text = (i + 9).ToString(); }
                    width = 28;
                    height = 28;
                    deltaX = 40;
                    deltaY = 0;
                    xOffset = 12;
                    yOffset = 296;
                    xHalfWayOffset = -1;
                    yHalfWayOffset = -1;
                    break;

                // Kind 259 places two rows of eight: buttons 0..7 small on the picture, then
                // buttons 8..15 along the bottom row. It returns, so the shared placement below
                // does not run.
                case 259:
                    width = 15;
                    height = 25;
                    deltaX = 15;
                    deltaY = 0;
                    xOffset = 180;
                    yOffset = 90;
                    xHalfWayOffset = -1;
                    yHalfWayOffset = -1;

                    LocateAndSizeOutputBtns(8, width, height, deltaX, deltaY, xOffset, yOffset, xHalfWayOffset, yHalfWayOffset, 0);

                    width = 28;
                    height = 28;
                    deltaX = 40;
                    deltaY = 0;
                    xOffset = 12;
                    yOffset = 296;
                    xHalfWayOffset = -1;
                    yHalfWayOffset = -1;

                    LocateAndSizeOutputBtns(8, width, height, deltaX, deltaY, xOffset, yOffset, xHalfWayOffset, yHalfWayOffset, 8);
                    return;

                case 248:
                    width = 15;
                    height = 28;
                    deltaX = 21;
                    deltaY = 0;
                    xOffset = 25;
                    yOffset = 296;
                    // A half-way offset splits the row into two groups. See
                    // LocateAndSizeOutputBtns.
                    xHalfWayOffset = 117;
                    yHalfWayOffset = -1;
                    break;

                case 206: // TDS13526 (Relaisoutput DIN 6/4)
                    width = 28;
                    height = 28;
                    deltaX = 70;
                    deltaY = 0;
                    xOffset = 61;
                    yOffset = 300;
                    xHalfWayOffset = 39;
                    yHalfWayOffset = -1;

                    // Kind 206 places its buttons and then moves the fourth button 10 units to the
                    // left; the return skips the shared placement.
                    LocateAndSizeOutputBtns(amntToFill, width, height, deltaX, deltaY, xOffset, yOffset, xHalfWayOffset, yHalfWayOffset, 0);
                    mBtnsOutput[3].Left -= 10;
                    return;

                case 202:
                    width = 28;
                    height = 28;
                    deltaX = 40;
                    deltaY = 0;
                    xOffset = 22;
                    yOffset = 294;
                    xHalfWayOffset = 162;
                    yHalfWayOffset = -1;
                    break;

                case 201:
                    width = 28;
                    height = 28;
                    deltaX = 84;
                    deltaY = 0;
                    xOffset = 28;
                    yOffset = 294;
                    xHalfWayOffset = -1;
                    yHalfWayOffset = -1;
                    break;

                case 106:
                    width = 18;
                    height = 24;
                    // A negative deltaX places the buttons from right to left.
                    deltaX = -26;
                    deltaY = 0;
                    xOffset = 119;
                    yOffset = 95;
                    xHalfWayOffset = -1;
                    yHalfWayOffset = -1;
                    break;

                case 155:
                case 157:
                    width = 16;
                    height = 24;
                    deltaX = 16;
                    deltaY = 0;
                    xOffset = 155;
                    yOffset = 305;
                    xHalfWayOffset = -1;
                    yHalfWayOffset = -1;
                    break;

                case 156:
                    width = 16;
                    height = 24;
                    deltaX = 16;
                    deltaY = 0;
                    xOffset = 61;
                    yOffset = 305;
                    xHalfWayOffset = 145;
                    yHalfWayOffset = -1;
                    break;

                case 158:
                    width = 16;
                    height = 24;
                    deltaX = 16;
                    deltaY = 0;
                    xOffset = 61;
                    yOffset = 305;
                    xHalfWayOffset = 145;
                    yHalfWayOffset = -1;
                    break;

                case 251:
                    width = 18;
                    height = 24;
                    deltaX = 18;
                    deltaY = 0;
                    xOffset = 66;
                    yOffset = 332;
                    xHalfWayOffset = 106;
                    yHalfWayOffset = -1;
                    break;

                case 204:
                    width = 16;
                    height = 24;
                    deltaX = 16;
                    deltaY = 0;
                    xOffset = 94;
                    yOffset = 332;
                    xHalfWayOffset = -1;
                    yHalfWayOffset = -1;
                    break;

                case 250:
                    width = 15;
                    height = 25;
                    deltaX = 15;
                    deltaY = 0;
                    xOffset = 180;
                    yOffset = 90;
                    xHalfWayOffset = -1;
                    yHalfWayOffset = -1;
                    break;

                case 253:
                    width = 28;
                    height = 32;
                    deltaX = 0;
                    // Kind 253 stacks its buttons vertically, 36 units apart.
                    deltaY = 36;
                    xOffset = 16;
                    yOffset = 62;
                    xHalfWayOffset = -1;
                    yHalfWayOffset = -1;
                    break;

                case 203:
                    width = 28;
                    height = 28;
                    deltaX = 60;
                    deltaY = 0;
                    xOffset = 60;
                    yOffset = 294;
                    xHalfWayOffset = -1;
                    yHalfWayOffset = -1;
                    break;

                case 239:
                case 242:
                    // Kinds 239 and 242 place no buttons.
                    amntToFill = 0;
                    break;
            }
            if (kind == 159)
            {
                // Kind 159 uses paired placement with a width of 28 * 3 / 5, which integer
                // division makes 16.
                LocateButtonsPerPairWithOffsetInBetween(amntToFill, width * 3 / 5, height, 112, 317, 92, 0);
            }
            else
            {
                LocateAndSizeOutputBtns(amntToFill, width, height, deltaX, deltaY, xOffset, yOffset, xHalfWayOffset, yHalfWayOffset, 0);
            }
        }

        /// <summary>
        /// berekent positie en grootte van outputbtns in de picOutputs picture box
        /// </summary>
        /// <param name="nrOfBtnToRelocate">aantal inputbtns die rangschikt moeten worden</param>
        /// <param name="width">breedte</param>
        /// <param name="height">hoogte</param>
        /// <param name="deltaX">verschuiving in x van elke volgende btn in pic</param>
        /// <param name="deltaY">verschuiving in y van elke volgende btn in pic</param>
        /// <param name="xOffset">x offset zodat de eerste niet gewoon links bovenaan begint (in pic)</param>
        /// <param name="yOffset">y offset")</param>
        /// <param name="xHalfWayOffset">x offset van btns na deel van het aantal btns die gerangschikt worden in sommige gevallen (-1 om alle btns volgens 1 rij/kolom te laten rangschikken)</param>
        /// <param name="yHalfWayOffset">y offset")</param>
        private void LocateAndSizeOutputBtns(int nrOfBtnToRelocate, int width, int height, int deltaX, int deltaY, int xOffset, int yOffset, int xHalfWayOffset = -1, int yHalfWayOffset = -1, int startButton = 0)
        {
            // Nothing to place returns at once, and the buttons stay as they were.
            if (nrOfBtnToRelocate == 0)
            {
                return;
            }

            // -1 makes the second half continue from the same offset, giving one unbroken row or
            // column.
            if (xHalfWayOffset == -1)
            {
                xHalfWayOffset = xOffset;
            }

            if (yHalfWayOffset == -1)
            {
                yHalfWayOffset = yOffset;
            }

            for (int a = 0; a < nrOfBtnToRelocate; a++)
            {
                var locationX = 0;
                var locationY = 0;
                // The first half of the buttons uses xOffset and yOffset; the second half uses the
                // half-way offsets, still with index a times delta. For kind 202 with 8 buttons,
                // button 3 lands at x = 3 * 40 + 22 = 142 and button 4 at 4 * 40 + 162 = 322. With
                // 5 buttons, integer division puts only 2 in the first half.
                if (a < nrOfBtnToRelocate / 2)
                {
                    locationX = a * deltaX + xOffset;
                    locationY = a * deltaY + yOffset;
                }
                else
                {
                    locationX = (a) * deltaX + xHalfWayOffset;
                    locationY = (a) * deltaY + yHalfWayOffset;
                }
                // startButton shifts which buttons are used, so a second call can fill buttons
                // 8..15.
                mBtnsOutput[a + startButton].Location = new Point(GetWidth(locationX), GetHeigth(locationY));
                mBtnsOutput[a + startButton].Size = new Size(GetWidth(width), GetHeigth(height));
                mBtnsOutput[a + startButton].Visible = true;
            }
        }

        private void LocateButtonsPerPairWithOffsetInBetween(int nrOfBtnToRelocate, int width, int height, int xOffset, int yOffset, int pairOffset, int startButton = 0)
        {
            if (nrOfBtnToRelocate == 0)
            {
                return;
            }
            for (int a = 0; a < nrOfBtnToRelocate; a++)
            {
                var locationX = 0;
                var locationY = 0;
                // Buttons sit edge to edge at the given width, and the second half is pushed right
                // by pairOffset. For kind 159 with 8 buttons, x runs 112, 128, 144, 160, then 4 *
                // 16 + 92 + 112 = 268.
                if (a < nrOfBtnToRelocate / 2)
                {
                    locationX = a * width + xOffset;
                    locationY = yOffset;
                }
                else
                {
                    locationX = (a) * width + pairOffset + xOffset;
                    locationY = yOffset;
                }
                mBtnsOutput[a + startButton].Location = new Point(GetWidth(locationX), GetHeigth(locationY));
                mBtnsOutput[a + startButton].Size = new Size(GetWidth(width), GetHeigth(height));
                mBtnsOutput[a + startButton].Visible = true;
            }
        }

        /// <summary>
        /// Rounds to the nearest pixel. A picture 250 high and h 28 give 21.875, so 22.
        /// </summary>
        private int GetHeigth(int h)
        {
            return (int)Math.Round((double)picOutputType.Height * h / 320);
        }

        private int GetWidth(int w)
        {
            // Same scaling for widths: a picture 400 wide and w 40 give 50.
            return (int)Math.Round((double)picOutputType.Width * w / 320);
        }

        #endregion

        private void MakeTempOInterface()
        {
            if (!mNew)
            {
                // An existing interface is cloned, so edits stay off the table until OK, and the
                // form uses that interface's central. This assignment runs the OutputInterface
                // setter while mInit is still true.
                OutputInterface = (OutputInterface)WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.OutputInterfaces[mKey].Clone();
                mCentrale = WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Centrales[OutputInterface.BusAddress.CentralUnit];
            }
            else
            {
                // A new interface is created on mCentrale, and mKey becomes its hash code, the key
                // the table uses.
                OutputInterface = WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.CreateOutputInterface(mType, mCentrale);
                mKey = OutputInterface.GetHashCode();
            }
        }

        private int[] GetNextLatch(int option)
        {
            // Returns the next free output latch starts for this kind on this central; callers
            // read slots 0..3.
            return WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GetNextOLatch(option, mCentrale.Nr);
        }

        private void AddExtraInterfaces()
        {
            switch (OutputInterface.Kind)
            {
                case Interfaces.TIDO22110:
                    int[] stci = GetNextLatch(249);
                    // TIDO22110 gets one TIDO_13610 companion at the next bus address, with latch
                    // starts from GetNextLatch(249).
                    OutputInterface tds19111 = new OutputInterface(OutputInterface.Name, (int)Interfaces.TIDO_13610, new BusAdres(OutputInterface.BusAddress.CentralUnit, OutputInterface.BusAddress.Autobus, (short)(OutputInterface.BusAddress.AutobusAddress + 1)), stci[0], stci[1], stci[2], stci[3]);
                    foreach (KeyValuePair<int, TTDimmer> d in OutputInterface.mDimmers)
                    {
                        // Each companion relay takes the Option of the dimmer with the same key.
                        tds19111.mRelays[d.Key].Option = d.Value.Option;
                    }
                    // The companion's TTAdres number is one higher than this interface's.
                    tds19111.Address = new TTAdres(OutputInterface.Address.CentralUnit, OutputInterface.Address.mFnc, (short)(OutputInterface.Address.mNr + 1));
                    WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.AddOutputInterface(tds19111);
                    break;

                case Interfaces.GATEWAY_DX:
                    for (int i = 1; i <= 3; i++)
                    {
                        // GATEWAY_DX gets three more GATEWAY_DX interfaces at bus address + 1..3,
                        // whose dimmers start 8 higher each time. DimStart 33 gives 41, 49 and 57.
                        OutputInterface dymmerX = new OutputInterface(OutputInterface.Name, (int)Interfaces.GATEWAY_DX, new BusAdres(OutputInterface.BusAddress.CentralUnit, OutputInterface.BusAddress.Autobus, (short)(OutputInterface.BusAddress.AutobusAddress + i)), 0, OutputInterface.DimStart + i * 8, 0, 0);
                        dymmerX.Address = new TTAdres(OutputInterface.Address.CentralUnit, OutputInterface.Address.mFnc, (short)(OutputInterface.Address.mNr + i));
                        WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.AddOutputInterface(dymmerX);
                    }
                    break;
            }
        }

        // Events
        /// <summary>
        /// changes panel with specific screen
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOut_click(object sender, EventArgs e)
        {
            // FirstOrDefault gives 0 for a sender that is not an output button. The list then
            // scrolls to the active item and takes focus.
            ActiveButton = mBtnsOutput.Where(x => x.Value == sender).Select(x => x.Key).FirstOrDefault();
            if (normalOutputLoadList.Visible)
            {
                pnlOputputList.AutoScrollPosition = normalOutputLoadList.ActiveOutputLoadItem.Location;
                normalOutputLoadList.Focus();
            }
        }

        private void SetDefaultBtnColor(Button btnOut)
        {
            // Disabled buttons keep the back color that SetTLRelLayout gave them.
            if (btnOut.Enabled) btnOut.BackColor = Color.White;
            btnOut.FlatAppearance.BorderSize = 1;
            btnOut.Font = new Font(btnOut.Font, FontStyle.Regular);
        }

        public void SetActiveButton(int index)
        {
            // DALI kinds select through the dimmer list, where the index is a dimmer key; other
            // kinds set ActiveButton directly.
            if (OutputInterface.Kind == Interfaces.DALI2 || OutputInterface.Kind == Interfaces.DALMX)
            {
                SetActiveDaliOutput(index);
            }
            else
            {
                ActiveButton = index;
            }
        }

        private void FormOutputDef_Shown(object sender, EventArgs e)
        {
            mShown = true;
        }

        private TTOutput GetCurrentOutput(int outpnr)
        {
            // DALI kinds ignore outpnr and return the dimmer selected in lsbDaliDimmers.
            if (OutputInterface.Kind == Interfaces.DALI2 || OutputInterface.Kind == Interfaces.DALMX)
                return OutputInterface.mDimmers[GetCurrentDaliIndex()];
            if (OutputInterface.Kind == Interfaces.FAN || OutputInterface.Kind == Interfaces.FANCOIL)
            {
                // Fans are looked up by position in the key list, not by key.
                var key = OutputInterface.mFans.Keys[outpnr];
                return OutputInterface.mFans[key];
            }
            // Single-type interfaces use outpnr directly as the key into their only collection.
            if (OutputInterface.RelCount > 0 && OutputInterface.DimCount == 0 && OutputInterface.MotCount == 0)
                return OutputInterface.mRelays[outpnr];

            if (OutputInterface.DimCount > 0 && OutputInterface.RelCount == 0 && OutputInterface.MotCount == 0)
                return OutputInterface.mDimmers[outpnr];

            if (OutputInterface.MotCount > 0 && OutputInterface.DimCount == 0 && OutputInterface.RelCount == 0)
                return OutputInterface.mMotors[outpnr];

            // Mixed interfaces are resolved by the requested type.
            if (mType == (int)Interfaces.TIDO22110)
                return OutputInterface.mDimmers[outpnr];
            if (mType == (int)Interfaces.TIDO_13610)
                return OutputInterface.mRelays[outpnr];
            if (mType == (int)Interfaces.TIDO_13611)
            {
                // TIDO_13611 lists dimmers first, then relays. With 8 dimmers and 8 relays, outpnr
                // 10 is the third relay.
                return OutputInterface.mDimmers.Select(x => x.Value).OfType<TTOutput>().Union(OutputInterface.mRelays.Select(x => x.Value).OfType<TTOutput>()).ToArray()[outpnr];
            }
            // Shows a message and returns null when no case fits.
            System.Windows.Forms.MessageBox.Show("Problem getting current output!");
            return null;
        }

        /// <summary>
        /// Selects/unselects the radiobuttons for daliselecter
        /// </summary>
        private void SelectRdbForDaliDsiDmxProtocol()
        {
            // Checking a radio button fires its CheckedChanged handler, which refills the dimmer
            // list. Protocol values other than DMX and DSI check DALI.
            switch (OutputInterface.mDaliTable.mProtocol)
            {
                case (int)(DaliProtocols.DMX):
                    rdbUseForDmx.Checked = true;
                    break;

                case (int)(DaliProtocols.DSI):
                    rdbUseForDSI.Checked = true;
                    break;

                default:
                    rdbUseForDali.Checked = true;
                    break;
            }
        }

        /// <summary>
        /// Empties the daliDimmerList an all ballast assignments.
        /// </summary>
        /// <param name="protocol"></param>
        private void ChangeDaliDsiDmxProtocolTo(int protocol)
        {
            // Asks for confirmation only when dimmers exist. No rechecks the radio button matching
            // the table's protocol, which runs that radio's handler again.
            if (OutputInterface.mDimmers.Count > 0)
            {
                if (System.Windows.Forms.MessageBox.Show($"{RsmInt.GetString("msbtext1")}\n{RsmInt.GetString("msbtext2")}", "CYLADEX " + NamesRsm.GetString("Domotic_System"), System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.No)
                {
                    // undo change in checkbox (by reselecting radiobutton)
                    SelectRdbForDaliDsiDmxProtocol();
                    return;
                }
            }
            // On Yes, a new table with the new protocol replaces the old one and every dimmer is
            // removed.
            OutputInterface.mDaliTable = new DaliTable(OutputInterface.DimStart, protocol);
            OutputInterface.mDimmers.Clear();
        }

        /// <summary>
        /// Fills the lboDaliDimmers and dimensions horizontal scrollbar. Has to be called after every add or remove
        /// </summary>
        private void FillLsbDimmers()
        {
            // -1 selects the first dimmer when the list has one.
            FillLsbDimmers(-1);
        }

        /// <summary>
        /// Fills the lboDaliDimmers. Has to be called after every add or remove
        /// </summary>
        private void FillLsbDimmers(int key)
        {
            // Rebuilds the list from mDimmers; each item's Index is the dimmer key.
            lsbDaliDimmers.Items.Clear();
            int longestString = 0;
            using (Graphics gMeasure = lsbDaliDimmers.CreateGraphics())
            {
                foreach (KeyValuePair<int, TTDimmer> d in OutputInterface.mDimmers)
                {
                    string s = WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GetDisplayString(d.Value, false, true);
                    lsbDaliDimmers.Items.Add(new CmbObject(d.Key, s));
                    // Tracks the widest text so the horizontal scroll range fits it, plus 20
                    // pixels.
                    longestString = Math.Max(longestString, (int)gMeasure.MeasureString(s, lsbDaliDimmers.Font).Width);
                }
            }
            // add some space for the scroll bar
            lsbDaliDimmers.HorizontalExtent = longestString + 20;

            // dim max length is dependent of protocol
            btnAddDimmer.Enabled = OutputInterface.mDaliTable.GetDimmerAvailable(OutputInterface.DimCount);
            btnDelete.Enabled = false;
            if (key == -1)
            {
                // With no dimmers, the dimmer and option groups are hidden.
                if (lsbDaliDimmers.Items.Count > 0)
                {
                    lsbDaliDimmers.SelectedIndex = 0;
                }
                else
                {
                    grbDaliDimmer.Visible = false;
                    grbOption.Visible = false;
                }
            }
            else
            {
                // A given key reselects that dimmer, for example after an add or a rename.
                SetActiveDaliOutput(key);
            }
        }

        public void SetActiveDaliOutput(int key)
        {
            // Selecting an item fires lsbDaliDimmers_SelectedIndexChanged. When no item has the
            // key, the first item is selected.
            foreach (CmbObject c in lsbDaliDimmers.Items)
            {
                if (c.Index == key)
                {
                    lsbDaliDimmers.SelectedItem = c;
                    break;
                }
            }
            if (lsbDaliDimmers.SelectedItem == null && lsbDaliDimmers.Items.Count > 0)
            {
                lsbDaliDimmers.SelectedIndex = 0;
            }
        }

        private void FillCmbDMXAddress(ComboBox cmb)
        {
            // Lists the free DMX addresses plus the selected dimmer's own, sorted, with its own
            // selected. Free addresses {3, 7} and current 5 give 3, 5, 7 with 5 selected.
            cmb.Items.Clear();
            List<int> al = OutputInterface.mDaliTable.GetAvailableAddresses();
            int currentAddress = GetCurrentDaliOutput().GetBallastAddress();
            al.Add(currentAddress);
            al.Sort();
            foreach (int address in al)
            {
                cmb.Items.Add(new CmbObject(address, address.ToString()));
            }
            foreach (CmbObject c in cmb.Items)
            {
                if (c.Index == currentAddress)
                {
                    cmb.SelectedItem = c;
                    break;
                }
            }
        }

        private void FillDtgBallastList(Boolean group)
        {
            // Column 0 is replaced with a checkbox column for a group or a radio button column for
            // a single ballast, so the grid is cleared and rebuilt on every call.
            dtgBallasts.Rows.Clear();
            List<int> al = OutputInterface.mDaliTable.GetAvailableAddresses(); //available adresses
            List<int> bl = GetCurrentDaliOutput().GetBallastAddresses(); //ballasts adresses assingned to elected dimmer
            List<int> cl = OutputInterface.mDaliTable.GetAllAddresses(); //all ballasts in table (including the ones assigned to selected dimmer)
            int k = GetCurrentDaliIndex();
            // Short name of the dimmer function, used to label which dimmer owns a ballast.
            string btlAbr = new ShortNames().FncShort[(int)Functions.DIM];//abreviation of the dimmer a ballast belongs to
            dtgBallasts.Columns.RemoveAt(0);
            if (group == true)
            {
                dtgBallasts.Columns.Insert(0, new DataGridViewCheckBoxColumn());
            }
            else
            {
                dtgBallasts.Columns.Insert(0, new DataGridViewRadioButtonColumn());
            }
            dtgBallasts.Columns[0].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            dtgBallasts.Columns[0].Width = 25;
            //ballast already assigned to currently selected dimmer
            foreach (var i in bl)
            {
                DataGridViewRow r = new DataGridViewRow();
                r.CreateCells(dtgBallasts);
                ((DataGridViewCheckBoxCell)r.Cells[0]).Value = true;
                // The ID text is "BAL " plus the number padded to 2, so 5 gives "BAL  5";
                // dtgBallastList_CellValueChanged parses it back from position 3.
                r.Cells[1].Value = "BAL " + (i + "").PadLeft(2);
                r.Cells[2].Value = OutputInterface.mDaliTable.GetBallastName(i);
                r.Cells[3].Value = $"{btlAbr}{k + OutputInterface.DimStart}";
                dtgBallasts.Rows.Add(r);
            }

            //all ballasts not assigned to current dimmer
            DataGridViewCellStyle g = new DataGridViewCellStyle();
            g.ForeColor = Color.LightGray;
            g.SelectionForeColor = Color.LightGray;
            // Then come the free ballasts, unchecked and with no owner.
            foreach (var i in al)
            {
                DataGridViewRow r = new DataGridViewRow();
                r.CreateCells(dtgBallasts);
                ((DataGridViewCheckBoxCell)r.Cells[0]).Value = false;
                r.Cells[1].Value = "BAL " + (i + "").PadLeft(2);
                r.Cells[2].Value = OutputInterface.mDaliTable.GetBallastName(i);
                dtgBallasts.Rows.Add(r);
            }
            //ballasts already assigned to other dimmers
            foreach (var i in cl)
            {
                // Last come ballasts owned by other dimmers: grayed, read-only in column 0 and
                // labeled with the owner's number padded to 3.
                if (!bl.Contains(i) && !al.Contains(i))//ballast nog niet toegevoegd maar ook niet in availablelist => toegevoegd aan ander dimmer
                {
                    DataGridViewRow r = new DataGridViewRow();
                    r.CreateCells(dtgBallasts);
                    ((DataGridViewCheckBoxCell)r.Cells[0]).Value = false;
                    r.Cells[1].Value = "BAL " + (i + "").PadLeft(2); ;
                    r.Cells[2].Value = OutputInterface.mDaliTable.GetBallastName(i);
                    r.Cells[0].ReadOnly = true;
                    r.DefaultCellStyle = g;
                    try
                    {
                        // A ballast with no dimmer leaves column 3 empty.
                        r.Cells[3].Value = btlAbr + (OutputInterface.mDaliTable.GetDimmerForBallast(i) + OutputInterface.DimStart).ToString().PadLeft(3);
                    }
                    catch (BallastNotAssignedException)
                    {
                    }
                    dtgBallasts.Rows.Add(r);
                }
            }
        }

        private int GetCurrentDaliIndex()
        {
            // The selected item's Index is the dimmer key; this needs a selection.
            return ((CmbObject)lsbDaliDimmers.SelectedItem).Index;
        }

        private DaliDimmer GetCurrentDaliOutput()
        {
            return OutputInterface.mDaliTable.GetDaliDimmer(GetCurrentDaliIndex());
        }

        #region DaliEvents

        private void rdbUseForDali_CheckedChanged(object sender, EventArgs e)
        {
            // Runs only for the button becoming checked.
            if (!rdbUseForDali.Checked)
            {
                return;
            }
            // Refills the range with 64..5.
            dudDaliRange.Items.Clear();
            dudDaliRange.Items.AddRange(Enumerable.Range(5, 60).Reverse().ToList()); // hard coded also in output legacy interface
            dudDaliRange.Enabled = true;
            // A new interface starts at 64, the first item. An existing one maps -1 to 64 and
            // selects its current count.
            if (mNew)
            {
                OutputInterface.forceSetDimCount(64);
                dudDaliRange.SelectedItem = dudDaliRange.Items.OfType<int>().First();
            }
            else
            {
                if (OutputInterface.DimCount == -1)
                {
                    OutputInterface.forceSetDimCount(64);
                }
                dudDaliRange.SelectedItem = dudDaliRange.Items.OfType<int>().First(x => x == OutputInterface.DimCount);
            }
            // Switches the protocol only when it differs, so loading an existing DALI table keeps
            // its dimmers.
            if (OutputInterface.mDaliTable.mProtocol != (int)DaliProtocols.DALI)
                ChangeDaliDsiDmxProtocolTo((int)DaliProtocols.DALI);
            // Refilling the list selects a dimmer and shows its details.
            FillLsbDimmers();
        }

        /// <summary>
        /// Same as for DALI, but the range is not enabled here, and an existing count is used as
        /// stored.
        /// </summary>
        private void rdbUseForDmx_CheckedChanged(object sender, EventArgs e)
        {
            if (!rdbUseForDmx.Checked)
                return;

            dudDaliRange.Items.Clear();
            dudDaliRange.Items.AddRange(Enumerable.Range(5, 60).Reverse().ToList()); // hard coded also in output legacy interface
            if (mNew)
            {
                OutputInterface.forceSetDimCount(64);
                dudDaliRange.SelectedItem = dudDaliRange.Items.OfType<int>().First();
            }
            else
            {
                dudDaliRange.SelectedItem = dudDaliRange.Items.OfType<int>().First(x => x == OutputInterface.DimCount);
            }
            if (OutputInterface.mDaliTable.mProtocol != (int)DaliProtocols.DMX)
                ChangeDaliDsiDmxProtocolTo((int)DaliProtocols.DMX);
            FillLsbDimmers();
        }

        private void rdbUseForDSI_CheckedChanged(object sender, EventArgs e)
        {
            // DSI allows only a range of 1 and disables the range control; a new interface gets
            // DimCount 1.
            if (!rdbUseForDSI.Checked)
                return;

            dudDaliRange.SelectedIndex = -1; // Mono keeps the old index through Clear
            dudDaliRange.Items.Clear();
            dudDaliRange.Items.Add(1); // hard coded also in output legacy interface
            dudDaliRange.SelectedItem = dudDaliRange.Items.OfType<int>().First();
            dudDaliRange.Enabled = false;

            if (mNew)
            {
                OutputInterface.forceSetDimCount(1);
            }
            if (OutputInterface.mDaliTable.mProtocol != (int)DaliProtocols.DSI)
                ChangeDaliDsiDmxProtocolTo((int)DaliProtocols.DSI);
            FillLsbDimmers();

        }

        private void btnAddDimmer_Click(object sender, EventArgs e)
        {
            var dimmersFull = false;
            // Refuses a new dimmer once the table's output count plus this interface's dimmers
            // reaches 504.
            if ((WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.OutputCount(OutputInterface) + OutputInterface.mDimmers.Count) >= 504) // om HC FNC_d_Ontv te kunnen aanmkn in 64-mode
            {
                dimmersFull = true;
            }
            if (mCentrale.Type == (int)SystemType.PICOS)
            {
                // On a PICOS central the corrected dimmer count plus one more may not exceed 25
                // when loosely allowed, otherwise 13. For example, 10 + 3 dimmers + 1 = 14 is
                // refused when not loosely allowed.
                var looselyAllowed = WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.ExtraOutputForPicosLooslyAllowed(mCentrale.Nr);
                if (WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GetPicosCorrectedDimmerCount(OutputInterface.BusAddress) + OutputInterface.mDimmers.Count + 1 > (looselyAllowed ? 25 : 13))
                {
                    dimmersFull = true;
                }
            }
            if (dimmersFull)
            {
                MessageBox.Show(RsmOutp.GetString("msbText1"), "CYLADEX " + NamesRsm.GetString("Domotic_System"),
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            if (!OutputInterface.mDaliTable.GetDimmerAvailable(OutputInterface.DimCount))
                return;

            // Takes the lowest unused key, so keys {0, 1, 3} give 2. The dimmer is named and
            // numbered DimStart + key, for example "DIM 35" with DimStart 33.
            int i = 0;
            while (OutputInterface.mDimmers.ContainsKey(i))
                i++;
            TTDimmer newDim = new TTDimmer("DIM " + (OutputInterface.DimStart + i), 0, 0, OutputInterface.BusAddress.CentralUnit, (short)(OutputInterface.DimStart + i), 0);
            if (OutputInterface.GetKind() == (int)Interfaces.DALI2)
            {
                // For DALI2 on DALI or DALBUS, a new dimmer gets RGB and TC functions when the
                // first existing dimmer has them, using the same Kelvin values for TC.
                if (OutputInterface.mDaliTable.mProtocol == (int)DaliProtocols.DALI || OutputInterface.mDaliTable.mProtocol == (int)DaliProtocols.DALBUS)
                {
                    var previousDimmer = OutputInterface.mDimmers.Values.FirstOrDefault();
                    if (previousDimmer != null)
                    {
                        var rgbDimmer = WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GetCoupledRgbDimmer<TTRGBDimmerBase>(previousDimmer);
                        var tcDimmer = WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GetCoupledTcDimmer<TTCDimmerBase>(previousDimmer);
                        if (rgbDimmer != null)
                            WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.CreateTTDaliRgbDimmer(OutputInterface, newDim);
                        if (tcDimmer != null)
                            WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.CreateTTDaliTcDimmer(OutputInterface, newDim, tcDimmer.GetWarmWhiteKelvin(), tcDimmer.GetColdWhiteKelvin());
                    }
                }
            }
            // The presets are read again from the first dimmer as it is now, not kept from an
            // earlier add or from the opening of the dialog.
            _daliPresetRgbSupported = null;
            _daliPresetTcSupported = null;
            // The flags stay set while FillLsbDimmers selects the new dimmer, so
            // BeforeActiveOutputChange reads the presets and AfterOutputChanged activates the new
            // dimmer with them; they are reset right after.
            _isNewOutput = true;
            _newOutput = newDim;
            OutputInterface.mDimmers.Add(i, newDim);
            OutputInterface.mDaliTable.AddDimmer(i);
            FillLsbDimmers(i);
            _isNewOutput = false;
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (lsbDaliDimmers.SelectedItem == null)
            {
                return;
            }
            // Removes the selected dimmer's RGB and TC functions, then the dimmer and its table
            // entry, and refills the list, which selects the first remaining dimmer.
            int ind = GetCurrentDaliIndex();
            var dimmerToRemove = OutputInterface.mDimmers[ind];
            // remove also remove dali rgb and tc functions
            WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.RemoveDaliRgbFunction(dimmerToRemove);
            WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.RemoveDaliTcFunction(dimmerToRemove);
            OutputInterface.mDimmers.Remove(ind);
            OutputInterface.mDaliTable.RemoveDimmer(ind);

            FillLsbDimmers();
        }
        /// <summary>
        /// While true, lsbDaliDimmers_SelectedIndexChanged returns at once.
        /// </summary>
        private bool mDaliNameLeave = false;
        private void lsbDaliDimmers_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (mDaliNameLeave) return;
            // Without a selection, the dimmer detail and option groups are hidden and Delete is
            // disabled.
            if (lsbDaliDimmers.SelectedItem == null)
            {
                btnDelete.Enabled = false;
                grbDaliDimmer.Visible = false;
                grbOption.Visible = false;
                return;
            }
            grbDaliDimmer.Visible = true;
            grbOption.Visible = true;
            btnDelete.Enabled = true;

            int key = GetCurrentDaliIndex();
            // Makes the selected dimmer the active output, which rebinds the options screen.
            ActiveOutput = OutputInterface.mDimmers[key];
            ActiveOutput = OutputInterface.mDimmers[key];


            DaliDimmer dd = GetCurrentDaliOutput();
            if (dd == null)
            {
                grbDaliDimmer.Enabled = false;
                return;
            }
            grbDaliDimmer.Enabled = true;
            // The single entry of the DALI load list shows DimStart + key.
            daliOutputLoadList.ActiveOutputLoadItem.LoadLabel = (OutputInterface.DimStart + key).ToString();
            if (OutputInterface.mDaliTable.mProtocol == (int)DaliProtocols.DALI)
            {
                pnlDaliDimmerProperties.Visible = true;
                pnlDxmDimmerProperties.Visible = false;
                // Setting the radio button false and then true forces CheckedChanged even when it
                // was already checked, so the ballast grid is rebuilt for this dimmer. The group
                // option appears only for a group dimmer or when the table has a group free.
                if (dd.isGroup())
                {
                    rdbDaliGroup.Visible = true;
                    rdbDaliGroup.Checked = false;
                    rdbDaliGroup.Checked = true;
                }
                else
                {
                    rdbDaliGroup.Visible = OutputInterface.mDaliTable.GetGroupAvailable();
                    rdbSingleBallast.Checked = false;
                    rdbSingleBallast.Checked = true;
                }
            }
            else if (OutputInterface.mDaliTable.mProtocol == (int)DaliProtocols.DMX)
            {
                pnlDaliDimmerProperties.Visible = false;
                pnlDxmDimmerProperties.Visible = true;
                FillCmbDMXAddress(cmbDmxAddress);
            }
            else
            {
                pnlDaliDimmerProperties.Visible = false;
                pnlDxmDimmerProperties.Visible = false;
            }
        }

        /// <summary>
        /// swich shown ballasts to single ballast assignment
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rdbSingleBallast_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbSingleBallast.Checked)
            {
                pnlBallastList.Visible = true;
                // Turns a group dimmer into a single-ballast dimmer before showing the grid with
                // radio buttons.
                DaliDimmer d = GetCurrentDaliOutput();
                if (d.isGroup())
                {
                    OutputInterface.mDaliTable.ChangeToSingleBallast(d);
                }
                FillDtgBallastList(false);
            }
        }

        private void rdbDaliGroup_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbDaliGroup.Checked)
            {
                // Shows the grid with checkboxes, so several ballasts can belong to the dimmer.
                pnlBallastList.Visible = true;
                DaliDimmer d = GetCurrentDaliOutput();
                FillDtgBallastList(true);
            }
        }

        /// <summary>
        /// Eventhandler for combobox to (re)appoint the DMX adresses
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbDMXAddress_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (mInit)
            {
                return;
            }
            ComboBox c = (ComboBox)sender;
            // Assigns the chosen DMX address to the selected dimmer.
            OutputInterface.mDaliTable.SetBallastAddress(GetCurrentDaliIndex(), ((CmbObject)c.SelectedItem).Index);
        }

        /// <summary>
        /// eventhandler for changing ballast assingnments in list
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dtgBallastList_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {

            // Commits a click in column 0 at once, so CellValueChanged fires on the click rather
            // than when the cell is left.
            if (dtgBallasts.IsCurrentCellDirty)
            {
                if (dtgBallasts.CurrentCell.ColumnIndex == 0)
                {
                    //deal with radiobutton
                    if (dtgBallasts.Columns[0].CellType == typeof(DataGridViewRadioButtonCell))
                    {
                        // In single mode, clicking the ballast already chosen is cancelled, so one
                        // stays selected. Otherwise the row still true is cleared before the new
                        // value is committed; that clearing fires CellValueChanged with false,
                        // which single mode ignores.
                        if ((bool)dtgBallasts.CurrentCell.Value)
                        {
                            dtgBallasts.CancelEdit();
                            return;
                        }
                        else
                        {
                            foreach (DataGridViewRow r in dtgBallasts.Rows)
                            {
                                if ((bool)r.Cells[0].Value)//= true
                                {
                                    r.Cells[0].Value = false;
                                    break;
                                }
                            }
                        }
                    }
                    dtgBallasts.CommitEdit(DataGridViewDataErrorContexts.Commit);
                }
            }
        }

        private void dtgBallastList_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Header row events are ignored.
            if (e.RowIndex == -1)
            {
                return;
            }
            // Takes the number after "BAL"; for "BAL  5" the rest is "  5", which int.Parse reads
            // as 5.
            int id = int.Parse(dtgBallasts.Rows[e.RowIndex].Cells[1].Value.ToString().Substring(3));
            switch (e.ColumnIndex)
            {
                case (0):
                    // In single mode only a newly true row assigns its ballast; in group mode true
                    // adds the ballast and false removes it.
                    if (rdbSingleBallast.Checked) //single ballast
                    {
                        if ((bool)dtgBallasts.Rows[e.RowIndex].Cells[0].Value) //= true
                        {
                            OutputInterface.mDaliTable.SetBallastAddress(GetCurrentDaliIndex(), id);
                        }
                    }
                    else if ((bool)dtgBallasts.Rows[e.RowIndex].Cells[0].Value) //+ groep add ballast to groep
                    {
                        OutputInterface.mDaliTable.AddBallastToDimmer(GetCurrentDaliIndex(), id);
                    }
                    else //+ groep remove ballast from groep
                    {
                        OutputInterface.mDaliTable.RemoveBallastFromDimmer(GetCurrentDaliIndex(), id);
                    }
                    break;

                case (2):
                    //<ballast naam>
                    try
                    {
                        // When setting the name throws, for example on an empty cell whose Value
                        // is null, the name is cleared and the cell shows the table's name again.
                        OutputInterface.mDaliTable.SetBallastName(id, dtgBallasts.Rows[e.RowIndex].Cells[2].Value.ToString());
                    }
                    catch (Exception)
                    {
                        OutputInterface.mDaliTable.ClearBallastName(id);
                        dtgBallasts.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = OutputInterface.mDaliTable.GetBallastName(id);
                    }
                    break;
            }
        }

        private void dtgBallasts_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Sets a tooltip per column; column 0 words it for radio or checkbox cells.
            DataGridViewCell cell = dtgBallasts.Rows[e.RowIndex].Cells[e.ColumnIndex];
            if (e.ColumnIndex == 1)
            {
                cell.ToolTipText = "The DALI address for the ballast";
            }
            else if (e.ColumnIndex == 3)
            {
                cell.ToolTipText = "The CYLADEX dimmer to which the ballast is assigned";
            }
            else if (e.ColumnIndex == 2)
            {
                cell.ToolTipText = "A name for the DALI ballast, click to edit";
            }
            else if (e.ColumnIndex == 0)
            {
                if (cell is DataGridViewRadioButtonCell)
                {
                    cell.ToolTipText = "Indicates if this ballast is the ballast for the current CYLADEX dimmer";
                }
                else
                {
                    cell.ToolTipText = "Indicates if this ballast is added to the current CYLADEX dimmer";
                }
            }
        }

        #endregion

        #region OutputInterfaceChanged

        private void OnOutputInterfaceChanged()
        {
            // A later interface change resets Option to 0; the first one, during Initialize, keeps
            // the loaded options.
            if (!mInit)
            {   // opties bij initiele load bewaren
                OutputInterface.Option = 0;
            }

            #region Set Group Box Title

            // The group box title is the translated name from the interface definition, when one
            // exists.
            var definition = WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.TdsInterfaceService.GetTdsInterfaceDefinition(OutputInterface.GetKind());
            if (definition != null)
                grbOutputType.Text = WorkspaceContext.ProsoftWorkspaceContext.Current.TranslationResourceService.GetResourceManager(definition.ResourceLocation).GetString(definition.TranslationId);

            #endregion
            #region Set Interface Layout on Intitalize (from none to any)

            // Outside Initialize, these kinds need the next bus address free. Otherwise a message
            // with the shown address + 1 appears, and the options, picture, buttons and address
            // controls are not updated.
            if (OutputInterface.Kind == Interfaces.TIDO22110 || OutputInterface.Kind == Interfaces.TIDO_13611)
            {
                if (!mInit)
                {
                    BusAdres address = OutputInterface.BusAddress;
                    if (!WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.NextInterfaceFree(address.GetHashCode()))
                    {
                        MessageBox.Show(RsmInt.GetString("msbtext3") + " " + (int.Parse(txbAdress.Text) + 1) + " " + RsmInt.GetString("msbtext4"), "CYLADEX " + FrmList.FrmMain.RsmPro.GetString("Domotic_System"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                }
            }
            else if (OutputInterface.Kind == Interfaces.GATEWAY_DX)
            {
                if (!mInit)
                {
                    BusAdres address = OutputInterface.BusAddress;
                    // GATEWAY_DX needs addresses + 1..3 free, and then sets Option to 4, which
                    // EnableAdres reads to allow address changes.
                    for (int i = 1; i <= 3; i++)
                    {
                        if (!WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.InterfaceFree(new BusAdres(address.CentralUnit, address.Autobus, (short)(address.AutobusAddress + i)).GetHashCode()))
                        {
                            MessageBox.Show(RsmInt.GetString("msbtext3") + " " + (int.Parse(txbAdress.Text) + i) + " " + RsmInt.GetString("msbtext4"), "CYLADEX " + FrmList.FrmMain.RsmPro.GetString("Domotic_System"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return;
                        }
                    }
                    OutputInterface.Option = 4;
                }
            }

            #endregion
            #region Enable Interface Options

            // The order matters: options and picture first, then the DALI2 presets, then the
            // button layout, which scales on the picture, and the address controls.
            FillInterfaceOptions(definition);
            SetOutputPicture();

            if (OutputInterface.GetKind() == (int)Interfaces.DALI2)
            {
                SetDali2Options();
            }
            SetButtons();
            EnableAdres();

            #endregion
        }

        private void FillInterfaceOptions(TdsInterfaceDefinition definition)
        {
            // Without a definition the options combo is hidden.
            if (definition == null)
            {
                this.cmbInterfaceOptions.Visible = false;
                return;
            }

            foreach (var option in definition.TdsInterfaceOptions)
                this.cmbInterfaceOptions.Items.Add(new ResourceCmbObjectT<TdsInterfaceOptionDefinitionAsInt>(option.Id, option.Alias, option, WorkspaceContext.ProsoftWorkspaceContext.Current.TranslationResourceService));

            // The combo is shown only when the definition lists options.
            if (this.cmbInterfaceOptions.Items.Count > 0)
                this.cmbInterfaceOptions.Visible = true;
            else
                this.cmbInterfaceOptions.Visible = false;
            // TIDO_13611 preselects the option equal to its current value; that selection also
            // fires cmbInterfaceOptions_SelectedValueChanged.
            if (OutputInterface.Kind == Interfaces.TIDO_13611)
            {
                this.cmbInterfaceOptions.SelectedItem = // can be null if not found
                    this.cmbInterfaceOptions.Items.OfType<ResourceCmbObjectT<TdsInterfaceOptionDefinitionAsInt>>()
                        .FirstOrDefault(x => x.DataObject.Value == OutputInterface.GetInterfaceOptionOfTDS13611());
            }
        }

        private void cmbInterfaceOptions_SelectedValueChanged(object sender, EventArgs e)
        {
            // Only TIDO_13611 reacts. The chosen option is applied, then SetTLRelLayout disables
            // relays whose Option is now set.
            if (OutputInterface.Kind == Interfaces.TIDO_13611)
            {
                if (cmbInterfaceOptions.SelectedItem == null)
                {
                    return;
                }
                var selectedOption = cmbInterfaceOptions.SelectedItem as ResourceCmbObjectT<TdsInterfaceOptionDefinitionAsInt>;
                OutputInterface.SetInterfaceOptionsOfTds13611(selectedOption.DataObject.Value);
                SetTLRelLayout();
            }
        }

        #endregion

        #region DaliEvents

        /// <summary>
        /// Reacts to a change of the reserved DALI range. It returns when fired before
        /// MakeTempOInterface has created the interface, and when no item is selected.
        /// </summary>
        private void dudDaliRange_SelectedItemChanged(object sender, EventArgs e)
        {
            if (OutputInterface == null || dudDaliRange.SelectedItem == null)
                return;

            // dimMax is the range plus DimStart plus 1; DimStart 33 with a range of 10 gives 44.
            int dimMax = (int)dudDaliRange.SelectedItem + OutputInterface.DimStart + 1; // berekenen hoogste index
            // Growing past the loaded count is refused when any interface's dimmer range, DimStart
            // to DimStart + DimCount - 1, contains dimMax; the selection returns to the current
            // count. For example, an interface at 50 with 8 dimmers covers 50..57, so 44 is free
            // but a range of 20 (dimMax 54) is refused.
            if ((int)dudDaliRange.SelectedItem > _oldDimCount) // uitbreiden
            {
                if (WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.OutputInterfaces.SelectMany(
                    x => Enumerable.Range(x.Value.DimStart, x.Value.DimCount)
                    ).Contains(dimMax))
                {
                    dudDaliRange.SelectedItem = OutputInterface.DimCount;
                    return;
                }
            }
            //verkleinen
            if (OutputInterface.mDimmers.Count > (int)dudDaliRange.SelectedItem)
            {
                //kan niet
                dudDaliRange.SelectedItem = dudDaliRange.Items.OfType<int>().First(x => x == OutputInterface.mDimmers.Count);
                btnAddDimmer.Enabled = false;
            }
            else
            {
                // An accepted range becomes DimCount, and Add follows the table's free check.
                OutputInterface.forceSetDimCount((int)dudDaliRange.SelectedItem);
                btnAddDimmer.Enabled = OutputInterface.mDaliTable.GetDimmerAvailable(OutputInterface.DimCount);
            }
        }

        private void SetDali2Options()
        {
            // Reads the RGB support and TC dimmer from the interface's first dimmer when the
            // interface becomes DALI2.
            this._daliPresetRgbSupported = WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.HasFistDimmerRgbSupport(OutputInterface);
            this._daliPresetTcSupported = WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GetFirstTcDimmer(OutputInterface);
        }

        #endregion

        private void SetOutputPicture()
        {
            // Picks the picture from RsmPic by kind; kinds not listed keep the current image.
            switch (OutputInterface.GetKind())
            {
                case (int)Interfaces.TDR_13622: // onoff
                    picOutputType.Image = (Bitmap)this.RsmPic.GetObject("TDS10009O1");
                    break;
                case (int)Interfaces.RELAY16UL: // 16 relay
                    picOutputType.Image = (Bitmap)this.RsmPic.GetObject("TDS10009O2");
                    break;
                case (int)Interfaces.TiDO20910: // 4relay
                    picOutputType.Image = (Bitmap)this.RsmPic.GetObject("TDS10009O4");
                    break;
                case (int)Interfaces.TDS13634: // 4onoff
                    picOutputType.Image = (Bitmap)this.RsmPic.GetObject("TDS13634");
                    break;
                case (int)Interfaces.TDS13632: // 2onoff
                    picOutputType.Image = (Bitmap)this.RsmPic.GetObject("TDS13632");
                    break;
                case (int)Interfaces.TDS13644: // 4relo
                    picOutputType.Image = (Bitmap)this.RsmPic.GetObject("TDS13644");
                    break;
                case (int)Interfaces.TDS13642: // 2relo
                    picOutputType.Image = (Bitmap)this.RsmPic.GetObject("TDS13642");
                    break;
                case (int)Interfaces.IO8MIX:
                    picOutputType.Image = (Bitmap)this.RsmPic.GetObject("TDS13500");
                    break;
                case (int)Interfaces.TSH_13501: // 4toets
                    picOutputType.Image = (Bitmap)this.RsmPic.GetObject("TDS13501");
                    break;
                case (int)Interfaces.TSH_13502:
                    picOutputType.Image = (Bitmap)this.RsmPic.GetObject("TDS13502");
                    break;
                case (int)Interfaces.AQUARIUS: // clima
                    picOutputType.Image = (Bitmap)this.RsmPic.GetObject("TDS13504");
                    break;
                case (int)Interfaces.TDS13512: // 18i18r
                    picOutputType.Image = (Bitmap)this.RsmPic.GetObject("TDS13512");
                    break;
                case (int)Interfaces.TDS13510: // 6i4r
                    picOutputType.Image = (Bitmap)this.RsmPic.GetObject("TDS13510");
                    break;
                case (int)Interfaces.TDS13511: //18r
                    picOutputType.Image = (Bitmap)this.RsmPic.GetObject("TDS13511");
                    break;
                case (int)Interfaces.TDS13525: // TP
                    picOutputType.Image = (Bitmap)this.RsmPic.GetObject("TDS13525");
                    break;
                case (int)Interfaces.TDS13524: // TDO
                    picOutputType.Image = (Bitmap)this.RsmPic.GetObject("TDS13524");
                    break;
                case (int)Interfaces.TIDO13526: // DIN off/on
                    picOutputType.Image = (Bitmap)this.RsmPic.GetObject("TDS13526");
                    break;
                case (int)Interfaces.TIDO_13611: // TDS13611 (Control module 3/8)
                    picOutputType.Image = (Bitmap)this.RsmPic.GetObject("TDS13611");
                    break;
                case (int)Interfaces.TIDO22110:
                case (int)Interfaces.TIDO_13610: // TDS13610 (Control module 3/8 w scs-interface)
                    picOutputType.Image = (Bitmap)this.RsmPic.GetObject("TDS13610");
                    break;
                case (int)Interfaces.GATEWAY_DX: // TDS13603 (Gateway-DX)
                    picOutputType.Image = (Bitmap)this.RsmPic.GetObject("TDS13603");
                    break;
                case (int)Interfaces.FAN:
                    picOutputType.Image = (Bitmap)this.RsmPic.GetObject("TDS13522");
                    break;
                case (int)Interfaces.FANCOIL:
                    picOutputType.Image = (Bitmap)this.RsmPic.GetObject("TDS13530");
                    break;
                case 251: // TDS13608
                    picOutputType.Image = (Bitmap)this.RsmPic.GetObject("TDS13608");
                    break;
                case (int)Interfaces.DUALPROTOCOL_EXTERNAL:
                    picOutputType.Image = (Bitmap)this.RsmPic.GetObject("TDS13609");
                    break;
            }
        }

        #region Closing and Buttons

        private void FormOutputDef_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Both load lists are disposed whether or not the dialog was cancelled.
            normalOutputLoadList.Dispose();
            daliOutputLoadList.Dispose();
            // A cancelled new fan or fan coil removes table functions stored under its fan keys.
            if (mNew && cancelled)
            {
                // dont save
                if (OutputInterface.GetKind() == (int)Interfaces.FAN)
                {
                    removeMultiSpeedFunctions(WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.VentFncs);
                }
                else if (OutputInterface.GetKind() == (int)Interfaces.FANCOIL)
                {
                    removeMultiSpeedFunctions(WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.FanCoilFncs);
                }
            }
            else if (!mNew && cancelled)
            {
                // restore full interface: resynchronize
                WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.ResynchronizeInterface(OutputInterface.BusAddress.Autobus, OutputInterface.BusAddress.AutobusAddress, OutputInterface.BusAddress.CentralUnit);
            }
            base.OnClosing(e);
        }

        private void removeMultiSpeedFunctions<T>(TTDeviceList<int, T> list) where T : TTMultiSpeedFanBase
        {
            // Removes only keys present in the list; others are skipped.
            foreach (KeyValuePair<int, TTMultiSpeedFanBase> fanKp in OutputInterface.mFans)
            {   // verwijderen van eventuele gedefinieerde functies op deze fan!!!
                if (list.ContainsKey(fanKp.Key))
                {
                    list.Remove(fanKp.Key);
                }
            }
        }

        private void AfterOutputChanged()
        {
            #region New ActiveOutput

            // Null, set by btnOK_Click, leaves the lists and options screen as they were.
            if (ActiveOutput == null) return;

            // Both load lists show the same active output.
            normalOutputLoadList.ActiveOutput = ActiveOutput;
            daliOutputLoadList.ActiveOutput = ActiveOutput;

            // Paired with the unsubscribe in BeforeActiveOutputChange, so only the active output
            // is watched.
            ActiveOutput.PropertyChanged += ActiveOutput_PropertyChanged;

            // Keeps the current options control when the factory would build the same type and
            // only swaps its DataModel; otherwise grbOption gets a new control.
            OptionsControl = grbOption.Controls.OfType<IInterfaces.TTInterfaceScreenPart>().FirstOrDefault();
            if (OptionsControl != null && OutputOptionsFactory.GetGetInterfaceScreenType(OutputInterface, ActiveOutput) == OptionsControl.GetType())
            {
                OptionsControl.DataModel = ActiveOutput;
            }
            else
            {
                grbOption.Controls.Clear();
                OptionsControl = OutputOptionsFactory.GetInterfaceScreen(OutputInterface, ActiveOutput);
                grbOption.Controls.Add((UserControl)OptionsControl);
            }
            // The preset activation applies only to the dimmer just added by btnAddDimmer_Click,
            // and only when the RGB preset is known. Every other output gets the plain activation.
            if (OptionsControl != null && _daliPresetRgbSupported != null && _isNewOutput && ReferenceEquals(_newOutput, ActiveOutput))
            {
                if (_daliPresetTcSupported == null)
                    OptionsControl.OnActivation(_daliPresetRgbSupported.Value, false);
                else
                    OptionsControl.OnActivation(_daliPresetRgbSupported.Value, true, ((TTDaliTcDimmer)_daliPresetTcSupported).MinimumKelvin, ((TTDaliTcDimmer)_daliPresetTcSupported).MaximumKelvin);
            }
            else
            {
                OptionsControl?.OnActivation();
            }
            #endregion
        }

        /// <summary>
        /// event handler for changing option setting
        /// </summary>
        private void BeforeActiveOutputChange()
        {
            // Nothing to detach before the first selection.
            if (ActiveOutput == null) return;
            
            if (OutputInterface.GetKind() == (int) Interfaces.DALI2)
            {
                // While a DALI2 dimmer is being added with no presets read, they are read now from
                // the interface's first dimmer, before AfterOutputChanged needs them.
                if (_isNewOutput && _daliPresetRgbSupported == null && _daliPresetTcSupported == null)
                {
                    _daliPresetRgbSupported = WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.HasFistDimmerRgbSupport(OutputInterface);
                    _daliPresetTcSupported = WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GetFirstTcDimmer(OutputInterface);
                }
            }


            ActiveOutput.PropertyChanged -= ActiveOutput_PropertyChanged;
        }

        private void ActiveOutput_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // For these two kinds, an Option change applies to a block of four outputs. Buttons
            // 0..3 and 8..11 map to indices 0..3, and buttons 4..7 and 12 and up map to 4..7;
            // button 9 sets dimmers and relays 0..3.
            if (e.PropertyName == "Option")
            {
                //simulate option switch for zonal controller as it doesnt have 16 buttons
                if (OutputInterface.Kind == Interfaces.TIDO_13610 || OutputInterface.Kind == Interfaces.TIDO22110)
                {
                    // Option is read through dynamic because ActiveOutput is typed as TTOutput.
                    dynamic activeOutput = ActiveOutput;
                    bool o = activeOutput.Option;
                    var startIndex = 0;
                    var endIndex = 4;
                    if ((ActiveButton >= 4 && ActiveButton < 8) || ActiveButton >= 12)
                    {
                        startIndex = 4;
                        endIndex = 8;
                    }
                    for (int i = startIndex; i < endIndex; i++)
                    {
                        OutputInterface.mDimmers[i].Option = o;
                        // Relays are set only where that key exists; SetTLRelLayout then refreshes
                        // which buttons are enabled.
                        if (OutputInterface.mRelays.ContainsKey(i))
                        {
                            OutputInterface.mRelays[i].Option = o;
                        }
                    }
                    SetTLRelLayout();
                }
            }
            // A room, category or name change refreshes the DALI list text and keeps the same
            // dimmer selected.
            if (e.PropertyName == "Room" || e.PropertyName == "Category" || e.PropertyName == "Name")
            {
                if (!lsbDaliDimmers.Visible)
                    return;
                int currIndex = GetCurrentDaliIndex();
                FillLsbDimmers(currIndex);
            }
        }
        #endregion

        #region Events

        private TTDevice fncSelector_Edit_Button_Clicked(FncSelector sender)
        {
            // Forwards the selector's function, load and central to FunctionSelectorButtonHandler,
            // with the table and FrmList, and returns the device it gives back.
            var fncset = sender.GetTTFncSet();
            return Classes.FunctionSelectorButtonHandler.TryHandle_Edit_Press(WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable, FrmList, fncset.mFnc, fncset.Load, fncset.Centrale);
        }

        private TTDevice fncSelector_New_Button_Clicked(FncSelector sender)
        {
            // Creates a new function of the selector's type through FunctionSelectorButtonHandler.
            return Classes.FunctionSelectorButtonHandler.Handle_New_Press(WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable, FrmList, sender.GetTTFncSet().mFnc, null);
        }
        #endregion

        #region Designer

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container, which owns toolTip1, then the form.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the controls, applies localized resources and wires the events. The normal load
        /// list starts at 16 entries and the DALI list at 1.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormOutputDef));
            this.txbName = new System.Windows.Forms.TextBox();
            this.txbAdress = new System.Windows.Forms.TextBox();
            this.normalOutputLoadList = new be.cyladex.nbtbase.forms.gui.OutputLoadList();
            this.daliOutputLoadList = new be.cyladex.nbtbase.forms.gui.OutputLoadList();
            this.grbOutputType = new System.Windows.Forms.GroupBox();
            this.cmbInterfaceOptions = new System.Windows.Forms.ComboBox();
            this.btnOut16 = new System.Windows.Forms.Button();
            this.btnOut15 = new System.Windows.Forms.Button();
            this.btnOut14 = new System.Windows.Forms.Button();
            this.btnOut13 = new System.Windows.Forms.Button();
            this.btnOut12 = new System.Windows.Forms.Button();
            this.btnOut11 = new System.Windows.Forms.Button();
            this.btnOut10 = new System.Windows.Forms.Button();
            this.btnOut9 = new System.Windows.Forms.Button();
            this.btnOut8 = new System.Windows.Forms.Button();
            this.btnOut7 = new System.Windows.Forms.Button();
            this.btnOut6 = new System.Windows.Forms.Button();
            this.btnOut5 = new System.Windows.Forms.Button();
            this.btnOut4 = new System.Windows.Forms.Button();
            this.btnOut3 = new System.Windows.Forms.Button();
            this.btnOut2 = new System.Windows.Forms.Button();
            this.btnOut1 = new System.Windows.Forms.Button();
            this.pnlDaliDimmers = new System.Windows.Forms.Panel();
            this.dudDaliRange = new System.Windows.Forms.DomainUpDown();
            this.lblReserverRange = new System.Windows.Forms.Label();
            this.rdbUseForDali = new System.Windows.Forms.RadioButton();
            this.rdbUseForDSI = new System.Windows.Forms.RadioButton();
            this.rdbUseForDmx = new System.Windows.Forms.RadioButton();
            this.grbDaliDimmers = new System.Windows.Forms.GroupBox();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnAddDimmer = new System.Windows.Forms.Button();
            this.lsbDaliDimmers = new System.Windows.Forms.ListBox();
            this.picOutputType = new System.Windows.Forms.PictureBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.grbOption = new System.Windows.Forms.GroupBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.pnlOputputList = new be.cyladex.nbtbase.forms.gui.CustomPanel();
            this.grbInterfaceData = new System.Windows.Forms.GroupBox();
            this.cmbBusnr = new System.Windows.Forms.ComboBox();
            this.cmbCentrale = new System.Windows.Forms.ComboBox();
            this.lblAddress = new System.Windows.Forms.Label();
            this.lblCentrale = new System.Windows.Forms.Label();
            this.lblInterfaceName = new System.Windows.Forms.Label();
            this.grbDaliDimmer = new System.Windows.Forms.GroupBox();
            this.pnlDaliDimmerOutput = new System.Windows.Forms.Panel();
            this.pnlDaliDimmerProperties = new System.Windows.Forms.Panel();
            this.rdbSingleBallast = new System.Windows.Forms.RadioButton();
            this.pnlBallastList = new System.Windows.Forms.Panel();
            this.dtgBallasts = new System.Windows.Forms.DataGridView();
            this.colBallastAddedToDim = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colBallastID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colBallastName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDimIdForBallast = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.rdbDaliGroup = new System.Windows.Forms.RadioButton();
            this.pnlDxmDimmerProperties = new System.Windows.Forms.Panel();
            this.cmbDmxAddress = new System.Windows.Forms.ComboBox();
            this.lblDmxAddress = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.grbFanCoil = new System.Windows.Forms.GroupBox();
            this.fanCoilDefinition1 = new be.cyladex.nbtbase.usercontrols.FanCoilDefinition();
            this.dataGridViewCheckBoxColumn1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.motorDefinition1 = new be.cyladex.nbtbase.usercontrols.MotorDefinition();
            this.lblAdress = new System.Windows.Forms.Label();
            this.grbOutputType.SuspendLayout();
            this.pnlDaliDimmers.SuspendLayout();
            this.grbDaliDimmers.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picOutputType)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.pnlOputputList.SuspendLayout();
            this.grbInterfaceData.SuspendLayout();
            this.grbDaliDimmer.SuspendLayout();
            this.pnlDaliDimmerOutput.SuspendLayout();
            this.pnlDaliDimmerProperties.SuspendLayout();
            this.pnlBallastList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgBallasts)).BeginInit();
            this.pnlDxmDimmerProperties.SuspendLayout();
            this.grbFanCoil.SuspendLayout();
            this.SuspendLayout();
            // 
            // txbName
            // 
            resources.ApplyResources(this.txbName, "txbName");
            this.txbName.Name = "txbName";
            this.txbName.Leave += new System.EventHandler(this.txbName_Leave);
            // 
            // txbAdress
            // 
            resources.ApplyResources(this.txbAdress, "txbAdress");
            this.txbAdress.Name = "txbAdress";
            this.txbAdress.Leave += new System.EventHandler(this.txbAdress_Leave);
            // 
            // normalOutputLoadList
            // 
            this.normalOutputLoadList.ActiveOutput = null;
            this.normalOutputLoadList.ActiveOutputLoadItem = null;
            resources.ApplyResources(this.normalOutputLoadList, "normalOutputLoadList");
            this.normalOutputLoadList.HightLightConrolOnFocus = true;
            this.normalOutputLoadList.LoadCount = 16;
            this.normalOutputLoadList.Name = "normalOutputLoadList";
            // 
            // daliOutputLoadList
            // 
            this.daliOutputLoadList.ActiveOutput = null;
            resources.ApplyResources(this.daliOutputLoadList, "daliOutputLoadList");
            this.daliOutputLoadList.HightLightConrolOnFocus = false;
            this.daliOutputLoadList.LoadCount = 1;
            this.daliOutputLoadList.Name = "daliOutputLoadList";
            // 
            // grbOutputType
            // 
            this.grbOutputType.Controls.Add(this.cmbInterfaceOptions);
            this.grbOutputType.Controls.Add(this.btnOut16);
            this.grbOutputType.Controls.Add(this.btnOut15);
            this.grbOutputType.Controls.Add(this.btnOut14);
            this.grbOutputType.Controls.Add(this.btnOut13);
            this.grbOutputType.Controls.Add(this.btnOut12);
            this.grbOutputType.Controls.Add(this.btnOut11);
            this.grbOutputType.Controls.Add(this.btnOut10);
            this.grbOutputType.Controls.Add(this.btnOut9);
            this.grbOutputType.Controls.Add(this.btnOut8);
            this.grbOutputType.Controls.Add(this.btnOut7);
            this.grbOutputType.Controls.Add(this.btnOut6);
            this.grbOutputType.Controls.Add(this.btnOut5);
            this.grbOutputType.Controls.Add(this.btnOut4);
            this.grbOutputType.Controls.Add(this.btnOut3);
            this.grbOutputType.Controls.Add(this.btnOut2);
            this.grbOutputType.Controls.Add(this.btnOut1);
            this.grbOutputType.Controls.Add(this.pnlDaliDimmers);
            this.grbOutputType.Controls.Add(this.picOutputType);
            resources.ApplyResources(this.grbOutputType, "grbOutputType");
            this.grbOutputType.Name = "grbOutputType";
            this.grbOutputType.TabStop = false;
            // 
            // cmbInterfaceOptions
            // 
            this.cmbInterfaceOptions.DropDownWidth = 350;
            this.cmbInterfaceOptions.FormattingEnabled = true;
            resources.ApplyResources(this.cmbInterfaceOptions, "cmbInterfaceOptions");
            this.cmbInterfaceOptions.Name = "cmbInterfaceOptions";
            this.cmbInterfaceOptions.SelectedValueChanged += new System.EventHandler(this.cmbInterfaceOptions_SelectedValueChanged);
            // 
            // btnOut16
            // 
            this.btnOut16.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.btnOut16, "btnOut16");
            this.btnOut16.Name = "btnOut16";
            this.btnOut16.UseVisualStyleBackColor = false;
            this.btnOut16.Click += new System.EventHandler(this.btnOut_click);
            this.btnOut16.Enter += new System.EventHandler(this.control_Enter);
            // 
            // btnOut15
            // 
            this.btnOut15.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.btnOut15, "btnOut15");
            this.btnOut15.Name = "btnOut15";
            this.btnOut15.UseVisualStyleBackColor = false;
            this.btnOut15.Click += new System.EventHandler(this.btnOut_click);
            this.btnOut15.Enter += new System.EventHandler(this.control_Enter);
            // 
            // btnOut14
            // 
            this.btnOut14.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.btnOut14, "btnOut14");
            this.btnOut14.Name = "btnOut14";
            this.btnOut14.UseVisualStyleBackColor = false;
            this.btnOut14.Click += new System.EventHandler(this.btnOut_click);
            this.btnOut14.Enter += new System.EventHandler(this.control_Enter);
            // 
            // btnOut13
            // 
            this.btnOut13.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.btnOut13, "btnOut13");
            this.btnOut13.Name = "btnOut13";
            this.btnOut13.UseVisualStyleBackColor = false;
            this.btnOut13.Click += new System.EventHandler(this.btnOut_click);
            this.btnOut13.Enter += new System.EventHandler(this.control_Enter);
            // 
            // btnOut12
            // 
            this.btnOut12.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.btnOut12, "btnOut12");
            this.btnOut12.Name = "btnOut12";
            this.btnOut12.UseVisualStyleBackColor = false;
            this.btnOut12.Click += new System.EventHandler(this.btnOut_click);
            this.btnOut12.Enter += new System.EventHandler(this.control_Enter);
            // 
            // btnOut11
            // 
            this.btnOut11.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.btnOut11, "btnOut11");
            this.btnOut11.Name = "btnOut11";
            this.btnOut11.UseVisualStyleBackColor = false;
            this.btnOut11.Click += new System.EventHandler(this.btnOut_click);
            this.btnOut11.Enter += new System.EventHandler(this.control_Enter);
            // 
            // btnOut10
            // 
            this.btnOut10.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.btnOut10, "btnOut10");
            this.btnOut10.Name = "btnOut10";
            this.btnOut10.UseVisualStyleBackColor = false;
            this.btnOut10.Click += new System.EventHandler(this.btnOut_click);
            this.btnOut10.Enter += new System.EventHandler(this.control_Enter);
            // 
            // btnOut9
            // 
            this.btnOut9.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.btnOut9, "btnOut9");
            this.btnOut9.Name = "btnOut9";
            this.btnOut9.UseVisualStyleBackColor = false;
            this.btnOut9.Click += new System.EventHandler(this.btnOut_click);
            this.btnOut9.Enter += new System.EventHandler(this.control_Enter);
            // 
            // btnOut8
            // 
            this.btnOut8.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.btnOut8, "btnOut8");
            this.btnOut8.Name = "btnOut8";
            this.btnOut8.UseVisualStyleBackColor = false;
            this.btnOut8.Click += new System.EventHandler(this.btnOut_click);
            this.btnOut8.Enter += new System.EventHandler(this.control_Enter);
            // 
            // btnOut7
            // 
            this.btnOut7.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.btnOut7, "btnOut7");
            this.btnOut7.Name = "btnOut7";
            this.btnOut7.UseVisualStyleBackColor = false;
            this.btnOut7.Click += new System.EventHandler(this.btnOut_click);
            this.btnOut7.Enter += new System.EventHandler(this.control_Enter);
            // 
            // btnOut6
            // 
            this.btnOut6.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.btnOut6, "btnOut6");
            this.btnOut6.Name = "btnOut6";
            this.btnOut6.UseVisualStyleBackColor = false;
            this.btnOut6.Click += new System.EventHandler(this.btnOut_click);
            this.btnOut6.Enter += new System.EventHandler(this.control_Enter);
            // 
            // btnOut5
            // 
            this.btnOut5.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.btnOut5, "btnOut5");
            this.btnOut5.Name = "btnOut5";
            this.btnOut5.UseVisualStyleBackColor = false;
            this.btnOut5.Click += new System.EventHandler(this.btnOut_click);
            this.btnOut5.Enter += new System.EventHandler(this.control_Enter);
            // 
            // btnOut4
            // 
            this.btnOut4.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.btnOut4, "btnOut4");
            this.btnOut4.Name = "btnOut4";
            this.btnOut4.UseVisualStyleBackColor = false;
            this.btnOut4.Click += new System.EventHandler(this.btnOut_click);
            this.btnOut4.Enter += new System.EventHandler(this.control_Enter);
            // 
            // btnOut3
            // 
            this.btnOut3.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.btnOut3, "btnOut3");
            this.btnOut3.Name = "btnOut3";
            this.btnOut3.UseVisualStyleBackColor = false;
            this.btnOut3.Click += new System.EventHandler(this.btnOut_click);
            this.btnOut3.Enter += new System.EventHandler(this.control_Enter);
            // 
            // btnOut2
            // 
            this.btnOut2.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.btnOut2, "btnOut2");
            this.btnOut2.Name = "btnOut2";
            this.btnOut2.UseVisualStyleBackColor = false;
            this.btnOut2.Click += new System.EventHandler(this.btnOut_click);
            this.btnOut2.Enter += new System.EventHandler(this.control_Enter);
            // 
            // btnOut1
            // 
            this.btnOut1.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.btnOut1, "btnOut1");
            this.btnOut1.Name = "btnOut1";
            this.btnOut1.UseVisualStyleBackColor = false;
            this.btnOut1.Click += new System.EventHandler(this.btnOut_click);
            this.btnOut1.Enter += new System.EventHandler(this.control_Enter);
            // 
            // pnlDaliDimmers
            // 
            this.pnlDaliDimmers.Controls.Add(this.dudDaliRange);
            this.pnlDaliDimmers.Controls.Add(this.lblReserverRange);
            this.pnlDaliDimmers.Controls.Add(this.rdbUseForDali);
            this.pnlDaliDimmers.Controls.Add(this.rdbUseForDSI);
            this.pnlDaliDimmers.Controls.Add(this.rdbUseForDmx);
            this.pnlDaliDimmers.Controls.Add(this.grbDaliDimmers);
            resources.ApplyResources(this.pnlDaliDimmers, "pnlDaliDimmers");
            this.pnlDaliDimmers.Name = "pnlDaliDimmers";
            // 
            // dudDaliRange
            // 
            resources.ApplyResources(this.dudDaliRange, "dudDaliRange");
            this.dudDaliRange.Name = "dudDaliRange";
            this.dudDaliRange.SelectedItemChanged += new System.EventHandler(this.dudDaliRange_SelectedItemChanged);
            // 
            // lblReserverRange
            // 
            resources.ApplyResources(this.lblReserverRange, "lblReserverRange");
            this.lblReserverRange.Name = "lblReserverRange";
            // 
            // rdbUseForDali
            // 
            resources.ApplyResources(this.rdbUseForDali, "rdbUseForDali");
            this.rdbUseForDali.Name = "rdbUseForDali";
            this.rdbUseForDali.TabStop = true;
            this.rdbUseForDali.UseVisualStyleBackColor = true;
            this.rdbUseForDali.CheckedChanged += new System.EventHandler(this.rdbUseForDali_CheckedChanged);
            // 
            // rdbUseForDSI
            // 
            resources.ApplyResources(this.rdbUseForDSI, "rdbUseForDSI");
            this.rdbUseForDSI.Name = "rdbUseForDSI";
            this.rdbUseForDSI.TabStop = true;
            this.rdbUseForDSI.UseVisualStyleBackColor = true;
            this.rdbUseForDSI.CheckedChanged += new System.EventHandler(this.rdbUseForDSI_CheckedChanged);
            // 
            // rdbUseForDmx
            // 
            resources.ApplyResources(this.rdbUseForDmx, "rdbUseForDmx");
            this.rdbUseForDmx.Name = "rdbUseForDmx";
            this.rdbUseForDmx.TabStop = true;
            this.rdbUseForDmx.UseVisualStyleBackColor = true;
            this.rdbUseForDmx.CheckedChanged += new System.EventHandler(this.rdbUseForDmx_CheckedChanged);
            // 
            // grbDaliDimmers
            // 
            this.grbDaliDimmers.Controls.Add(this.btnDelete);
            this.grbDaliDimmers.Controls.Add(this.btnAddDimmer);
            this.grbDaliDimmers.Controls.Add(this.lsbDaliDimmers);
            resources.ApplyResources(this.grbDaliDimmers, "grbDaliDimmers");
            this.grbDaliDimmers.Name = "grbDaliDimmers";
            this.grbDaliDimmers.TabStop = false;
            // 
            // btnDelete
            // 
            resources.ApplyResources(this.btnDelete, "btnDelete");
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnAddDimmer
            // 
            resources.ApplyResources(this.btnAddDimmer, "btnAddDimmer");
            this.btnAddDimmer.Name = "btnAddDimmer";
            this.btnAddDimmer.UseVisualStyleBackColor = true;
            this.btnAddDimmer.Click += new System.EventHandler(this.btnAddDimmer_Click);
            // 
            // lsbDaliDimmers
            // 
            resources.ApplyResources(this.lsbDaliDimmers, "lsbDaliDimmers");
            this.lsbDaliDimmers.FormattingEnabled = true;
            this.lsbDaliDimmers.Name = "lsbDaliDimmers";
            this.lsbDaliDimmers.SelectedIndexChanged += new System.EventHandler(this.lsbDaliDimmers_SelectedIndexChanged);
            // 
            // picOutputType
            // 
            resources.ApplyResources(this.picOutputType, "picOutputType");
            this.picOutputType.Name = "picOutputType";
            this.picOutputType.TabStop = false;
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // grbOption
            // 
            resources.ApplyResources(this.grbOption, "grbOption");
            this.grbOption.Name = "grbOption";
            this.grbOption.TabStop = false;
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.pnlOputputList);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // pnlOputputList
            // 
            resources.ApplyResources(this.pnlOputputList, "pnlOputputList");
            this.pnlOputputList.Controls.Add(this.normalOutputLoadList);
            this.pnlOputputList.Name = "pnlOputputList";
            // 
            // grbInterfaceData
            // 
            this.grbInterfaceData.Controls.Add(this.lblAdress);
            this.grbInterfaceData.Controls.Add(this.cmbBusnr);
            this.grbInterfaceData.Controls.Add(this.cmbCentrale);
            this.grbInterfaceData.Controls.Add(this.lblAddress);
            this.grbInterfaceData.Controls.Add(this.lblCentrale);
            this.grbInterfaceData.Controls.Add(this.lblInterfaceName);
            this.grbInterfaceData.Controls.Add(this.txbName);
            this.grbInterfaceData.Controls.Add(this.txbAdress);
            resources.ApplyResources(this.grbInterfaceData, "grbInterfaceData");
            this.grbInterfaceData.Name = "grbInterfaceData";
            this.grbInterfaceData.TabStop = false;
            // 
            // cmbBusnr
            // 
            this.cmbBusnr.FormattingEnabled = true;
            resources.ApplyResources(this.cmbBusnr, "cmbBusnr");
            this.cmbBusnr.Name = "cmbBusnr";
            this.cmbBusnr.SelectedIndexChanged += new System.EventHandler(this.cmbBusnr_SelectedIndexChanged);
            this.cmbBusnr.TextChanged += new System.EventHandler(this.cmbBusnr_TextChanged);
            this.cmbBusnr.Leave += new System.EventHandler(this.cmbBusnr_Leave);
            // 
            // cmbCentrale
            // 
            this.cmbCentrale.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cmbCentrale, "cmbCentrale");
            this.cmbCentrale.FormattingEnabled = true;
            this.cmbCentrale.Name = "cmbCentrale";
            // 
            // lblAddress
            // 
            resources.ApplyResources(this.lblAddress, "lblAddress");
            this.lblAddress.Name = "lblAddress";
            // 
            // lblCentrale
            // 
            resources.ApplyResources(this.lblCentrale, "lblCentrale");
            this.lblCentrale.Name = "lblCentrale";
            // 
            // lblInterfaceName
            // 
            resources.ApplyResources(this.lblInterfaceName, "lblInterfaceName");
            this.lblInterfaceName.Name = "lblInterfaceName";
            // 
            // grbDaliDimmer
            // 
            this.grbDaliDimmer.Controls.Add(this.pnlDaliDimmerOutput);
            this.grbDaliDimmer.Controls.Add(this.pnlDaliDimmerProperties);
            this.grbDaliDimmer.Controls.Add(this.pnlDxmDimmerProperties);
            resources.ApplyResources(this.grbDaliDimmer, "grbDaliDimmer");
            this.grbDaliDimmer.Name = "grbDaliDimmer";
            this.grbDaliDimmer.TabStop = false;
            // 
            // pnlDaliDimmerOutput
            // 
            this.pnlDaliDimmerOutput.Controls.Add(this.daliOutputLoadList);
            resources.ApplyResources(this.pnlDaliDimmerOutput, "pnlDaliDimmerOutput");
            this.pnlDaliDimmerOutput.Name = "pnlDaliDimmerOutput";
            // 
            // pnlDaliDimmerProperties
            // 
            this.pnlDaliDimmerProperties.Controls.Add(this.rdbSingleBallast);
            this.pnlDaliDimmerProperties.Controls.Add(this.pnlBallastList);
            this.pnlDaliDimmerProperties.Controls.Add(this.rdbDaliGroup);
            resources.ApplyResources(this.pnlDaliDimmerProperties, "pnlDaliDimmerProperties");
            this.pnlDaliDimmerProperties.Name = "pnlDaliDimmerProperties";
            // 
            // rdbSingleBallast
            // 
            resources.ApplyResources(this.rdbSingleBallast, "rdbSingleBallast");
            this.rdbSingleBallast.Name = "rdbSingleBallast";
            this.rdbSingleBallast.TabStop = true;
            this.rdbSingleBallast.UseVisualStyleBackColor = true;
            this.rdbSingleBallast.CheckedChanged += new System.EventHandler(this.rdbSingleBallast_CheckedChanged);
            // 
            // pnlBallastList
            // 
            this.pnlBallastList.Controls.Add(this.dtgBallasts);
            resources.ApplyResources(this.pnlBallastList, "pnlBallastList");
            this.pnlBallastList.Name = "pnlBallastList";
            // 
            // dtgBallasts
            // 
            this.dtgBallasts.AllowUserToAddRows = false;
            this.dtgBallasts.AllowUserToDeleteRows = false;
            this.dtgBallasts.AllowUserToResizeColumns = false;
            this.dtgBallasts.AllowUserToResizeRows = false;
            this.dtgBallasts.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dtgBallasts.ColumnHeadersVisible = false;
            this.dtgBallasts.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colBallastAddedToDim,
            this.colBallastID,
            this.colBallastName,
            this.colDimIdForBallast});
            resources.ApplyResources(this.dtgBallasts, "dtgBallasts");
            this.dtgBallasts.MultiSelect = false;
            this.dtgBallasts.Name = "dtgBallasts";
            this.dtgBallasts.RowHeadersVisible = false;
            this.dtgBallasts.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dtgBallasts.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dtgBallasts_CellFormatting);
            this.dtgBallasts.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dtgBallastList_CellValueChanged);
            this.dtgBallasts.CurrentCellDirtyStateChanged += new System.EventHandler(this.dtgBallastList_CurrentCellDirtyStateChanged);
            // 
            // colBallastAddedToDim
            // 
            this.colBallastAddedToDim.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            resources.ApplyResources(this.colBallastAddedToDim, "colBallastAddedToDim");
            this.colBallastAddedToDim.Name = "colBallastAddedToDim";
            this.colBallastAddedToDim.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // colBallastID
            // 
            this.colBallastID.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            resources.ApplyResources(this.colBallastID, "colBallastID");
            this.colBallastID.Name = "colBallastID";
            this.colBallastID.ReadOnly = true;
            this.colBallastID.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // colBallastName
            // 
            this.colBallastName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.colBallastName, "colBallastName");
            this.colBallastName.Name = "colBallastName";
            this.colBallastName.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // colDimIdForBallast
            // 
            this.colDimIdForBallast.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            resources.ApplyResources(this.colDimIdForBallast, "colDimIdForBallast");
            this.colDimIdForBallast.Name = "colDimIdForBallast";
            this.colDimIdForBallast.ReadOnly = true;
            // 
            // rdbDaliGroup
            // 
            resources.ApplyResources(this.rdbDaliGroup, "rdbDaliGroup");
            this.rdbDaliGroup.Name = "rdbDaliGroup";
            this.rdbDaliGroup.TabStop = true;
            this.rdbDaliGroup.UseVisualStyleBackColor = true;
            this.rdbDaliGroup.CheckedChanged += new System.EventHandler(this.rdbDaliGroup_CheckedChanged);
            // 
            // pnlDxmDimmerProperties
            // 
            this.pnlDxmDimmerProperties.Controls.Add(this.cmbDmxAddress);
            this.pnlDxmDimmerProperties.Controls.Add(this.lblDmxAddress);
            resources.ApplyResources(this.pnlDxmDimmerProperties, "pnlDxmDimmerProperties");
            this.pnlDxmDimmerProperties.Name = "pnlDxmDimmerProperties";
            // 
            // cmbDmxAddress
            // 
            this.cmbDmxAddress.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDmxAddress.FormattingEnabled = true;
            resources.ApplyResources(this.cmbDmxAddress, "cmbDmxAddress");
            this.cmbDmxAddress.Name = "cmbDmxAddress";
            this.cmbDmxAddress.SelectedIndexChanged += new System.EventHandler(this.cmbDMXAddress_SelectedIndexChanged);
            // 
            // lblDmxAddress
            // 
            resources.ApplyResources(this.lblDmxAddress, "lblDmxAddress");
            this.lblDmxAddress.Name = "lblDmxAddress";
            // 
            // grbFanCoil
            // 
            this.grbFanCoil.Controls.Add(this.fanCoilDefinition1);
            resources.ApplyResources(this.grbFanCoil, "grbFanCoil");
            this.grbFanCoil.Name = "grbFanCoil";
            this.grbFanCoil.TabStop = false;
            // 
            // fanCoilDefinition1
            // 
            resources.ApplyResources(this.fanCoilDefinition1, "fanCoilDefinition1");
            this.fanCoilDefinition1.Name = "fanCoilDefinition1";
            // 
            // dataGridViewCheckBoxColumn1
            // 
            this.dataGridViewCheckBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            resources.ApplyResources(this.dataGridViewCheckBoxColumn1, "dataGridViewCheckBoxColumn1");
            this.dataGridViewCheckBoxColumn1.Name = "dataGridViewCheckBoxColumn1";
            this.dataGridViewCheckBoxColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            resources.ApplyResources(this.dataGridViewTextBoxColumn1, "dataGridViewTextBoxColumn1");
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.dataGridViewTextBoxColumn2, "dataGridViewTextBoxColumn2");
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            resources.ApplyResources(this.dataGridViewTextBoxColumn3, "dataGridViewTextBoxColumn3");
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            // 
            // motorDefinition1
            // 
            resources.ApplyResources(this.motorDefinition1, "motorDefinition1");
            this.motorDefinition1.Name = "motorDefinition1";
            this.motorDefinition1.New_Button_Clicked += new be.cyladex.nbtbase.usercontrols.FncSelectorNewHandler(this.fncSelector_New_Button_Clicked);
            this.motorDefinition1.Edit_Button_Clicked += new be.cyladex.nbtbase.usercontrols.FncSelectorEditHandler(this.fncSelector_Edit_Button_Clicked);
            // 
            // lblAdress
            // 
            resources.ApplyResources(this.lblAdress, "lblAdress");
            this.lblAdress.Name = "lblAdress";
            // 
            // FormOutputDef
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grbInterfaceData);
            this.Controls.Add(this.grbOption);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.grbOutputType);
            this.Controls.Add(this.grbDaliDimmer);
            this.Controls.Add(this.grbFanCoil);
            this.Controls.Add(this.motorDefinition1);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormOutputDef";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormOutputDef_FormClosing);
            this.Shown += new System.EventHandler(this.FormOutputDef_Shown);
            this.grbOutputType.ResumeLayout(false);
            this.pnlDaliDimmers.ResumeLayout(false);
            this.pnlDaliDimmers.PerformLayout();
            this.grbDaliDimmers.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picOutputType)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.pnlOputputList.ResumeLayout(false);
            this.grbInterfaceData.ResumeLayout(false);
            this.grbInterfaceData.PerformLayout();
            this.grbDaliDimmer.ResumeLayout(false);
            this.pnlDaliDimmerOutput.ResumeLayout(false);
            this.pnlDaliDimmerProperties.ResumeLayout(false);
            this.pnlDaliDimmerProperties.PerformLayout();
            this.pnlBallastList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dtgBallasts)).EndInit();
            this.pnlDxmDimmerProperties.ResumeLayout(false);
            this.pnlDxmDimmerProperties.PerformLayout();
            this.grbFanCoil.ResumeLayout(false);
            this.grbFanCoil.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
