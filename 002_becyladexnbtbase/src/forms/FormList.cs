/*
 * A dialog that shows one family of objects from the active workspace's table and lets the user
 * create, edit, copy or delete them. The families are rooms, input interfaces, output interfaces,
 * functions and cameras. The constructor stores the family in mIndex and the first sub-list in
 * mKind. OnLoad calls FillList, which fills the combo box and selects an entry; that selection
 * raises cmbList_SelectedIndexChanged, which calls FillDataGrid. FillDataGrid builds a list of
 * ISortItem for the current sub-list and subscribes to the source collections' CollectionChanged,
 * so later changes refill the grid. SortDataGrid then turns that list into rows, each tagged with
 * a Tuple<int, IAddressableObject>, and sorts them through RowComparer by the static
 * ClsGlb.sortorder. The New, Edit, Copy and Delete handlers read that row tag, and
 * dtgList_SelectionChanged re-enables the buttons after every selection change or refill.
 */
using be.cyladex.nbtbase.usercontrols;
using be.cyladex.nbtbase.Classes;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.extensions;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.doip;
using be.cyladex.nbtbase.forms;
using be.cyladex.nbtbase.WorkspaceContext;
using be.cyladex.nbtfile;
using be.cyladex.nbtfile.doip;
using be.cyladex.nbtfile.doip.buttons;
using be.cyladex.nbtfile.doip.Extensions;
using be.cyladex.nbtfile.doip.interfaces;
using be.cyladex.nbtfile.doip.motors;
using be.cyladex.nbtfile.exceptions;
using be.cyladex.nbtfile.interfaces;
using be.cyladex.prosoft.forms;
using be.cyladex.resources.Resources;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace be.cyladex.nbtbase.forms
{
    /// <summary>
    /// Form whose every grid row carries Tag = Tuple&lt;int, IAddressableObject&gt;. The int is the
    /// Index of the row's name CmbObject, and the object is the interface, device or room the row
    /// stands for. The Edit, Copy and Delete handlers and SelectItem pattern-match that tuple and
    /// do nothing for a row without it. The int means different things per list: a table key, a
    /// Load, or a packed interface key and input number for the input list.
    /// </summary>
    public class FormList : Form
    {
        /// <summary>
        /// Family code taken from the constructor's type argument (101, 203, 204, 206 or 218).
        /// btnNew_Click, btnCopie_Click, btnDelete_Click, StartEdit and dtgList_SelectionChanged
        /// all switch on it. Choosing the rooms or room-sections entry in the combo overwrites it
        /// with 101 or 152, so those handlers then take the room or room-group branch.
        /// </summary>
        private int mIndex;
        /// <summary>
        /// Sub-list being shown. It equals the Index of the selected combo entry, and FillDataGrid
        /// switches on it to decide which objects to list and how many columns to show. The
        /// constructor only seeds it so that FillList can preselect the matching entry.
        /// </summary>
        private int mKind;

        /// <summary>
        /// Row whose data object is objectToSelect, found while SortDataGrid adds rows.
        /// FormList_Load selects it once and then clears it.
        /// </summary>
        private DataGridViewRow rowToSelect;
        /// <summary>
        /// Object to preselect, matched by reference in SortDataGrid. Only that method's rooms
        /// branch and default branch look for it, so on four-column lists it never preselects
        /// anything.
        /// </summary>
        private object objectToSelect;

        /// <summary>
        /// String tables from the resources assembly, created in the constructor. Rsm supplies this
        /// form's titles, headers and messages. RsmPS supplies function names, RsmCatalog and
        /// RsmCategories supply the interface picker entries, RsmOutp supplies the output-limit
        /// message, and RsmPro supplies the message box caption.
        /// </summary>
        public ResourceManager Rsm;
        public ResourceManager RsmPS;
        public ResourceManager RsmPro;
        public ResourceManager RsmOutp;
        public ResourceManager RsmCatalog;
        public ResourceManager RsmInt;
        public ResourceManager RsmListValues;
        public ResourceManager RsmCategories;

        /// <summary>
        /// Backing array for CurrentListeningChanggesCollection. Change it only through that
        /// property, because the property is what moves the event handler from the old collections
        /// to the new ones.
        /// </summary>
        private INotifyCollectionChanged[] _currentListeningChanggesCollection;
        /// <summary>
        /// Both fields are written by dtgList_SelectionChanged. mFnc takes the selected combo
        /// entry's Index, or -1 when no named row is selected, and mLd takes the selected row's
        /// name Index.
        /// </summary>
        private int mFnc;
        private int mLd;

        /// <summary>
        /// Owning main form. This form uses it to open the interface picker, to mark the project
        /// unsaved after changes, to refresh its list on close, and to open voice-assistant
        /// settings.
        /// </summary>
        public FormMain FrmMain;

        private IContainer components;
        private TTLineSeparatedComboBox cmbList;
        private Button btnOK;
        private GroupBox groupBox1;
        private Button btnNew;
        private Button btnEdit;
        private Button btnDelete;
        private DataGridView dtgList;
        /// <summary>
        /// These four columns are created in the constructor, not in InitializeComponent. Column1
        /// is named "number" once; SetupDataGrid renames Column2 to Column4 ("name", "room",
        /// "icon"), shows or hides them, and sets their headers and fill weights for each list.
        /// </summary>
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn Column2;
        private DataGridViewTextBoxColumn Column3;
        private DataGridViewTextBoxColumn Column4;
        private GroupBox grbInterfaces;
        private Label lblType;
        private Button btnCopie;

        /// <summary>
        /// Setter that swaps subscriptions. It first detaches the CollectionChanged handler from
        /// every collection in the old array and then attaches it to every collection in the new
        /// one, so a refill never leaves a collection with the handler twice. FillDataGrid builds a
        /// new array on each call, so each call unsubscribes and resubscribes. Branches that assign
        /// nothing, such as the sensor list, keep the previous subscription. Assigning null, as
        /// OnClosing does, detaches everything.
        /// </summary>
        private INotifyCollectionChanged[] CurrentListeningChanggesCollection
        {
            get { return this._currentListeningChanggesCollection; }
            set
            {
                // The test is by array reference, so a new array holding the same collections
                // still goes through the full detach and attach.
                if (value == this._currentListeningChanggesCollection) return;
                if (this._currentListeningChanggesCollection != null)
                {
                    foreach (var item in this._currentListeningChanggesCollection)
                    {
                        item.CollectionChanged -= CurrentListeningChanggesCollection_CollectionChanged;
                    }
                }

                this._currentListeningChanggesCollection = value;
                if (this._currentListeningChanggesCollection != null)
                {
                    foreach (var item in this._currentListeningChanggesCollection)
                    {
                        item.CollectionChanged += CurrentListeningChanggesCollection_CollectionChanged;
                    }
                }
            }
        }

        /// <summary>
        /// Refreshes the grid when a watched collection changes. Only items that implement ITuple
        /// are examined, and element 1 of the first such item that is an IAddressableObject is
        /// taken as the changed object. Reset, Move, and events with no such item leave the grid
        /// untouched.
        /// </summary>
        private void CurrentListeningChanggesCollection_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            IAddressableObject changed = null;
            if (e.Action == NotifyCollectionChangedAction.Add || e.Action == NotifyCollectionChangedAction.Replace)
            {
                changed = e.NewItems.OfType<ITuple>().Select(x => x[1]).OfType<IAddressableObject>().FirstOrDefault();
            }
            else if (e.Action == NotifyCollectionChangedAction.Remove)
            {
                changed = e.OldItems.OfType<ITuple>().Select(x => x[1]).OfType<IAddressableObject>().FirstOrDefault();
            }

            // Nothing usable in the event: no refill, so the current rows and selection stay.
            if (changed == null) return;

            // Rebuilds every row from scratch, which drops the previous row objects and their
            // selection.
            FillDataGrid();

            // After an add or replace, the changed object's row is selected so the user stays on
            // it. After a remove the refill leaves the grid with no reselection.
            if (e.Action == NotifyCollectionChangedAction.Add || e.Action == NotifyCollectionChangedAction.Replace)
            {
                SelectItem(changed.Address);
            }
        }

        int mLog = -1;

        /// <summary>
        /// type picks the list family (mIndex) and the sub-list shown first (mKind). selectObject
        /// is the object whose row should start selected; only SortDataGrid's default and room
        /// branches match it.
        /// </summary>
        public FormList(FormMain parent, int type, object selectObject)
        {
            // Stored before anything else because SortDataGrid, which matches rows against it,
            // first runs later from OnLoad through FillList and the combo's selection event.
            objectToSelect = selectObject;
            // Builds the controls and wires the designer events. The combo is still empty, so no
            // selection event fires here.
            this.InitializeComponent();

            // All managers load from the assembly that holds ProsoftNames. A missing key only
            // shows up later, when GetString is called.
            this.RsmListValues = new ResourceManager("be.cyladex.resources.Resources.ListValues", typeof(ProsoftNames).Assembly);
            this.RsmCatalog = new ResourceManager("be.cyladex.resources.Resources.TdsCatalog", typeof(ProsoftNames).Assembly);
            this.RsmInt = new ResourceManager("be.cyladex.resources.Resources.InputDefForm", typeof(ProsoftNames).Assembly);
            this.RsmOutp = new ResourceManager("be.cyladex.resources.Resources.OutputDefForm", typeof(ProsoftNames).Assembly);
            this.Rsm = new ResourceManager("be.cyladex.resources.Resources.ListForm", typeof(ProsoftNames).Assembly);
            this.RsmPS = new ResourceManager("be.cyladex.resources.NBTRes.ProSoftRes", typeof(ProsoftNames).Assembly);
            this.RsmPro = new ResourceManager("be.cyladex.resources.Resources.ProsoftNames", typeof(ProsoftNames).Assembly);
            this.RsmCategories = new ResourceManager("be.cyladex.resources.Resources.Categories", typeof(ProsoftNames).Assembly);

            // Header clicks change the sort column through UpdateSortOrder. The double-click
            // handler has an empty body.
            dtgList.ColumnHeaderMouseClick += dtgList_ColumnHeaderMouseClick;
            dtgList.ColumnHeaderMouseDoubleClick += dtgList_ColumnHeaderMouseDoubleClick;

            FrmMain = parent;

            // The designer's columns, if any, are replaced. Clear removes them and the four new
            // ones are added in display order. SortDataGrid and RowComparer address the third
            // column by position as Columns[2] and the others by the names SetupDataGrid assigns.
            this.Column1 = new DataGridViewTextBoxColumn();
            this.Column1.Name = "number";
            this.Column2 = new DataGridViewTextBoxColumn();
            this.Column3 = new DataGridViewTextBoxColumn();
            this.Column4 = new DataGridViewTextBoxColumn();

            // Column1 keeps a fixed pixel width, while the others share the remaining width in
            // proportion to FillWeight. With the weights 20, 20 and 40 and all visible, Column4
            // gets 40/80, half of the fill space. SetupDataGrid overwrites these values for each
            // list.
            this.Column1.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.Column2.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.Column3.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.Column4.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

            this.Column1.Width = 20;
            this.Column2.FillWeight = 20;
            this.Column3.FillWeight = 20;
            this.Column4.FillWeight = 40;

            dtgList.Columns.Clear();
            dtgList.Columns.Add(this.Column1);
            dtgList.Columns.Add(this.Column2);
            dtgList.Columns.Add(this.Column3);
            dtgList.Columns.Add(this.Column4);


            // mKind is the sub-list FillList tries to preselect: rooms, input interfaces, output
            // interfaces, local moods for functions, or cameras. A type outside these five keeps
            // mKind at 0 and leaves the title as the designer set it, so FillList adds no entries.
            this.mIndex = type;
            switch (mIndex)
            {
                case 101:
                    this.mKind = 101;
                    this.Text = this.Rsm.GetString("LIST_ROOMS");
                    break;
                case 203:
                    this.mKind = 211;
                    this.Text = this.Rsm.GetString("LIST_INTERFACES");
                    break;
                case 204:
                    this.mKind = 207;
                    this.Text = this.Rsm.GetString("LIST_OUTPUTS");
                    break;
                case 206:
                    this.mKind = (int)Functions.LMD;
                    this.Text = this.Rsm.GetString("LIST_FUNCTIONS");
                    break;
                case 218:
                    this.mKind = 218;
                    this.Text = this.Rsm.GetString("LIST_IPCAMERAS");
                    break;
            }
        }

        /// <summary>
        /// Same as the main constructor with no object to preselect.
        /// </summary>
        public FormList(FormMain parent, int type)
            : this(parent, type, null)
        {
        }

        /// <summary>
        /// Fills the combo with the sub-lists of the current family and selects the one whose Index
        /// equals mKind. That selection raises cmbList_SelectedIndexChanged, which performs the
        /// first FillDataGrid, so FillList must run after the constructor has set mIndex and mKind.
        /// It runs only from OnLoad.
        /// </summary>
        private void FillList()
        {
            // The items are cleared first, so the combo's SelectedIndex returns to -1 and the
            // selection below counts as a change that raises the event.
            this.cmbList.Items.Clear();

            switch (mIndex)
            {
                case 101:
                    this.grbInterfaces.Text = this.Rsm.GetString("SELECT_ROOM");
                    this.cmbList.Items.Add(new CmbObject(101, this.Rsm.GetString("ROOMS")));
                    this.cmbList.Items.Add(new CmbObject(152, this.Rsm.GetString("ROOMSECTIONS")));
                    break;
                case 204:
                    this.grbInterfaces.Text = this.Rsm.GetString("SELECT_OUTPUT");
                    this.cmbList.Items.Add(new CmbObject(207, this.Rsm.GetString("O_INTERFACES")));
                    this.cmbList.Items.Add(new CmbObject(208, this.Rsm.GetString("RELAY_LIST")));
                    this.cmbList.Items.Add(new CmbObject(209, this.Rsm.GetString("DIMMER_LIST")));
                    this.cmbList.Items.Add(new CmbObject(210, this.Rsm.GetString("MOTOR_LIST")));
                    this.cmbList.Items.Add(new CmbObject(219, this.Rsm.GetString("CEILINGFAN_LIST")));
                    this.cmbList.Items.Add(new CmbObject(222, this.Rsm.GetString("FAN_COIL_LIST")));
                    break;
                case 203:
                    this.grbInterfaces.Text = this.Rsm.GetString("SELECT_INPUT");
                    this.cmbList.Items.Add(new CmbObject(211, this.Rsm.GetString("I_INTERFACES")));
                    this.cmbList.Items.Add(new CmbObject(214, this.Rsm.GetString("INPUT_LIST")));
                    this.cmbList.Items.Add(new CmbObject(213, this.Rsm.GetString("SENS_ZONE_LIST")));
                    this.cmbList.Items.Add(new CmbObject(212, this.Rsm.GetString("AUD_ZONE_LIST")));
                    break;
                case 206:
                    this.grbInterfaces.Text = this.Rsm.GetString("SELECT_FUNCTION");
                    // In the function family each entry's Index is the numeric Functions value.
                    // FillDataGrid, SortDataGrid, btnNew_Click and dtgList_SelectionChanged switch
                    // on that value. The order of these calls is the order shown in the drop-down.
                    this.cmbList.AddItem((int)Functions.LMD, this.RsmPS.GetString("IDS_LMD"));
                    this.cmbList.AddItem((int)Functions.TLM, this.RsmPS.GetString("IDS_TLM"));
                    this.cmbList.AddItem((int)Functions.GMD, this.RsmPS.GetString("IDS_GMD"), true);
                    this.cmbList.AddItem((int)Functions.DIMG, this.RsmPS.GetString("IDS_DIMG"));
                    this.cmbList.AddItem((int)Functions.MTG, this.RsmPS.GetString("IDS_MTG"));
                    this.cmbList.AddItem((int)Functions.RGBG, this.RsmPS.GetString("IDS_RGBG"));
                    this.cmbList.AddItem((int)Functions.TWG, this.RsmPS.GetString("IDS_TWG"), true);

                    this.cmbList.AddItem((int)Functions.TIMFNC, this.RsmPS.GetString("IDS_Timed"));
                    this.cmbList.AddItem((int)Functions.MTN, this.RsmPS.GetString("IDS_Motion"));

                    this.cmbList.AddItem((int)Functions.CLC, this.RsmPS.GetString("IDS_CLC"));
                    this.cmbList.AddItem((int)Functions.VENTILATION_ENGINE, this.RsmPS.GetString("IDS_VentilationEngine"));
                    this.cmbList.AddItem((int)Functions.BTW, this.RsmPS.GetString("IDS_TC"));
                    this.cmbList.AddItem((int)Functions.RGB, this.RsmPS.GetString("IDS_RGB"));
                    this.cmbList.AddItem((int)Functions.STEP, this.RsmPS.GetString("IDS_STEP"));

                    this.cmbList.AddItem((int)Functions.MAPS, this.RsmPS.GetString("IDS_TpDisp"), true);

                    this.cmbList.AddItem((int)Functions.TRANS, this.RsmPS.GetString("IDS_Trans"));

                    this.cmbList.AddItem((int)Functions.FANFNC, this.RsmPS.GetString("IDS_FanFnc"));
                    this.cmbList.AddItem((int)Functions.VENTILATION_SYS, this.RsmPS.GetString("IDS_VentilationSystem"));
                    this.cmbList.AddItem((int)Functions.FANCOIL, this.RsmPS.GetString("IDS_FANCOIL"));
                    this.cmbList.AddItem((int)Functions.CONDITION, this.RsmPS.GetString("IDS_Cond"));
                    this.cmbList.AddItem((int)Functions.IF_ELSE, this.RsmPS.GetString("IDS_IfElseFnc"));
                    this.cmbList.AddItem((int)Functions.PROCESFNC, this.RsmPS.GetString("IDS_ProcesFnc"));
                    this.cmbList.AddItem((int)Functions.CALC, this.RsmPS.GetString("Calculation"), true);

                    this.cmbList.AddItem((int)Functions.MTRFNC, this.RsmPS.GetString("IDS_MotorFnc"));
                    this.cmbList.AddItem((int)Functions.FLAG, this.RsmPS.GetString("IDS_Flag"), true);

                    this.cmbList.AddItem((int)Functions.ASC, this.RsmPS.GetString("IDS_AstroClock"));

                    break;
                case 218:
                    this.grbInterfaces.Text = this.Rsm.GetString("SELECT_CAMERA");
                    this.cmbList.Items.Add(new CmbObject(218, this.RsmPS.GetString("CAMERA_OR_DOORPHONE")));
                    break;
            }

            // The loop does not stop at a match, so if several entries share mKind the last one is
            // selected. Selecting an entry raises cmbList_SelectedIndexChanged from inside this
            // loop.
            for (int i = 0; i < this.cmbList.Items.Count; i++)
            {
                if (((CmbObject)this.cmbList.Items[i]).Index == mKind)
                {
                    this.cmbList.SelectedIndex = i;
                }
            }

            // For the function family, if no entry matched, mKind is set to Functions.LMD and the
            // search runs again. The other families stay unselected and their grid stays empty.
            if (this.cmbList.SelectedIndex == -1 && this.mIndex == 206)
            {
                mKind = (int)Functions.LMD;
                for (int i = 0; i < this.cmbList.Items.Count; i++)
                {
                    if (((CmbObject)this.cmbList.Items[i]).Index == mKind)
                    {
                        this.cmbList.SelectedIndex = i;
                    }
                }
            }
        }

        /// <summary>
        /// Selects the row whose tagged object has the given address, makes it current, and scrolls
        /// to it. Rows are deselected as the loop passes them, up to the match. A match beyond row
        /// 10 is scrolled so that five rows show above it: i = 25 puts row 20 at the top, while i =
        /// 7 scrolls to the top. Called after a refill that an add or replace triggered.
        /// </summary>
        private void SelectItem(IAddressable addres)
        {
            for (int i = 0; i < dtgList.Rows.Count; i++)
            {
                this.dtgList.Rows[i].Selected = false;
                // Rows without the tuple tag are skipped. The match uses the address's Equals, not
                // object identity, so a replaced object with the same address is still found.
                if (dtgList.Rows[i].Tag is Tuple<int, IAddressableObject> data
                    && data.Item2.Address.Equals(addres))
                {
                    this.dtgList.Rows[i].Selected = true;
                    // Made current too: Edit acts on the current row.
                    this.dtgList.CurrentCell = this.dtgList.Rows[i].Cells[0];
                    if (i > 10)
                    {
                        this.dtgList.FirstDisplayedScrollingRowIndex = i - 5;
                    }
                    else
                    {
                        this.dtgList.FirstDisplayedScrollingRowIndex = 0;
                    }

                    break;
                }
            }
        }

        /// <summary>
        /// Rebuilds the grid for the current mKind. Each case picks a column layout through
        /// SetupDataGrid, points CurrentListeningChanggesCollection at its source collections, and
        /// builds a List&lt;ISortItem&gt;. SortDataGrid then turns that list into tagged, sorted
        /// rows, and the selection handler recomputes the buttons. Most cases keep only objects
        /// whose central unit is the active one. An mKind with no case produces an empty grid.
        /// </summary>
        private void FillDataGrid()
        {
            List<ISortItem> mSortList = new List<ISortItem>();
            CmbObject ic;
            CmbObject room;
            string shl = "";

            // Clearing first means each case starts from an empty grid. The row tags and the
            // current row are lost, which is why callers that want a row selected do so after this
            // method returns.
            this.dtgList.Rows.Clear();

            // Active central unit. The interface and element cases compare bus addresses or
            // Centrale values against its Nr, so items of other units are left out.
            CentralUnit mCentrale = WorkspaceContext.ProsoftWorkspaceContext.Current.ActiveCentralUnit;

            bool ShowCentrale = false;

            // Set only when the table has more than one central unit. The number column then
            // carries the unit's name or address, so equal numbers on different units can be told
            // apart.
            if (WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Centrales.Count > 1)
            {
                ShowCentrale = true;
            }

            switch (this.mKind)
            {
                // Input interfaces. The short name is the bus address text followed by the kind's
                // short name. The name CmbObject's Index is the table key, which
                // dtgList_SelectionChanged and StartEdit use to find the interface again.
                case 211:
                    SetupDataGrid(2);
                    this.CurrentListeningChanggesCollection = new INotifyCollectionChanged[]
                    {
                        WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.InputInterfaces
                    };
                    // i - interfaces
                    TTSortedList<int, InputInterface> tmpInput = WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.InputInterfaces;
                    for (int i = 0; i < tmpInput.Count; i++)
                    {
                        if (tmpInput.Values[i].BusAddress.CentralUnit == mCentrale.Nr)
                        {
                            shl = tmpInput.Values[i].BusAddress.ToString(ShowCentrale) + " " + WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.ShortNames.IntShort[tmpInput.Values[i].GetKind()];
                            ic = new CmbObject(tmpInput.Keys[i], tmpInput.Values[i].Name);
                            // SortingOrder overrides Index in RowComparer's number order, so this
                            // list sorts by bus address hash rather than by table key.
                            ic.SortingOrder = tmpInput.Values[i].BusAddress.GetHashCode();
                            mSortList.Add(new SortItemT<Interface>(shl, ic, tmpInput.Values[i]));
                        }
                    }

                    break;
                // One row per input on interfaces that can carry buttons. AddButtonsAsDigInput
                // receives the first input number to list: infrared inputs are listed from input 5
                // and IC4 inputs from input 6, while digital input interfaces list all inputs from
                // 0.
                case 214:                                   // input
                    this.SetupDataGrid(2);

                    var tmplist = WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.InputInterfaces;
                    this.CurrentListeningChanggesCollection = new INotifyCollectionChanged[]
                    {
                        WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.InputInterfaces
                    };

                    for (int i = 0; i < tmplist.Count; i++)
                    {
                        if (tmplist.Values[i].BusAddress.CentralUnit == mCentrale.Nr)
                        {
                            // The tests run in order, so an interface whose kind is in the
                            // digital-input group never reaches the infrared or IC4 test.
                            if (ProsoftClass.GetListGroup(tmplist.Values[i].GetKind()).Contains((int)Interfaces.DIGITAL_INPUT))
                            {
                                AddButtonsAsDigInput(tmplist.Values[i], 0, mSortList, ShowCentrale, tmplist.Keys[i]);
                            }
                            else if (tmplist.Values[i].Kind == Interfaces.INFRARED_INPUT)
                            {
                                AddButtonsAsDigInput(tmplist.Values[i], 5, mSortList, ShowCentrale, tmplist.Keys[i]);
                            }
                            else if (tmplist.Values[i].Kind == Interfaces.IC4_INPUT)
                            {
                                 AddButtonsAsDigInput(tmplist.Values[i], 6, mSortList, ShowCentrale, tmplist.Keys[i]);
                            }
                        }
                    }
                    break;
                case 212:

                    this.SetupDataGrid(2);
                    mSortList = new List<ISortItem>();

                    // Audio zones come from the AUDIO_ZONE function list, copied into a new
                    // TTDeviceList. That copy is both the source of the rows and the collection
                    // subscribed to.
                    TTDeviceList<int, TTAudioZone> mAudZones =
                        WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GetFunctionList<TTAudioZone>(Functions.AUDIO_ZONE).CreateGenericTTDeviceList();

                    this.CurrentListeningChanggesCollection = new INotifyCollectionChanged[]
                    {
                        mAudZones
                    };

                    for (int i = 0; i < mAudZones.Count; i++)
                    {
                        // Only zones on the active central unit. The short name is an optional
                        // unit name, the audio-zone prefix and the zone's Load. The name Index is
                        // the function-list key.
                        if (mAudZones.Values[i].Centrale == WorkspaceContext.ProsoftWorkspaceContext.Current.ActiveCentralUnit.Nr)
                        {
                            var shortName = "";
                            if (ShowCentrale)
                            {
                                shortName = mCentrale.Name + " ";
                            }

                            shortName = shortName + WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.ShortNames.FncShort[(int) Functions.AUDIO_ZONE];

                            shortName = shortName + " " + mAudZones.Values[i].Load;
                            shortName = shortName.PadLeft(2, '0');
                            mSortList.Add(new SortItemT<TTDevice>(shortName, new CmbObject(mAudZones.Keys[i], mAudZones.Values[i].Name), mAudZones.Values[i]));
                        }
                    }

                    break;
                case 213:                                       // sensors
                    this.SetupDataGrid(2);
                    mSortList = new List<ISortItem>();

                    // Free-standing sensors of the SENSOR_WF type. They are materialized with
                    // ToList and merged into the interface sensors below.
                    IEnumerable<TTSensor> sensorsList = WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Sensors.Values.Where(x => x.GetSensType() == (int)Sensors.SENSOR_WF).ToList();

                    // Sensors are gathered from every input interface and output interface (each
                    // passed through SwapInterface) and from GetTempInterfaces. The interfaces are
                    // flattened to their sensors and joined with the free sensors above. Compact,
                    // keyed on each sensor's address hash, is applied last. This case assigns no
                    // CurrentListeningChanggesCollection, so the previous subscription stays
                    // active.
                    foreach (var sensor in WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.InputInterfaces
                        .Select(x => WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.SwapInterface(x.Value))
                        .Union(WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.OutputInterfaces.Select(x => WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.SwapInterface(x.Value)))
                        .Union(WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GetTempInterfaces())
                        .SelectMany(x => x.Sensors.Values).Union(sensorsList)
                        .Compact(x => x.Address.GetHashCode(), x => x))
                    {
                        if (sensor.Centrale == WorkspaceContext.ProsoftWorkspaceContext.Current.ActiveCentralUnit.Nr)
                        {
                            var shortName = "";
                            if (ShowCentrale)
                            {
                                shortName = mCentrale.Name + " ";
                            }

                            shortName = shortName + WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.ShortNames.FncShort[(int) Functions.SENS];

                            shortName = shortName + " " + sensor.Load;
                            shortName = shortName.PadLeft(2, '0');
                            var sensorType = sensor.GetSensorTypeShortName();
                            if (!string.IsNullOrEmpty(sensorType))
                            {
                                shortName += " " + sensorType;
                            }
                            // The name Index is the sensor's hash code. StartEdit does not use it:
                            // its sensor branch looks the sensor up by address instead.
                            mSortList.Add(new SortItemT<TTDevice>(shortName, new CmbObject(sensor.GetHashCode(), sensor.BaseName), sensor));
                        }
                    }

                    break;
                // Output interfaces, built exactly like the input-interface list: the short name
                // is the bus address and the kind's short name, the Index is the table key, and
                // SortingOrder is the bus address hash.
                case 207:                                   // output interface   
                    this.SetupDataGrid(2);
                    this.CurrentListeningChanggesCollection = new INotifyCollectionChanged[]
                    {
                        WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.OutputInterfaces
                    };

                    var tmplist2 = WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.OutputInterfaces;
                    for (int i = 0; i < tmplist2.Count; i++)
                    {
                        if (tmplist2.Values[i].BusAddress.CentralUnit == mCentrale.Nr)
                        {

                            shl = tmplist2.Values[i].BusAddress.ToString(ShowCentrale) + " " + WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.ShortNames.IntShort[tmplist2.Values[i].GetKind()];

                            ic = new CmbObject(tmplist2.Keys[i], tmplist2.Values[i].Name);
                            ic.SortingOrder = tmplist2.Values[i].BusAddress.GetHashCode();

                            mSortList.Add(new SortItemT<Interface>(shl, ic, tmplist2.Values[i]));
                        }
                    }
                    break;
                // Relays of output interfaces on the active unit, shown with number, room,
                // category and name. The number is RelStart plus the relay's key on its interface:
                // RelStart 17 and key 2 give "REL 19".
                case 208:                                       // Relays

                    this.SetupDataGrid(4);
                    var output = WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.OutputInterfaces;
                    this.CurrentListeningChanggesCollection = new INotifyCollectionChanged[]
                    {
                        WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.OutputInterfaces
                    };

                    for (int i = 0; i < output.Count; i++)
                    {
                        if (output.Values[i].mRelays.Count > 0 && output.Values[i].BusAddress.CentralUnit == mCentrale.Nr)
                        {
                            var f = output.Values[i];
                            foreach (var rl in f.mRelays)
                            {
                                // Taken together, the three nested tests keep a relay only when
                                // its interface is not a special relay interface and the relay's
                                // Option flag is false.
                                if (
                                    !((f.Kind == Interfaces.QUAD_RELAY_INTERFACE || f.Kind == Interfaces.RELAY_OUTPUT_INTERFACE) &&
                                      rl.Value.Option))
                                {
                                    if (!f.IsSpecialRelayInterface())
                                    {
                                        if (!(!f.IsSpecialRelayInterface() &&
                                              rl.Value.Option))
                                        {
                                            if (ShowCentrale)
                                            {
                                                shl = "REL " + CentralUnit.GetCentralUnitName(mCentrale.Nr) + " " + (f.RelStart + rl.Key);
                                            }
                                            else
                                            {
                                                shl = "REL " + (f.RelStart + rl.Key);
                                            }

                                            // The room and category cells hold CmbObjects with the
                                            // id as Index and the display name as text.
                                            // RowComparer orders categories by that Index and
                                            // rooms by that text.
                                            room = new CmbObject(rl.Value.Room, WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GetRoomName(rl.Value.Room));
                                            ic = new CmbObject(rl.Value.Icon, WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GetIconDisplayName(rl.Value.Icon, true));

                                            // The name Index is the relay's Load. It becomes the
                                            // row tag's Item1, which StartEdit uses to find the
                                            // relay's key on the owner interface.
                                            CmbObject name = new CmbObject(rl.Value.Load, rl.Value.Name);
                                            mSortList.Add(new SortItemT<TTDevice>(shl, room, ic, name, rl.Value));
                                        }
                                    }
                                }
                            }
                        }
                    }
                    break;
                // Dimmers can belong to output or input interfaces, so both collections are
                // scanned, and both are subscribed so a change in either refills the grid. The
                // number is DimStart plus the dimmer's key, and the name Index is the dimmer's
                // Load.
                case 209:                                       // Dimmer || I-OP4, DMR4S
                    this.SetupDataGrid(4);
                    var mTotalList = WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.OutputInterfaces;
                    this.CurrentListeningChanggesCollection = new INotifyCollectionChanged[]
                    {
                        WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.OutputInterfaces,
                        WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.InputInterfaces
                    };
                    for (int i = 0; i < mTotalList.Count; i++)
                    {
                        if (mTotalList.Values[i].mDimmers.Count > 0 && mTotalList.Values[i].BusAddress.CentralUnit == mCentrale.Nr)
                        {
                            OutputInterface mInterface = mTotalList.Values[i];
                            foreach (var item in mInterface.mDimmers)
                            {
                                if (ShowCentrale)
                                {
                                    shl = "DIM " + CentralUnit.GetCentralUnitName(mCentrale.Nr) + " " + (mInterface.DimStart + item.Key);
                                }
                                else
                                {
                                    shl = "DIM " + (mInterface.DimStart + item.Key);
                                }
                                room = new CmbObject(item.Value.Room, WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GetRoomName(item.Value.Room));
                                ic = new CmbObject(item.Value.Icon, WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GetIconDisplayName(item.Value.Icon, true));
                                CmbObject name = new CmbObject(item.Value.Load, item.Value.Name);
                                mSortList.Add(new SortItemT<TTDevice>(shl, room, ic, name, item.Value));
                            }
                        }
                    }

                    // Dimmers of input interfaces get the same row layout as those of output
                    // interfaces, so both kinds sort together in one list.
                    var mTotalList2 = WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.InputInterfaces;
                    for (int i = 0; i < mTotalList2.Count; i++)
                    {
                        if (mTotalList2.Values[i].mDimmers.Count > 0 && mTotalList2.Values[i].BusAddress.CentralUnit == mCentrale.Nr)
                        {
                            InputInterface mInterface = mTotalList2.Values[i];
                            foreach (var item in mInterface.mDimmers)
                            {
                                if (ShowCentrale)
                                {
                                    shl = "DIM " + CentralUnit.GetCentralUnitName(mCentrale.Nr) + " " + (mInterface.DimStart + item.Key);
                                }
                                else
                                {
                                    shl = "DIM " + (mInterface.DimStart + item.Key);
                                }
                                room = new CmbObject(item.Value.Room, WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GetRoomName(item.Value.Room));
                                ic = new CmbObject(item.Value.Icon, WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GetIconDisplayName(item.Value.Icon, true));
                                CmbObject name = new CmbObject(item.Value.Load, item.Value.Name);
                                mSortList.Add(new SortItemT<TTDevice>(shl, room, ic, name, item.Value));
                            }
                        }
                    }
                    break;
                // Motors of output interfaces on the active unit. The number is MotStart plus the
                // motor's key, and the name Index is the Load, used by StartEdit the same way as
                // for relays.
                case 210:                                       // Motors
                    this.SetupDataGrid(4);
                    this.CurrentListeningChanggesCollection = new INotifyCollectionChanged[]
                    {
                        WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.OutputInterfaces
                    };

                    var tmplist3 = WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.OutputInterfaces;
                    for (int i = 0; i < tmplist3.Count; i++)
                    {
                        if (tmplist3.Values[i].mMotors.Count > 0 && tmplist3.Values[i].BusAddress.CentralUnit == mCentrale.Nr)
                        {
                            OutputInterface tmpInterface = tmplist3.Values[i];
                            foreach (var item in tmpInterface.mMotors)
                            {
                                if (ShowCentrale)
                                {
                                    shl = "MOT " + CentralUnit.GetCentralUnitName(mCentrale.Nr) + " " + (tmpInterface.MotStart + item.Key);
                                }
                                else
                                {
                                    shl = "MOT " + (tmpInterface.MotStart + item.Key);
                                }
                                room = new CmbObject(item.Value.Room, WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GetRoomName(item.Value.Room));
                                ic = new CmbObject(item.Value.Icon, WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GetIconDisplayName(item.Value.Icon, true));

                                CmbObject name = new CmbObject(item.Value.Load, item.Value.Name);
                                mSortList.Add(new SortItemT<TTDevice>(shl, room, ic, name, item.Value));
                            }
                        }
                    }
                    break;
                // No SetupDataGrid call here. FillMultiSpeedFanDataGrid sets the layout for each
                // item it adds, so with no matching fans the grid keeps the previous list's
                // columns.
                case 219: // ceiling fan
                    this.CurrentListeningChanggesCollection = new INotifyCollectionChanged[]
                     {
                        WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.OutputInterfaces
                     };
                    mSortList = this.FillMultiSpeedFanDataGrid(Functions.CEILINGFAN, true, ShowCentrale, mCentrale);
                    break;

                // Fan coils use the two-column layout (no room or category), and their value is
                // not in SortDataGrid's four-column group, so they get its default row layout.
                case 222:
                    this.CurrentListeningChanggesCollection = new INotifyCollectionChanged[]
                    {
                        WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.OutputInterfaces
                    };
                    mSortList = this.FillMultiSpeedFanDataGrid(Functions.FANCOIL, false, ShowCentrale, mCentrale);
                        break;
                // Local moods, without those IsInternalLocalMood marks internal. They are copied
                // into a new list, while the subscription stays on the table's Localmoods.
                case 8:                                             // LMD
                    this.SetupDataGrid(4);
                    this.CurrentListeningChanggesCollection = new INotifyCollectionChanged[]
                    {
                        WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Localmoods
                    };
                    var lmdDictionary = WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Localmoods.Where(x => !x.Value.IsInternalLocalMood());
                    var lmdList = new TTDeviceList<int,TTLocalMood>();
                    foreach (var kvp in lmdDictionary)
                    {
                        lmdList.Add(kvp.Key, kvp.Value);
                    }
                    // This call passes false for ShowCentrale and false for ShowAllCentralUnits,
                    // so there is no unit prefix and moods of other units between 1 and 10 are
                    // skipped.
                    mSortList.AddRange(FillDataGridRows(lmdList,WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.ShortNames.FncShort[(int)Functions.LMD],false,false,true));
                    break;
                case 42:                                            // TWG
                    this.SetupDataGrid(4);
                    this.CurrentListeningChanggesCollection = new INotifyCollectionChanged[]
                    {
                        WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.TunableWhiteGroups
                    };
                    mSortList.AddRange(FillDataGridRows(WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.TunableWhiteGroups, WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.ShortNames.FncShort[(int)Functions.TWG], ShowCentrale));

                    break;
                // Astro clocks, built with the three-argument overload of FillDataGridRows: active
                // unit only, hidden loads included.
                case (int)Functions.ASC:               // Astroclock
                    this.SetupDataGrid(2);
                    this.CurrentListeningChanggesCollection = new INotifyCollectionChanged[]
                    {
                        WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.AstroClocks
                    };
                    mSortList.AddRange(FillDataGridRows(WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.AstroClocks, WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.ShortNames.FncShort[(int)Functions.ASC], ShowCentrale));
                    break;
                case (int)Functions.BTW:               // BasicTcDimmer
                    this.SetupDataGrid(4);
                    this.CurrentListeningChanggesCollection = new INotifyCollectionChanged[]
                    {
                        WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.TunableWhites
                    };
                    mSortList.AddRange(FillDataGridRows(WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.TunableWhites, WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.ShortNames.FncShort[(int)Functions.BTW], ShowCentrale));
                    break;

                case 40:                                            // MTG
                    this.SetupDataGrid(4);
                    this.CurrentListeningChanggesCollection = new INotifyCollectionChanged[]
                    {
                        WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.MotorGroups
                    };
                    mSortList.AddRange(FillDataGridRows(WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.MotorGroups, WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.ShortNames.FncShort[40], ShowCentrale));
                    break;
                case 13:                                            // DIMG
                    this.SetupDataGrid(4);
                    this.CurrentListeningChanggesCollection = new INotifyCollectionChanged[]
                    {
                        WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.DimmerGroups
                    };
                    mSortList.AddRange(FillDataGridRows(WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.DimmerGroups, WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.ShortNames.FncShort[(int)Functions.DIMG], ShowCentrale));
                    break;
                case 41:                                             // RGBG
                    this.SetupDataGrid(4);
                    this.CurrentListeningChanggesCollection = new INotifyCollectionChanged[]
                    {
                        WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.RgbGroups
                    };
                    mSortList.AddRange(FillDataGridRows(WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.RgbGroups, WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.ShortNames.FncShort[(int)Functions.RGBG], ShowCentrale));
                    break;
                case 217:                                             // RGB
                    this.SetupDataGrid(4);
                    this.CurrentListeningChanggesCollection = new INotifyCollectionChanged[]
                    {
                        WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Rgbs
                    };
                    mSortList.AddRange(FillDataGridRows(WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Rgbs, WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.ShortNames.FncShort[(int)Functions.RGB], ShowCentrale));
                    break;

                case 12:                                            // MTN
                    this.SetupDataGrid(2);
                    this.CurrentListeningChanggesCollection = new INotifyCollectionChanged[]
                    {
                        WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.MotionDetectors
                    };
                    // Only motion detectors with Load below 500 are listed. ShowCentrale and
                    // ShowAllCentralUnits are both true, so detectors of every central unit appear
                    // with a unit prefix.
                    mSortList.AddRange(FillDataGridRows(WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GetFunctionList
                                                        <TTMotionDetector>(Functions.MTN)
                                                                .Where(x => x.Value.Load < 500).CreateGenericTTDeviceList(),
                                                        WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.ShortNames.FncShort[(int)Functions.MTN],
                                                        true, true, true));
                    break;
                // Constant light controllers of all central units, always prefixed with the unit
                // name.
                case 25:                        // Constant Light Controller
                    this.SetupDataGrid(4);
                    this.CurrentListeningChanggesCollection = new INotifyCollectionChanged[]
                   {
                        WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.ConstantLightControls
                   };
                    mSortList.AddRange(this.FillDataGridRows(WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.ConstantLightControls,
                                       WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.ShortNames.FncShort[(int)Functions.CLC], true, true, true));
                    break;
                // Timed functions of all central units, without a unit prefix.
                case 5:                                        // TMFNC
                    this.SetupDataGrid(4);
                    this.CurrentListeningChanggesCollection = new INotifyCollectionChanged[]
                    {
                        WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.TimedFncs
                    };
                    mSortList.AddRange(this.FillDataGridRows(WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.TimedFncs, WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.ShortNames.FncShort[(int)Functions.TIMFNC], false, true, true));
                    break;

                case (int)Functions.VideoAudioDoorPhone:                                        // AVDP
                    this.SetupDataGrid(2);
                    this.CurrentListeningChanggesCollection = new INotifyCollectionChanged[]
                    {
                        WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.VideoDoorPhones
                    };
                    mSortList.AddRange(this.FillDataGridRows(WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.VideoDoorPhones, WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.ShortNames.FncShort[(int)Functions.VideoAudioDoorPhone], false));
                    break;
                case 6:                                        // MTRFNC
                    this.SetupDataGrid(4);
                    this.CurrentListeningChanggesCollection = new INotifyCollectionChanged[]
                    {
                        WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.MotorFncs
                    };
                    // Only entries of the MTRFNC list that are TTMotorFnc instances are kept,
                    // rebuilt as a TTSortedList keyed like the function list. The subscription is
                    // on MotorFncs.
                    TTSortedList<int, TTMotorBase> motorDictionary
                        = new TTSortedList<int, TTMotorBase>(
                        WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GetFunctionList<TTMotorBase>(Functions.MTRFNC)
                                    .Where(x => x.Value is TTMotorFnc)
                                    .ToDictionary(x => x.Key, x=> x.Value));
                    mSortList.AddRange(FillDataGridRows(motorDictionary,
                                                        WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.ShortNames.FncShort[(int)Functions.MTRFNC],
                                                        ShowCentrale,
                                                        true,
                                                        true));
                    break;

                case 7:                                        // FANFNC
                    this.SetupDataGrid(2);
                    this.CurrentListeningChanggesCollection = new INotifyCollectionChanged[]
                    {
                        WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.FanFncs
                    };
                    mSortList.AddRange(FillDataGridRows(WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.FanFncs, WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.ShortNames.FncShort[(int)Functions.FANFNC], false));
                    break;
                // Two function lists share this grid: ventilation systems and photo detectors,
                // each with its own short-name prefix. Only VentFncs is subscribed.
                case 19:                                                // VENTILATION_SYS
                    {
                        this.SetupDataGrid(4);
                        this.CurrentListeningChanggesCollection = new INotifyCollectionChanged[]
                        {
                            WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.VentFncs
                        };

                        // Each list is read through GetFunctionList<TTOutput> and rebuilt as a
                        // sorted list so FillDataGridRows can index Keys and Values.
                        var ventFncDict = WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GetFunctionList<TTOutput>(Functions.VENTILATION_SYS)
                                                    .ToDictionary(x => x.Key, x => x.Value).ToTTSortedList();

                        var photoDetectorDict = WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GetFunctionList<TTOutput>(Functions.PHOTO_DETECTOR)
                            .ToDictionary(x => x.Key, x => x.Value).ToTTSortedList();
                        mSortList.AddRange(FillDataGridRows(ventFncDict,
                            WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.ShortNames.FncShort[(int) Functions.VENTILATION_SYS],
                            ShowCentrale, true, true));
                        mSortList.AddRange(FillDataGridRows(photoDetectorDict,
                            WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.ShortNames.FncShort[(int) Functions.PHOTO_DETECTOR],
                            ShowCentrale, true, true));
                        break;
                    }
                // Ventilation engines of all units. dtgList_SelectionChanged later blocks copy and
                // delete for engines whose output function is a photo detector.
                case 18:                                        // VE
                    this.SetupDataGrid(4);
                    this.CurrentListeningChanggesCollection = new INotifyCollectionChanged[]
                    {
                        WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.VentilationEngines
                    };
                    mSortList.AddRange(FillDataGridRows(WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.VentilationEngines, 
                        WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.ShortNames.FncShort[(int)Functions.VENTILATION_ENGINE], false, true, true));
                    break;
                case 22:                                        // FANCOIL
                    this.SetupDataGrid(2);
                    this.CurrentListeningChanggesCollection = new INotifyCollectionChanged[]
                    {
                        WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.FanCoilFncs
                    };
                    TTSortedList<int, TTFanCoil> fanCoilDict =
                        WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GetFunctionList<TTFanCoil>(Functions.FANCOIL)
                            .ToDictionary(x => x.Key, x => x.Value).ToTTSortedList();

                    mSortList.AddRange(FillDataGridRows(fanCoilDict,
                        WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.ShortNames.FncShort[(int)Functions.FANCOIL],
                        ShowCentrale, true, true));
                    break;
                case 9:                                             // TLM
                    this.SetupDataGrid(4);
                    this.CurrentListeningChanggesCollection = new INotifyCollectionChanged[]
                    {
                        WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.TimedLocalMoods
                    };
                    mSortList.AddRange(FillDataGridRows(WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.TimedLocalMoods, WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.ShortNames.FncShort[(int)Functions.TLM], false, true, true));
                    break;
                case 118:                                             // step function
                    this.SetupDataGrid(4);
                    this.CurrentListeningChanggesCollection = new INotifyCollectionChanged[]
                    {
                        WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Stepfuncties
                    };
                    mSortList.AddRange(FillDataGridRows(WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Stepfuncties, WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.ShortNames.FncShort[(int)Functions.STEP], false, true, true));
                    break;
                case 10:                                            // GMD
                    this.SetupDataGrid(4);
                    this.CurrentListeningChanggesCollection = new INotifyCollectionChanged[]
                    {
                        WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Generalmoods
                    };
                    mSortList.AddRange(FillDataGridRows(WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Generalmoods, WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.ShortNames.FncShort[(int)Functions.GMD], false, true, true));
                    break;
                case 11:                                            // TRANS
                    this.SetupDataGrid(2);
                    this.CurrentListeningChanggesCollection = new INotifyCollectionChanged[]
                    {
                        WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.TransparentFncs
                    };
                    mSortList.AddRange(FillDataGridRows(WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.TransparentFncs, WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.ShortNames.FncShort[(int)Functions.TRANS], false, true, true));
                    break;
                // Messages, e-mails and alarms share this grid and all three collections are
                // subscribed. The rows are appended in that order. E-mails pass showHidden false,
                // so e-mails with Load of 501 or more are not shown.
                case 54:                                            // MAPS
                    this.SetupDataGrid(2);
                    this.CurrentListeningChanggesCollection = new INotifyCollectionChanged[]
                    {
                        WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Messages,
                        WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Emails,
                        WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Alarms
                    };
                    mSortList.AddRange(FillDataGridRows(WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Messages, WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.ShortNames.FncShort[(int)Functions.MAPS], false, true, true));
                    List<ISortItem> mEmailandAlarmList = FillDataGridRows(WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Alarms, WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.ShortNames.FncShort[(int)Functions.ALARM], false, true, true);
                    List<ISortItem> mEmailandAlarmList2 = FillDataGridRows(WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Emails, WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.ShortNames.FncShort[(int)Functions.EMAIL], false, true, false);
                    mSortList.AddRange(mEmailandAlarmList2);
                    mSortList.AddRange(mEmailandAlarmList);
                    break;
                case 60:                                            // CONDITION
                    this.SetupDataGrid(2);
                    this.CurrentListeningChanggesCollection = new INotifyCollectionChanged[]
                    {
                        WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Conditions
                    };
                    mSortList.AddRange(FillDataGridRows(WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Conditions, WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.ShortNames.FncShort[(int)Functions.CONDITION], false, true, true));
                    break;
                case 3:                                             // PROCESFNC
                    this.SetupDataGrid(2);
                    this.CurrentListeningChanggesCollection = new INotifyCollectionChanged[]
                    {
                        WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Procesfncs
                    };
                    mSortList.AddRange(FillDataGridRows(WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Procesfncs, WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.ShortNames.FncShort[(int)Functions.PROCESFNC], false, true, true));
                    break;
                case (int)Functions.CALC:
                    this.SetupDataGrid(2);
                    this.CurrentListeningChanggesCollection = new INotifyCollectionChanged[]
                    {
                        WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Calculations
                    };
                    mSortList.AddRange(FillDataGridRows(WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Calculations,
                        WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.ShortNames.FncShort[(int)Functions.CALC],
                        false, true, true));
                    break;
                case 4:                                          // IF_ELSE
                    this.SetupDataGrid(2);
                    this.CurrentListeningChanggesCollection = new INotifyCollectionChanged[]
                    {
                        WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.IfElseFncs
                    };
                    mSortList.AddRange(FillDataGridRows(WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.IfElseFncs, WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.ShortNames.FncShort[(int)Functions.IF_ELSE], false, true, true));
                    break;
                case 15:                                        // FLAG
                    this.SetupDataGrid(4);
                    this.CurrentListeningChanggesCollection = new INotifyCollectionChanged[]
                    {
                        WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Flags
                    };
                    mSortList.AddRange(FillDataGridRows(WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Flags, WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.ShortNames.FncShort[(int)Functions.FLAG], false, true, true));
                    break;
                // With more than two room groups a third column shows each room's group. Otherwise
                // only the number and name columns appear.
                case 101:
                    if (WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.RoomGroups.Count > 2)
                    {
                        // we need columns for rooms and typgroup
                        this.SetupDataGrid(3);
                    }
                    else
                    {
                        // we need only columns for rooms
                        this.SetupDataGrid(2);
                    }

                    this.CurrentListeningChanggesCollection = new INotifyCollectionChanged[]
                    {
                        WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Rooms
                    };
                    // FillDataGridRooms stores the room group in the item's Icon slot and leaves
                    // Room null. SortDataGrid's rooms branch writes that slot into the third
                    // column, which SetupDataGrid(3) names "room".
                    mSortList.AddRange(FillDataGridRooms(WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Rooms, WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.ShortNames.FncShort[(int)Functions.ROOM]));
                    // Drops the first item built, so the first room with a non-blank name in list
                    // order is never listed. An empty list throws ArgumentOutOfRangeException
                    // here.
                    mSortList.RemoveAt(0);
                    break;
                case 152:
                    this.SetupDataGrid(2);

                    this.CurrentListeningChanggesCollection = new INotifyCollectionChanged[]
                    {
                        WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.RoomGroups
                    };
                    mSortList.AddRange(FillDataGridRows(WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.RoomGroups, WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.ShortNames.FncShort[152], false));
                    // Room groups: the first group in list order is dropped the same way.
                    mSortList.RemoveAt(0);
                    break;
            }

            // Rows exist only after this call. The selection handler is invoked directly so that
            // the buttons match the new rows even if no selection event fires.
            this.SortDataGrid(mSortList);
            dtgList_SelectionChanged(null, null);
        }

        /// <summary>
        /// Lists the fan-type outputs (fans and ventilation outputs) of output interfaces on the
        /// given unit that belong to the requested function. Each item's number is its key on the
        /// interface. showIconRoom selects the four-column layout with room and category; otherwise
        /// only number and name appear.
        /// </summary>
        private List<ISortItem> FillMultiSpeedFanDataGrid(Functions functions, bool showIconRoom, bool ShowCentrale,
            CentralUnit centralUnit)
        {
            var mSortList = new List<ISortItem>();
            var mTotalList = WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.OutputInterfaces;
            foreach (var tmpInterface in mTotalList.Values)
            {
                if (tmpInterface.mFans.Count >= 0 && tmpInterface.BusAddress.CentralUnit == centralUnit.Nr)
                {
                    // Both dictionaries are turned into KeyValuePair<int, TTOutput> so they can be
                    // joined with Union. Union drops an entry that is equal, key and value, to one
                    // already yielded.
                    foreach (var item in tmpInterface.mFans.Select(x => new KeyValuePair<int, TTOutput>(x.Key, x.Value)).Union(tmpInterface.mVentilation.Select(x => new KeyValuePair<int, TTOutput>(x.Key, x.Value))))
                    {
                        if (item.Value.Address.mFnc != (int) functions)
                        {
                            break;
                        }

                        // The prefix comes from a fresh ShortNames instance, not from the table's
                        // ShortNames that the other cases read.
                        var shl = new ShortNames().FncShort[(int)functions];
                        if (ShowCentrale)
                        {
                            shl = shl + CentralUnit.GetCentralUnitName(centralUnit.Nr) + " " + item.Key;
                        }
                        else
                        {
                            shl = shl + item.Key;
                        }

                        // The name Index is the key minus one. StartEdit's fan lookup compares
                        // keys by Load instead.
                        var name = new CmbObject(item.Key - 1, item.Value.Name);

                        // The layout call sits inside the loop and repeats for every item. All
                        // items of one call use the same mode, so the result is the same as one
                        // call.
                        if (showIconRoom)
                        {
                            SetupDataGrid(4);
                            var room = new CmbObject(item.Value.Room,
                                WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GetRoomName(item.Value.Room));

                            var ic = new CmbObject(item.Value.Icon,
                                WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GetIconDisplayName(item.Value.Icon, true));
                            mSortList.Add(new SortItemT<TTDevice>(shl, room, ic, name, item.Value));
                        }
                        else
                        {
                            SetupDataGrid(2);
                            mSortList.Add(new SortItemT<TTDevice>(shl, name, item.Value));
                        }
                    }
                }
            }

            return mSortList;
        }

        /// <summary>
        /// Adds one row for each existing button from startIndex up to InpCount - 1; inputs without
        /// a button are skipped. The number cell is "INP" plus InpStart + i, prefixed by the active
        /// unit's name when several units exist.
        /// </summary>
        private void AddButtonsAsDigInput(InputInterface inputInterface, int startIndex, List<ISortItem> sortlist, bool showCentrale, int key)
        {
            for (int i = startIndex; i < inputInterface.InpCount; i++)
            {
                var btn = inputInterface.GetButtonForKey(i);
                if (btn != null)
                {
                    string shl = "";
                    if (showCentrale)
                    {
                        shl = CentralUnit.GetCentralUnitName(WorkspaceContext.ProsoftWorkspaceContext.Current.ActiveCentralUnit.Nr) + " ";
                    }
                    shl = shl + "INP " + ((inputInterface.InpStart) + i);

                    // The row text is the button's Comment when it is not blank. Otherwise it is
                    // the interface name followed by ": " and the 1-based IndexOnInterface; motion
                    // detector buttons get the bare interface name.
                    string itemName = btn.Comment != null && btn.Comment.Trim().Length > 0 ? btn.Comment : inputInterface.Name + ((btn is MotionDetectorButton) ? "" : ": " + (btn.IndexOnInterface + 1));

                    // Packs the interface key and input number into one int. Key 3 and input 5
                    // give 53, and StartEdit and RowComparer unpack it as 53 % 16 = 5 and (53 - 5)
                    // / 16 = 3. This round trip works only while i stays below 16.
                    CmbObject name = new CmbObject((key * 16 + i), itemName);

                    sortlist.Add(new SortItemT<TTDevice>(shl, name, btn));
                }
            }
        }

        /// <summary>
        /// Writes the built items into rows whose cell order matches the columns SetupDataGrid
        /// named, tags each row, records rowToSelect, sorts, and sets the sort glyph. The layout is
        /// chosen by sortOption, the selected combo Index.
        /// </summary>
        private void SortDataGrid(List<ISortItem> sortlist)
        {
            var sortOption = 0;
            // With no selected combo entry, SelectedItem is null. The NullReferenceException lands
            // in the catch and sortOption stays 0, which takes the default layout.
            try
            {
                sortOption = this.cmbList.SelectedItem.Index;
            }
            catch (Exception)
            {
                sortOption = 0;
            }

            switch (sortOption)
            {
                // Four-column lists. The order of room and category values here has to match
                // SetupDataGrid: when ClsGlb.sortorder is 2, Column2 is named "icon", so the icon
                // goes second; in every other case the room goes second.
                case 5:                                   // TIMFNC
                case 6:                                   // MTRFNC
                case 8:                                   // LMD
                case (int)Functions.TLM:                                   // TLM
                case 10:                                  // GMD
                case 13:                                  // DIMG
                case 15:                                  // FLAG
                case 18:                                  // VE
                case 19:                                  // VENTILATION_SYS
                case 25:                                  // CLC
                case 40:                                  // MTG
                case (int)Functions.RGBG:                                  // RGBG
                case (int)Functions.TWG:                                  // TWG
                case (int)Functions.STEP:
                case 208:                                 // RELAYS
                case 209:                                 // DIMMERS
                case 210:                                 // MOTORS
                case (int)Functions.RGB:                  // RGB color
                case 219: // ceiling fan
                case 220:  // TC_DIMMER
                    if (ClsGlb.sortorder == 2)
                    {
                        foreach (ISortItem item in sortlist)
                        {
                            var row = this.dtgList.Rows.Add(item.ShortName, item.Icon, item.Room, item.Name);
                            this.dtgList.Rows[row].Tag = new Tuple<int, IAddressableObject>(item.Name.Index, item.GetDataObject() as IAddressableObject);
                        }
                    }
                    else
                    {
                        foreach (ISortItem item in sortlist)
                        {
                            var row = this.dtgList.Rows.Add(item.ShortName, item.Room, item.Icon, item.Name);
                            this.dtgList.Rows[row].Tag = new Tuple<int, IAddressableObject>(item.Name.Index, item.GetDataObject() as IAddressableObject);
                        }
                    }

                    break;

                // Rooms: number, name, then the room-group CmbObject kept in Icon, which fills the
                // "room" column of SetupDataGrid(3). When SetupDataGrid(2) was used, that value
                // lands in the hidden third column.
                case 101:                                           // ROOMS
                    foreach (ISortItem item in sortlist)
                    {
                        var row = this.dtgList.Rows.Add(item.ShortName, item.Name, item.Icon);
                        this.dtgList.Rows[row].Tag = new Tuple<int, IAddressableObject>(item.Name.Index, item.GetDataObject() as IAddressableObject);
                        if (row > -1 && item.GetDataObject() != null && item.GetDataObject() == this.objectToSelect)
                        {
                            this.rowToSelect = this.dtgList.Rows[row];
                        }
                    }

                    break;

                // Two-column lists. The data object itself is written into the third column, which
                // the two-column layout hides. A three-value Rows.Add would still be needed here
                // whatever lands in that third column.
                default:
                    foreach (ISortItem item in sortlist)
                    {
                        // Rows.Add returns the new row's index, which is used to attach the tag
                        // right away.
                        int row = this.dtgList.Rows.Add(item.ShortName, item.Name, item.GetDataObject());
                        this.dtgList.Rows[row].Tag = new Tuple<int, IAddressableObject>(item.Name.Index, item.GetDataObject() as IAddressableObject);
                        // This branch and the rooms' record the row for objectToSelect, matching
                        // the object by reference.
                        if (row > -1 && item.GetDataObject() != null && item.GetDataObject() == this.objectToSelect)
                        {
                            this.rowToSelect = this.dtgList.Rows[row];
                        }
                    }

                    break;
            }

            this.dtgList.ScrollBars = ScrollBars.None;
            this.dtgList.ScrollBars = ScrollBars.Vertical;

            // SortedColumn is the column we use for sorting
            int SortedColumn = this.dtgList.Columns.IndexOf(this.dtgList.Columns["number"]);

            // Picks the column that gets the sort glyph. The default is "number"; sortorder 1 and
            // 2 move the glyph to "room" or "icon" only while the third column is visible, and 3
            // moves it to "name". This only affects the glyph, not the comparer.
            switch (ClsGlb.sortorder)
            {
                case 1:
                    if (this.dtgList.Columns[2].Visible)
                    { SortedColumn = this.dtgList.Columns.IndexOf(this.dtgList.Columns["room"]); }
                    break;
                case 2:
                    if (this.dtgList.Columns[2].Visible)
                    { SortedColumn = this.dtgList.Columns.IndexOf(this.dtgList.Columns["icon"]); }
                    break;
                case 3:
                    SortedColumn = this.dtgList.Columns.IndexOf(this.dtgList.Columns["name"]);
                    break;
            }

            // The comparer receives whether the third column is visible. When it is hidden, the
            // room and category modes fall back to number order.
            this.dtgList.Sort(new RowComparer(this.dtgList.Columns[2].Visible, sortOption, this));
            // Mono's Sort keeps the selected row but drops the current cell, which Edit acts on.
            if (this.dtgList.SelectedRows.Count > 0) this.dtgList.CurrentCell = this.dtgList.SelectedRows[0].Cells[0];

            // The sort column is marked Descending and all others None. FormList_KeyDown relies on
            // exactly one Descending glyph to find the current sort column.
            for (int i = 0; i < this.dtgList.Columns.Count; i++)
            {
                if (i == SortedColumn)
                {
                    this.dtgList.Columns[i].HeaderCell.SortGlyphDirection = SortOrder.Descending;
                }
                else
                {
                    this.dtgList.Columns[i].HeaderCell.SortGlyphDirection = SortOrder.None;
                }
            }
        }

        /// <summary>
        /// Runs when the user or FillList selects an entry. It stores the entry's Index in mKind,
        /// sets the group box caption, and refills the grid. Only the rooms and room-sections
        /// entries also overwrite mIndex, which moves New, Edit, Copy and Delete to the room or
        /// room-group branches.
        /// </summary>
        private void cmbList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedItem is the combo's CmbObject, and its Index is the sub-list code that
            // FillDataGrid switches on.
            this.mKind = this.cmbList.SelectedItem.Index;

            switch (this.mKind)
            {
                case 207:                           // O_INTERFACES
                    this.grbInterfaces.Text = this.Rsm.GetString("SELECT_OINT");
                    break;
                case 208:                           // RELAY_LIST
                    this.grbInterfaces.Text = this.Rsm.GetString("SELECT_RELAYS_LIST");
                    break;
                case 209:                           // DIMMER_LIST
                    this.grbInterfaces.Text = this.Rsm.GetString("SELECT_DIM_LIST");
                    break;
                case 210:                           // MOTOR_LIST
                    this.grbInterfaces.Text = this.Rsm.GetString("SELECT_MOT_LIST");
                    break;
                case 211:                           // I_INTERFACES
                    this.grbInterfaces.Text = this.Rsm.GetString("SELECT_IINT_LIST");
                    break;
                case 214:                           // input
                    this.grbInterfaces.Text = this.Rsm.GetString("SELECT_INP_LIST");
                    break;
                case 213:                           // sensor
                    this.grbInterfaces.Text = this.Rsm.GetString("SELECT_SENS_LIST");
                    break;
                case 212:                           // zone
                    this.grbInterfaces.Text = this.Rsm.GetString("SELECT_AUD_LIST");
                    break;
                case 218:
                    this.grbInterfaces.Text = this.Rsm.GetString("SELECT_CAMERA");
                    break;
                case 219:                           // FAN
                    this.grbInterfaces.Text = this.Rsm.GetString("SELECT_CEILINGFAN_LIST");
                    break;
                case 222:                           // FAN
                    this.grbInterfaces.Text = this.Rsm.GetString("SELECT_FAN_COIL_LIST");
                    break;
                case 101:                           // ROOMS
                    this.grbInterfaces.Text = this.Rsm.GetString("SELECT_ROOM");
                    this.mIndex = 101;
                    break;
                case 152:
                    this.grbInterfaces.Text = this.Rsm.GetString("SELECT_ROOMSECTION");
                    this.mIndex = 152;
                    break;
            }

            // The refill ends by recomputing the buttons. Delete is switched off once more when
            // the grid came back empty.
            this.FillDataGrid();
            if (this.dtgList.Rows.Count == 0)
            {
                btnDelete.Enabled = false;
            }
        }

        /// <summary>
        /// Opens the editor for the selected row. A double-click on the header (RowIndex -1) is
        /// ignored. The row used is the first selected row, not e.RowIndex, so at least one row
        /// must be selected, or SelectedRows[0] throws.
        /// </summary>
        private void dtgList_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                if (!(this.dtgList.SelectedRows[0].Tag is Tuple<int, IAddressableObject> data))
                {
                    return;
                }

                this.StartEdit(data);
            }
        }

        /// <summary>
        /// Recomputes mFnc and mLd, then enables or disables Delete and Copy according to the
        /// family, the sub-list and the selected object. It also runs directly after every
        /// FillDataGrid with null arguments.
        /// </summary>
        private void dtgList_SelectionChanged(object sender, EventArgs e)
        {
            this.mFnc = this.cmbList.SelectedItem.Index;

            // The name cell holds the CmbObject built with the row. Its Index becomes mLd; mLd
            // keeps its old value when nothing usable is selected.
            if (this.dtgList.SelectedRows.Count > 0 && this.dtgList.SelectedRows[0].Cells["name"].Value != null)
            {
                this.mLd = ((CmbObject)this.dtgList.SelectedRows[0].Cells["name"].Value).Index;
            }
            else
            {
                this.mFnc = -1;
            }

            try
            {
                // No selected cells, as after an empty refill: Delete and Copy are disabled.
                if (dtgList.SelectedCells == null || this.dtgList.SelectedCells.Count == 0)
                {
                    this.btnDelete.Enabled = false;
                    this.btnCopie.Enabled = false;
                    return;
                }

                // With full-row selection this is the second cell of the selected row. On the
                // interface lists that is the name column, whose Index is the table key used below
                // to look up the interface. A null value returns early and leaves the buttons as
                // they were.
                var dataGridViewCell = this.dtgList.SelectedCells[1];
                if (dataGridViewCell.Value == null)
                {
                    return;
                }
                int v = ((CmbObject)dataGridViewCell.Value).Index;
                switch (this.mIndex)
                {
                    // Input family. Buttons depend on the interface kind only in the interface
                    // list (211). The button, sensor and audio-zone lists always disable Delete
                    // and Copy. Kind 261 also switches New and Edit on explicitly. Each other kind
                    // group gets the fixed combination written here.
                    case 203:
                        if (this.cmbList.SelectedItem.Index == 211)
                        {
                            int kind = WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.InputInterfaces[v].GetKind();
                            switch (kind)
                            {
                                case 261:
                                    this.btnCopie.Enabled = false;
                                    this.btnDelete.Enabled = true;
                                    this.btnNew.Enabled = true;
                                    this.btnEdit.Enabled = true;
                                    break;
                                case 1:
                                case 55:
                                case 57:
                                case 58:
                                case 64:
                                    this.btnDelete.Enabled = false;
                                    this.btnCopie.Enabled = false;
                                    break;
                                case 31:
                                case 39:
                                case 44:
                                case 68:
                                    this.btnDelete.Enabled = true;
                                    this.btnCopie.Enabled = false;
                                    break;
                                case 11:
                                case 12:
                                case 45:
                                case 49:
                                case 59:
                                case 60:
                                case 207:
                                case 240:
                                case 246:
                                case 247:
                                case 256:
                                case 258:
                                    this.btnDelete.Enabled = true;
                                    this.btnCopie.Enabled = false;
                                    break;
                                default:
                                    this.btnDelete.Enabled = true;
                                    this.btnCopie.Enabled = true;
                                    break;
                            }
                        }
                        else
                        {
                            this.btnDelete.Enabled = false;
                            this.btnCopie.Enabled = false;
                        }

                        break;
                    // Output family. In the interface list (207), kinds 104 and 105 allow neither
                    // action and every other kind allows Delete only. The relay, dimmer, motor and
                    // fan lists disable both.
                    case 204:
                        if (this.cmbList.SelectedItem.Index == 207)
                        {
                            int kind = WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.OutputInterfaces[v].GetKind();
                            switch (kind)
                            {
                                case 104:
                                case 105:
                                    btnDelete.Enabled = false;
                                    btnCopie.Enabled = false;
                                    break;
                                case 106:
                                    btnDelete.Enabled = true;
                                    btnCopie.Enabled = false;
                                    break;
                                default:
                                    btnDelete.Enabled = true;
                                    btnCopie.Enabled = false;
                                    break;
                            }
                        }
                        else
                        {
                            btnDelete.Enabled = false;
                            btnCopie.Enabled = false;
                        }

                        break;

                    // Rooms and room groups can be deleted but never copied.
                    case 101:
                        btnDelete.Enabled = true;
                        btnCopie.Enabled = false;
                        break;
                    case 152:
                        btnDelete.Enabled = true;
                        btnCopie.Enabled = false;
                        break;

                    case 218:
                            btnDelete.Enabled = true;
                            btnCopie.Enabled = true;
                            break;

                    // Function family, by the selected function type. For most types, Delete and
                    // Copy are disabled when the selected row carries no tuple tag, or when the
                    // object is tied to something else.
                    case 206:
                        switch ((Functions)this.cmbList.SelectedItem.Index)
                        {
                            case Functions.CLC:
                                btnCopie.Enabled = false;
                                btnDelete.Enabled = true;
                                break;
                            case Functions.DIMG:
                                if (!(dtgList.SelectedRows[0].Tag is Tuple<int, IAddressableObject>))
                                {
                                    btnDelete.Enabled = false;
                                    btnCopie.Enabled = false;
                                }
                                else
                                {
                                    btnDelete.Enabled = true;
                                    btnCopie.Enabled = true;
                                }
                                break;
                            // An engine whose output function number is PHOTO_DETECTOR cannot be
                            // copied or deleted. btnNew_Click creates new engines with
                            // VENTILATION_SYS there.
                            case Functions.VENTILATION_ENGINE:
                                if (!(dtgList.SelectedRows[0].Tag is Tuple<int, IAddressableObject> temp))
                                {
                                    btnDelete.Enabled = false;
                                    btnCopie.Enabled = false;
                                }
                                else if ((temp.Item2 as TTVentilationEngine).Output.mFnc == (int)Functions.PHOTO_DETECTOR)
                                {
                                    btnDelete.Enabled = false;
                                    btnCopie.Enabled = false;
                                }
                                else
                                {
                                    btnDelete.Enabled = true;
                                    btnCopie.Enabled = true;
                                }
                                break;
                            // A motion detector that GetOwnerInterface attributes to an interface
                            // is blocked, so only detectors without an owner interface can be
                            // copied or deleted here.
                            case Functions.MTN:
                                if (!(dtgList.SelectedRows[0].Tag is Tuple<int, IAddressableObject> data2))
                                {
                                    btnDelete.Enabled = false;
                                    btnCopie.Enabled = false;
                                }
                                else if (WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GetOwnerInterface<Interface>((data2.Item2 as TTMotionDetector).Address) != null)
                                {
                                    btnDelete.Enabled = false;
                                    btnCopie.Enabled = false;
                                }
                                else
                                {
                                    btnDelete.Enabled = true;
                                    btnCopie.Enabled = true;
                                }
                                break;
                            // Same rule for these four types: objects owned by an interface are
                            // blocked, and free-standing ones can be copied and deleted.
                            case Functions.VENTILATION_SYS:
                            case Functions.FANCOIL:
                            case Functions.RGB:
                            case Functions.BTW:
                                if (!(dtgList.SelectedRows[0].Tag is Tuple<int, IAddressableObject> data5))
                                {
                                    btnDelete.Enabled = false;
                                    btnCopie.Enabled = false;
                                }
                                else if (WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GetOwnerInterface<Interface>((TTAdres)data5.Item2.Address) != null)
                                {
                                    this.btnDelete.Enabled = false;
                                    this.btnCopie.Enabled = false;
                                }
                                else
                                {
                                    this.btnDelete.Enabled = true;
                                    this.btnCopie.Enabled = true;
                                }
                                break;
                            default:
                                btnDelete.Enabled = true;
                                btnCopie.Enabled = true;
                                break;
                        }
                        break;
                    // Any family without a case disables both buttons.
                    default:
                        btnDelete.Enabled = false;
                        btnCopie.Enabled = false;
                        break;
                }
            }
            catch (ArgumentOutOfRangeException)
            {
                // Only ArgumentOutOfRangeException is caught, for example when the selection has
                // fewer than two cells or SelectedRows is empty. Both buttons are disabled. Other
                // exceptions propagate.
                btnDelete.Enabled = false;
                btnCopie.Enabled = false;
            }
        }

        private void dtgList_ColumnHeaderMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
        }

        /// <summary>
        /// A header click makes the clicked column the sort column.
        /// </summary>
        private void dtgList_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            this.UpdateSortOrder(e.ColumnIndex);
        }

        /// <summary>
        /// Maps the column name to the static ClsGlb.sortorder: "name" 3, "icon" 2, "room" 1,
        /// anything else 0. It then sorts the existing rows and moves the glyph to the clicked
        /// column. The value is static, so later lists and later SetupDataGrid calls follow the
        /// user's last choice. Column names are not swapped until the next SetupDataGrid, but
        /// RowComparer finds the columns by name, so the order stays consistent.
        /// </summary>
        private void UpdateSortOrder(int columnIndex)
        {
            switch (this.dtgList.Columns[columnIndex].Name)
            {
                case "name":
                    ClsGlb.sortorder = 3;
                    break;
                case "icon":
                    ClsGlb.sortorder = 2;
                    break;
                case "room":
                    ClsGlb.sortorder = 1;
                    break;
                default:
                    ClsGlb.sortorder = 0;
                    break;
            }

            // With no selected combo entry the exception is swallowed and opt stays 0, so no
            // decoding of packed input keys happens.
            var opt = 0;
            try
            {
                opt = this.cmbList.SelectedItem.Index;
            }
            catch (Exception)
            {
            }

            Console.WriteLine("SortStart " + DateTime.Now.ToShortTimeString());
            // The comparer reads the new ClsGlb.sortorder when it is constructed here. The rows
            // keep their tags, because Sort only reorders them.
            this.dtgList.Sort(new RowComparer(this.dtgList.Columns[2].Visible, opt, this));
            // Mono's Sort keeps the selected row but drops the current cell, which Edit acts on.
            if (this.dtgList.SelectedRows.Count > 0) this.dtgList.CurrentCell = this.dtgList.SelectedRows[0].Cells[0];
            Console.WriteLine("SortStart " + DateTime.Now.ToShortTimeString());
            // The glyph goes on the clicked column even when the comparer has fallen back to
            // number order because the third column is hidden.
            for (int i = 0; i < this.dtgList.Columns.Count; i++)
            {
                if (i == columnIndex)
                {
                    this.dtgList.Columns[i].HeaderCell.SortGlyphDirection = SortOrder.Descending;
                }
                else
                {
                    this.dtgList.Columns[i].HeaderCell.SortGlyphDirection = SortOrder.None;
                }
            }
        }

        /// <summary>
        /// Receives keys before the focused control, because the designer sets KeyPreview. Alt+S
        /// moves the sort to the next visible column and Delete triggers deletion.
        /// </summary>
        private void FormList_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.S && e.Alt)
            {
                var next = 0;
                // Finds the column with the Descending glyph and takes the next one, wrapping to
                // the first column at the end or at a hidden column. With four visible columns and
                // the glyph on index 3, next is 4, which is not below Count, so sorting returns to
                // column 0. With no glyph, next stays 0.
                foreach (DataGridViewColumn col in this.dtgList.Columns)
                {
                    if (col.HeaderCell.SortGlyphDirection == SortOrder.Descending)
                    {
                        next = col.Index + 1;
                        if (next >= this.dtgList.Columns.Count || !this.dtgList.Columns[next].Visible)
                        {
                            next = 0;
                        }

                        break;
                    }
                }

                UpdateSortOrder(next);
                e.Handled = true;
                return;
            }

            // Delete acts only while the Delete button is enabled, so the key follows the same
            // rules dtgList_SelectionChanged applies.
            if (e.KeyCode == Keys.Delete && this.btnDelete.Enabled)
            {
                this.btnDelete_Click(null, null);
            }
        }

        /// <summary>
        /// Creates a new object of the current family. Interfaces are first chosen in the main
        /// form's picker, while functions, cameras, rooms and room groups open their editor with no
        /// object. The grid is not refilled here; the collection subscription updates it when the
        /// editor adds the object.
        /// </summary>
        private void btnNew_Click(object sender, EventArgs e)
        {
            CentralUnit mCentrale = WorkspaceContext.ProsoftWorkspaceContext.Current.ActiveCentralUnit;
            int ID;
            switch (this.mIndex)
            {
                // The picker returns the chosen entry's id, or -1 on cancel. That id is passed to
                // the definition form as the interface kind, and kind 83 opens FormInputDefPentus
                // instead of FormInputDef. A CancelInterfaceCreationException thrown while the
                // form is built or shown is swallowed.
                case 203:                                   // input
                    ID = this.FrmMain.ShowFormSelectInterface(this.GetIInterfaceListGroup(),631, false, this.Rsm.GetString("msbText1"));
                    if (ID == -1)
                    {
                        return;
                    }
                    try
                    {
                        if (ID != 83)
                        {
                            var def = new FormInputDef(ID, -1, this, mCentrale);
                            def.ShowDialog();
                        }
                        else
                        {
                            var def = new FormInputDefPentus(ID, -1, this, mCentrale);
                            def.ShowDialog();
                        }
                    }
                    catch (CancelInterfaceCreationException)
                    {

                    }
                    break;
                case 204:                                   // output
                    ID = this.FrmMain.ShowFormSelectInterface(this.GetOInterfaceListGroup(),631, true, this.Rsm.GetString("msbText2"));
                    if (ID == -1)
                    {
                        return;
                    }

                    // GetNextOLatch gives the next free output numbers for this kind on the active
                    // unit, and GetTotalCounts gives how many of each the kind provides. For each
                    // of the first three entries, a kind that provides outputs there while the
                    // next free number is 501 or higher is refused with a message. The first entry
                    // is exempt when entry 3 is positive. Example: counts {8, 0, 0}, next {501, 3,
                    // 2, 0}, gives the message.
                    int[] nextFreeOutputAddressById = WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GetNextOLatch(ID, mCentrale.Nr);

                    int[] totalInterfaceCountsForInterfaceKind =
                        OutputInterface.GetTotalCounts(ID);

                    for (int index = 0; index < 3; ++index)
                    {
                        if (totalInterfaceCountsForInterfaceKind[index] > 0 && nextFreeOutputAddressById[index] >= 501)
                        {
                            if (index != 0 || nextFreeOutputAddressById[3] <= 0)
                            {
                                MessageBox.Show(this.RsmOutp.GetString("msbText1"),
                                                "CYLADEX " + Classes.Resources.NamesRsm.GetString("Domotic_System"),
                                                MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                return;
                            }
                        }
                    }

                    // The -1 index makes FormOutputDef start a new interface rather than edit an
                    // existing one, matching the -1 passed for inputs.
                    var def1 = new FormOutputDef(ID, -1, this, mCentrale);
                    def1.ShowDialog();
                    return;
                // The type comes from the selected combo entry. Some editors receive a freshly
                // created object from DoipTableManager before they are shown, and the rest get
                // null. Values without a case open nothing. Any exception from building or showing
                // an editor is shown in a message box.
                case 206:                                       // function   
                    int ident = this.cmbList.SelectedItem.Index;
                    try
                    {
                        switch (ident)
                        {
                            case (int)Functions.ASC:
                                var astroclockform = new FormAstroClock(null, this);
                                // The dialog is shown only if the form has not already been
                                // disposed during construction.
                                if (!astroclockform.IsDisposed)
                                {
                                    astroclockform.ShowDialog();
                                }
                                break;
                            case (int)Functions.LMD:
                            case (int)Functions.TLM:
                            case (int)Functions.STEP:
                                // Local moods, timed local moods and step functions share one
                                // editor; the function number, cast to byte, tells it which one to
                                // build.
                                var def = new FormLMD((byte)ident, null, this);
                                def.ShowDialog();
                                break;
                            case (int)Functions.MTG:
                                var motorGoup = new FormMotorGroup
                                {
                                    FrmList = this,
                                    MotorGroup = WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.CreateMotorGroup(mCentrale.Nr),
                                };
                                motorGoup.ShowDialog();
                                break;
                            case (int)Functions.TWG:
                                var twform = new FormTWGroup
                                {
                                    FrmList = this,
                                    TwGroup = WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.CreateTwGroup(mCentrale.Nr)
                                };
                                twform.ShowDialog();
                                break;

                            case (int)Functions.DIMG:
                                var dimForm = new FormDimGroup {FrmList = this, DimGroup = WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.CreateDimmerGroup(mCentrale.Nr)};
                                dimForm.ShowDialog();
                                break;
                            case (int)Functions.BTW:
                                var tcForm = new FormTunableWhite(this)
                                {
                                    BasicTcDimmer = WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.CreateBasicTcDimmer(mCentrale.Nr),
                                };
                                tcForm.ShowDialog();
                                break;
                            case (int)Functions.RGBG:
                                var rgbgForm = new FormRgbGroup
                                {
                                    FrmList = this,
                                    RgbDimmerGroup = WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.CreateRgbGroup(mCentrale.Nr)
                                };
                                rgbgForm.ShowDialog();
                                break;
                            case (int)Functions.RGB:
                                var rgbForm = new FormRGB(null, this);
                                rgbForm.ShowDialog();
                                break;
                            case (int)Functions.MTRFNC:
                                var mtrForm = new FormMotors(null, this);
                                mtrForm.ShowDialog();
                                break;
                            case (int)Functions.CALC:
                                var calcForm = new FormCalculation(null, this);
                                calcForm.ShowDialog();
                                break;
                            case (int)Functions.CLC:
                                var clcForm = new FormCLC(this)
                                {
                                    TTCLCFunction = WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.CreateCLCFunction(mCentrale.Nr)
                                };
                                clcForm.ShowDialog();
                                break;
                            case (int)Functions.VENTILATION_ENGINE:
                                var veForm = new FormVentilationEngine(this);
                                var ve = WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.CreateVentilationEngine(mCentrale.Nr);
                                // The output function of a new engine is set before the editor
                                // opens. dtgList_SelectionChanged later keeps delete and copy open
                                // only for engines whose output function is not PHOTO_DETECTOR.
                                ve.Output.mFnc = (int)Functions.VENTILATION_SYS;
                                veForm.VentilationEngine = ve;
                                veForm.ShowDialog();
                                break;
                            case (int)Functions.PROCESFNC:
                            case (int)Functions.IF_ELSE:
                            case (int)Functions.TIMFNC:
                            case (int)Functions.FANFNC:
                            case (int)Functions.TRANS:
                            case (int)Functions.MTN:
                                // These six function types share one editor, which receives the
                                // function number in ident.
                                var twoform = new FormTwoFnc(null, this, ident);
                                twoform.ShowDialog();
                                break;
                            case (int)Functions.FLAG:
                                var flagForm = new FormFlag(null, this);
                                flagForm.ShowDialog();
                                break;
                            case (int)Functions.MAPS:
                                var mapsForm = new FormMessage(null, this);
                                mapsForm.ShowDialog();
                                break;
                            case (int)Functions.GMD:
                                var gmdform = new FormGMD(null, this);
                                gmdform.ShowDialog();
                                break;
                            case (int)Functions.CONDITION:
                                var condForm = new FormCondition(null, this);
                                condForm.ShowDialog();
                                break;
                            case (int)Functions.VENTILATION_SYS:
                                var ventform = new FormVentilation(null, this);
                                ventform.ShowDialog();
                                break;
                        }
                    }
                    catch (Exception exept)
                    {
                        MessageBox.Show(exept.Message, "CYLADEX " + RsmPro.GetString("Domotic_System"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    break;

                // Cameras report errors through TTMessageBox, while rooms and functions use
                // MessageBox.
                case (int)Functions.VideoAudioDoorPhone:
                    try
                    {
                        var cameraForm = new FormIPCamera(this, null);
                        cameraForm.ShowDialog();
                    }
                    catch (Exception ex)
                    {
                        usercontrols.TTMessageBox.Show(ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    break;

                case 101:
                    try
                    {
                        var roomForm = new FormRoom(this, this.Rsm, this.RsmPS, null);
                        roomForm.ShowDialog();
                    }
                    catch (Exception exceptions)
                    {
                        MessageBox.Show(exceptions.Message, "CYLADEX " + RsmPro.GetString("Domotic_System"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    break;
                case 152:
                    try
                    {
                        var roomGroupForm = new FormRoomGroup(this, -1);
                        roomGroupForm.ShowDialog();
                    }
                    catch (Exception exceptions)
                    {
                        MessageBox.Show(exceptions.Message, "CYLADEX " + RsmPro.GetString("Domotic_System"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    break;
                // This family code has nothing to create.
                case 205:                                   // video
                    return;
            }
        }

        /// <summary>
        /// Builds the output-interface picker: category groups of interface ids, each shown with
        /// its catalog code and localized catalog text. The id of the chosen entry comes back from
        /// ShowFormSelectInterface and is used as the interface kind in btnNew_Click. The
        /// constructor flag is true for current groups and false for the last group.
        /// </summary>
        private List<InterfaceGroup> GetOInterfaceListGroup()
        {
            List<InterfaceGroup> mList = new List<InterfaceGroup>();


            var relaygroup = new InterfaceGroup(true, RsmCategories.GetString("InterfaceCategory_Relay"));
            relaygroup.AddData(159, "TDS13504: " + RsmCatalog.GetString("TDS13504"));
            relaygroup.AddData(152, "TDS13510: " + RsmCatalog.GetString("TDS13510"));
            relaygroup.AddData(154, "TDS13512: " + RsmCatalog.GetString("TDS13512"));
            mList.Add(relaygroup);

            var dimmergroup = new InterfaceGroup(true, RsmCategories.GetString("InterfaceCategory_Dimmer"));
            dimmergroup.AddData(204, "TDS13609: " + RsmCatalog.GetString("TDS13609"));
            dimmergroup.AddData(259, "TDS13611: " + RsmCatalog.GetString("TDS13611"));
            dimmergroup.AddData(239, "TDS13621: " + RsmCatalog.GetString("TDS13621"));
            dimmergroup.AddData(157, "TDS13632: " + RsmCatalog.GetString("TDS13632"));
            dimmergroup.AddData(155, "TDS13634: " + RsmCatalog.GetString("TDS13634"));
            dimmergroup.AddData(158, "TDS13642: " + RsmCatalog.GetString("TDS13642"));
            dimmergroup.AddData(156, "TDS13644: " + RsmCatalog.GetString("TDS13644"));
            mList.Add(dimmergroup);


            var motorGroup = new InterfaceGroup(true, RsmCategories.GetString("InterfaceCategory_Motor"));
            motorGroup.AddData(206, "TDS13526: " + RsmCatalog.GetString("TDS13526"));
            mList.Add(motorGroup);


            var fanGroup = new InterfaceGroup(true, RsmCategories.GetString("InterfaceCategory_Fan"));
            fanGroup.AddData(203, "TDS13522: " + RsmCatalog.GetString("TDS13522"));
            fanGroup.AddData(205, "TDS13530: " + RsmCatalog.GetString("TDS13530"));
            mList.Add(fanGroup);


            var discontinuedOutputGroup = new InterfaceGroup(false, RsmCategories.GetString("InterfaceCategory_DiscontinuedOutput"));
            discontinuedOutputGroup.AddData(151, "TDS13500: " + RsmCatalog.GetString("TDS13500"));
            discontinuedOutputGroup.AddData(248, "TDS13501: " + RsmCatalog.GetString("TDS13501"));
            discontinuedOutputGroup.AddData(243, "TDS13502: " + RsmCatalog.GetString("TDS13502"));
            discontinuedOutputGroup.AddData(201, "TDS13524: " + RsmCatalog.GetString("TDS13524"));
            discontinuedOutputGroup.AddData(202, "TDS13525: " + RsmCatalog.GetString("TDS13525"));
            discontinuedOutputGroup.AddData(251, "TDS13608: " + RsmCatalog.GetString("TDS13608"));

            discontinuedOutputGroup.AddData(250, "TDS13610: " + RsmCatalog.GetString("TDS13610"));
            discontinuedOutputGroup.AddData(242, "TDS13620: " + RsmCatalog.GetString("TDS13620"));


            mList.Add(discontinuedOutputGroup);
            return mList;
        }

        /// <summary>
        /// Builds the input-interface picker in the same way. Some entries are added only when
        /// TdsInterfaceService reports their definition active, and others only when
        /// Constants.IsPreview is set, so the list differs between installations. The audio/video
        /// group comes from ProsoftClass.
        /// </summary>
        private List<InterfaceGroup> GetIInterfaceListGroup()
        {
            List<InterfaceGroup> mList = new List<InterfaceGroup>();

            var touchPanelGroup = new InterfaceGroup(true, RsmCategories.GetString("InterfaceCategory_TouchPanels"));
            touchPanelGroup.AddData(61, "TDS12019: " + RsmCatalog.GetString("TDS12019"));
            touchPanelGroup.AddData(50, "TDS12020: " + RsmCatalog.GetString("TDS12020"));
            touchPanelGroup.AddData(47, "TDS12021: " + RsmCatalog.GetString("TDS12021"));
            touchPanelGroup.AddData(48, "TDS12022: " + RsmCatalog.GetString("TDS12022"));
            touchPanelGroup.AddData(53, "TDS12024: " + RsmCatalog.GetString("TDS12024"));
            touchPanelGroup.AddData(52, "TDS12025: " + RsmCatalog.GetString("TDS12025"));
            touchPanelGroup.AddData(54, "TDS12026: " + RsmCatalog.GetString("TDS12026"));
            touchPanelGroup.AddData(81, "TDS12027: " + RsmCatalog.GetString("TDS12027"));
            touchPanelGroup.AddData(82, "TDS12028: " + RsmCatalog.GetString("TDS12028"));
            touchPanelGroup.AddData(62, "TDS12032: " + RsmCatalog.GetString("TDS12032"));
            touchPanelGroup.AddData(83, "TDS12045: " + RsmCatalog.GetString("TDS12045"));
            touchPanelGroup.AddData(260, "TDS12070: " + RsmCatalog.GetString("TDS12070"));
            touchPanelGroup.AddData(71, "TDS12401: " + RsmCatalog.GetString("TDS12401"));
            touchPanelGroup.AddData(72, "TDS12402: " + RsmCatalog.GetString("TDS12402"));
            touchPanelGroup.AddData(73, "TDS12403: " + RsmCatalog.GetString("TDS12403"));
            mList.Add(touchPanelGroup);

            var digitalInputGroup = new InterfaceGroup(true, RsmCategories.GetString("InterfaceCategory_DigitalInput"));
            digitalInputGroup.AddData(63, "TDS12117: " + RsmCatalog.GetString("TDS12117"));

            if (WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.TdsInterfaceService.GetTdsInterfaceDefinition(220).IsActive)
            {
                digitalInputGroup.AddData(220, "TDS12134: " + RsmCatalog.GetString("TDS12134"));
            }

            if (WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.TdsInterfaceService.GetTdsInterfaceDefinition(221).IsActive)
            {
                digitalInputGroup.AddData(221, "TDS12135: " + RsmCatalog.GetString("TDS12135"));
            }

            mList.Add(digitalInputGroup);

            var analogInputGroup = new InterfaceGroup(true, RsmCategories.GetString("InterfaceCategory_AnalogInput"));
            analogInputGroup.AddData(67, "TDS12150: " + RsmCatalog.GetString("TDS12150"));

            if (Constants.IsPreview)
            {
                analogInputGroup.AddData(65, "TDS12160: " + RsmCatalog.GetString("TDS12160"));
            }

            if (Constants.IsPreview)
            {
                analogInputGroup.AddData(161, "TDS12263: " + RsmCatalog.GetString("TDS12263"));
                analogInputGroup.AddData(162, "TDS12265: " + RsmCatalog.GetString("TDS12265"));
                analogInputGroup.AddData(160, "TDS12266: " + RsmCatalog.GetString("TDS12266"));
            }

            analogInputGroup.AddData(207, "TDS12301: " + RsmCatalog.GetString("TDS12301"));
            analogInputGroup.AddData(246, "TDS12310: " + RsmCatalog.GetString("TDS12310"));
            analogInputGroup.AddData(258, "TDS12311: " + RsmCatalog.GetString("TDS12311"));
            analogInputGroup.AddData(59, "TDS14065: " + RsmCatalog.GetString("TDS14065HVAC"));
            analogInputGroup.AddData(256, "TDS15200: " + RsmCatalog.GetString("TDS15200"));

            mList.Add(analogInputGroup);

            // The audio/video group is shared code, built from the same two string tables.
            mList.Add(ProsoftClass.GetAVInterfaceGroup(RsmCategories, RsmCatalog));

            var otherInputGroup = new InterfaceGroup(true, RsmCategories.GetString("InterfaceCategory_Other"));
            otherInputGroup.AddData(35, "TDS12142: " + RsmCatalog.GetString("TDS12142"));
            otherInputGroup.AddData(66, "TDS12340: " + RsmCatalog.GetString("TDS12340"));
            otherInputGroup.AddData(68, "TDS15301: " + RsmCatalog.GetString("TDS15301"));
            mList.Add(otherInputGroup);

            var discontinuedInputGroup = new InterfaceGroup(false, RsmCategories.GetString("InterfaceCategory_DiscontinuedInput"));
            discontinuedInputGroup.AddData(38, "TDS12001: " + RsmCatalog.GetString("TDS12001"));
            discontinuedInputGroup.AddData(16, "TDS12005: " + RsmCatalog.GetString("TDS12005"));
            discontinuedInputGroup.AddData(88, "TDS12006: " + RsmCatalog.GetString("TDS12006"));
            discontinuedInputGroup.AddData(127, "TDS12008: " + RsmCatalog.GetString("TDS12008"));
            discontinuedInputGroup.AddData(43, "TDS12015: " + RsmCatalog.GetString("TDS12015"));
            discontinuedInputGroup.AddData(69, "TDS12016: " + RsmCatalog.GetString("TDS12016"));
            discontinuedInputGroup.AddData(26, "TDS12017: " + RsmCatalog.GetString("TDS12017"));
            discontinuedInputGroup.AddData(51, "TDS12064: " + RsmCatalog.GetString("TDS12064"));
            discontinuedInputGroup.AddData(30, "TDS12116: " + RsmCatalog.GetString("TDS12116"));
            discontinuedInputGroup.AddData(9, "TDS12118: " + RsmCatalog.GetString("TDS12118"));
            discontinuedInputGroup.AddData(244, "TDS12124: " + RsmCatalog.GetString("TDS12124"));
            discontinuedInputGroup.AddData(245, "TDS12125: " + RsmCatalog.GetString("TDS12125"));
            discontinuedInputGroup.AddData(10, "TDS12128: " + RsmCatalog.GetString("TDS12128"));
            discontinuedInputGroup.AddData(11, "TDS12308: " + RsmCatalog.GetString("TDS12308"));
            discontinuedInputGroup.AddData(247, "TDS12309: " + RsmCatalog.GetString("TDS12309"));
            mList.Add(discontinuedInputGroup);


            return mList;
        }

        /// <summary>
        /// The Edit button and the form's Enter key (AcceptButton) use the current row. The call
        /// then goes through the double-click handler, which reads SelectedRows[0]. That is why
        /// SelectItem, SortDataGrid and FormList_Load keep the current cell on the selected row.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            if (this.dtgList.CurrentRow == null)
            {
                return;
            }

            this.dtgList_CellDoubleClick(sender, new DataGridViewCellEventArgs(0, this.dtgList.CurrentRow.Index));
        }

        /// <summary>
        /// Copies the selected object. Interfaces are copied onto the next free bus addresses,
        /// devices are cloned by DoipTableManager, and cameras are cloned here. New objects reach
        /// the grid through the collection subscription; the project is marked unsaved after each
        /// successful copy.
        /// </summary>
        private void btnCopie_Click(object sender, EventArgs e)
        {
            this.SuspendLayout();

            if (!(this.dtgList.SelectedRows[0].Tag is Tuple<int, IAddressableObject> data))
            {
                return;
            }

            // Starts true for each interface copy. It is cleared when no address could be made or
            // any needed bus address is taken, and when it ends false the failure message is
            // shown.
            bool FoutBijAanmaken;
            switch (this.mIndex)
            {
                // The default branch copies only in the camera family (218). The clone gets mNr 0
                // before AddVideoDoorPhone adds it. Other families without a case copy nothing.
                default:
                    if (this.mIndex != 218)
                    {
                        break;
                    }

                    var avdp = (TTVideoDoorPhone)((TTDevice)data.Item2).Clone();
                    avdp.Address.mNr = 0;
                    WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.AddVideoDoorPhone(avdp);
                    this.FrmMain.SetSaved(false);
                    break;
                case 203:   // Input
                    {
                        var inter = (InputInterface)data.Item2;
                        FoutBijAanmaken = true;
                        // Kind 260 is refused once the number of OpusInterface inputs already
                        // reaches GetMaxOpus.
                        if ((int)inter.Kind == 260 &&
                            WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.InputInterfaces.Values.OfType<OpusInterface<OpusTable.OpusTable>>().Count()
                            >= WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GetMaxOpus())
                        {
                            MessageBox.Show(Rsm.GetString("msbText1"), "CYLADEX " + RsmPro.GetString("Domotic_System"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        else
                        {
                            // Asks the interface for a fresh bus address on its own central unit.
                            // A null result counts as failure.
                            BusAdres address = inter.CreateAddress(WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Centrales[inter.BusAddress.CentralUnit], WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable);
                            if (address != null)
                            {
                                int hash = address.GetHashCode();
                                var count = 1;

                                // Kinds 30, 38 and 43 occupy two consecutive bus addresses, so two
                                // interfaces are copied. The same three kinds point to address +1
                                // in GetAddressRelatedInterface.
                                switch ((int)inter.Kind)
                                {
                                    case 30:
                                    case 38:
                                    case 43:
                                        count = 2;
                                        break;
                                }

                                // Every needed address is checked before anything is added. With
                                // address hash h and count 2, both h and h + 1 must be free, so a
                                // pair is never half created.
                                for (int i = 0; i < count; i++)
                                {
                                    if (!WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.InterfaceFree(hash + i))
                                    {
                                        FoutBijAanmaken = false;
                                        break;
                                    }
                                }

                                if (FoutBijAanmaken)
                                {
                                    for (int i = 0; i < count; i++)
                                    {
                                        // Copies the interfaces at table keys data.Item1,
                                        // data.Item1 + 1, and so on, onto bus addresses
                                        // AutobusAddress + i. For a pair, the partner is taken to
                                        // sit at the next table key.
                                        var newInterface = (InputInterface)WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.InputInterfaces[data.Item1 + i].CreateCopy(new BusAdres(address.CentralUnit, address.Autobus, (address.AutobusAddress + i)), WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable);

                                        // Each copy gets the first free function address of
                                        // function 100 on its central unit. Output copies use
                                        // function 105.
                                        short next = WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GetNextFunctionAdresses(100, newInterface.BusAddress.CentralUnit, 1, true, 1)[0];
                                        newInterface.Address = new TTAdres(newInterface.BusAddress.CentralUnit, 100, next);
                                        WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.AddInputInterface(newInterface);
                                    }

                                    this.FrmMain.SetSaved(false);
                                }
                            }
                            else
                            {
                                FoutBijAanmaken = false;
                            }

                            if (!FoutBijAanmaken)
                            {
                                MessageBox.Show(Rsm.GetString("msbText1"), "CYLADEX " + RsmPro.GetString("Domotic_System"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                        }
                    }

                    break;
                case 204:   // Output
                    var @interface = (OutputInterface)data.Item2;
                    FoutBijAanmaken = true;
                    // Asks for the next free I/O address on the source interface's central unit.
                    // With several central units, a message names the unit the copy goes to.
                    var address1 = WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GetNextIOAdress((WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Centrales[@interface.BusAddress.CentralUnit]), true);
                    if (address1 != null)
                    {
                        var centraleNr = WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Centrales[address1.CentralUnit];
                        if (WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Centrales.Count > 1)
                        {
                            MessageBox.Show("Adding interface on central unit " + centraleNr.Name);
                        }

                        int hash = address1.GetHashCode();

                        var nextObjectAdressByInterfaceIndex = 1;
                        // Kinds 249 and 250 need two consecutive addresses and kind 253 needs
                        // four. All must be free, checked from the new address hash upward, before
                        // any copy is added.
                        switch ((int)((OutputInterface)@interface.Clone()).Kind)
                        {
                            case 249:
                            case 250:
                                nextObjectAdressByInterfaceIndex = 2;
                                break;
                            case 253:
                                nextObjectAdressByInterfaceIndex = 4;
                                break;
                        }

                        for (int i = 0; i < nextObjectAdressByInterfaceIndex; i++)
                        {
                            if (!WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.InterfaceFree(hash + i))
                            {
                                FoutBijAanmaken = false;
                                break;
                            }
                        }

                        if (FoutBijAanmaken)
                        {
                            for (int i = 0; i < nextObjectAdressByInterfaceIndex; i++)
                            {
                                // Copies the interfaces at table keys data.Item1 + i, one per
                                // address, and gives each a new function-105 address before adding
                                // it.
                                var newInterface = (OutputInterface)WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.OutputInterfaces[data.Item1 + i].CreateCopy(new BusAdres(address1.CentralUnit, address1.Autobus, (address1.AutobusAddress + i)), WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable);
                                short next = WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GetNextFunctionAdresses(105, newInterface.BusAddress.CentralUnit, 1, true, 1)[0];
                                newInterface.Address = new TTAdres(newInterface.BusAddress.CentralUnit, 105, next);
                                WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.AddOutputInterface(newInterface);
                            }

                            this.FrmMain.SetSaved(false);
                        }
                    }
                    else
                    {
                        FoutBijAanmaken = false;
                    }

                    if (!FoutBijAanmaken)
                    {
                        MessageBox.Show(Rsm.GetString("msbText2"), "CYLADEX " + RsmPro.GetString("Domotic_System"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }

                    break;
                case 206:
                    var s = (TTDevice)data.Item2;
                    try
                    {
                        // The manager clones the device and adds it. Any exception shows the
                        // generic copy-failure text, and the project is then not marked unsaved.
                        WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.CloneAndAddDevice(s);
                        this.FrmMain.SetSaved(false);
                    }
                    catch (Exception)
                    {
                        MessageBox.Show(this.Rsm.GetString("msbText3"), "CYLADEX " + this.RsmPro.GetString("Domotic_System"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }

                    break;
                case 205:                               // video copy
                    break;
            }

            this.ResumeLayout();
        }

        /// <summary>
        /// Deletes the selected object after confirmation. Interfaces are removed by address,
        /// together with their partner for paired kinds; other families remove the device by
        /// address. The project is marked unsaved and the grid refilled after every branch,
        /// including when the device prompt was answered No.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            // Nothing selected: return at once, before any prompt.
            if (this.dtgList.SelectedCells.Count == 0)
            {
                return;
            }

            if (!(this.dtgList.SelectedRows[0].Tag is Tuple<int, IAddressableObject> data))
            {
                return;
            }

            switch (this.mIndex)
            {
                case 203:                                   // input
                case 204:                                   // output
                    // CheckInterfaceDelete asks the user; answering No leaves the interface and
                    // returns before the refill.
                    if (!this.CheckInterfaceDelete((Interface)data.Item2))
                    {
                        return;
                    }

                    // Removes the selected interface first. Its partner, if any, is found
                    // afterwards from the interface object still held in the row tag.
                    WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.RemoveInterface((TTAdres)data.Item2.Address);

                    // Paired kinds are removed together with the interface at the related address,
                    // where their kind has one.
                    if (IsMultipleType(((Interface)data.Item2).GetKind()) && GetAddressRelatedInterface((Interface)data.Item2) != null)
                    {
                        WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.RemoveInterface(GetAddressRelatedInterface(((Interface)data.Item2)));
                    }

                    break;
                case 101:                                   // room
                case 152:                                   // roomsection
                case 206:                                   // fnc
                case 218:                                   // video
                    // The prompt names the object through GetDisplayString with the table, and No
                    // is the default button.
                    if (usercontrols.TTMessageBox.Show(Rsm.GetString("DELETE") + " " + ((TTDevice)data.Item2).GetDisplayString(true, true, WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable), MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.RemoveDevice((TTAdres)data.Item2.Address);
                    }

                    break;
            }

            this.FrmMain.SetSaved(false);
            this.FillDataGrid();
        }

        /// <summary>
        /// Gives the address of the partner interface of a paired kind, computed from this
        /// interface's hash code. Kinds 30, 38, 43 and 250 point to hash + 1, and kinds 31, 39, 44
        /// and 249 point to hash - 1. Kind 1000 hash with kind 30 gives 1001. Every other kind,
        /// including 253, gives null, and then only the selected interface is deleted.
        /// </summary>
        TTAdres GetAddressRelatedInterface(Interface relatedInterface)
        {
            switch (relatedInterface.GetKind())
            {
                case 30:
                case 38:
                case 43:
                    return new TTAdres(relatedInterface.GetHashCode()+1);
                case 31:
                case 39:
                case 44:
                    return new TTAdres(relatedInterface.GetHashCode() - 1);
                    
                case 250:
                    return new TTAdres(relatedInterface.GetHashCode() + 1);
                case 249:
                    return new TTAdres(relatedInterface.GetHashCode() - 1);
            }

            return null;
        }

        /// <summary>
        /// Asks whether an interface may be deleted. Kind 106 gets its own question first, and Yes
        /// there returns true; No falls through to the general question. For paired kinds the
        /// general question adds a note about the related interfaces. Both questions default to No.
        /// </summary>
        private bool CheckInterfaceDelete(Interface interf)
        {
            if (interf.GetKind() == 106       // DMR
                && usercontrols.TTMessageBox.Show(this.Rsm.GetString("DELETE_DOMUS_DIM"),
                     MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                return true;
            }

            var moreInfo = "?";
            if (IsMultipleType(interf.GetKind()))
            {
                moreInfo = moreInfo + " \n" + this.Rsm.GetString("DELETE_RELATED");
            }

            if (usercontrols.TTMessageBox.Show(this.Rsm.GetString("DELETE") + " " + interf.Name + (moreInfo), MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                return true;
            }

            return false;

        }

        /// <summary>
        /// Opens the editor for one row's object. Family and sub-list decide how Item1 and Item2
        /// are read: as a packed input key, a sensor or zone to look up, a Load on the owner
        /// interface, or the object itself. Called from the double-click handler, so Edit, Enter
        /// and double-click all end up here.
        /// </summary>
        public void StartEdit(Tuple<int, IAddressableObject> data)
        {
            int funcSearchValue;
            switch (this.mIndex)
            {
                case 203:                                               // edit input
                    if (this.cmbList.SelectedItem.Index == 214)
                    {
                        // Unpacks the key AddButtonsAsDigInput packed: Item1 53 gives input 5 on
                        // interface key 3. The editor opens on the buttons view with that input
                        // active.
                        var inputIndex = data.Item1 % 16;
                        var interfaceIndex = (data.Item1 - inputIndex) / 16;

                        var form = new FormInputDef(WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.InputInterfaces[interfaceIndex].GetKind(), interfaceIndex,
                                                             this, WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Centrales[data.Item2.Address.CentralUnit]);
                        form.SetActiveInput(inputIndex, DefForm.eBtns);
                        form.ShowDialog();
                    }
                    else if (this.cmbList.SelectedItem.Index == 213)
                    {

                        // Sensors are found by address in every interface whose kind is in the
                        // sensor group. A FormInputDef opens for each match, and the search keeps
                        // running after a dialog closes. When nothing matches, the sensor may be a
                        // ventilation engine's air-quality sensor.
                        var dictionary = WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.InputInterfaces;
                        var found = false;
                        for (int i = 0; i < dictionary.Count; i++)
                        {
                            if (ProsoftClass.GetListGroup(dictionary.Values[i].GetKind()).Contains((int)Interfaces.SENSOR))
                            {
                                for (int j = 0; j < dictionary.Values[i].Sensors.Count; j++)
                                {
                                    if (dictionary.Values[i].Sensors.Values[j].Address.Equals(data.Item2.Address))
                                    {
                                        found = true;
                                        var form = new FormInputDef(dictionary.Values[i].GetKind(), dictionary.Keys[i]
                                                                    ,
                                                                    this, WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Centrales[data.Item2.Address.CentralUnit]);

                                        // Kind 68 is read as a ModBusInterface. A slave opens on
                                        // the sensor's ExternalZoneNr. Otherwise the editor opens
                                        // on the first solar panel, and then the first smart
                                        // battery, with a function set whose source address is the
                                        // sensor's, or on 0 when neither has one.
                                        if (dictionary.Values[i].GetKind() == 68)
                                        {
                                            var inter = dictionary.Values[i] as ModBusInterface;
                                            if (inter?.TypeOfModbusInterface == ModBusInterface.ModBusInterfaceType.Slave)
                                            {
                                                form.SetActiveInput((data.Item2 as TTSensor).ExternalZoneNr, DefForm.Sensor);

                                            }
                                            else if (dictionary.Values[i].GetKind() == 68)
                                            {
                                                var sensorAddress = data.Item2.Address;
                                                int pvBattId = -1;
                                                for (int k = 0;
                                                     k < (dictionary.Values[i] as ModBusInterface).mSolarPanels.Count &&
                                                     pvBattId == -1;
                                                     k++)
                                                {
                                                    if ((dictionary.Values[i] as ModBusInterface)
                                                        .mSolarPanels.Values[k].GetAllFunctionSets()
                                                        .Any(fs => fs.GetSourceAdres().Equals(sensorAddress)))
                                                    {
                                                        pvBattId =
                                                            (dictionary.Values[i] as ModBusInterface)
                                                            .mSolarPanels.Keys[k];
                                                    }
                                                }

                                                for (int k = 0;
                                                     k < (dictionary.Values[i] as ModBusInterface)
                                                     .mSmartBatteries.Count && pvBattId == -1;
                                                     k++)
                                                {
                                                    if ((dictionary.Values[i] as ModBusInterface)
                                                        .mSmartBatteries.Values[k].GetAllFunctionSets()
                                                        .Any(fs => fs.GetSourceAdres().Equals(sensorAddress)))
                                                    {
                                                        pvBattId =
                                                            (dictionary.Values[i] as ModBusInterface)
                                                            .mSmartBatteries.Keys[k];
                                                    }
                                                }

                                                form.SetActiveInput(pvBattId == -1 ? 0 : pvBattId, DefForm.Sensor);
                                            }
                                        }
                                        else
                                        {
                                            // For other interfaces the sensor's master index and
                                            // its own index on the interface select the view.
                                            var sen = data.Item2 as TTSensor;
                                            form.SetActiveInput(sen.MasterIndexOnInterface, DefForm.Sensor, null,
                                                                sen.IndexOnInterface);
                                        }

                                        form.ShowDialog();
                                    }
                                }
                            }
                        }

                        if (!found)
                        {
                            // Not found on any interface: the first ventilation engine whose
                            // AirQualitySensor source address equals the sensor address is opened
                            // through FunctionSelectorButtonHandler. Without such an engine
                            // nothing opens.
                            var ventilationEngine = WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.VentilationEngines.Values
                                .FirstOrDefault(x => x.AirQualitySensor.GetSourceAdres()
                                                    .Equals(data.Item2.Address));
                            if (ventilationEngine != null)
                            {
                                FunctionSelectorButtonHandler.TryHandle_Edit_Press(
                                    WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable,
                                    this, (int) Functions.VENTILATION_ENGINE, ventilationEngine.Load, ventilationEngine.Centrale);
                            }
                        }
                    }
                    else if (this.cmbList.SelectedItem.Index == 212)
                    {
                        // Audio zones are matched by comparing each zone's hash code with the
                        // row's Item1. The editor opens with the key of that zone active.
                        var dictionary = WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.InputInterfaces;

                        for (int i = 0; i < dictionary.Count; i++)
                        {
                            if (ProsoftClass.GetListGroup(dictionary.Values[i].GetKind()).Contains((int)Interfaces.AUDIOVIDEO))
                            {
                                for (int j = 0; j < dictionary.Values[i].mAudZones.Count; j++)
                                {
                                    if (dictionary.Values[i].mAudZones.Values[j].GetHashCode() == data.Item1)
                                    {
                                        var form = new FormInputDef(dictionary.Values[i].GetKind(), dictionary.Keys[i], this, WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Centrales[data.Item2.Address.CentralUnit]);
                                        form.SetActiveInput(dictionary.Values[i].mAudZones.Where(x => x.Value.GetHashCode() == data.Item1).Select(x => x.Key).First(), DefForm.AudioZone);
                                        form.ShowDialog();
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // Interface list: the row tag holds the interface itself and Item1 is its
                        // table key. Kind 261 hands over to the main form's voice-assistant
                        // command and closes this list; kind 83 uses FormInputDefPentus.
                        var inter = (InputInterface)data.Item2;
                        int kind = inter.GetKind();
                        if (kind == 261)
                        {
                            FrmMain.tsbVoiceAssistance_click(null, EventArgs.Empty);
                            this.Close();
                            return;
                        }
                        else if (kind != 83)
                        {
                            var form = new FormInputDef(kind, data.Item1, this, WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Centrales[inter.BusAddress.CentralUnit]);
                            form.ShowDialog();
                        }
                        else
                        {
                            var form = new FormInputDefPentus(kind, data.Item1, this, WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Centrales[inter.BusAddress.CentralUnit]);
                            form.ShowDialog();
                        }
                    }
                    break;
                // Output lists: a device row is edited through its owner interface, which
                // GetOwnerInterface returns as key and interface. An interface row is edited
                // directly with Item1 as its key.
                case 204:                                               // edit output
                    funcSearchValue = 0;
                    var buttonIndex = this.cmbList.SelectedItem.Index;
                    var ownerIndex = 0;
                    Interface interf;
                    if (data.Item2 is TTDevice devicedata)
                    {
                        var owner = WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GetOwnerInterface<Interface>(devicedata.Address);
                        interf = owner.Item2;
                        ownerIndex = owner.Item1;
                    }
                    else
                    {
                        interf = data.Item2 as Interface;
                        ownerIndex = data.Item1;
                    }

                    // Finds the element's key on the interface by matching Load to Item1, which
                    // was the name Index, the Load, when the row was built. Relays {0: Load 12, 1:
                    // Load 13} with Item1 13 give key 1. FirstOrDefault gives 0 when nothing
                    // matches, so the editor opens on the first element.
                    switch (buttonIndex)
                    {
                        case 208:                       // relais
                            funcSearchValue = interf.mRelays.Where(x => x.Value.Load == data.Item1)
                                                       .Select(x => x.Key)
                                                       .FirstOrDefault();
                            break;

                        case 209:                       // dimmer
                            funcSearchValue = interf.mDimmers.Where(x => x.Value.Load == data.Item1)
                                                         .Select(x => x.Key)
                                                         .FirstOrDefault();
                            break;
                        case 210:                       // motor
                            funcSearchValue = interf.mMotors.Where(x => x.Value.Load == data.Item1)
                                                         .Select(x => x.Key)
                                                         .FirstOrDefault();
                            break;
                        case 219:                       // fan
                        case 222:
                            funcSearchValue = interf.mFans.Where(x => x.Value.Load == data.Item1)
                                .Select(x => x.Key)
                                .FirstOrDefault();
                            break;
                        default:
                            funcSearchValue = 0;
                            break;
                    }

                    // Owners that are output interfaces open FormOutputDef on the found element.
                    // Dimmers owned by an input interface open FormInputDef, with the interface's
                    // hash code as its index.
                    if (interf is OutputInterface)
                    {
                        var fo = new FormOutputDef(interf.GetKind(), ownerIndex, this, WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Centrales[interf.BusAddress.CentralUnit]);
                        fo.SetActiveButton(funcSearchValue);
                        fo.ShowDialog();
                    }
                    else if (interf is InputInterface)
                    {
                        var fi = new FormInputDef(interf.GetKind(), interf.GetHashCode(), this, WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Centrales[interf.BusAddress.CentralUnit]);
                        fi.ShowDialog();
                    }
                    break;
                // FunctionSelectorButtonHandler edits the function identified by function number,
                // Load and central unit. A non-null result is a new device, which is added to the
                // table.
                case 206:                                                               // edit function

                    try
                    {
                        var tdev = (TTDevice) data.Item2;
                        var newDev = FunctionSelectorButtonHandler.Handle_Edit_Press(WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable, this, tdev.Fnc, tdev.Load, tdev.Centrale);
                        if (newDev != null)
                        {
                            WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.AddDevice(newDev);
                        }
                    }
                    catch (NotSupportedException)
                    {
                        MessageBox.Show("Error, function not supported");
                    }

                    break;
                // Cameras, rooms and room groups open their editor directly on the tagged object.
                case (int)Functions.VideoAudioDoorPhone:                                                       // edit video
                    {
                        var aform = new FormIPCamera(this, (TTVideoDoorPhone) data.Item2);
                        aform.ShowDialog();
                    }
                    break;
                case 101:                                                   // edit room
                    {
                        var rform = new FormRoom(this, this.Rsm, this.RsmPS, (TTRoom)data.Item2);
                        rform.ShowDialog();
                    }
                    break;

                case 152:                                                   // edit roomgroup
                    {
                        var rform = new FormRoomGroup(this, (TTRoomGroup) data.Item2);
                        rform.ShowDialog();
                    }
                    break;
            }
        }

        /// <summary>
        /// Kinds that come as linked interfaces. CheckInterfaceDelete warns about related
        /// interfaces for them, and btnDelete_Click then asks GetAddressRelatedInterface for a
        /// partner address.
        /// </summary>
        public bool IsMultipleType(int type)
        {
            switch (type)
            {
                case 30:
                case 31:
                case 38:
                case 39:
                case 43:
                case 44:
                case 249:
                case 250:
                case 253:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Sets the visible columns, their names, headers and widths for a list with 4, 3, or
        /// otherwise 2 columns. SortDataGrid writes cell values in the order these names imply, and
        /// RowComparer and the selection code look cells up by "name", "room" and "icon", so the
        /// three places have to stay in step.
        /// </summary>
        private void SetupDataGrid(int aantal)
        {
            if (aantal == 4)
            {
                this.Column3.Visible = true;
                this.Column4.Visible = true;
                // Sort mode 2 (category) moves the category column before the room column; both
                // the names and the widths swap.
                if (ClsGlb.sortorder == 2)
                {
                    this.Column2.Name = "icon";
                    this.Column3.Name = "room";
                    this.Column2.HeaderText = this.Rsm.GetString("Category");
                    this.Column3.HeaderText = this.Rsm.GetString("Room");
                    this.Column2.FillWeight = 15f;
                    this.Column3.FillWeight = 25f;
                }
                else
                {
                    this.Column2.Name = "room";
                    this.Column3.Name = "icon";
                    this.Column2.HeaderText = this.Rsm.GetString("Room");
                    this.Column3.HeaderText = this.Rsm.GetString("Category");
                    this.Column2.FillWeight = 25f;
                    this.Column3.FillWeight = 15f;
                }

                this.Column4.Name = "name";
                this.Column4.HeaderText = this.Rsm.GetString("Name");
                this.Column1.Width = 75;
                this.Column4.FillWeight = 55f;
            }
            else if (aantal == 3)
            {
                // Three columns: number, name, and a "room" column headed with the room-sections
                // text, which the rooms list fills with each room's group.
                this.Column3.Visible = true;
                this.Column4.Visible = false;
                this.Column2.Name = "name";
                this.Column3.Name = "room";
                this.Column2.HeaderText = this.Rsm.GetString("Name");
                this.Column3.HeaderText = this.Rsm.GetString("ROOMSECTIONS");
                this.Column1.Width = 75;
                this.Column2.FillWeight = 50f;
                this.Column3.FillWeight = 35f;
            }
            else
            {
                // Two columns: number and name. Any count other than 3 or 4 ends up here.
                this.Column3.Visible = false;
                this.Column4.Visible = false;
                this.Column2.Visible = true;
                this.Column2.Name = "name";
                this.Column2.HeaderText = this.Rsm.GetString("Name");
                this.Column1.Width = 100;
                this.Column2.FillWeight = 70f;
            }

            // The number column's header is set in every layout.
            this.Column1.HeaderText = this.Rsm.GetString("Number");
        }

        /// <summary>
        /// Builds one item per room whose name is not blank. Each item carries the key, the room
        /// name, and the name of its room group in the Icon slot with Index 1, so every room has
        /// the same category value. The number is the key padded to two digits, so key 7 gives the
        /// prefix plus "07".
        /// </summary>
        private List<ISortItem> FillDataGridRooms<V>(TTSortedList<int, V> OList, string shortname)
            where V : TTRoom
        {
            List<ISortItem> mSortList = new List<ISortItem>();
            for (int i = 0; i < OList.Count; i++)
            {
                var item = OList.Values[i];
                if (item.Name.Trim().Equals(""))
                {
                    continue;
                }

                string shl = "";
                shl = shl + OList.Keys[i];
                shl = shortname + " " + shl.PadLeft(2, '0');
                CmbObject dsc = new CmbObject(OList.Keys[i], item.Name);
                // The room group is looked up by an address built from the room's RoomGroup value,
                // and its Name is read directly.
                var roomGroup = WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GetDevice<TTRoomGroup>(new TTAdres(item.RoomGroup), false);
                CmbObject mnv = new CmbObject(1, roomGroup.Name);
                mSortList.Add(new SortItemT<TTRoom>(shl, null, mnv, dsc, item));
            }
            return mSortList;
        }

        /// <summary>
        /// Shorthand for active-unit-only lists: ShowAllCentralUnits false, hidden loads included.
        /// </summary>
        private List<ISortItem> FillDataGridRows<V>(TTSortedList<int, V> OList, string shortname, bool ShowCentrale)
            where V : TTDevice
        {
            return FillDataGridRows<V>(OList, shortname, ShowCentrale, false, true);
        }

        /// <summary>
        /// Turns a device table into items, filtering by central unit and by Load. Devices for
        /// which IsSingleRoomDevice is true get room and category cells, and the rest get the
        /// number and name only.
        /// </summary>
        private List<ISortItem> FillDataGridRows<V>(TTSortedList<int, V> OList, string shortname, bool ShowCentrale, bool ShowAllCentralUnits, bool showHidden = true)
            where V : TTDevice
        {
            List<ISortItem> mSortList = new List<ISortItem>();

            var activeCentralUnitNr = WorkspaceContext.ProsoftWorkspaceContext.Current.ActiveCentralUnit.Nr;

            for (int i = 0; i < OList.Count; i++)
            {
                // Without ShowAllCentralUnits, only devices of another unit numbered 1 to 10 are
                // skipped. With active unit 2, Centrale 3 is skipped while Centrale 0 and Centrale
                // 11 are kept.
                if ((ShowAllCentralUnits == false) && (OList.Values[i].Centrale > 0)
                    && (OList.Values[i].Centrale != activeCentralUnitNr)
                    && (OList.Values[i].Centrale <= 10))
                {
                    continue;
                }

                // With showHidden false, loads of 501 and above are left out.
                if ((!showHidden) && OList.Values[i].Load >= 501)
                {
                    continue;
                }

                // The single-room path reads Room and Icon through TTScreenDevice, so such devices
                // must be of that type; any other device reaches AddDeviceToSortList as null.
                if (OList.Values[i].IsSingleRoomDevice())
                {
                    this.AddDeviceToSortList(mSortList, OList.Values[i] as TTScreenDevice, OList.Keys[i], ShowCentrale, shortname, OList.Values[i]);
                }
                else
                {
                    this.AddDeviceToSortList(mSortList, OList.Values[i], OList.Keys[i], ShowCentrale, shortname);
                }
            }

            return mSortList;
        }

        /// <summary>
        /// Item with room and category. The number is the low 16 bits of the table key, and the
        /// name Index keeps the full key.
        /// </summary>
        private void AddDeviceToSortList<V>(List<ISortItem> sortlist, TTScreenDevice dev, int key, bool ShowCentrale, string shortname, V dataOpbject) where V: TTDevice
        {
            string shl = "";
            if (ShowCentrale)
            {
                shl = CentralUnit.GetCentralUnitName(dev.Centrale) + " ";
            }

            // Key 131079 gives 131079 & 65535 = 7. PadLeft then makes "07" when there is no unit
            // prefix; with a prefix the string is already long enough and stays as it is.
            shl += ((key & 65535)).ToString();
            shl = shl.PadLeft(2, '0');
            shl = shortname + " " + shl;
            // The room text comes from GetRoomDisplayName, and RowComparer compares rooms by that
            // text.
            CmbObject room = new CmbObject(dev.Room, WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GetRoomDisplayName(dev.Room, true));
            CmbObject ic = new CmbObject(dev.Icon, WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GetIconDisplayName(dev.Icon, true));
            CmbObject name = new CmbObject(key, dev.Name);
            sortlist.Add(new SortItemT<TTDevice>(shl, room, ic, name, dev));
        }

        /// <summary>
        /// Item with number and name only. The number is the device's Load, padded so that 5
        /// becomes "05" without a unit prefix, and the name Index is the table key.
        /// </summary>
        private void AddDeviceToSortList(List<ISortItem> sortlist, TTDevice dev, int key, bool ShowCentrale, string shortname)
        {
            string shl = "";
            if (ShowCentrale)
            {
                shl = CentralUnit.GetCentralUnitName(dev.Centrale) + " ";
            }

            shl += ((dev.Load)).ToString();
            shl = shl.PadLeft(2, '0');

            sortlist.Add(new SortItemT<TTDevice>(shortname + " " + shl, new CmbObject(key, dev.Name), dev));
        }

        /// <summary>
        /// Saves the settings, including the sort order chosen here, and shows any error instead of
        /// throwing. When the main form shows its list, that list is refreshed.
        /// </summary>
        private void FormList_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                ClsGlb.WriteSettings();
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message, "ERROR Writing Settings");
            }

            if (this.FrmMain.HList)
            {
                this.FrmMain.FillHList();
            }

            this.Close();
        }

        /// <summary>
        /// Detaches the collection handler once closing goes ahead, so later data changes no longer
        /// refill this form's grid.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            base.OnClosing(e);
            CurrentListeningChanggesCollection = null;
        }

        /// <summary>
        /// FillList fills the grid before base.OnLoad raises Load, so FormList_Load finds the row
        /// to select.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            FillList();
            base.OnLoad(e);
        }

        /// <summary>
        /// Selects the row SortDataGrid recorded for objectToSelect and makes it current. The field
        /// is then cleared, so later refills do not reuse a row from an older grid.
        /// </summary>
        private void FormList_Load(object sender, EventArgs e)
        {
            if (this.rowToSelect != null)
            {
                this.rowToSelect.Selected = true;
                // Made current too: Edit acts on the current row.
                this.dtgList.CurrentCell = this.rowToSelect.Cells[0];
            }

            this.rowToSelect = null;
        }

        /// <summary>
        /// Releases the designer components together with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout; positions and texts come from the form's resources. btnOK is the
        /// CancelButton with DialogResult Cancel, so Esc closes the dialog, and btnEdit is the
        /// AcceptButton, so Enter edits. The grid is read-only with full-row single selection,
        /// which dtgList_SelectionChanged and the handlers rely on when they read SelectedRows[0].
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormList));
            this.cmbList = new TTLineSeparatedComboBox();
            this.btnOK = new Button();
            this.groupBox1 = new GroupBox();
            this.btnDelete = new Button();
            this.btnCopie = new Button();
            this.btnEdit = new Button();
            this.btnNew = new Button();
            this.dtgList = new DataGridView();
            this.grbInterfaces = new GroupBox();
            this.lblType = new Label();
            this.groupBox1.SuspendLayout();
            ((ISupportInitialize)this.dtgList).BeginInit();
            this.grbInterfaces.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmbList
            // 
            resources.ApplyResources(this.cmbList, "cmbList");
            this.cmbList.DrawMode = DrawMode.OwnerDrawVariable;
            this.cmbList.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbList.FormattingEnabled = true;
            this.cmbList.Name = "cmbList";
            this.cmbList.SelectedItem = null;
            this.cmbList.SelectedKey = -1;
            this.cmbList.SelectedIndexChanged += new EventHandler(this.cmbList_SelectedIndexChanged);
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.DialogResult = DialogResult.Cancel;
            this.btnOK.Name = "btnOK";
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.btnDelete);
            this.groupBox1.Controls.Add(this.btnCopie);
            this.groupBox1.Controls.Add(this.btnEdit);
            this.groupBox1.Controls.Add(this.btnNew);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            this.groupBox1.UseCompatibleTextRendering = true;
            // 
            // btnDelete
            // 
            resources.ApplyResources(this.btnDelete, "btnDelete");
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
            // 
            // btnCopie
            // 
            resources.ApplyResources(this.btnCopie, "btnCopie");
            this.btnCopie.Name = "btnCopie";
            this.btnCopie.Click += new EventHandler(this.btnCopie_Click);
            // 
            // btnEdit
            // 
            resources.ApplyResources(this.btnEdit, "btnEdit");
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Click += new EventHandler(this.btnEdit_Click);
            // 
            // btnNew
            // 
            resources.ApplyResources(this.btnNew, "btnNew");
            this.btnNew.Name = "btnNew";
            this.btnNew.Click += new EventHandler(this.btnNew_Click);
            // 
            // dtgList
            // 
            this.dtgList.AllowUserToAddRows = false;
            this.dtgList.AllowUserToDeleteRows = false;
            this.dtgList.AllowUserToResizeRows = false;
            resources.ApplyResources(this.dtgList, "dtgList");
            this.dtgList.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            this.dtgList.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dtgList.EditMode = DataGridViewEditMode.EditOnF2;
            this.dtgList.MultiSelect = false;
            this.dtgList.Name = "dtgList";
            this.dtgList.ReadOnly = true;
            this.dtgList.RowHeadersVisible = false;
            this.dtgList.RowTemplate.Height = 22;
            this.dtgList.RowTemplate.ReadOnly = true;
            this.dtgList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dtgList.CellDoubleClick += new DataGridViewCellEventHandler(this.dtgList_CellDoubleClick);
            this.dtgList.SelectionChanged += new EventHandler(this.dtgList_SelectionChanged);
            // 
            // grbInterfaces
            // 
            resources.ApplyResources(this.grbInterfaces, "grbInterfaces");
            this.grbInterfaces.Controls.Add(this.lblType);
            this.grbInterfaces.Controls.Add(this.dtgList);
            this.grbInterfaces.Controls.Add(this.cmbList);
            this.grbInterfaces.Name = "grbInterfaces";
            this.grbInterfaces.TabStop = false;
            // 
            // lblType
            // 
            resources.ApplyResources(this.lblType, "lblType");
            this.lblType.Name = "lblType";
            // 
            // FormList
            // 
            this.AcceptButton = this.btnEdit;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnOK;
            this.Controls.Add(this.grbInterfaces);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnOK);
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.KeyPreview = true;
            this.MinimizeBox = false;
            this.Name = "FormList";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosing += new FormClosingEventHandler(this.FormList_FormClosing);
            this.Load += new EventHandler(this.FormList_Load);
            this.KeyDown += new KeyEventHandler(this.FormList_KeyDown);
            this.groupBox1.ResumeLayout(false);
            ((ISupportInitialize)this.dtgList).EndInit();
            this.grbInterfaces.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// One row's values before it enters the grid: the number text, room, category, name
        /// CmbObjects and the data object. The three-argument constructor leaves Room and Icon
        /// null, so GetRoom and GetIcon throw NullReferenceException for such items, while
        /// SortDataGrid writes the nulls into cells without reading them.
        /// </summary>
        private class SortItemT<T> : ISortItem
        {
            public CmbObject Room { get; private set; }

            public CmbObject Icon { get; private set; }

            public CmbObject Name { get; private set; }

            public string ShortName { get; private set; }

            public T DataObject { get; private set; }

            public SortItemT(string shname, CmbObject room, CmbObject icon, CmbObject name, T data)
            {
                this.ShortName = shname;
                this.Room = room;
                this.Icon = icon;
                this.Name = name;
                this.DataObject = data;
            }

            public SortItemT(string shname, CmbObject name, T data)
            {
                this.ShortName = shname;
                this.Name = name;
                this.DataObject = data;
            }

            public T GetData()
            {
                return this.DataObject;
            }

            public int GetRoom()
            {
                return this.Room.Index;
            }

            public int GetIcon()
            {
                return this.Icon.Index;
            }

            public int GetName()
            {
                return this.Name.Index;
            }

            public object GetDataObject()
            {
                return this.DataObject;
            }
        }

        /// <summary>
        /// Orders grid rows for DataGridView.Sort. The number is the name CmbObject's SortingOrder
        /// when set, otherwise its Index. Room and category compare only while those columns are
        /// visible, and names compare by their text. The sort mode is copied from ClsGlb.sortorder
        /// when the comparer is built.
        /// </summary>
        private class RowComparer : System.Collections.IComparer
        {
            private int mSortMode;
            private bool mIconRoomVisible;
            private int mOption;
            private FormList frmlist;

            /// <summary>
            /// Without a visible third column, the room and category modes would compare empty
            /// values, so they become number order (0).
            /// </summary>
            public RowComparer(bool iconRoomVisible, int opt, FormList parent)
            {
                this.mSortMode = ClsGlb.sortorder;

                if (iconRoomVisible == false)
                {
                    if (this.mSortMode == 2 || this.mSortMode == 1)
                    {
                        this.mSortMode = 0;
                    }
                }

                this.mIconRoomVisible = iconRoomVisible;
                this.mOption = opt;
                frmlist = parent;
            }

            public int Compare(object x, object y)
            {
                int result = 0;
                try
                {
                    DataGridViewRow O1 = (DataGridViewRow)x;
                    DataGridViewRow O2 = (DataGridViewRow)y;

                    int t1 = 0;
                    int t2 = 0;

                    // Rows of one list are built the same way, so when the first row has a
                    // SortingOrder the second is read the same way.
                    if (((CmbObject)O1.Cells["name"].Value).SortingOrder != null)
                    {
                        t1 = (int)((CmbObject)O1.Cells["name"].Value).SortingOrder;
                        t2 = (int)((CmbObject)O2.Cells["name"].Value).SortingOrder;
                    }
                    else
                    {
                        t1 = ((CmbObject)O1.Cells["name"].Value).Index;
                        t2 = ((CmbObject)O2.Cells["name"].Value).Index;
                    }

                    // In the input list the number is a packed key. It is turned into the input
                    // number shown to the user: 53 with InpStart 40 on interface 3 gives 40 + 5 =
                    // 45.
                    switch (this.mOption)
                    {
                        case 214:
                            int s1 = t1 % 16;
                            t1 = WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.InputInterfaces[(t1 - s1) / 16].InpStart + s1;
                            int s2 = t2 % 16;
                            t2 = WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.InputInterfaces[(t2 - s2) / 16].InpStart + s2;
                            break;
                    }

                    string s_x1 = O1.Cells["name"].Value.ToString();
                    string s_x2 = O2.Cells["name"].Value.ToString();

                    int iconX1 = 0;
                    int iconX2 = 0;

                    string roomX1 = "";
                    string roomX2 = "";

                    // Room and category values are read only when the column with that name exists
                    // and is visible; otherwise both stay at their defaults and compare equal.
                    if (this.mIconRoomVisible)
                    {
                        if ((frmlist.dtgList.Columns["icon"] != null) && frmlist.dtgList.Columns["icon"].Visible)
                        {
                            iconX1 = ((CmbObject)O1.Cells["icon"].Value).Index;
                            iconX2 = ((CmbObject)O2.Cells["icon"].Value).Index;
                        }

                        if ((frmlist.dtgList.Columns["room"] != null) && frmlist.dtgList.Columns["room"].Visible)
                        {
                            roomX1 = O1.Cells["room"].Value.ToString();
                            roomX2 = O2.Cells["room"].Value.ToString();
                        }
                            
                    }

                    // Mode 0 compares numbers. Mode 2 compares category Index, then room text,
                    // then name text, and mode 1 compares room text, then category, then name.
                    // Mode 3 compares name text alone. The texts are compared with string.Compare,
                    // which is culture-sensitive.
                    switch (this.mSortMode)
                    {
                        case 0:
                            result = t1.CompareTo(t2);
                            break;
                        case 2:
                            result = iconX1 - iconX2;
                            if (result ==0)
                            {
                                result = string.Compare(roomX1, roomX2);
                            }
                            if (result == 0)
                            {
                                result = string.Compare(s_x1, s_x2);
                            }
                            
                            break;
                        case 1:
                            result = string.Compare(roomX1, roomX2);
                            if (result == 0)
                            {
                                result = iconX1 - iconX2;
                            }
                            if (result == 0)
                            {
                                result = string.Compare(s_x1, s_x2);
                            }
                            
                            break;
                        case 3:
                            result = string.Compare(s_x1, s_x2);
                            break;
                    }
                }
                catch (Exception)
                {
                    // Any exception, such as a missing cell or a failed cast, reports x as greater
                    // than y.
                    result = 500;
                }

                return result;
            }
        }
    }
}
