/*
 * Edits one general mood in a modal dialog. The constructor picks the mood to edit, and Initialize
 * fills the name, room, icon and central-unit pickers, one grid per device kind (relays, dimmers,
 * motors, tunable whites, RGBs) and ten function selectors. Selecting grid rows loads their level
 * into the matching DomainUpDown, plus fade speeds for dimmers and tunable whites. Changing a
 * level or speed writes function sets into the mood's per-kind lists and rewrites the rows. The
 * flags mEventStarted, mInit and isSyncingCU keep handlers from reacting to values the code sets
 * itself, and each level change re-evaluates which central units the mood may move to. OK
 * registers the mood with the table manager and marks the workspace unsaved, while Cancel hands it
 * to CancelNewDevice.
 */
using be.cyladex.nbtfile.devices;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Resources;
using be.cyladex.prosoft.forms.IInterfaces;
using be.cyladex.nbtfile.doip;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.forms.IInterfaces;
using be.cyladex.nbtfile.doip.Extensions;
using be.cyladex.nbtfile.doip.interfaces;
using be.cyladex.nbtfile.doip.motors;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.Extensions;
using be.cyladex.nbtbase.usercontrols;
using be.cyladex.nbtbase.Classes;
using be.cyladex.nbtfile.doip.ActionProvider;
using be.cyladex.nbtbase.WorkspaceContext;

namespace be.cyladex.nbtbase.forms
{
    public partial class FormGMD : Form,INewDeviceScreenT<TTGeneralMood>
    {
        #region Variabelen
        /// <summary>
        /// Owning list form. It is passed to FormRoom and to the function-selector button handler,
        /// and used on OK to mark the main form unsaved; btnOK_Click checks it for null before that
        /// use.
        /// </summary>
        private FormList FrmList;
        /// <summary>
        /// Re-entrancy flag set while the code changes controls itself, so the checkbox and
        /// fade-combo handlers that test it ignore the change events this causes. Most setters
        /// clear it before returning; SelectSpeedLevel instead restores whatever value it found.
        /// </summary>
        private Boolean mEventStarted = false;
        /// <summary>
        /// Working mood that every handler edits; it becomes NewDevice only when OK is pressed.
        /// </summary>
        private TTGeneralMood mGMD = null;

        /// <summary>
        /// Resource manager for the ProsoftNames resources, created in Initialize.
        /// </summary>
        private ResourceManager RsmPS;
        /// <summary>
        /// Resource manager for the GMDForm strings; it supplies the Uncoupled, ON and OFF labels
        /// of the level boxes and is passed to the mood's level-text helpers.
        /// </summary>
        private ResourceManager RsmG;
        /// <summary>
        /// True while one per-kind central-unit combo pushes its choice to the other four, so their
        /// SelectedIndexChanged handlers only refill their own grid instead of propagating again.
        /// </summary>
        private bool isSyncingCU = false;
        /// <summary>
        /// Stays null until OK is pressed, then holds the edited mood; GetNewDevice returns it as
        /// well.
        /// </summary>
        public TTGeneralMood NewDevice { get; private set; }
        /// <summary>
        /// True for the whole of Initialize, so the central-unit combo handlers ignore the
        /// selections made while the form is filled. cmbCentralUnit_SelectedIndexChanged also
        /// raises it briefly to revert a rejected choice without re-entering itself.
        /// </summary>
        private bool mInit = true;
        #endregion

        #region Opstartfunctie
        /// <summary>
        /// An existing mood is edited through the object its Clone returns, not through the
        /// caller's instance. A null mood gets a new one created for the active central unit.
        /// Initialize needs mGMD to be set first, so it runs last.
        /// </summary>
        public FormGMD(TTGeneralMood generalMood, FormList parent)
        {

            // wat als geen generalmood op geef, dan gewoon een
            // volledig lege genereren... 

            mGMD = generalMood;
            if (mGMD == null)
                mGMD = WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.CreateGeneralMood((WorkspaceContext.ProsoftWorkspaceContext.Current.ActiveCentralUnit.Nr));
            else
                mGMD = (TTGeneralMood)mGMD.Clone();
            FrmList = parent;
            Initialize();
        }
        #endregion

        #region Methodes
        /// <summary>
        /// Builds the controls and fills them from mGMD in a fixed order: name, rooms and icons,
        /// then the central-unit combos, then the four fade combos, then the five device grids for
        /// one central unit, and finally visibility and the extra functions. mInit stays true until
        /// the last line, so the central-unit handlers neither refill grids nor change
        /// mGMD.Centrale while selections are being restored.
        /// </summary>
        private void Initialize()
        {
            InitializeComponent();
            // The designer leaves the level part of every function selector hidden; this form
            // shows it on all ten.
            fncSelector1.LevelVisible = true;
            fncSelector2.LevelVisible = true;
            fncSelector3.LevelVisible = true;
            fncSelector4.LevelVisible = true;
            fncSelector5.LevelVisible = true;
            fncSelector6.LevelVisible = true;
            fncSelector7.LevelVisible = true;
            fncSelector8.LevelVisible = true;
            fncSelector9.LevelVisible = true;
            fncSelector10.LevelVisible = true;

            // Enter triggers OK and Escape triggers Cancel.
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            // Both resource managers load from the assembly that contains ProsoftNames.
            RsmPS = new ResourceManager("be.cyladex.resources.Resources.ProsoftNames", typeof(be.cyladex.resources.Resources.ProsoftNames).Assembly);
            RsmG = new ResourceManager("be.cyladex.resources.Resources.GMDForm", typeof(be.cyladex.resources.Resources.ProsoftNames).Assembly);
            // The name box starts with the stored name; txbName_Leave writes edits back.
            txbName.Text = mGMD.Name;
            FillcmbRooms();
            // Five icon choices, each keyed by its Icons value cast to int, so the search below
            // and cmbIcon_SelectedIndexChanged compare directly with mGMD.Icon.
            cmbIcon.Items.Add(new CmbObject((int)Icons.LightOn, EnumEx.GetResourceString(Icons.LightOn, ProsoftWorkspaceContext.Current.TranslationResourceService)));
            cmbIcon.Items.Add(new CmbObject((int)Icons.LightOff, EnumEx.GetResourceString(Icons.LightOff, ProsoftWorkspaceContext.Current.TranslationResourceService)));
            cmbIcon.Items.Add(new CmbObject((int)Icons.LightDimmed, EnumEx.GetResourceString(Icons.LightDimmed, ProsoftWorkspaceContext.Current.TranslationResourceService)));
            cmbIcon.Items.Add(new CmbObject((int)Icons.Home, EnumEx.GetResourceString(Icons.Home, ProsoftWorkspaceContext.Current.TranslationResourceService)));
            cmbIcon.Items.Add(new CmbObject((int)Icons.Parents, EnumEx.GetResourceString(Icons.Parents, ProsoftWorkspaceContext.Current.TranslationResourceService)));
            // Selects the icon whose key equals mGMD.Icon; if none matches, the combo stays
            // unselected.
            for (int i = 0; i < cmbIcon.Items.Count; i++)
            {
                if (((CmbObject)cmbIcon.Items[i]).Index == mGMD.Icon)
                {
                    cmbIcon.SelectedIndex = i;
                    break;
                }
            }
            // VOORLOPIG ENKEL ROOMS IN DE LIJST LATEN KOMEN
            for (int i = 0; i < cmbRooms.Items.Count; i++)
            {
                // Same search for the room. Setting SelectedIndex runs
                // cmbRoom_SelectedIndexChanged, which stores the room again and enables btnEdit
                // for room numbers above zero.
                if (((CmbObject)cmbRooms.Items[i]).Index == mGMD.Room)
                {
                    cmbRooms.SelectedIndex = i;
                    break;
                }
            }


            // Must run before any SelectCentrale call, because SelectCentrale only searches items
            // that already exist.
            FillCentralUnits();

            // The fade combos are filled before any grid row can be selected, because
            // SelectSpeedLevel picks their items by position.
            FillDimmerFadeOut();
            FillDimmerFadeIn();
            FillTunableFadeOut();
            FillTunableFadeIn();

            // A central unit of 0 in the mood's address marks a global mood. The central-unit
            // combo then shows the global entry, while the grids and their display combos start on
            // the active central unit; otherwise everything starts on mGMD.Centrale.
            if (mGMD.Address.CentralUnit == 0)
            {
                SelectCentrale(0, cmbCentralUnit); // default is global zal altijd wel slechts 1 gmd zijn
                SelectCentrale(WorkspaceContext.ProsoftWorkspaceContext.Current.ActiveCentralUnit.Nr,this.cmbDisplayCentraleDimmer);
                SelectCentrale(WorkspaceContext.ProsoftWorkspaceContext.Current.ActiveCentralUnit.Nr, this.cmbDisplayCentraleRelay);
                SelectCentrale(WorkspaceContext.ProsoftWorkspaceContext.Current.ActiveCentralUnit.Nr, this.cmbDisplayCentraleMotor);
                SelectCentrale(WorkspaceContext.ProsoftWorkspaceContext.Current.ActiveCentralUnit.Nr, this.cmbDisplayCentraleTunableWhite);
                SelectCentrale(WorkspaceContext.ProsoftWorkspaceContext.Current.ActiveCentralUnit.Nr, this.cmbDisplayCentraleRgb);


                // Each grid is filled for the same central unit its display combo was set to just
                // above.
                FillRelais(WorkspaceContext.ProsoftWorkspaceContext.Current.ActiveCentralUnit.Nr);
                FillDimmer(WorkspaceContext.ProsoftWorkspaceContext.Current.ActiveCentralUnit.Nr);
                FillMotors(WorkspaceContext.ProsoftWorkspaceContext.Current.ActiveCentralUnit.Nr);
                FillTunableWhite(WorkspaceContext.ProsoftWorkspaceContext.Current.ActiveCentralUnit.Nr);
                FillRgb(WorkspaceContext.ProsoftWorkspaceContext.Current.ActiveCentralUnit.Nr);
            }
            else
            {
                // A mood bound to one central unit shows that unit in every combo and fills all
                // grids from it.
                SelectCentrale(mGMD.Centrale, cmbCentralUnit);
                SelectCentrale(mGMD.Centrale, this.cmbDisplayCentraleDimmer);
                SelectCentrale(mGMD.Centrale, this.cmbDisplayCentraleRelay);
                SelectCentrale(mGMD.Centrale, this.cmbDisplayCentraleMotor);
                SelectCentrale(mGMD.Centrale, this.cmbDisplayCentraleTunableWhite);
                SelectCentrale(mGMD.Centrale, this.cmbDisplayCentraleRgb);


                FillRelais(mGMD.Centrale);
                FillDimmer(mGMD.Centrale);
                FillMotors(mGMD.Centrale);
                FillTunableWhite(mGMD.Centrale);
                FillRgb(mGMD.Centrale);
            }

            // Visibility is first set from the number of central units and then overridden below
            // by whether the mood is global. For a non-global mood the display combos therefore
            // end up hidden even when several central units exist.
            CheckGlobalVisible();
            // Narrows the central-unit list if the mood already couples devices.
            EnableDisableChangeToDifferentCentralUnit();
            // Hooks up the ten selectors and loads each with its slot of mGMD.Extfncs.
            FillFunctions();

            if (mGMD.Address.CentralUnit == 0)
            {
                this.cmbDisplayCentraleRelay.Visible = true;
                this.cmbDisplayCentraleDimmer.Visible = true;
                this.cmbDisplayCentraleMotor.Visible = true;
                this.cmbDisplayCentraleRgb.Visible = true;
                this.cmbDisplayCentraleTunableWhite.Visible = true;
            }
            else
            {
                this.cmbDisplayCentraleRelay.Visible = false;
                this.cmbDisplayCentraleDimmer.Visible = false;
                this.cmbDisplayCentraleMotor.Visible = false;
                this.cmbDisplayCentraleRgb.Visible = false;
                this.cmbDisplayCentraleTunableWhite.Visible = false;
            }
            // From here on the central-unit handlers react to the user.
            mInit = false;
        }

        /// <summary>
        /// Selects the first item whose Index equals nr; if none matches, the previous selection
        /// stays. Works for any combo holding CmbObject items; for example, nr 0 in cmbCentralUnit
        /// picks the global entry that FillCentralUnits appends last.
        /// </summary>
        void SelectCentrale(int nr, ComboBox cmb)
        {
            foreach(CmbObject cmbo in cmb.Items)
            {
                if(cmbo.Index == nr)
                {
                    cmb.SelectedItem = cmbo;
                    break;
                }
            }

           
        }

        /* data uit de doiptable halen en in GM steken */
        void FillcmbRooms()
        {
            //gesorteerde Room van doiptable
            /* gebruikersobject voor in de combobox steken */
            TTSortedList<int, TTRoom> lijstRoom = WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Rooms;
            // A missing room list is treated as empty, so the combo ends up with no items.
            if (lijstRoom == null)
                lijstRoom = new TTSortedList<int, TTRoom>();

            // Rebuilt from scratch on every call. btnNew_Click and btnEdit_Click save the selected
            // index before calling this and restore it afterwards.
            cmbRooms.Items.Clear();
            // in combobox lestgen
            for (int i = 0; i < lijstRoom.Count; i++)
                cmbRooms.Items.Add(new CmbObject(lijstRoom.Keys[i], lijstRoom.Values[i].Name));
        }

        /// <summary>
        /// Rebuilds the relay grid for one central unit. Column 0 holds the mood's level for the
        /// relay as a CmbObject whose Index is the numeric level the selection and level handlers
        /// read back. Column 1 holds the relay's load number with its long display name. Only
        /// active relays on output interfaces of that central unit are listed.
        /// </summary>
        private void FillRelais(int centrale)
        {
            dtgRList.Rows.Clear();
            List<CmbObject[]> relaisList = new List<CmbObject[]>();
            // Flattens the relays of every output interface on the chosen central unit, keeps
            // those passing IsDeviceActive, and orders them by central unit and then by address
            // number.
            IEnumerable<TTRelay> relaisTable = WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.OutputInterfaces.Where(x => x.Value.BusAddress.CentralUnit == centrale).Select(x => x.Value).SelectMany<OutputInterface, TTRelay>(x => x.mRelays.Select(y => y.Value)).Where(x => x.IsDeviceActive()).OrderBy(x => x.Address.CentralUnit).ThenBy(x => x.Address.mNr);
            foreach (TTRelay rel in relaisTable)
            {
                // The level comes from mGMD, not from the device, so the grid shows what the mood
                // currently sets for each relay.
                Tuple<int, String> level = mGMD.GetLevelString(rel.Address, RsmG);
                //Alle relais lange uitgeschreven moeten worden
                String displayString = WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GetDisplayString(rel, false, true);
                relaisList.Add(
                new CmbObject[] {
                        // Int32              - String
                        new CmbObject(level.Item1, level.Item2),
                        // Int32                        - String
                        new CmbObject(rel.Load, displayString) });
            }
            foreach (CmbObject[] o in relaisList)
            {
                dtgRList.Rows.Add(o);
            }
            // Switching scroll bars off and back on makes the grid lay them out again for the new
            // row count.
            dtgRList.ScrollBars = ScrollBars.None;
            dtgRList.ScrollBars = ScrollBars.Both;
            dtgRList.Refresh();
        }

        /// <summary>
        /// Same layout as the relay grid (level, then load and name). The rows are the active
        /// motors of the central unit's output interfaces, followed by every entry of the table's
        /// MotorFncs; the MotorFncs entries are not filtered by central unit.
        /// </summary>
        private void FillMotors(int centrale)
        {
            dtgMList.Rows.Clear();
            List<CmbObject[]> motorsList = new List<CmbObject[]>();
            IOrderedEnumerable<TTDevice> motorsTable = WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.OutputInterfaces.Where(x => x.Value.BusAddress.CentralUnit == centrale).Select(x => x.Value).SelectMany<OutputInterface, TTDevice>(x => x.mMotors.Select(y => (TTDevice)y.Value)).Where(x => x.IsDeviceActive()).OrderBy(x => x.Address.CentralUnit).ThenBy(x => x.Address.mNr);

            IEnumerable<TTMotorFnc> motorsFncs = WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.MotorFncs.Select(x => x.Value);
            // Union yields the sorted motors first, then motor-function entries not already seen,
            // dropping duplicates under default equality.
            foreach (TTDevice rel in motorsTable.Union(motorsFncs))
            {
                Tuple<int, String> level = mGMD.GetLevelString(rel.Address, RsmG);
                //Alle motors lange uitgeschreven moeten worden
                String displayString = WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GetDisplayString(rel, false, true);

                motorsList.Add(
                new CmbObject[] {
                        // Int32              - String
                        new CmbObject(level.Item1, level.Item2),
                        // Int32                        - String
                        new CmbObject(rel.Load, displayString) });
            }
            foreach (CmbObject[] o in motorsList)
            {
                dtgMList.Rows.Add(o);
            }
            dtgMList.ScrollBars = System.Windows.Forms.ScrollBars.None;
            dtgMList.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            dtgMList.Refresh();
        }

        /// <summary>
        /// The tunable-white grid has three columns like the dimmer grid: level, fade speed, and
        /// load with name. Rows are the table's TunableWhites whose Centrale matches, ordered by
        /// address number, without the IsDeviceActive filter used for output-interface devices.
        /// </summary>
        private void FillTunableWhite(int centrale)
        {
            dtgTList.Rows.Clear();
            List<CmbObject[]> tunableWhitesList = new List<CmbObject[]>();
            IEnumerable<TTDevice> tList = WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.TunableWhites.Where(x => x.Value.Centrale == centrale).Select(x => x.Value).OrderBy(x => x.Address.mNr);
            foreach (TTDevice tunableWhite in tList)
            {
                Tuple<int, String> level = mGMD.GetLevelString(tunableWhite.Address, RsmG);
                //Alle Dimmers lange uitgeschreven moeten worden
               String displayString = WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GetDisplayString(tunableWhite, false, true);
                // The speed cell's Index is the packed value that SelectSpeedLevel later splits
                // into fade-in and fade-out positions.
                Tuple<int, String> speedTuples = mGMD.GetSpeedString(tunableWhite.Address, WorkspaceContext.ProsoftWorkspaceContext.Current.TranslationResourceService);

                tunableWhitesList.Add(
                new CmbObject[] {
                        // Int32              - String
                        new CmbObject(level.Item1, level.Item2),
                        new CmbObject(speedTuples.Item1, speedTuples.Item2),
                        // Int32                        - String
                        new CmbObject(tunableWhite.Load, displayString) });
            }
            foreach (CmbObject[] o in tunableWhitesList)
            {
                dtgTList.Rows.Add(o);
            }
            dtgTList.ScrollBars = System.Windows.Forms.ScrollBars.None;
            dtgTList.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            dtgTList.Refresh();
        }

        /// <summary>
        /// The RGB grid uses the two-column layout (level, then load and name) and has no speed
        /// column. Rows are the table's Rgbs for this central unit, ordered by address number.
        /// </summary>
        private void FillRgb(int centrale)
        {
            dtgRgbList.Rows.Clear();
            List<CmbObject[]> rgbsList = new List<CmbObject[]>();
            IEnumerable<TTDevice> rList = WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Rgbs.Where(x => x.Value.Centrale == centrale).Select(x => x.Value).OrderBy(x => x.Address.mNr);
            foreach (TTDevice rgb in rList)
            {
                Tuple<int, String> level = mGMD.GetLevelString(rgb.Address, RsmG);
                //Alle Dimmers lange uitgeschreven moeten worden
                String displayString = WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GetDisplayString(rgb, false, true);
                
                rgbsList.Add(
                new CmbObject[] {
                        // Int32              - String
                        new CmbObject(level.Item1, level.Item2),
                        // Int32                        - String
                        new CmbObject(rgb.Load, displayString) });
            }
            foreach (CmbObject[] o in rgbsList)
            {
                dtgRgbList.Rows.Add(o);
            }
            dtgRgbList.ScrollBars = System.Windows.Forms.ScrollBars.None;
            dtgRgbList.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            dtgRgbList.Refresh();
        }

        /// <summary>
        /// Dimmer grid: column 0 holds the level, column 1 the fade speed from mGMD.GetSpeedString,
        /// and column 2 the load and long name. Handlers therefore read this grid's load from
        /// Cells[2], whereas the two-column grids keep it in Cells[1].
        /// </summary>
        private void FillDimmer(int centrale)
        {
            dtgDList.Rows.Clear();
            List<object[]> dimmersList = new List<object[]>();
            // Same selection as for relays, but over the dimmers of each output interface.
            IOrderedEnumerable<TTDimmer> dimmersTable = WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.OutputInterfaces.Where(x => x.Value.BusAddress.CentralUnit == centrale).Select(x => x.Value).SelectMany<OutputInterface, TTDimmer>(x => x.mDimmers.Select(y => y.Value)).Where(x => x.IsDeviceActive()).OrderBy(x => x.Address.CentralUnit).ThenBy(x => x.Address.mNr);
            foreach (TTDimmer dimmer in dimmersTable)
            {
                Tuple<int, String> level = mGMD.GetLevelString(dimmer.Address, RsmG);
                //Alle Dimmers lange uitgeschreven moeten worden
                String displayString = WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GetDisplayString(dimmer, false, true);
                Tuple<int, String> speedTuples = mGMD.GetSpeedString(dimmer.Address, WorkspaceContext.ProsoftWorkspaceContext.Current.TranslationResourceService);

                dimmersList.Add(
                new CmbObject[] {
                        // Int32              - String
                        new CmbObject(level.Item1, level.Item2),
                        new CmbObject(speedTuples.Item1, speedTuples.Item2),
                        // Int32                        - String
                        new CmbObject(dimmer.Load, displayString) });


            }
            foreach (object[] o in dimmersList)
            {
                this.dtgDList.Rows.Add(o);
            }
            dtgDList.ScrollBars = System.Windows.Forms.ScrollBars.None;
            dtgDList.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            dtgDList.Refresh();
        }

        /// <summary>
        /// Called once from Initialize; a second call would subscribe every selector event again.
        /// </summary>
        private void FillFunctions()
        {
            FillFunction(fncSelector1);
            FillFunction(fncSelector2);
            FillFunction(fncSelector3);
            FillFunction(fncSelector4);
            FillFunction(fncSelector5);
            FillFunction(fncSelector6);
            FillFunction(fncSelector7);
            FillFunction(fncSelector8);
            FillFunction(fncSelector9);
            FillFunction(fncSelector10);
        }
        /// <summary>
        /// Each selector's designer Tag holds its slot number as text, from "0" for fncSelector1 up
        /// to "9" for fncSelector10. The parsed number serves both as the selector's parent index
        /// and as the index into mGMD.Extfncs, so Tags must stay unique and inside the Extfncs
        /// range.
        /// </summary>
        private void FillFunction(FncSelector fncsel)
        {
            // Gives the selector the current DoIP table to choose devices from;
            // fncsel_TableChanged repeats this for all ten selectors.
            fncsel.setTables(WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable);

            fncsel.Changed += fncsel_Changed;
            fncsel.TableChanged += fncsel_TableChanged;
            fncsel.Edit_Button_Clicked += fncsel_Edit_Button_Clicked;
            fncsel.New_Button_Clicked += fncsel_New_Button_Clicked;
            fncsel.setParentFnc((byte)Functions.GMD);
            fncsel.setParentIndex(Int16.Parse(fncsel.Tag.ToString()));

            // Loads the function set already stored in the mood's slot into the selector.
            fncsel.setFncSet(mGMD.Extfncs[Int16.Parse(fncsel.Tag.ToString())]);
        }

        /// <summary>
        /// Relay levels have only three items: 254 labelled Uncoupled, 255 labelled ON and 0
        /// labelled OFF. A known lvl selects its item and syncs chbRUncoupled. A lvl of -1 means
        /// the selected rows disagree, so question marks are shown instead of a selection.
        /// </summary>
        private void FillDudRLevel(Int32 lvl)
        {
            dudRLevel.Items.Clear();
            // The selection is dropped before the items are rebuilt, so the new list starts
            // unselected.
            this.dudRLevel.SelectedIndex = -1;
            dudRLevel.Items.Add(new CmbObject(254, RsmG.GetString("Uncoupled")));
            dudRLevel.Items.Add(new CmbObject(255, RsmG.GetString("ON")));
            dudRLevel.Items.Add(new CmbObject(0, RsmG.GetString("OFF")));
            if (lvl != -1)
            {
                for (int i = 0; i < this.dudRLevel.Items.Count; i++)
                {
                    if (lvl == ((CmbObject)this.dudRLevel.Items[i]).Index)
                    {
                        dudRLevel.SelectedIndex = i;
                        break;
                    }
                }
                // Reads the item the loop selected, so lvl must be 254, 255 or 0 here. Setting
                // Checked raises CheckedChanged; the caller holds mEventStarted, so
                // chbRUncoupled_CheckedChanged leaves the level alone.
                if (((CmbObject)this.dudRLevel.SelectedItem).Index == 254)
                    this.chbRUncoupled.Checked = true;
                else
                    this.chbRUncoupled.Checked = false;
            }
            else
            {
                this.dudRLevel.Text = "??????";
            }
        }
        /// <summary>
        /// A null value clears and disables both fade combos, which happens for uncoupled rows.
        /// Otherwise the low byte is split into nibbles: the upper nibble is the fade-in position
        /// and the lower nibble the fade-out position. For example, 0x35 selects item 3 in
        /// fadeInSelection and item 5 in fadeOutSelection. Each nibble must be below its combo's
        /// item count.
        /// </summary>
        private void SelectSpeedLevel(int? lvl, ComboBox fadeInSelection, ComboBox fadeOutSelection)
        {
            if (!lvl.HasValue)
            {
                fadeInSelection.SelectedItem = null;
                fadeOutSelection.SelectedItem = null;
                fadeOutSelection.Enabled = false;
                fadeInSelection.Enabled = false;
            }
            else
            {
                fadeInSelection.Enabled = true;
                fadeOutSelection.Enabled = true;
                ushort upper = (ushort)((lvl.Value & 0xF0) >> 4);
                ushort lower = (ushort)(lvl.Value & 0x0F);
                // Saves and restores mEventStarted rather than clearing it. This way a guarded
                // caller keeps its guard, while the fade-combo handlers ignore these two
                // programmatic selections.
                bool wasStarted = mEventStarted;
                mEventStarted = true;
                fadeInSelection.SelectedIndex = upper;
                fadeOutSelection.SelectedIndex = lower;
                mEventStarted = wasStarted;
            }
        }

        /// <summary>
        /// The dimmer list has 102 entries: 254 (Uncoupled) at position 0, 100 (ON) at 1, 99 % down
        /// to 1 % at positions 2 to 100, and 0 (OFF) at 101. For example, lvl 50 lands on position
        /// 51. A lvl of -1 leaves nothing selected and shows question marks for a mixed selection.
        /// </summary>
        private void FillDudDLevel(Int32 lvl)
        {
            dudDLevel.Items.Clear();
            this.dudDLevel.SelectedIndex = -1;
            dudDLevel.Items.Add(new CmbObject(254, RsmG.GetString("Uncoupled")));
            dudDLevel.Items.Add(new CmbObject(100, RsmG.GetString("ON")));
            for (int i = 99; i > 0; i--)
                dudDLevel.Items.Add(new CmbObject(i, i + " %"));
            dudDLevel.Items.Add(new CmbObject(0, RsmG.GetString("OFF")));
            if (lvl != -1)
            {
                for (int i = 0; i < this.dudDLevel.Items.Count; i++)
                {
                    if (lvl == ((CmbObject)this.dudDLevel.Items[i]).Index)
                    {
                        dudDLevel.SelectedIndex = i;
                        break;
                    }
                }
                // The Uncoupled box follows the chosen item; with mEventStarted set,
                // chbDUncoupled_CheckedChanged does not pick a level in response.
                if (((CmbObject)this.dudDLevel.SelectedItem).Index == 254)
                    this.chbDUncoupled.Checked = true;
                else
                    this.chbDUncoupled.Checked = false;
            }
            else
            {
                this.dudDLevel.Text = "??????";
            }
        }

        /// <summary>
        /// Same 102-entry scale as the dimmer box (Uncoupled, ON at 100, 99 % to 1 %, OFF at 0),
        /// here driving chbTUncoupled.
        /// </summary>
        private void FillDudTLevel(Int32 lvl)
        {
            dudTLevel.Items.Clear();
            this.dudTLevel.SelectedIndex = -1;
            dudTLevel.Items.Add(new CmbObject(254, RsmG.GetString("Uncoupled")));
            dudTLevel.Items.Add(new CmbObject(100, RsmG.GetString("ON")));
            for (int i = 99; i > 0; i--)
                dudTLevel.Items.Add(new CmbObject(i, i + " %"));
            dudTLevel.Items.Add(new CmbObject(0, RsmG.GetString("OFF")));
            if (lvl != -1)
            {
                for (int i = 0; i < this.dudTLevel.Items.Count; i++)
                {
                    if (lvl == ((CmbObject)this.dudTLevel.Items[i]).Index)
                    {
                        dudTLevel.SelectedIndex = i;
                        break;
                    }
                }
                if (((CmbObject)this.dudTLevel.SelectedItem).Index == 254)
                    this.chbTUncoupled.Checked = true;
                else
                    this.chbTUncoupled.Checked = false;
            }
            else
            {
                this.dudTLevel.Text = "??????";
            }
        }

        /// <summary>
        /// Same scale as the dimmer and tunable-white boxes, here syncing chbRgbUncoupled.
        /// </summary>
        private void FillDudRgbLevel(Int32 lvl)
        {
            dudRgbLevel.Items.Clear();
            this.dudRgbLevel.SelectedIndex = -1;
            dudRgbLevel.Items.Add(new CmbObject(254, RsmG.GetString("Uncoupled")));
            dudRgbLevel.Items.Add(new CmbObject(100, RsmG.GetString("ON")));
            for (int i = 99; i > 0; i--)
                dudRgbLevel.Items.Add(new CmbObject(i, i + " %"));
            dudRgbLevel.Items.Add(new CmbObject(0, RsmG.GetString("OFF")));
            if (lvl != -1)
            {
                for (int i = 0; i < this.dudRgbLevel.Items.Count; i++)
                {
                    if (lvl == ((CmbObject)this.dudRgbLevel.Items[i]).Index)
                    {
                        dudRgbLevel.SelectedIndex = i;
                        break;
                    }
                }
                if (((CmbObject)this.dudRgbLevel.SelectedItem).Index == 254)
                    this.chbRgbUncoupled.Checked = true;
                else
                    this.chbRgbUncoupled.Checked = false;
            }
            else
            {
                this.dudRgbLevel.Text = "??????";
            }
        }

        /// <summary>
        /// Motor levels have no ON or OFF labels. After Uncoupled (254) come plain percentages from
        /// 100 % at position 1 down to 0 % at position 101, so lvl 30 selects position 71.
        /// </summary>
        private void FillDudMLevel(Int32 lvl)
        {
            dudMLevel.Items.Clear();
            this.dudMLevel.SelectedIndex = -1;
            dudMLevel.Items.Add(new CmbObject(254, RsmG.GetString("Uncoupled")));
            for (int i = 100; i >= 0; i--)
                dudMLevel.Items.Add(new CmbObject(i, i + " %"));
            if (lvl != -1)
            {
                for (int i = 0; i < this.dudMLevel.Items.Count; i++)
                {
                    if (lvl == ((CmbObject)this.dudMLevel.Items[i]).Index)
                    {
                        dudMLevel.SelectedIndex = i;
                        break;
                    }
                }
                if (((CmbObject)this.dudMLevel.SelectedItem).Index == 254)
                    this.chbMUncoupled.Checked = true;
                else
                    this.chbMUncoupled.Checked = false;
            }
            else
            {
                this.dudMLevel.Text = "??????";
            }
        }


        /// <summary>
        /// Asks ActionProvider which Switch_Level actions a tunable-white device offers in the
        /// dimmer form, using a dummy device built with an empty name and zeros, and lists the
        /// SpeedLower values. Each item keeps the raw value as its DataObject for
        /// ActionProvider.SetValue, and its running index equals its position, which
        /// SelectSpeedLevel sets from the lower nibble. First throws if no Switch_Level action
        /// comes back.
        /// </summary>
        void FillTunableFadeOut()
        {
            //Alle mogelijke fadein waardes voor dit dimmer apparaat --- moeten dynamisch worden opgehaald
            TTBasicTcDimmer dummyDimmer = new TTBasicTcDimmer("", 0, 0);

            var data = ActionProvider.Instance.GetPossibleActions(Functions.TunableWhite, dummyDimmer, Views.SetDimmerForm, LevelFilters.Extern, WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable).First(x => x.Item1 == Actions.Switch_Level).Item3[AdditionalProperties.SpeedLower];
            int i = 0;
            foreach(object value in data.GetValues())
            {
                this.cmbTunableWhiteFadeOut.Items.Add(new CmbObjectT<object>(i, ActionProvider.Instance.GetTextForValue(dummyDimmer, Actions.Switch_Level, value, AdditionalProperties.SpeedLower, WorkspaceContext.ProsoftWorkspaceContext.Current.TranslationResourceService, WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable).RightAlignNumber(), false, value));
                i++;
            }
        }

        /// <summary>
        /// Same as the fade-out list but built from the SpeedUpper values; positions here are what
        /// SelectSpeedLevel sets from the upper nibble.
        /// </summary>
        void FillTunableFadeIn()
        {
            //Alle mogelijke fadein waardes voor dit dimmer apparaat --- moeten dynamisch worden opgehaald
            TTBasicTcDimmer dummyDimmer = new TTBasicTcDimmer("", 0, 0);

            var data = ActionProvider.Instance.GetPossibleActions(Functions.TunableWhite, dummyDimmer, Views.SetDimmerForm, LevelFilters.Extern, WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable).First(x => x.Item1 == Actions.Switch_Level).Item3[AdditionalProperties.SpeedUpper];
            int i = 0;
            foreach (object value in data.GetValues())
            {
                this.cmbTunableWhiteFadeIn.Items.Add(new CmbObjectT<object>(i, ActionProvider.Instance.GetTextForValue(dummyDimmer, Actions.Switch_Level, value, AdditionalProperties.SpeedLower, WorkspaceContext.ProsoftWorkspaceContext.Current.TranslationResourceService, WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable).RightAlignNumber(), false, value));
                i++;
            }
        }

        /// <summary>
        /// Dimmer counterpart of the tunable-white lists. It queries an Output function on a dummy
        /// TTDimmer and fills cmbDimFadeOut with the SpeedLower values, indexed by position.
        /// </summary>
        void FillDimmerFadeOut()
        {
            //Alle mogelijke fadein waardes voor dit dimmer apparaat --- moeten dynamisch worden opgehaald
            TTDimmer dummyDimmer = new TTDimmer("", 0, 0, 0);

            var data = ActionProvider.Instance.GetPossibleActions(Functions.Output, dummyDimmer, Views.SetDimmerForm, LevelFilters.Extern, WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable).First(x => x.Item1 == Actions.Switch_Level).Item3[AdditionalProperties.SpeedLower];
            int i = 0;
            foreach (object value in data.GetValues())
            {
                this.cmbDimFadeOut.Items.Add(new CmbObjectT<object>(i, ActionProvider.Instance.GetTextForValue(dummyDimmer, Actions.Switch_Level, value, AdditionalProperties.SpeedLower, WorkspaceContext.ProsoftWorkspaceContext.Current.TranslationResourceService, WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable).RightAlignNumber(), false, value));
                i++;
            }
        }
        /// <summary>
        /// Fills cmbDimFadeIn from the SpeedUpper values of the same dummy-dimmer query; item
        /// positions match the upper nibble read by SelectSpeedLevel.
        /// </summary>
        void FillDimmerFadeIn()
        {
            //Alle mogelijke fadein waardes voor dit dimmer apparaat --- moeten dynamisch worden opgehaald
            TTDimmer dummyDimmer = new TTDimmer("", 0, 0, 0);

            var data = ActionProvider.Instance.GetPossibleActions(Functions.Output, new TTDimmer("", 0, 0, 0), Views.SetDimmerForm, LevelFilters.Extern, WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable).First(x => x.Item1 == Actions.Switch_Level).Item3[AdditionalProperties.SpeedUpper];
            int i = 0;
            foreach (object value in data.GetValues())
            {
                this.cmbDimFadeIn.Items.Add(new CmbObjectT<object>(i, ActionProvider.Instance.GetTextForValue(dummyDimmer, Actions.Switch_Level, value, AdditionalProperties.SpeedLower, WorkspaceContext.ProsoftWorkspaceContext.Current.TranslationResourceService, WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable).RightAlignNumber(), false, value));
                i++;
            }
        }
        /// <summary>
        /// Every central unit goes into all six combos with its number as Index.
        /// </summary>
        private void FillCentralUnits()
        {
            foreach (CentralUnit c in WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Centrales.Values)
            {
                this.cmbCentralUnit.Items.Add(new CmbObject(c.Nr, c.ToLongString()));
                this.cmbDisplayCentraleDimmer.Items.Add(new CmbObject(c.Nr, c.ToLongString()));
                this.cmbDisplayCentraleRelay.Items.Add(new CmbObject(c.Nr, c.ToLongString()));
                this.cmbDisplayCentraleMotor.Items.Add(new CmbObject(c.Nr, c.ToLongString()));
                this.cmbDisplayCentraleTunableWhite.Items.Add(new CmbObject(c.Nr, c.ToLongString()));
                this.cmbDisplayCentraleRgb.Items.Add(new CmbObject(c.Nr, c.ToLongString()));
            }
            // Only cmbCentralUnit gets the global entry, with Index 0, placed after all units;
            // EnableDisableChangeToDifferentCentralUnit relies on units being reinserted before
            // it.
            this.cmbCentralUnit.Items.Add(new CmbObject(0, "All central units (Global Mood)"));
        }

        /// <summary>
        /// Visibility depends only on how many central units the table holds: with more than one,
        /// the global group and all five display combos are shown, otherwise all are hidden.
        /// Initialize and cmbCentralUnit_SelectedIndexChanged then hide the display combos again
        /// for a mood on one unit, whereas tabControl_SelectedIndexChanged calls only this.
        /// </summary>
        private void CheckGlobalVisible()
        {
            if (WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Centrales.Count > 1)
            {
                grbGlobal.Visible = true;
                this.cmbDisplayCentraleRelay.Visible = true;
                this.cmbDisplayCentraleDimmer.Visible = true;
                this.cmbDisplayCentraleMotor.Visible = true;
                this.cmbDisplayCentraleTunableWhite.Visible = true;
                this.cmbDisplayCentraleRgb.Visible = true;
            }
            else
            {
                grbGlobal.Visible = false;
                this.cmbDisplayCentraleRelay.Visible = false;
                this.cmbDisplayCentraleDimmer.Visible = false;
                this.cmbDisplayCentraleMotor.Visible = false;
                this.cmbDisplayCentraleTunableWhite.Visible = false;
                this.cmbDisplayCentraleRgb.Visible = false;
            }

        }
        /// <summary>
        /// Keeps cmbCentralUnit in step with whether the mood still couples anything. If
        /// mGMD.AreAllUncoupled is true, each missing central unit is reinserted at its table
        /// position; otherwise every entry except the global one and mGMD.Centrale is removed. With
        /// units 1, 2 and 3 and the mood on 2, coupling a device leaves [2, global], and uncoupling
        /// everything again gives [1, 2, 3, global].
        /// </summary>
        private void EnableDisableChangeToDifferentCentralUnit()
        {
            // Enkel als alles ontkoppeld is mag naar een andere centrale unit gewisseld worden
            if (mGMD.AreAllUncoupled())
            {
                // pos counts units in table order, so reinserted units land where FillCentralUnits
                // first put them, ahead of the global entry.
                int pos = 0;
                foreach (CentralUnit c in WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Centrales.Values)
                {
                    if (!cmbCentralUnit.Items.OfType<CmbObject>().Any(x => x.Index == c.Nr))
                        cmbCentralUnit.Items.Insert(pos, new CmbObject(c.Nr, c.ToLongString()));
                    pos++;
                }
                return;
            }
            else
            {
                // ToList takes a snapshot first, because the loop removes items from the same
                // collection it would otherwise be enumerating.
                foreach (CmbObject cmb in cmbCentralUnit.Items.OfType<CmbObject>().Where(x => x.Index != 0 && x.Index != mGMD.Centrale).ToList())
                    cmbCentralUnit.Items.Remove(cmb);

            }
        }
        #endregion

        #region Events

        #region ListBox Event
        /// <summary>
        /// Loads the relay level box from the selected rows. With no selection, the box and check
        /// box are disabled. One row shows its name and level. Several rows show ******* as the
        /// name and either their shared level or, if any level differs, the mixed marker through
        /// FillDudRLevel(-1).
        /// </summary>
        private void dtgRList_SelectionChanged(object sender, EventArgs e)
        {

            mEventStarted = true;
            // Mono keeps the selected index through Items.Clear() and reads that item when the
            // index changes next, so the selection is dropped before the list is cleared.
            this.dudRLevel.SelectedIndex = -1;
            // Aantal items in de listbox zijn geselecteerd
            DataGridViewSelectedRowCollection indices = dtgRList.SelectedRows;
            // This early exit must clear mEventStarted itself, because the reset at the end is
            // skipped.
            if (indices.Count == 0)
            { // + niets geselecteerd
                this.dudRLevel.Items.Clear();
                this.dudRLevel.Enabled = false;
                this.chbRUncoupled.Enabled = false;
                this.dudRLevel.Text = "";
                mEventStarted = false;
                return;
            }
            else if (indices.Count > 0)
            { // + Er zijn items geselecteerd
                this.dudRLevel.Items.Clear();
                this.dudRLevel.Enabled = true;
                this.chbRUncoupled.Enabled = true;
                if (indices.Count == 1)
                { // + Er is 1 ding geselecteerd
                    // The name box shows the text of the load cell in column 1.
                    this.txbRelName.Text = indices[0].Cells[1].Value.ToString();

                    // functie aanpassen
                    Int32 lvl = ((CmbObject)indices[0].Cells[0].Value).Index;
                    FillDudRLevel(lvl);

                }
                else if (indices.Count > 1)
                {// + Er zijn meerdere items geselecteerd
                    this.txbRelName.Text = "*******";

                    //nagaan als ze allemaal dezelfde level hebben
                    bool isSame = true;
                    // The first row's level is the reference; the first differing row ends the
                    // scan.
                    Int32 lvl = ((CmbObject)indices[0].Cells[0].Value).Index;
                    for (int i = 0; i < indices.Count; i++)
                    {
                        //vergelijk alle index waarden met de eerste
                        if (((CmbObject)indices[i].Cells[0].Value).Index != lvl)
                        {
                            isSame = false;
                            break;
                        }
                    }
                    if (isSame)
                    {
                        //als de status hetzelfde is, deze tonen
                        FillDudRLevel(lvl);
                    }
                    else
                    {
                        //als de status niet dezelfde is, dit melden
                        FillDudRLevel(-1);
                    }
                }
            }
            mEventStarted = false;


        }

        /// <summary>
        /// Works like the relay handler but also drives the two fade combos from the speed column.
        /// A single uncoupled row (level 254) passes null to SelectSpeedLevel, which disables them.
        /// With several rows, level and speed are checked separately for a common value.
        /// </summary>
        private void dtgDimmer_SelectionChanged(object sender, EventArgs e)
        {
            mEventStarted = true;
            this.dudDLevel.SelectedIndex = -1;
            // Aantal items in de listbox zijn geselecteerd
            DataGridViewSelectedRowCollection indices = dtgDList.SelectedRows;
            if (indices.Count == 0)
            { // + niets geselecteerd
                this.dudDLevel.Items.Clear();
                this.dudDLevel.Enabled = false;
                this.chbDUncoupled.Enabled = false;
                this.dudDLevel.Text = "";
                mEventStarted = false;
                return;
            }
            else if (indices.Count > 0)
            { // + Er zijn items geselecteerd
                this.dudDLevel.Items.Clear();
                this.dudDLevel.Enabled = true;
                this.chbDUncoupled.Enabled = true;
                if (indices.Count == 1)
                {   // + Er is 1 ding geselecteerd
                    this.txbDimName.Text = indices[0].Cells[2].Value.ToString();

                    // functie aanpassen
                    int lvl = ((CmbObject)indices[0].Cells[0].Value).Index;
                    CmbObject selectedSpeed = (CmbObject)indices[0].Cells[1].Value;
                    SelectSpeedLevel(lvl == 254 ? null : selectedSpeed.Index, this.cmbDimFadeIn, this.cmbDimFadeOut);
                    FillDudDLevel(lvl);
                }
                else if (indices.Count > 1)
                {// + Er zijn meerdere items geselecteerd
                    this.txbDimName.Text = "*******";

                    //nagaan als ze allemaal dezelfde level hebben
                    bool isSameLevel = true;
                    int lvl = ((CmbObject)indices[0].Cells[0].Value).Index;
                    for (int i = 0; i < indices.Count; i++)
                    {
                        //vergelijk alle index waarden met de eerste
                        if (((CmbObject)indices[i].Cells[0].Value).Index != lvl)
                        {
                            isSameLevel = false;
                            break;
                        }
                    }
                    if (isSameLevel)
                    {
                        //als de status hetzelfde is, deze tonen
                        FillDudDLevel(lvl);
                    }
                    else
                    {
                        //als de status niet dezelfde is, dit melden
                        FillDudDLevel(-1);
                    }

                    //nagaan als ze allemaal dezelfde speed hebben
                    isSameLevel = true;
                    // lvl is reused here to hold the first row's packed speed value.
                    lvl = ((CmbObject)indices[0].Cells[1].Value).Index;
                    for (int i = 0; i < indices.Count; i++)
                    {
                        //vergelijk alle index waarden met de eerste
                        if (((CmbObject)indices[i].Cells[1].Value).Index != lvl)
                        {
                            isSameLevel = false;
                            break;
                        }
                    }
                    if (isSameLevel)
                    {
                        //als de status hetzelfde is, deze tonen
                        SelectSpeedLevel(lvl, this.cmbDimFadeIn, this.cmbDimFadeOut);
                    }
                    else
                    {
                        // When speeds differ, the fade combos stay disabled if any selected row is
                        // uncoupled. Otherwise they are enabled with no selection and ???? as
                        // text, so one speed can be chosen for all rows at once.
                        if (indices.OfType<DataGridViewRow>().Select(x => ((CmbObject)x.Cells[0].Value).Index).Where(x => x == 254).Any())
                        {
                            this.cmbDimFadeIn.Enabled = false;
                            this.cmbDimFadeOut.Enabled = false;
                        }
                        else
                        {
                            this.cmbDimFadeIn.Enabled = true;
                            this.cmbDimFadeOut.Enabled = true;
                            this.cmbDimFadeIn.SelectedItem = null;
                            this.cmbDimFadeOut.SelectedItem = null;
                            this.cmbDimFadeIn.Text = "????";
                            this.cmbDimFadeOut.Text = "????";
                        }
                    }
                }
            }
            mEventStarted = false;
        }
        /// <summary>
        /// Motor variant of the relay handler: the name comes from Cells[1] and the level from
        /// Cells[0], shown on the percentage scale of FillDudMLevel.
        /// </summary>
        private void dtgMList_SelectionChanged(object sender, EventArgs e)
        {
            mEventStarted = true;
            this.dudMLevel.SelectedIndex = -1;
            // Aantal items in de listbox zijn geselecteerd
            DataGridViewSelectedRowCollection indices = dtgMList.SelectedRows;
            if (indices.Count == 0)
            { // + niets geselecteerd
                this.dudMLevel.Items.Clear();
                this.dudMLevel.Enabled = false;
                this.chbMUncoupled.Enabled = false;
                this.dudMLevel.Text = "";
                mEventStarted = false;
                return;
            }
            else if (indices.Count > 0)
            { // + Er zijn items geselecteerd
                this.dudMLevel.Items.Clear();
                this.dudMLevel.Enabled = true;
                this.chbMUncoupled.Enabled = true;
                if (indices.Count == 1)
                { // + Er is 1 ding geselecteerd
                    this.txtMotorName.Text = indices[0].Cells[1].Value.ToString();

                    // functie aanpassen
                    Int32 lvl = ((CmbObject)indices[0].Cells[0].Value).Index;
                    FillDudMLevel(lvl);

                }
                else if (indices.Count > 1)
                {// + Er zijn meerdere items geselecteerd
                    this.txtMotorName.Text = "*******";

                    //nagaan als ze allemaal dezelfde level hebben
                    bool isSame = true;
                    Int32 lvl = ((CmbObject)indices[0].Cells[0].Value).Index;
                    for (int i = 0; i < indices.Count; i++)
                    {
                        //vergelijk alle index waarden met de eerste
                        if (((CmbObject)indices[i].Cells[0].Value).Index != lvl)
                        {
                            isSame = false;
                            break;
                        }
                    }
                    if (isSame)
                    {
                        //als de status hetzelfde is, deze tonen
                        FillDudMLevel(lvl);
                    }
                    else
                    {
                        //als de status niet dezelfde is, dit melden
                        FillDudMLevel(-1);
                    }
                }
            }
            mEventStarted = false;

        }

        /// <summary>
        /// Tunable-white variant of the dimmer handler with the same three-column layout; for a
        /// single row it fills the level box before loading the fade speeds.
        /// </summary>
        private void dtgTList_SelectionChanged(object sender, EventArgs e)
        {
            mEventStarted = true;
            this.dudTLevel.SelectedIndex = -1;
            // Aantal items in de listbox zijn geselecteerd
            DataGridViewSelectedRowCollection indices = dtgTList.SelectedRows;
            if (indices.Count == 0)
            { // + niets geselecteerd
                this.dudTLevel.Items.Clear();
                this.dudTLevel.Enabled = false;
                this.chbTUncoupled.Enabled = false;
                this.dudTLevel.Text = "";
                mEventStarted = false;
                return;
            }
            else if (indices.Count > 0)
            { // + Er zijn items geselecteerd
                this.dudTLevel.Items.Clear();
                this.dudTLevel.Enabled = true;
                this.chbTUncoupled.Enabled = true;
                if (indices.Count == 1)
                {   // + Er is 1 ding geselecteerd
                    this.txtTunableWhiteName.Text = indices[0].Cells[2].Value.ToString();

                    // functie aanpassen
                    int lvl = ((CmbObject)indices[0].Cells[0].Value).Index;
                    FillDudTLevel(lvl);
                    CmbObject selectedSpeed = (CmbObject)indices[0].Cells[1].Value;
                    SelectSpeedLevel(lvl == 254 ? null : selectedSpeed.Index, this.cmbTunableWhiteFadeIn, this.cmbTunableWhiteFadeOut);
                }
                else if (indices.Count > 1)
                {// + Er zijn meerdere items geselecteerd
                    this.txtTunableWhiteName.Text = "*******";

                    //nagaan als ze allemaal dezelfde level hebben
                    bool isSameLevel = true;
                    int lvl = ((CmbObject)indices[0].Cells[0].Value).Index;
                    for (int i = 0; i < indices.Count; i++)
                    {
                        //vergelijk alle index waarden met de eerste
                        if (((CmbObject)indices[i].Cells[0].Value).Index != lvl)
                        {
                            isSameLevel = false;
                            break;
                        }
                    }
                    if (isSameLevel)
                    {
                        //als de status hetzelfde is, deze tonen
                        FillDudTLevel(lvl);
                    }
                    else
                    {
                        //als de status niet dezelfde is, dit melden
                        FillDudTLevel(-1);
                    }

                    //nagaan als ze allemaal dezelfde speed hebben
                    isSameLevel = true;
                    lvl = ((CmbObject)indices[0].Cells[1].Value).Index;
                    for (int i = 0; i < indices.Count; i++)
                    {
                        //vergelijk alle index waarden met de eerste
                        if (((CmbObject)indices[i].Cells[1].Value).Index != lvl)
                        {
                            isSameLevel = false;
                            break;
                        }
                    }
                    if (isSameLevel)
                    {
                        //als de status hetzelfde is, deze tonen
                        SelectSpeedLevel(lvl, this.cmbTunableWhiteFadeIn, this.cmbTunableWhiteFadeOut);
                    }
                    else
                    {
                        if (indices.OfType<DataGridViewRow>().Select(x => ((CmbObject)x.Cells[0].Value).Index).Where(x => x == 254).Any())
                        {
                            this.cmbTunableWhiteFadeIn.Enabled = false;
                            this.cmbTunableWhiteFadeOut.Enabled = false;
                        }
                        else
                        {
                            this.cmbTunableWhiteFadeIn.Enabled = true;
                            this.cmbTunableWhiteFadeOut.Enabled = true;
                            this.cmbTunableWhiteFadeIn.SelectedItem = null;
                            this.cmbTunableWhiteFadeOut.SelectedItem = null;
                            this.cmbTunableWhiteFadeIn.Text = "????";
                            this.cmbTunableWhiteFadeOut.Text = "????";
                        }
                    }
                }
            }
            mEventStarted = false;
        }

        /// <summary>
        /// RGB variant with two columns and no fade speeds: the name comes from Cells[1] and the
        /// level from Cells[0].
        /// </summary>
        private void dtgRgbList_SelectionChanged(object sender, EventArgs e)
        {
            mEventStarted = true;
            this.dudRgbLevel.SelectedIndex = -1;
            // Aantal items in de listbox zijn geselecteerd
            DataGridViewSelectedRowCollection indices = dtgRgbList.SelectedRows;
            if (indices.Count == 0)
            { // + niets geselecteerd
                this.dudRgbLevel.Items.Clear();
                this.dudRgbLevel.Enabled = false;
                this.chbRgbUncoupled.Enabled = false;
                this.dudRgbLevel.Text = "";
                mEventStarted = false;
                return;
            }
            else if (indices.Count > 0)
            { // + Er zijn items geselecteerd
                this.dudRgbLevel.Items.Clear();
                this.dudRgbLevel.Enabled = true;
                this.chbRgbUncoupled.Enabled = true;
                if (indices.Count == 1)
                {   // + Er is 1 ding geselecteerd
                    this.txtRgbName.Text = indices[0].Cells[1].Value.ToString();

                    // functie aanpassen
                    int lvl = ((CmbObject)indices[0].Cells[0].Value).Index;
                    FillDudRgbLevel(lvl);
                    
                }
                else if (indices.Count > 1)
                {// + Er zijn meerdere items geselecteerd
                    this.txtRgbName.Text = "*******";

                    //nagaan als ze allemaal dezelfde level hebben
                    bool isSameLevel = true;
                    int lvl = ((CmbObject)indices[0].Cells[0].Value).Index;
                    for (int i = 0; i < indices.Count; i++)
                    {
                        //vergelijk alle index waarden met de eerste
                        if (((CmbObject)indices[i].Cells[0].Value).Index != lvl)
                        {
                            isSameLevel = false;
                            break;
                        }
                    }
                    if (isSameLevel)
                    {
                        //als de status hetzelfde is, deze tonen
                        FillDudRgbLevel(lvl);
                    }
                    else
                    {
                        //als de status niet dezelfde is, dit melden
                        FillDudRgbLevel(-1);
                    }
                }
            }
            mEventStarted = false;
        }

        #endregion ListBox Event

        #region CheckBox Event
        /// <summary>
        /// When the user ticks Uncoupled, the motor level box moves to the 254 item; when unticked,
        /// it moves to 100 %. The level box's change handler then records the choice for the
        /// selected rows. Nothing happens while mEventStarted is set, so ticks made by the code
        /// itself are ignored.
        /// </summary>
        private void chbMUncoupled_CheckedChanged(object sender, EventArgs e)
        {
            if (!mEventStarted)
            {
                mEventStarted = true;
                if (this.chbMUncoupled.Checked)
                {
                    for (int i = 0; i < this.dudMLevel.Items.Count; i++)
                    {
                        if (((CmbObject)this.dudMLevel.Items[i]).Index == 254)
                        {
                            this.dudMLevel.SelectedIndex = i;
                            break;
                        }
                    }
                }
                else
                {
                    for (int i = 0; i < this.dudMLevel.Items.Count; i++)
                    {
                        if (((CmbObject)this.dudMLevel.Items[i]).Index == 100)
                        {
                            this.dudMLevel.SelectedIndex = i;
                            break;
                        }
                    }
                }
                mEventStarted = false;
            }
        }

        /// <summary>
        /// Relay version: unticking selects 255 (ON) instead of 100, matching the three-item relay
        /// list.
        /// </summary>
        private void chbRUncoupled_CheckedChanged(object sender, EventArgs e)
        {
            if (!mEventStarted)
            {
                mEventStarted = true;
                if (this.chbRUncoupled.Checked)
                {
                    for (int i = 0; i < this.dudRLevel.Items.Count; i++)
                    {
                        if (((CmbObject)this.dudRLevel.Items[i]).Index == 254)
                        {
                            this.dudRLevel.SelectedIndex = i;
                            break;
                        }
                    }
                }
                else
                {
                    for (int i = 0; i < this.dudRLevel.Items.Count; i++)
                    {
                        if (((CmbObject)this.dudRLevel.Items[i]).Index == 255)
                        {
                            this.dudRLevel.SelectedIndex = i;
                            break;
                        }
                    }
                }
                mEventStarted = false;
            }
        }

        /// <summary>
        /// Dimmer version: ticking selects 254 and unticking selects 100 (ON), skipped while
        /// mEventStarted is set.
        /// </summary>
        private void chbDUncoupled_CheckedChanged(object sender, EventArgs e)
        {
            if (!mEventStarted)
            {
                if (this.chbDUncoupled.Checked)
                {
                    for (int i = 0; i < this.dudDLevel.Items.Count; i++)
                    {
                        if (((CmbObject)this.dudDLevel.Items[i]).Index == 254)
                        {
                            this.dudDLevel.SelectedIndex = i;
                            break;
                        }
                    }
                }
                else
                {
                    for (int i = 0; i < this.dudDLevel.Items.Count; i++)
                    {
                        if (((CmbObject)this.dudDLevel.Items[i]).Index == 100)
                        {
                            this.dudDLevel.SelectedIndex = i;
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Tunable-white version with the same 254 and 100 targets.
        /// </summary>
        private void chbTUncoupled_CheckedChanged(object sender, EventArgs e)
        {
            if (!mEventStarted)
            {
                if (this.chbTUncoupled.Checked)
                {
                    for (int i = 0; i < this.dudTLevel.Items.Count; i++)
                    {
                        if (((CmbObject)this.dudTLevel.Items[i]).Index == 254)
                        {
                            this.dudTLevel.SelectedIndex = i;
                            break;
                        }
                    }
                }
                else
                {
                    for (int i = 0; i < this.dudTLevel.Items.Count; i++)
                    {
                        if (((CmbObject)this.dudTLevel.Items[i]).Index == 100)
                        {
                            this.dudTLevel.SelectedIndex = i;
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// RGB version with the same 254 and 100 targets.
        /// </summary>
        private void chbRgbUncoupled_CheckedChanged(object sender, EventArgs e)
        {
            if (!mEventStarted)
            {
                if (this.chbRgbUncoupled.Checked)
                {
                    for (int i = 0; i < this.dudRgbLevel.Items.Count; i++)
                    {
                        if (((CmbObject)this.dudRgbLevel.Items[i]).Index == 254)
                        {
                            this.dudRgbLevel.SelectedIndex = i;
                            break;
                        }
                    }
                }
                else
                {
                    for (int i = 0; i < this.dudRgbLevel.Items.Count; i++)
                    {
                        if (((CmbObject)this.dudRgbLevel.Items[i]).Index == 100)
                        {
                            this.dudRgbLevel.SelectedIndex = i;
                            break;
                        }
                    }
                }
            }
        }

        #endregion CheckBox Event

        #region DomainUpDown Event

        /// <summary>
        /// Applies the chosen relay level to every selected row. Level 254 removes all relay sets
        /// for that central unit and load, which is how a relay becomes uncoupled. Any other level
        /// updates the set matching load, central unit and mFnc 1, or adds a new Switch_Level set
        /// typed "r". For example, choosing ON for load 12 on unit 1 with no set adds a set at
        /// level 255, and choosing Uncoupled afterwards removes it again.
        /// </summary>
        private void dudRLevel_SelectedItemChanged(object sender, EventArgs e)
        {
            mEventStarted = true;
            foreach (DataGridViewRow row in this.dtgRList.SelectedRows)
            {
                if (this.dudRLevel.SelectedItem != null)
                {
                    CmbObject centraleArray;
                    // A global mood takes the central unit from the relay display combo, since its
                    // grid can show any unit; a mood on one unit uses cmbCentralUnit.
                    if (mGMD.Address.CentralUnit == 0)
                        centraleArray = (CmbObject)this.cmbDisplayCentraleRelay.SelectedItem;
                    else
                        centraleArray = (CmbObject)this.cmbCentralUnit.SelectedItem;

                    int cen = centraleArray.Index;
                    int lvl = ((CmbObject)dudRLevel.SelectedItem).Index;
                    int load = ((CmbObject)row.Cells[1].Value).Index;
                    if (lvl == 254) // nu van 254 , gaan 255 en off naar dezelfde levels gaan --> kan worden aangepast
                    {
                        this.mGMD.RelayFunctionSets.RemoveAll(x => x.Centrale == cen & x.Load == load);
                    }
                    else
                    {
                        TTFncSet set = mGMD.RelayFunctionSets.FirstOrDefault(x => x.Load == load && x.Centrale == cen && x.mFnc == 1);
                        if (set == null)
                        {
                            TTFncSet newSet = new TTFncSet((byte)Functions.Relay, (short)load, (byte)cen, Actions.Switch_Level, (byte)lvl, 0) { NbtType = "r" };
                            mGMD.RelayFunctionSets.Add(newSet);
                        }
                        else
                            set.Lvl =(byte)lvl;
                    }

                    // The cell gets a new CmbObject, so the next selection reads the new level
                    // back from the grid.
                    row.Cells[0].Value = new CmbObject(lvl, mGMD.GetLevelString(lvl, RsmG));


                    if (((CmbObject)this.dudRLevel.SelectedItem).Index == 254)
                        this.chbRUncoupled.Checked = true;
                    else
                        this.chbRUncoupled.Checked = false;
                }
            }
            // Coupling or uncoupling may change whether the mood can move to another central unit.
            EnableDisableChangeToDifferentCentralUnit();
            mEventStarted = false;
        }

        /// <summary>
        /// Dimmer version: sets live in DimmerFunctionSets, are matched on mFnc 2 and typed "d",
        /// and the load comes from Cells[2]. After each change the speed cell is recomputed from
        /// mGMD, and the fade combos follow the row, disabled when it is uncoupled.
        /// </summary>
        private void dudDLevel_SelectedItemChanged(object sender, EventArgs e)
        {
            mEventStarted = true;
            foreach (DataGridViewRow row in this.dtgDList.SelectedRows)
            {
                if (this.dudDLevel.SelectedItem != null)
                {
                    CmbObject centraleArray;
                    if (mGMD.Address.CentralUnit == 0)
                        centraleArray = (CmbObject)this.cmbDisplayCentraleDimmer.SelectedItem;
                    else
                        centraleArray = (CmbObject)this.cmbCentralUnit.SelectedItem;

                    int cen = centraleArray.Index;
                    int lvl = ((CmbObject)dudDLevel.SelectedItem).Index;
                    int load = ((CmbObject)row.Cells[2].Value).Index;
                    if (lvl == 254) // nu van 254 , gaan 255 en off naar dezelfde levels gaan --> kan worden aangepast
                    {
                        this.mGMD.DimmerFunctionSets.RemoveAll(x => x.Centrale == cen & x.Load == load);
                    }
                    else
                    {
                        TTFncSet set = mGMD.DimmerFunctionSets.FirstOrDefault(x => x.Load == load && x.Centrale == cen && x.mFnc == 2);
                        if (set == null)
                        {
                            TTFncSet newSet = new TTFncSet((byte)Functions.Output, (short)load, (byte)cen, Actions.Switch_Level, (byte)lvl, 0)
                            {
                                NbtType = "d"
                            };
                            mGMD.DimmerFunctionSets.Add(newSet);
                        }
                        else
                            set.Lvl = (byte)lvl;

                    }

                    // The speed text is read back from mGMD for this address, so it reflects the
                    // set just added, updated or removed.
                    Tuple<int, String> speed = mGMD.GetSpeedString(new TTAdres((byte)cen, (byte)Functions.Output, (short)load), WorkspaceContext.ProsoftWorkspaceContext.Current.TranslationResourceService);
                    row.Cells[1].Value = null;
                    row.Cells[1].Value = new CmbObject(speed.Item1, speed.Item2);
                    row.Cells[0].Value = new CmbObject(lvl, mGMD.GetLevelString(lvl, RsmG));

                    // 254 means uncoupled, so no speed is offered for that row.
                    int? defaultSpeed = ((CmbObject)row.Cells[0].Value).Index == 254 ? null : ((CmbObject)row.Cells[1].Value).Index;
                    SelectSpeedLevel(defaultSpeed, this.cmbDimFadeIn, this.cmbDimFadeOut);

                    if (((CmbObject)this.dudDLevel.SelectedItem).Index == 254)
                        this.chbDUncoupled.Checked = true;
                    else
                        this.chbDUncoupled.Checked = false;

                }
            }
            EnableDisableChangeToDifferentCentralUnit();
            mEventStarted = false;
        }

        /// <summary>
        /// Motor version: sets live in MotorLevelFunctionSets, are matched on mFnc 6 and typed "m".
        /// The level cell uses GetMtrLevelString, since motor levels are plain percentages. For a
        /// global mood the unit is read from cmbDisplayCentraleDimmer, which the display-combo
        /// handlers keep on the same unit as the motor combo.
        /// </summary>
        private void dudMLevel_SelectedItemChanged(object sender, EventArgs e)
        {
            mEventStarted = true;
            foreach (DataGridViewRow row in this.dtgMList.SelectedRows)
            {
                if (this.dudMLevel.SelectedItem != null)
                {
                    CmbObject centraleArray;
                    if (mGMD.Address.CentralUnit == 0)
                        centraleArray = (CmbObject)this.cmbDisplayCentraleDimmer.SelectedItem;
                    else
                        centraleArray = (CmbObject)this.cmbCentralUnit.SelectedItem;

                    int cen = centraleArray.Index;
                    int lvl = ((CmbObject)dudMLevel.SelectedItem).Index;
                    int load = ((CmbObject)row.Cells[1].Value).Index;
                    if (lvl == 254) // nu van 254 , gaan 255 en off naar dezelfde levels gaan --> kan worden aangepast
                    {
                        this.mGMD.MotorLevelFunctionSets.RemoveAll(x => x.Centrale == cen & x.Load == load);
                    }
                    else
                    {
                        TTFncSet set = mGMD.MotorLevelFunctionSets.FirstOrDefault(x => x.Load == load && x.Centrale == cen && x.mFnc == 6);
                        if (set == null)
                        {
                            TTFncSet newSet = new TTFncSet((byte)Functions.Motor, (short)load, (byte)cen, Actions.Switch_Level, (byte)lvl, 0) { NbtType = "m" };
                            mGMD.MotorLevelFunctionSets.Add(newSet);
                        }
                        else
                            set.Lvl = (byte)lvl;
                    }

                    row.Cells[0].Value = new CmbObject(lvl, mGMD.GetMtrLevelString(lvl, RsmG));

                    if (((CmbObject)this.dudMLevel.SelectedItem).Index == 254)
                        this.chbMUncoupled.Checked = true;
                    else
                        this.chbMUncoupled.Checked = false;
                }
            }
            EnableDisableChangeToDifferentCentralUnit();
            mEventStarted = false;
        }

        /// <summary>
        /// Tunable-white version: sets live in TunableWhiteFunctionSets, are matched on
        /// Functions.TunableWhite and typed "t". The level is stored through SetBrightnessFor
        /// rather than Lvl, and the speed cell and fade combos are refreshed as for dimmers.
        /// </summary>
        private void dudTLevel_SelectedItemChanged(object sender, EventArgs e)
        {
            mEventStarted = true;
            foreach (DataGridViewRow row in this.dtgTList.SelectedRows)
            {
                if (this.dudTLevel.SelectedItem != null)
                {
                    CmbObject centraleArray;
                    if (mGMD.Address.CentralUnit == 0)
                        centraleArray = (CmbObject)this.cmbDisplayCentraleTunableWhite.SelectedItem;
                    else
                        centraleArray = (CmbObject)this.cmbCentralUnit.SelectedItem;

                    int cen = centraleArray.Index;
                    int lvl = ((CmbObject)dudTLevel.SelectedItem).Index;
                    int load = ((CmbObject)row.Cells[2].Value).Index;
                    if (lvl == 254) // nu van 254 , gaan 255 en off naar dezelfde levels gaan --> kan worden aangepast
                    {
                        this.mGMD.TunableWhiteFunctionSets.RemoveAll(x => x.Centrale == cen & x.Load == load);
                    }
                    else
                    {
                        TTFncSet set = mGMD.TunableWhiteFunctionSets.FirstOrDefault(x => x.Load == load && x.Centrale == cen && x.mFnc == (byte)Functions.TunableWhite);
                        if (set == null)
                        {
                            TTFncSet newSet = new TTFncSet((byte)Functions.TunableWhite, (short)load, (byte)cen, Actions.Switch_Level, (byte)lvl, 0)
                            {
                                NbtType = "t"
                            };
                            newSet.SetBrightnessFor((byte)lvl);
                            mGMD.TunableWhiteFunctionSets.Add(newSet);
                        }
                        else
                            set.SetBrightnessFor((byte)lvl);

                    }

                    Tuple<int, String> speed = mGMD.GetSpeedString(new TTAdres((byte)cen, (byte)Functions.TunableWhite, (short)load), WorkspaceContext.ProsoftWorkspaceContext.Current.TranslationResourceService);
                    row.Cells[1].Value = null;
                    row.Cells[1].Value = new CmbObject(speed.Item1, speed.Item2);
                    row.Cells[0].Value = new CmbObject(lvl, mGMD.GetLevelString(lvl, RsmG));

                    int? defaultSpeed = ((CmbObject)row.Cells[0].Value).Index == 254 ? null : ((CmbObject)row.Cells[1].Value).Index;
                    SelectSpeedLevel(defaultSpeed, this.cmbTunableWhiteFadeIn, this.cmbTunableWhiteFadeOut);

                    if (((CmbObject)this.dudTLevel.SelectedItem).Index == 254)
                        this.chbTUncoupled.Checked = true;
                    else
                        this.chbTUncoupled.Checked = false;

                }
            }
            EnableDisableChangeToDifferentCentralUnit();
            mEventStarted = false;
        }

        /// <summary>
        /// RGB version: sets live in RgbFunctionSets, are matched on Functions.Rgb and typed "R",
        /// with no speed handling.
        /// </summary>
        private void dudRgbLevel_SelectedItemChanged(object sender, EventArgs e)
        {
            mEventStarted = true;
            foreach (DataGridViewRow row in this.dtgRgbList.SelectedRows)
            {
                if (this.dudRgbLevel.SelectedItem != null)
                {
                    CmbObject centraleArray;
                    if (mGMD.Address.CentralUnit == 0)
                        centraleArray = (CmbObject)this.cmbDisplayCentraleRgb.SelectedItem;
                    else
                        centraleArray = (CmbObject)this.cmbCentralUnit.SelectedItem;

                    int cen = centraleArray.Index;
                    int lvl = ((CmbObject)dudRgbLevel.SelectedItem).Index;
                    int load = ((CmbObject)row.Cells[1].Value).Index;
                    if (lvl == 254) // nu van 254 , gaan 255 en off naar dezelfde levels gaan --> kan worden aangepast
                    {
                        this.mGMD.RgbFunctionSets.RemoveAll(x => x.Centrale == cen & x.Load == load);
                    }
                    else
                    {
                        TTFncSet set = mGMD.RgbFunctionSets.FirstOrDefault(x => x.Load == load && x.Centrale == cen && x.mFnc == (byte)Functions.Rgb);
                        if (set == null)
                        {
                            TTFncSet newSet = new TTFncSet((byte)Functions.Rgb, (short)load, (byte)cen, Actions.Switch_Level, (byte)lvl, 0) { NbtType = "R" };
                            mGMD.RgbFunctionSets.Add(newSet);
                        }
                        else
                            set.Lvl = (byte)lvl;
                    }

                    row.Cells[0].Value = new CmbObject(lvl, mGMD.GetLevelString(lvl, RsmG));

                    if (((CmbObject)this.dudRgbLevel.SelectedItem).Index == 254)
                        this.chbRgbUncoupled.Checked = true;
                    else
                        this.chbRgbUncoupled.Checked = false;
                }
            }
            EnableDisableChangeToDifferentCentralUnit();
            mEventStarted = false;
        }
        #endregion DomainUpDown Event

        #region Leave Event

        /// <summary>
        /// dudDLevel is the only level box the designer leaves editable, so typed text is handled
        /// when focus leaves it. With no item selected, the first space-separated token is parsed
        /// (for example "45 %" gives 45). Values from 0 to 100 go through the table's PrcTo256 and
        /// are applied as a level via FillDudDLevel and dudDLevel_SelectedItemChanged. Other text
        /// reruns the selection handler, which restores the box from the grid.
        /// </summary>
        private void dudDLevel_Leave(object sender, EventArgs e)
        {
            if (!mEventStarted)
            {
                // Als er niets in geselecteerd is, en er wordt was getyped, 
                // dan op de waarde overeenkomende met hetgeen getyped is overschakelen
                if (this.dudDLevel.SelectedIndex == -1)
                {
                    try
                    {
                        // Int32.Parse throws on text that is not a number, and the catch below
                        // turns that into a reset.
                        Int32 lvl = Int32.Parse(this.dudDLevel.Text.Split(new char[] { ' ' })[0]);
                        if (lvl >= 0 && lvl <= 100)
                        { // + lvl is geldig
                            lvl = WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.PrcTo256[lvl];
                            this.FillDudDLevel(lvl);
                            this.dudDLevel_SelectedItemChanged(sender, e);
                        }
                        else
                        {// + lvl is ongeldig
                            this.dtgDimmer_SelectionChanged(sender, e);
                        }
                    }
                    catch (Exception)
                    {
                        this.dtgDimmer_SelectionChanged(sender, e);
                    }
                }
            }
        }
        #endregion Leave Event
        #region SelectedValueChanged Event
        /// <summary>
        /// A null selection is ignored, so clearing the list in FillcmbRooms does not overwrite
        /// mGMD.Room. Editing is offered only for room numbers above zero.
        /// </summary>
        private void cmbRoom_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbRooms.SelectedItem == null)
                return;

             mGMD.Room = ((CmbObject)cmbRooms.SelectedItem).Index;
            
            if(mGMD.Room > 0)
            {
                btnEdit.Enabled = true;
            }
            else
            {
                btnEdit.Enabled = false;
            }
        }

        /// <summary>
        /// Stores the chosen Icons value, as an int, in the mood.
        /// </summary>
        private void cmbIcon_SelectedIndexChanged(object sender, EventArgs e)
        {
             mGMD.Icon = ((CmbObject)cmbIcon.SelectedItem).Index;
        }
        #endregion
        #region TextChanged Event
        /// <summary>
        /// An empty name is refused by putting the current name back into the box; any other text
        /// becomes the mood's name when focus leaves.
        /// </summary>
        private void txbName_Leave(object sender, EventArgs e)
        {
            if (!txbName.Text.Equals(""))
                mGMD.Name = txbName.Text;
            else
                this.txbName.Text = mGMD.Name;
        }
        #endregion TextChanged Event

        #region Button
        /// <summary>
        /// Focusing OK first moves focus off the name or level box being edited, so their Leave
        /// handlers commit typed values before saving. The mood is then exposed as NewDevice and
        /// handed to AddGeneralMood, and the main form is marked unsaved when a parent list exists.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {

            btnOK.Focus();
            NewDevice = mGMD;

            
            WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.AddGeneralMood(mGMD);
            if(FrmList != null)
              FrmList.FrmMain.SetSaved(false);
            Close();
        }
        /// <summary>
        /// Hands the working mood to CancelNewDevice before closing; NewDevice stays null, so
        /// GetNewDevice returns nothing.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.CancelNewDevice(mGMD);
            Close();
        }

        #endregion
        #region FuncsetChanged event
        /// <summary>
        /// Copies the selector's current function set into the Extfncs slot named by its Tag, then
        /// rechecks which central units the mood may switch to.
        /// </summary>
        private void fncsel_Changed(object sender)
        {
            mGMD.Extfncs[Int16.Parse((((FncSelector)sender).Tag.ToString()))] = ((FncSelector)sender).GetTTFncSet();
            EnableDisableChangeToDifferentCentralUnit();

        }

        /// <summary>
        /// Any selector reporting a table change makes all ten reload the current DoIP table, so a
        /// device created from one selector appears in the others.
        /// </summary>
        private void fncsel_TableChanged(object sender)
        {
            fncSelector1.setTables(WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable);
            fncSelector2.setTables(WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable);
            fncSelector3.setTables(WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable);
            fncSelector4.setTables(WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable);
            fncSelector5.setTables(WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable);
            fncSelector6.setTables(WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable);
            fncSelector7.setTables(WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable);
            fncSelector8.setTables(WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable);
            fncSelector9.setTables(WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable);
            fncSelector10.setTables(WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable);
        }
        /// <summary>
        /// Delegates creating a device of the selector's function type to
        /// FunctionSelectorButtonHandler and returns the result to the selector.
        /// </summary>
        private TTDevice fncsel_New_Button_Clicked(FncSelector sender)
        {
            return FunctionSelectorButtonHandler.Handle_New_Press(WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable, this.FrmList, sender.GetTTFncSet().mFnc, null);
        }

        /// <summary>
        /// Opens the device the selector points to, identified by the function, load and central
        /// unit of its set.
        /// </summary>
        private TTDevice fncsel_Edit_Button_Clicked(FncSelector sender)
        {
            var set = sender.GetTTFncSet();
            return FunctionSelectorButtonHandler.TryHandle_Edit_Press(WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable, this.FrmList, set.mFnc, set.Load, set.Centrale);
             

        }
        #endregion
        #region NEW/EDIT ROOM

        /// <summary>
        /// Opens FormRoom for a new room and reloads the room list. If the list grew, the entry
        /// whose key equals the new room's Load is selected; otherwise the earlier index is
        /// restored. Closing the dialog without a room returns before the list is touched.
        /// </summary>
        private void btnNew_Click(object sender, EventArgs e)
        {
            int selectIndex = cmbRooms.SelectedIndex;
            int itemCount = cmbRooms.Items.Count;

            FormRoom frm = new FormRoom(this.FrmList, this.FrmList.Rsm, this.FrmList.RsmPS);
            frm.ShowDialog();
            TTRoom newRoomObject = frm.NewDevice;
            if (newRoomObject == null)
                return;
            FillcmbRooms();
            // indien een nieuwe toegevoegd is, deze selecteren
            if (cmbRooms.Items.Count > itemCount)
            {
                for (int i = 0; i < cmbRooms.Items.Count; i++)
                {
                    if (((CmbObject)cmbRooms.Items[i]).Index == newRoomObject.Load)
                    {
                        cmbRooms.SelectedIndex = i;
                        break;
                    }
                }
            }
            else
                cmbRooms.SelectedIndex = selectIndex;
        }

        /// <summary>
        /// Opens FormRoom on the selected room from the table (key 0 is skipped), reloads the list
        /// so a renamed room shows its new name, and restores the previous position.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            int selectIndex = cmbRooms.SelectedIndex;
            if (((CmbObject)cmbRooms.SelectedItem).Index != 0)
            {
                var table = WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable;
                FormRoom frm = new FormRoom(this.FrmList, this.FrmList.Rsm, this.FrmList.RsmPS, table.Rooms[((CmbObject)cmbRooms.SelectedItem).Index]);
                frm.ShowDialog();
                FillcmbRooms();
            }
            cmbRooms.SelectedIndex = selectIndex;
        }
        #endregion Room
        #region CENTRAL UNIT
        /// <summary>
        /// Ignored during Initialize. Index 0 makes the mood global: the dimmer display combo is
        /// first set to the mood's old unit, then Centrale becomes 0. Another unit is accepted only
        /// if the table still has a free GMD address on it (GetNextFunctionAdress not -1).
        /// Otherwise a message is shown and the old unit is reselected under mInit, so this handler
        /// does not run again.
        /// </summary>
        private void cmbCentralUnit_SelectedIndexChanged(Object sender, EventArgs e)
        {
            if (mInit)
                return;
            int index = ((CmbObject)cmbCentralUnit.SelectedItem).Index;
            if (index == 0)
            {
                SelectCentrale(mGMD.Centrale, cmbDisplayCentraleDimmer);
                mGMD.Centrale = 0;
            }
            else if (WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GetNextFunctionAdress((byte)Functions.GMD, (byte)index) != -1)
            {
                mGMD.Centrale = (byte)index;
                SelectCentrale(mGMD.Centrale, cmbDisplayCentraleDimmer);
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("No more General moods available on this central unit");
                mInit = true;
                SelectCentrale(mGMD.Centrale, cmbCentralUnit);
                mInit = false;
            }
            // The display combos are shown only while the global entry is chosen.
            CheckGlobalVisible();
            if(index == 0)
            { 
                this.cmbDisplayCentraleRelay.Visible = true;
                this.cmbDisplayCentraleDimmer.Visible = true;
                this.cmbDisplayCentraleMotor.Visible = true;
                this.cmbDisplayCentraleRgb.Visible = true;
                this.cmbDisplayCentraleTunableWhite.Visible = true;
            }

            else
            {
                this.cmbDisplayCentraleRelay.Visible = false;
                this.cmbDisplayCentraleDimmer.Visible = false;
                this.cmbDisplayCentraleMotor.Visible = false;
                this.cmbDisplayCentraleRgb.Visible = false;
                this.cmbDisplayCentraleTunableWhite.Visible = false;
            }

        }

        /// <summary>
        /// When the user picks a unit here, the four other display combos are set to the same unit,
        /// and each of their handlers refills its own grid; isSyncingCU stops them from propagating
        /// further. Only the outermost call clears the flag, after refilling the dimmer grid.
        /// </summary>
        private void cmbDisplayCentraleDimmer_SelectedIndexChanged(Object sender, EventArgs e)
        {
            if (mInit)
                return;
            bool top = !isSyncingCU;
            isSyncingCU = true;
            int index = ((CmbObject)cmbDisplayCentraleDimmer.SelectedItem).Index;
            if(top)
            {
                // Setting SelectedItem raises the target combo's SelectedIndexChanged when the
                // item changes, which is how the other grids get refilled.
                cmbDisplayCentraleRelay.SelectedItem = cmbDisplayCentraleRelay.Items.OfType<CmbObject>().FirstOrDefault(x => x.Index == index);
                cmbDisplayCentraleMotor.SelectedItem = cmbDisplayCentraleMotor.Items.OfType<CmbObject>().FirstOrDefault(x => x.Index == index);
                cmbDisplayCentraleTunableWhite.SelectedItem = cmbDisplayCentraleTunableWhite.Items.OfType<CmbObject>().FirstOrDefault(x => x.Index == index);
                cmbDisplayCentraleRgb.SelectedItem = cmbDisplayCentraleRgb.Items.OfType<CmbObject>().FirstOrDefault(x => x.Index == index);
            }
            FillDimmer(index);
            if (top)
                isSyncingCU = false;
        }

        /// <summary>
        /// Same synchronisation, starting from the relay combo; this one refills the relay grid.
        /// </summary>
        private void cmbDisplayCentraleRelay_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (mInit)
                return;
            bool top = !isSyncingCU;
            isSyncingCU = true;
            int index = ((CmbObject)cmbDisplayCentraleRelay.SelectedItem).Index;
            if (top)
            {
                cmbDisplayCentraleDimmer.SelectedItem = cmbDisplayCentraleDimmer.Items.OfType<CmbObject>().FirstOrDefault(x => x.Index == index);
                cmbDisplayCentraleMotor.SelectedItem = cmbDisplayCentraleMotor.Items.OfType<CmbObject>().FirstOrDefault(x => x.Index == index);
                cmbDisplayCentraleTunableWhite.SelectedItem = cmbDisplayCentraleTunableWhite.Items.OfType<CmbObject>().FirstOrDefault(x => x.Index == index);
                cmbDisplayCentraleRgb.SelectedItem = cmbDisplayCentraleRgb.Items.OfType<CmbObject>().FirstOrDefault(x => x.Index == index);
            }
            FillRelais(index);
            if (top)
                isSyncingCU = false;
        }

        /// <summary>
        /// Same synchronisation, starting from the motor combo.
        /// </summary>
        private void cmbDisplayCentraleMotor_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (mInit)
                return;
            bool top = !isSyncingCU;
            isSyncingCU = true;
            int index = ((CmbObject)cmbDisplayCentraleMotor.SelectedItem).Index;
            if (top)
            {
                cmbDisplayCentraleDimmer.SelectedItem = cmbDisplayCentraleDimmer.Items.OfType<CmbObject>().FirstOrDefault(x => x.Index == index);
                cmbDisplayCentraleRelay.SelectedItem = cmbDisplayCentraleRelay.Items.OfType<CmbObject>().FirstOrDefault(x => x.Index == index);
                cmbDisplayCentraleTunableWhite.SelectedItem = cmbDisplayCentraleTunableWhite.Items.OfType<CmbObject>().FirstOrDefault(x => x.Index == index);
                cmbDisplayCentraleRgb.SelectedItem = cmbDisplayCentraleRgb.Items.OfType<CmbObject>().FirstOrDefault(x => x.Index == index);
            }
            FillMotors(index);
            if (top)
                isSyncingCU = false;
        }

        /// <summary>
        /// Same synchronisation, starting from the tunable-white combo.
        /// </summary>
        private void cmbDisplayCentraleTunableWhite_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (mInit)
                return;
            bool top = !isSyncingCU;
            isSyncingCU = true;
            int index = ((CmbObject)cmbDisplayCentraleTunableWhite.SelectedItem).Index;
            if (top)
            {
                cmbDisplayCentraleDimmer.SelectedItem = cmbDisplayCentraleDimmer.Items.OfType<CmbObject>().FirstOrDefault(x => x.Index == index);
                cmbDisplayCentraleRelay.SelectedItem = cmbDisplayCentraleRelay.Items.OfType<CmbObject>().FirstOrDefault(x => x.Index == index);
                cmbDisplayCentraleMotor.SelectedItem = cmbDisplayCentraleMotor.Items.OfType<CmbObject>().FirstOrDefault(x => x.Index == index);
                cmbDisplayCentraleRgb.SelectedItem = cmbDisplayCentraleRgb.Items.OfType<CmbObject>().FirstOrDefault(x => x.Index == index);
            }
            FillTunableWhite(index);
            if (top)
                isSyncingCU = false;
        }

        /// <summary>
        /// Same synchronisation, starting from the RGB combo.
        /// </summary>
        private void cmbDisplayCentraleRgb_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (mInit)
                return;
            bool top = !isSyncingCU;
            isSyncingCU = true;
            int index = ((CmbObject)cmbDisplayCentraleRgb.SelectedItem).Index;
            if (top)
            {
                cmbDisplayCentraleDimmer.SelectedItem = cmbDisplayCentraleDimmer.Items.OfType<CmbObject>().FirstOrDefault(x => x.Index == index);
                cmbDisplayCentraleRelay.SelectedItem = cmbDisplayCentraleRelay.Items.OfType<CmbObject>().FirstOrDefault(x => x.Index == index);
                cmbDisplayCentraleMotor.SelectedItem = cmbDisplayCentraleMotor.Items.OfType<CmbObject>().FirstOrDefault(x => x.Index == index);
                cmbDisplayCentraleTunableWhite.SelectedItem = cmbDisplayCentraleTunableWhite.Items.OfType<CmbObject>().FirstOrDefault(x => x.Index == index);
            }
            FillRgb(index);
            if (top)
                isSyncingCU = false;
        }

        /// <summary>
        /// Runs on every tab switch.
        /// </summary>
        private void tabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            CheckGlobalVisible();
            
        }
        #endregion

        /// <summary>
        /// Writes the chosen fade-in value into the set of every selected tunable-white row, as
        /// SpeedUpper through ActionProvider.SetValue, then rewrites that row's speed cell.
        /// Selections made by SelectSpeedLevel are ignored through mEventStarted. Rows with no set
        /// matching mFnc 220, such as uncoupled rows whose sets were removed, are skipped.
        /// </summary>
        void cmbTunableWhiteFadeIn_SelectedValueChanged(object sender, EventArgs e)
        {

            if (cmbTunableWhiteFadeIn.SelectedItem == null)
                return;
            if (mEventStarted)
                return;
            mEventStarted = true;
            foreach (DataGridViewRow row in this.dtgTList.SelectedRows)
                {
                CmbObject centraleArray;
                if (mGMD.Address.CentralUnit == 0)
                    centraleArray = (CmbObject)this.cmbDisplayCentraleTunableWhite.SelectedItem;
                else
                    centraleArray = (CmbObject)this.cmbCentralUnit.SelectedItem;

                int cen = centraleArray.Index;
                int load = ((CmbObject)row.Cells[2].Value).Index;
                TTFncSet tcDimmerSet = mGMD.TunableWhiteFunctionSets.FirstOrDefault(x => x.Load == load && x.Centrale == cen && x.mFnc == 220);
                if (tcDimmerSet == null)
                    continue;
                var value = this.cmbTunableWhiteFadeIn.SelectedItem as CmbObjectT<object>;
                ActionProvider.Instance.SetValue(tcDimmerSet, value.DataObject, AdditionalProperties.SpeedUpper);
                Tuple<int, String> speed = mGMD.GetSpeedString(new TTAdres((byte)cen, 220, (short)load), WorkspaceContext.ProsoftWorkspaceContext.Current.TranslationResourceService);
                row.Cells[1].Value =  new CmbObject(speed.Item1, speed.Item2);
            }
            mEventStarted = false;
        }

        /// <summary>
        /// Dimmer version: updates SpeedUpper of the DimmerFunctionSets entry with mFnc 2 for each
        /// selected row and refreshes the speed cell from GetSpeedString; rows without such a set
        /// are left as they are.
        /// </summary>
        void cmbDimFadeIn_SelectedValueChanged(object sender, EventArgs e)
        {

            if (cmbDimFadeIn.SelectedItem == null)
                return;
            if (mEventStarted)
                return;
            mEventStarted = true;
            foreach (DataGridViewRow row in this.dtgDList.SelectedRows)
            {
                CmbObject centraleArray;
                if (mGMD.Address.CentralUnit == 0)
                    centraleArray = (CmbObject)this.cmbDisplayCentraleDimmer.SelectedItem;
                else
                    centraleArray = (CmbObject)this.cmbCentralUnit.SelectedItem;

                int cen = centraleArray.Index;
                int load = ((CmbObject)row.Cells[2].Value).Index;
                TTFncSet tcDimmerSet = mGMD.DimmerFunctionSets.FirstOrDefault(x => x.Load == load && x.Centrale == cen && x.mFnc == 2);
                if (tcDimmerSet == null)
                    continue;

                var value = this.cmbDimFadeIn.SelectedItem as CmbObjectT<object>;
                ActionProvider.Instance.SetValue(tcDimmerSet, value.DataObject, AdditionalProperties.SpeedUpper);
                Tuple<int, String> speed = mGMD.GetSpeedString(new TTAdres((byte)cen, 2, (short)load), WorkspaceContext.ProsoftWorkspaceContext.Current.TranslationResourceService);
                row.Cells[1].Value = new CmbObject(speed.Item1, speed.Item2);
            }
            mEventStarted = false;
        }

        /// <summary>
        /// Same as the dimmer fade-in handler, but writes SpeedLower, the part that
        /// SelectSpeedLevel shows from the low nibble.
        /// </summary>
        void cmbDimFadeOut_SelectedValueChanged(object sender, EventArgs e)
        {
            if (cmbDimFadeOut.SelectedItem == null)
                return;
            if (mEventStarted)
                return;


            mEventStarted = true;
            foreach (DataGridViewRow row in this.dtgDList.SelectedRows)
            {
                CmbObject centraleArray;
                if (mGMD.Address.CentralUnit == 0)
                    centraleArray = (CmbObject)this.cmbDisplayCentraleDimmer.SelectedItem;
                else
                    centraleArray = (CmbObject)this.cmbCentralUnit.SelectedItem;

                int cen = centraleArray.Index;
                int load = ((CmbObject)row.Cells[2].Value).Index;
                TTFncSet tcDimmerSet = mGMD.DimmerFunctionSets.FirstOrDefault(x => x.Load == load && x.Centrale == cen && x.mFnc == 2);
                if (tcDimmerSet == null)
                    continue;
                var value = this.cmbDimFadeOut.SelectedItem as CmbObjectT<object>;
                ActionProvider.Instance.SetValue(tcDimmerSet, value.DataObject, AdditionalProperties.SpeedLower);
                Tuple<int, String> speed = mGMD.GetSpeedString(new TTAdres((byte)cen, 2, (short)load), WorkspaceContext.ProsoftWorkspaceContext.Current.TranslationResourceService);
                row.Cells[1].Value = new CmbObject(speed.Item1, speed.Item2);


            }
            mEventStarted = false;
        }

        /// <summary>
        /// Tunable-white fade-out: writes SpeedLower on sets matching mFnc 220 and refreshes the
        /// speed cells of the selected rows.
        /// </summary>
        void cmbTunableWhiteFadeOut_SelectedValueChanged(object sender, EventArgs e)
        {
            if (cmbTunableWhiteFadeOut.SelectedItem == null)
                return;
            if (mEventStarted)
                return;
            mEventStarted = true;
            foreach (DataGridViewRow row in this.dtgTList.SelectedRows)
            {
                CmbObject centraleArray;
                if (mGMD.Address.CentralUnit == 0)
                    centraleArray = (CmbObject)this.cmbDisplayCentraleTunableWhite.SelectedItem;
                else
                    centraleArray = (CmbObject)this.cmbCentralUnit.SelectedItem;

                int cen = centraleArray.Index;
                int load = ((CmbObject)row.Cells[2].Value).Index;
                TTFncSet tcDimmerSet = mGMD.TunableWhiteFunctionSets.FirstOrDefault(x => x.Load == load && x.Centrale == cen && x.mFnc == 220);
                if (tcDimmerSet == null)
                    continue;
                var value = this.cmbTunableWhiteFadeOut.SelectedItem as CmbObjectT<object>;
                ActionProvider.Instance.SetValue(tcDimmerSet, value.DataObject, AdditionalProperties.SpeedLower);
                Tuple<int, String> speed = mGMD.GetSpeedString(new TTAdres((byte)cen, 220, (short)load), WorkspaceContext.ProsoftWorkspaceContext.Current.TranslationResourceService);
                row.Cells[1].Value = new CmbObject(speed.Item1, speed.Item2);


            }
            mEventStarted = false;
        }

        /// <summary>
        /// Returns null unless OK was pressed.
        /// </summary>
        public TTDevice GetNewDevice()
        {
            return NewDevice;
        }
        #endregion
    }
}
