using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;

using be.cyladex.nbtbase.classes;
using be.cyladex.nbtfile.doip;
using be.cyladex.nbtbase.usercontrols;
using be.cyladex.prosoft.forms.IInterfaces;
using be.cyladex.nbtbase.forms.IInterfaces;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.Classes;
using be.cyladex.nbtbase.WorkspaceContext;
using be.cyladex.nbtbase.Extensions;

namespace be.cyladex.nbtbase.forms
{
    /// <summary>
    /// FormLMD allows establishing a scene (Local mood), a step function or a timed function.
    /// </summary>
    public class FormLMD : Form, INewDeviceScreenT<TTLocalMood>, INewDeviceScreen
    {

        #region Fields

        private byte functionType; // function type (8, 9 or 118)
        private TTLocalMood mLMD = null; // the reference device from constructor
        private FormList formList; // Parent FormList
        private ResourceManager RsmName;
        private ResourceManager RsmLM;
        private ResourceManager RsmPro;
        private SortedList<int, FncSelector> functionSelectors = null; // list of function selectors
        private SortedList<int, TextBox> txbsDelay = null; // list of delay timers (15h 5m 15s) 

        #endregion

        #region Properties

        /// <summary>
        /// Property NewDevice returns the new device after adding.
        /// </summary>
        public TTLocalMood NewDevice { get; private set; }

        #endregion

        #region Constructors

        /// <summary>
        /// FormLMD constructor, first phase.
        /// </summary>
        /// <param name="function">choice of 8 ==> local mood, 9 ==> timed function or 118 ==> step function .</param>
        /// <param name="localMood">the reference how should be presented, modified, copied and stored.</param>
        /// <param name="parent">the FormList</param>
        public FormLMD(byte function, TTLocalMood localMood, FormList parent)
        {
            functionType = function;
            formList = parent;
            mLMD = localMood;
            Initialize();
        }

        /// <summary>
        /// FormLMD constructor, second phase.
        /// </summary>
        private void Initialize()
        {
            // Must run first, because the lists below and everything after read the
            // designer-created controls.
            InitializeComponent();
            // Keys 0 to 9 match the designer Tags and the indexes of mOutput and mDelay. Every
            // loop in this form assumes exactly ten rows.
            functionSelectors = new SortedList<int, FncSelector> { { 0, this.fncSelector0 }, { 1, this.fncSelector1 }, { 2, this.fncSelector2 }, { 3, this.fncSelector3 }, { 4, this.fncSelector4 }, { 5, this.fncSelector5 }, { 6, this.fncSelector6 }, { 7, this.fncSelector7 }, { 8, this.fncSelector8 }, { 9, this.fncSelector9 } };
            // the delays fields 
            txbsDelay = new SortedList<int, TextBox> { { 0, this.txbDelay0 }, { 1, this.txbDelay1 }, { 2, this.txbDelay2 }, { 3, this.txbDelay3 }, { 4, this.txbDelay4 }, { 5, this.txbDelay5 }, { 6, this.txbDelay6 }, { 7, this.txbDelay7 }, { 8, this.txbDelay8 }, { 9, this.txbDelay9 } };
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            RsmName = new ResourceManager("be.cyladex.resources.Resources.ProsoftNames", typeof(be.cyladex.resources.Resources.ProsoftNames).Assembly);
            RsmLM = new ResourceManager("be.cyladex.resources.Resources.LMDForm", typeof(be.cyladex.resources.Resources.ProsoftNames).Assembly);
            RsmPro = new ResourceManager("be.cyladex.resources.NBTRes.ProSoftRes", typeof(be.cyladex.resources.Resources.ProsoftNames).Assembly);
            

            // if no reference was given
            if (mLMD == null)
            {
                if (functionType == (byte)Functions.LMD)
                {
                    mLMD = ProsoftWorkspaceContext.Current.DoipTableManager.CreateLocalMood(ProsoftWorkspaceContext.Current.ActiveCentralUnit.Nr, false);
                }
                else if (functionType == (byte)Functions.STEP)
                {
                    mLMD = ProsoftWorkspaceContext.Current.DoipTableManager.CreateStepFunction(ProsoftWorkspaceContext.Current.ActiveCentralUnit.Nr);
                }
                else if (functionType == (byte)Functions.TLM)
                {
                    mLMD = ProsoftWorkspaceContext.Current.DoipTableManager.CreateTimedLocalMood(ProsoftWorkspaceContext.Current.ActiveCentralUnit.Nr);
                }
            }
            else // a modified copy of the reference will be presented, modified, and stored after clicking OK
            {
                // From here on the dialog edits the value returned by Clone, not the reference
                // passed in.
                mLMD = (TTLocalMood)mLMD.Clone();
            }
            txbName.Text = mLMD.Name; // set the presented name = name of the function
            FillcmbRooms(); // fills the room list
            FillcmbIcons(); // fills the icons list
            for (int i = 0; i < 10; i++) // prepare and initialize function selectors
            {
                functionSelectors[i].setParentFnc(functionType); // pass the fnc type to the selector, to determine the appropriate edit button action and function set view
                functionSelectors[i].setParentIndex(i); // pass the index of the function selector to the function selector, to pass the right index to the function handler
                functionSelectors[i].setTables(ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable); // pass a reference to the existing devices, to provide the function selector with the possible functions and scene tables.
                functionSelectors[i].Changed += fncSelector_Changed; // adds a funtion when the function selector's function set was changed.
                functionSelectors[i].TableChanged += fncSelector_TableChanged; // when a device is added to the item list, the function selector's item collection should be refreshed (after a user has added a device (scene, led, ...)			
                functionSelectors[i].New_Button_Clicked += fncSelector_New_Button_Clicked; // when the new button is clicked, the Led/Switch/Scene form should be started
                functionSelectors[i].Edit_Button_Clicked += fncSelector_Edit_Button_Clicked; // when the edit button is clicked, the Led/Switch/Scene form should be started, but in modify mode.	
            }
            // Reads mLMD.Toggle before the checkbox is set. Setting cbxToggle.Checked below raises
            // CheckedChanged only when the value actually changes, which then reapplies options
            // and sets.
            SetParentOpts(); // sets the dual button usage.
            // set toggle checkmark.
            #region toggle
            if (mLMD.Fnc == (byte)Functions.TLM)
                cbxToggle.Checked = mLMD.Repeate;
            else
                cbxToggle.Checked = mLMD.Toggle;
            #endregion
            // set dimmable checkmark
            #region dimmable
            cbxDimmable.Checked = mLMD.Dimmable;
            cbxDimmable.Text = RsmPro.GetString("DIMMABLE");
            #endregion
            if (functionType == (byte)Functions.TLM) // if it is a timed function
            {
                for (int i = 0; i < 10; i++) // pass the function and present delay
                {
                    functionSelectors[i].Function = mLMD;
                    functionSelectors[i].DelayVisible = true;
                }
                for (int i = 0; i < 10; i++) // prepare timer text fields
                {
                    txbsDelay[i].Visible = true;
                    // Each delay box sits 5 pixels right of its selector.
                    txbsDelay[i].Left = functionSelectors[i].Right + 5;
                }
                Text = RsmLM.GetString("TIMED_TITLE");
                cbxToggle.Text = RsmLM.GetString("Repeat");
                // Dimmable is shown only for a local mood. The hidden checkbox still holds the
                // loaded value.
                cbxDimmable.Visible = false;
                SetParentOpts();
                SetFunctionsSets(); // fills out the function sets in the selectors
                FillDelay(); // fills the delay fields
                grbOutput.Size = new Size(fncSelector0.Right + 10 + txbDelay0.Width + 10, fncSelector9.Bottom + 10);
                // The height adds the frame and title bar (Size minus ClientSize), so the client
                // area fits the group box plus a 10-pixel margin, up to the screen height (the form scrolls).
                Bounds = new Rectangle(Left, Top, grbOutput.Right + 10 + SystemInformation.VerticalScrollBarWidth, Math.Min(grbOutput.Bottom + 10 + (Size.Height - ClientSize.Height), Screen.FromControl(this).WorkingArea.Height));
            }
            else // when it is a local mood
            {
                if (functionType == (byte)Functions.STEP)
                {
                    Text = RsmLM.GetString("STEP_TITLE");
                    cbxToggle.Text = RsmLM.GetString("Include_OFF");
                    cbxDimmable.Visible = false;
                }
                for (int i = 0; i < 10; i++) // hide delay fields
                    functionSelectors[i].DelayVisible = false;
                grbOutput.Size = new Size(fncSelector0.Right + 10, fncSelector9.Bottom + 10);
                Bounds = new Rectangle(Left, Top, grbOutput.Right + 10 + SystemInformation.VerticalScrollBarWidth, Math.Min(grbOutput.Bottom + 10 + (Size.Height - ClientSize.Height), Screen.FromControl(this).WorkingArea.Height));
                SetParentOpts(); // sets the dual button usage.
                SetFunctionsSets(); // fills out the function sets in the selectors
            }
        }

        #endregion

        #region Methods
        #region buttons
        /// <summary>
        /// OK button, stores the changes in the FncDB and closes modify/new screen, continues from where it called new screen.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Enter triggers this button through AcceptButton without moving focus. Focusing it
            // here raises txbName's Leave, so a name still being typed is stored before saving.
            btnOK.Focus();
            // Compaction runs before the repeat check and stays in place when that check returns,
            // so the rows remain compacted if the user keeps editing.
            CheckMood();
            if (functionType == (byte)Functions.TLM)
            {
                // A repeating sequence whose delays add up to 0 is rejected and the dialog stays
                // open.
                if (mLMD.Repeate && mLMD.mDelay.Sum() == 0)
                {
                    TTMessageBox.Show(this, RsmLM.GetString("TLM_REPEAT_NO_TIME_WARNING"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }

            // Set only after validation, so GetNewDevice returns null after Cancel or a rejected
            // OK.
            NewDevice = mLMD;
            // Based on the type this device will be added in the correct collection
            if (functionType == (byte)Functions.LMD)
                ProsoftWorkspaceContext.Current.DoipTableManager.AddLocalMood(mLMD, false);
            else if (functionType == (byte)Functions.STEP)
                ProsoftWorkspaceContext.Current.DoipTableManager.AddStepFunction(mLMD);
            else if (functionType == (byte)Functions.TLM)
                ProsoftWorkspaceContext.Current.DoipTableManager.AddTimedLocalMood(mLMD);

            formList.FrmMain.SetSaved(false);
            this.Close();
        }


        /// <summary>
        /// the repeate checkbox result is stored in the repeate field of the device.
        /// </summary>
        private void cbxToggle_CheckedChanged(object sender, EventArgs e)
        {
            // The same checkbox means Repeat for a timed function and Toggle otherwise (labelled
            // Include_OFF for a step function). The branch tests mLMD.Fnc, not functionType.
            if (mLMD.Fnc == (byte)Functions.TLM) mLMD.Repeate = cbxToggle.Checked;
            else mLMD.Toggle = cbxToggle.Checked;
            // Toggle decides the dual-button option and which rows keep an opposite level, so both
            // are reapplied on every change.
            SetParentOpts();
            SetFunctionsSets();
        }

        /// <summary>
        /// the dimmable checkmark result is stored
        /// </summary>
        private void cbxDimmable_CheckedChanged(object sender, EventArgs e)
        {
            mLMD.Dimmable = cbxDimmable.Checked;
        }

        /// <summary>
        /// Cancel button, closes modify/new screen without doing anything, continues from where it called new screen.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            ProsoftWorkspaceContext.Current.DoipTableManager.CancelNewDevice(mLMD);
            Close();
        }

        /// <summary>
        /// New button, tries to start a new room form.
        /// </summary>
        private void btnNew_Click(object sender, EventArgs e)
        {
            // tmpMax is the room count before the dialog. A larger count after refilling is how a
            // newly added room is detected.
            int index = cmbRooms.SelectedIndex, tmpMax = cmbRooms.Items.Count;
            FormRoom frm = new FormRoom(formList, formList.Rsm, formList.RsmPS, null);
            frm.ShowDialog();
            // When no room was created, the list is left as it was.
            if (frm.NewDevice == null)
                return;
            FillcmbRooms();

            if (cmbRooms.Items.Count > tmpMax) // the new room was added in the list
            {
                // The new room is found by matching its Load to the list key.
                for (int i = 0; i < cmbRooms.Items.Count; i++) // search its index
                    if (((CmbObject)cmbRooms.Items[i]).Index == frm.NewDevice.Load) // compare the indexes
                    {
                        cmbRooms.SelectedIndex = i; // set the new device as selected room
                        return; // done... exit
                    }
            }
            else
            {
                // FillcmbRooms reset the selection to the stored room, so the selection from
                // before the dialog is put back.
                cmbRooms.SelectedIndex = index; // the new room must be canceled. resore previous indexed one.
            }
        }

        /// <summary>
        /// Edit button, tries to start the edit mode of the selected room form.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            int index = cmbRooms.SelectedIndex;
            // Room key 0 has no room to edit. cmbRooms_SelectedIndexChanged disables btnEdit for
            // the same value.
            if (((CmbObject)cmbRooms.SelectedItem).Index != 0)
            {
                FormRoom frm = new FormRoom(formList, formList.Rsm, formList.RsmPS, ((TTSortedList<int, TTRoom>)ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Rooms)[((CmbObject)cmbRooms.SelectedItem).Index]);
                frm.ShowDialog();
                FillcmbRooms(); // update the room list
            }
            // Restores the position after the refill, so a renamed room stays selected.
            cmbRooms.SelectedIndex = index; // show the selected room			
        }
        #endregion
        #region selectors



        /// <summary>
        /// Changed is the even that hendles the change of a function set.
        /// </summary>
        private void fncSelector_Changed(object sender)
        {
            // The index comes from the designer Tag ("0" to "9"). It must stay a number equal to
            // the selector's key in functionSelectors, or int.Parse throws or the wrong row is
            // written.
            int index = int.Parse(((FncSelector)sender).Tag.ToString());
            mLMD.mOutput[index] = ((FncSelector)sender).GetTTFncSet();
            // An edit can empty or fill a row, which changes which delay fields are blanked.
            if (functionType == (byte)Functions.TLM)
                FillDelay();
        }

        /// <summary>
        /// event for when a change in item list happens, to update the devicelist.
        /// </summary>
        private void fncSelector_TableChanged(object sender)
        {
            // Every row is refreshed because the added device may be picked in any of the ten
            // selectors.
            this.SuspendLayout();
            // BEGIN REFRESH
            for (int i = 0; i < 10; i++)
            {
                functionSelectors[i].setTables(ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable);
            }
            this.ResumeLayout();
        }

        /// <summary>
        /// event for when the new button is clicked in one of the selectors, to start new screen.
        /// </summary>
        private TTDevice fncSelector_New_Button_Clicked(FncSelector sender)
        {
            return FunctionSelectorButtonHandler.Handle_New_Press(ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable, formList, sender.GetTTFncSet().mFnc, null);
        }

        /// <summary>
        /// event for when the edit button is clicked in one of the selectors, to start new screen in edit mode.
        /// </summary>
        private TTDevice fncSelector_Edit_Button_Clicked(FncSelector sender)
        {
            TTFncSet fncSet = sender.GetTTFncSet();
            return FunctionSelectorButtonHandler.TryHandle_Edit_Press(ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable, formList, fncSet.mFnc, fncSet.Load, fncSet.Centrale);
        }

        #endregion

        #region listboxes
        /// <summary>
        /// event of a new room is selected, the group box room is updated.
        /// </summary>
        private void cmbRooms_SelectedIndexChanged(object sender, EventArgs e)
        {
            mLMD.Room = ((CmbObject)cmbRooms.SelectedItem).Index;
            // Room 0 means there is no room to edit.
            if (mLMD.Room > 0) btnEdit.Enabled = true;
            else btnEdit.Enabled = false;
        }

        /// <summary>
        /// event of a new icon is selected, the group box category is updated.
        /// </summary>
        private void cmbIcons_SelectedIndexChanged(object sender, EventArgs e)
        {
            mLMD.Icon = ((CmbObject)cmbIcons.SelectedItem).Index;
        }
        #endregion

        #region name field
        /// <summary>
        /// event for when changes were made in Text field of name group box, updates the mLocalMood name.
        /// </summary>
        private void txbName_Leave(object sender, EventArgs e)
        {
            // An empty or whitespace-only name reverts to the stored name. Any other text is
            // stored as typed, untrimmed.
            if (txbName.Text.Trim().Equals(""))
            {
                txbName.Text = mLMD.Name;
            }
            else
            {
                mLMD.Name = txbName.Text;
            }
        }
        #endregion
        #region fill listboxes
        /// <summary>
        /// fills the room list box
        /// </summary>
        private void FillcmbRooms()
        {
            cmbRooms.Items.Clear(); // clears the list
            TTSortedList<int, TTRoom> listrooms = ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Rooms;
            // A missing room table gives an empty list.
            if (listrooms == null) listrooms = new TTSortedList<int, TTRoom>();
            for (int i = 0; i < listrooms.Count; i++) // fills the list with all rooms
            {
                cmbRooms.Items.Add(new CmbObject(listrooms.Keys[i], listrooms.Values[i].Name)); // adds the new room 
            }
            // If the stored room is not in the list, nothing is selected and Room keeps its value.
            for (int i = 0; i < cmbRooms.Items.Count; i++) // determins the selection
                if (((CmbObject)cmbRooms.Items[i]).Index == mLMD.Room) // if the index of the list item (room) equals the mLocalMood room index
                {
                    cmbRooms.SelectedIndex = i; // indicate it as selected
                    return;
                }
        }

        /// <summary>
        /// fills the categoty list box
        /// </summary>
        private void FillcmbIcons()
        {
            // Items are added without clearing first, so this must fill the list only once per
            // dialog.
            cmbIcons.Items.Add(new CmbObject((int)Icons.Play, Icons.Play.GetResourceString(ProsoftWorkspaceContext.Current.TranslationResourceService, null)));
            cmbIcons.Items.Add(new CmbObject((int)Icons.Rock, Icons.Rock.GetResourceString(ProsoftWorkspaceContext.Current.TranslationResourceService, null)));
            cmbIcons.Items.Add(new CmbObject((int)Icons.Movie, Icons.Movie.GetResourceString(ProsoftWorkspaceContext.Current.TranslationResourceService, null)));
            cmbIcons.Items.Add(new CmbObject((int)Icons.Doll, Icons.Doll.GetResourceString(ProsoftWorkspaceContext.Current.TranslationResourceService, null)));
            cmbIcons.Items.Add(new CmbObject((int)Icons.Silence, Icons.Silence.GetResourceString(ProsoftWorkspaceContext.Current.TranslationResourceService, null)));
            cmbIcons.Items.Add(new CmbObject((int)Icons.Radio, Icons.Radio.GetResourceString(ProsoftWorkspaceContext.Current.TranslationResourceService, null)));
            // The loop does not stop at a match, so with duplicate indexes the last one is
            // selected. If none matches, nothing is selected and Icon keeps its value.
            for (int i = 0; i < cmbIcons.Items.Count; i++) // determin the selection
                if (((CmbObject)cmbIcons.Items[i]).Index == mLMD.Icon) // if the index of the list item (category) equals the mLocalMood category
                {
                    cmbIcons.SelectedIndex = i; // indicate it as selected
                }
        }

        #endregion
        #region misc
        /// <summary>
        /// When a LMD is a timed function, the delay fields should be filled.
        /// </summary>
        private void FillDelay()
        {
            SuspendLayout();
            int tmp = 0;
            for (int i = 0; i < 10; i++)
            {
                // Delays are cumulative. Each field shows the time from the start, not the row's
                // own delay. Example: delays 5, 60, 3600 show "0h 0m 5s", "0h 1m 5s", "1h 1m 5s".
                // Empty rows still add their delay to the running total.
                tmp += mLMD.mDelay[i];
                txbsDelay[i].Text = GetTime(tmp);
            }
            // Runs after the totals are written, so rows without a load end up blank and disabled.
            for (int i = 0; i < 10; i++)
            {
                // A Load of -1 marks an empty row.
                if (functionSelectors[i].GetTTFncSet().Load == -1)
                {
                    txbsDelay[i].Text = "";
                    txbsDelay[i].Enabled = false;
                }
                else
                {
                    txbsDelay[i].Enabled = true;
                }
            }
            ResumeLayout();
        }

        /// <summary>
        /// Converts time in seconds to a formatted string.
        /// </summary>
        /// <param name="temp">time in seconds</param>
        /// <returns>formatted string</returns>
        private string GetTime(int temp)
        {
            // Hours are not wrapped into days. 3725 gives "1h 2m 5s" and 90000 gives "25h 0m 0s".
            int h = temp / 3600;
            temp -= h * 3600;
            int m = temp / 60;
            temp -= m * 60;
            return h + "h " + m + "m " + temp + "s";
        }

        /// <summary>
        /// sets all dual buttons of the function selectors
        /// </summary>
        private void SetParentOpts()
        {
            // Follows Toggle only. For a timed function the checkbox writes Repeate, so this value
            // stays as loaded.
            int parentOpt = 0;
            if (mLMD.Toggle)
                parentOpt = 1;
            for (int i = 0; i < 10; i++)
            {
                functionSelectors[i].setParentOpt(parentOpt);
            }
        }

        /// <summary>
        /// sets all the functionsets in the selectors.
        /// </summary>
        private void SetFunctionsSets()
        {
            for (int i = 0; i < 10; i++)
            {
                // Without toggle, only Store rows keep an opposite level and every other row has
                // it cleared. With toggle, or for Store, a missing opposite level defaults to {
                // 254 }. Existing levels are kept.
                if (!mLMD.Toggle && mLMD.mOutput[i].Act != Actions.Store)
                    mLMD.mOutput[i].OppositLvl = null;
                else if (mLMD.mOutput[i].OppositLvl == null)
                    mLMD.mOutput[i].OppositLvl = new byte[] { 254 };
                functionSelectors[i].setFncSet(mLMD.mOutput[i], -1, true, false);
            }
        }

        /// <summary>
        /// this function checks if a empty line is in the middle of all filled rows, to compress them
        /// </summary>
        private void CheckMood()
        {
            // Rows with Load -1 get a fresh set first, because the compaction below decides
            // emptiness by mFnc, not by Load.
            for (int i = 0; i < 10; i++)
            {
                if (mLMD.mOutput[i].Load == -1)
                {
                    mLMD.mOutput[i] = new TTFncSet() { NbtType = "a" };
                }
            }
            // LOOP, sorts the lines when an empty lien is in the middle (from index 1 to index 9)
            for (int i = 1; i < 10; i++)
            {
                // Reached only when the step-back ran at i = 1 (i becomes -1, then 0); skipping it
                // avoids reading index -1.
                if (i == 0)
                    continue;
                else if (mLMD.mOutput[i].mFnc != 0)
                {
                    if (mLMD.mOutput[i - 1].mFnc == 0)
                    {
                        mLMD.mOutput[i - 1] = mLMD.mOutput[i];
                        mLMD.mOutput[i] = new TTFncSet() { NbtType = "a" };
                        if (functionType == (byte)Functions.TLM)
                        {
                            // In a timed function a delay belongs to its row, so it moves up with
                            // it and the target row's own delay is replaced.
                            mLMD.mDelay[i - 1] = mLMD.mDelay[i];
                            mLMD.mDelay[i] = 0;
                        }
                        // Stepping back by two lets the loop increment land on i - 1, so the row
                        // just moved is compared again with its new predecessor and keeps sliding
                        // up. Example: with rows empty, empty, A, A moves from 2 to 1, then from 1
                        // to 0.
                        i -= 2;
                    }
                    else
                        continue;
                }
                else
                    continue;
            }
        }
        #endregion
        #region DLL Functions

        /// <summary>
        /// Returns a TTObject stored in the property NewDevice.
        /// </summary>
        /// <returns>The new TTObject.</returns>
        public TTDevice GetNewDevice()
        {
            // Null until OK has passed validation.
            return NewDevice;
        }

        #endregion

        #region Override

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
        #endregion

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormLMD));
            this.grbName = new System.Windows.Forms.GroupBox();
            this.cbxDimmable = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.lblCategory = new System.Windows.Forms.Label();
            this.lblRoom = new System.Windows.Forms.Label();
            this.cbxToggle = new System.Windows.Forms.CheckBox();
            this.txbName = new System.Windows.Forms.TextBox();
            this.cmbIcons = new System.Windows.Forms.ComboBox();
            this.btnEdit = new System.Windows.Forms.Button();
            this.btnNew = new System.Windows.Forms.Button();
            this.cmbRooms = new System.Windows.Forms.ComboBox();
            this.grbOutput = new System.Windows.Forms.GroupBox();
            this.txbDelay9 = new System.Windows.Forms.TextBox();
            this.txbDelay8 = new System.Windows.Forms.TextBox();
            this.txbDelay7 = new System.Windows.Forms.TextBox();
            this.txbDelay6 = new System.Windows.Forms.TextBox();
            this.txbDelay5 = new System.Windows.Forms.TextBox();
            this.txbDelay4 = new System.Windows.Forms.TextBox();
            this.txbDelay3 = new System.Windows.Forms.TextBox();
            this.txbDelay2 = new System.Windows.Forms.TextBox();
            this.txbDelay1 = new System.Windows.Forms.TextBox();
            this.txbDelay0 = new System.Windows.Forms.TextBox();
            this.fncSelector9 = new be.cyladex.nbtbase.usercontrols.FncSelector();
            this.fncSelector8 = new be.cyladex.nbtbase.usercontrols.FncSelector();
            this.fncSelector7 = new be.cyladex.nbtbase.usercontrols.FncSelector();
            this.fncSelector6 = new be.cyladex.nbtbase.usercontrols.FncSelector();
            this.fncSelector5 = new be.cyladex.nbtbase.usercontrols.FncSelector();
            this.fncSelector4 = new be.cyladex.nbtbase.usercontrols.FncSelector();
            this.fncSelector3 = new be.cyladex.nbtbase.usercontrols.FncSelector();
            this.fncSelector2 = new be.cyladex.nbtbase.usercontrols.FncSelector();
            this.fncSelector1 = new be.cyladex.nbtbase.usercontrols.FncSelector();
            this.fncSelector0 = new be.cyladex.nbtbase.usercontrols.FncSelector();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.grbName.SuspendLayout();
            this.grbOutput.SuspendLayout();
            this.SuspendLayout();
            // 
            // grbName
            // 
            this.grbName.Controls.Add(this.cbxDimmable);
            this.grbName.Controls.Add(this.label3);
            this.grbName.Controls.Add(this.lblCategory);
            this.grbName.Controls.Add(this.lblRoom);
            this.grbName.Controls.Add(this.cbxToggle);
            this.grbName.Controls.Add(this.txbName);
            this.grbName.Controls.Add(this.cmbIcons);
            this.grbName.Controls.Add(this.btnEdit);
            this.grbName.Controls.Add(this.btnNew);
            this.grbName.Controls.Add(this.cmbRooms);
            resources.ApplyResources(this.grbName, "grbName");
            this.grbName.Name = "grbName";
            this.grbName.TabStop = false;
            // 
            // cbxDimmable
            // 
            resources.ApplyResources(this.cbxDimmable, "cbxDimmable");
            this.cbxDimmable.Name = "cbxDimmable";
            this.cbxDimmable.CheckedChanged += new System.EventHandler(this.cbxDimmable_CheckedChanged);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // lblCategory
            // 
            resources.ApplyResources(this.lblCategory, "lblCategory");
            this.lblCategory.Name = "lblCategory";
            // 
            // lblRoom
            // 
            resources.ApplyResources(this.lblRoom, "lblRoom");
            this.lblRoom.Name = "lblRoom";
            // 
            // cbxToggle
            // 
            resources.ApplyResources(this.cbxToggle, "cbxToggle");
            this.cbxToggle.Name = "cbxToggle";
            this.cbxToggle.CheckedChanged += new System.EventHandler(this.cbxToggle_CheckedChanged);
            // 
            // txbName
            // 
            resources.ApplyResources(this.txbName, "txbName");
            this.txbName.Name = "txbName";
            this.txbName.Leave += new System.EventHandler(this.txbName_Leave);
            // 
            // cmbIcons
            // 
            this.cmbIcons.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbIcons.FormattingEnabled = true;
            resources.ApplyResources(this.cmbIcons, "cmbIcons");
            this.cmbIcons.Name = "cmbIcons";
            this.cmbIcons.SelectedIndexChanged += new System.EventHandler(this.cmbIcons_SelectedIndexChanged);
            // 
            // btnEdit
            // 
            resources.ApplyResources(this.btnEdit, "btnEdit");
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Tag = "0";
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnNew
            // 
            resources.ApplyResources(this.btnNew, "btnNew");
            this.btnNew.Name = "btnNew";
            this.btnNew.Tag = "0";
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // cmbRooms
            // 
            this.cmbRooms.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRooms.FormattingEnabled = true;
            resources.ApplyResources(this.cmbRooms, "cmbRooms");
            this.cmbRooms.Name = "cmbRooms";
            this.cmbRooms.SelectedIndexChanged += new System.EventHandler(this.cmbRooms_SelectedIndexChanged);
            // 
            // grbOutput
            // 
            this.grbOutput.Controls.Add(this.txbDelay9);
            this.grbOutput.Controls.Add(this.txbDelay8);
            this.grbOutput.Controls.Add(this.txbDelay7);
            this.grbOutput.Controls.Add(this.txbDelay6);
            this.grbOutput.Controls.Add(this.txbDelay5);
            this.grbOutput.Controls.Add(this.txbDelay4);
            this.grbOutput.Controls.Add(this.txbDelay3);
            this.grbOutput.Controls.Add(this.txbDelay2);
            this.grbOutput.Controls.Add(this.txbDelay1);
            this.grbOutput.Controls.Add(this.txbDelay0);
            this.grbOutput.Controls.Add(this.fncSelector9);
            this.grbOutput.Controls.Add(this.fncSelector8);
            this.grbOutput.Controls.Add(this.fncSelector7);
            this.grbOutput.Controls.Add(this.fncSelector6);
            this.grbOutput.Controls.Add(this.fncSelector5);
            this.grbOutput.Controls.Add(this.fncSelector4);
            this.grbOutput.Controls.Add(this.fncSelector3);
            this.grbOutput.Controls.Add(this.fncSelector2);
            this.grbOutput.Controls.Add(this.fncSelector1);
            this.grbOutput.Controls.Add(this.fncSelector0);
            resources.ApplyResources(this.grbOutput, "grbOutput");
            this.grbOutput.Name = "grbOutput";
            this.grbOutput.TabStop = false;
            // 
            // txbDelay9
            // 
            resources.ApplyResources(this.txbDelay9, "txbDelay9");
            this.txbDelay9.Name = "txbDelay9";
            this.txbDelay9.ReadOnly = true;
            this.txbDelay9.Tag = "9";
            // 
            // txbDelay8
            // 
            resources.ApplyResources(this.txbDelay8, "txbDelay8");
            this.txbDelay8.Name = "txbDelay8";
            this.txbDelay8.ReadOnly = true;
            this.txbDelay8.Tag = "8";
            // 
            // txbDelay7
            // 
            resources.ApplyResources(this.txbDelay7, "txbDelay7");
            this.txbDelay7.Name = "txbDelay7";
            this.txbDelay7.ReadOnly = true;
            this.txbDelay7.Tag = "7";
            // 
            // txbDelay6
            // 
            resources.ApplyResources(this.txbDelay6, "txbDelay6");
            this.txbDelay6.Name = "txbDelay6";
            this.txbDelay6.ReadOnly = true;
            this.txbDelay6.Tag = "6";
            // 
            // txbDelay5
            // 
            resources.ApplyResources(this.txbDelay5, "txbDelay5");
            this.txbDelay5.Name = "txbDelay5";
            this.txbDelay5.ReadOnly = true;
            this.txbDelay5.Tag = "5";
            // 
            // txbDelay4
            // 
            resources.ApplyResources(this.txbDelay4, "txbDelay4");
            this.txbDelay4.Name = "txbDelay4";
            this.txbDelay4.ReadOnly = true;
            this.txbDelay4.Tag = "4";
            // 
            // txbDelay3
            // 
            resources.ApplyResources(this.txbDelay3, "txbDelay3");
            this.txbDelay3.Name = "txbDelay3";
            this.txbDelay3.ReadOnly = true;
            this.txbDelay3.Tag = "3";
            // 
            // txbDelay2
            // 
            resources.ApplyResources(this.txbDelay2, "txbDelay2");
            this.txbDelay2.Name = "txbDelay2";
            this.txbDelay2.ReadOnly = true;
            this.txbDelay2.Tag = "2";
            // 
            // txbDelay1
            // 
            resources.ApplyResources(this.txbDelay1, "txbDelay1");
            this.txbDelay1.Name = "txbDelay1";
            this.txbDelay1.ReadOnly = true;
            this.txbDelay1.Tag = "1";
            // 
            // txbDelay0
            // 
            resources.ApplyResources(this.txbDelay0, "txbDelay0");
            this.txbDelay0.Name = "txbDelay0";
            this.txbDelay0.ReadOnly = true;
            this.txbDelay0.Tag = "0";
            // 
            // fncSelector9
            // 
            this.fncSelector9.ColorVisible = false;
            this.fncSelector9.DelayVisible = false;
            this.fncSelector9.FadeEnabled = true;
            this.fncSelector9.FncSelectorMode = be.cyladex.nbtbase.usercontrols.FncSelectorMode.All;
            this.fncSelector9.LayOut = "SingleLine";
            this.fncSelector9.LevelVisible = true;
            resources.ApplyResources(this.fncSelector9, "fncSelector9");
            this.fncSelector9.Name = "fncSelector9";
            this.fncSelector9.ParentDevice = null;
            this.fncSelector9.Tag = "9";
            // 
            // fncSelector8
            // 
            this.fncSelector8.ColorVisible = false;
            this.fncSelector8.DelayVisible = false;
            this.fncSelector8.FadeEnabled = true;
            this.fncSelector8.FncSelectorMode = be.cyladex.nbtbase.usercontrols.FncSelectorMode.All;
            this.fncSelector8.LayOut = "SingleLine";
            this.fncSelector8.LevelVisible = true;
            resources.ApplyResources(this.fncSelector8, "fncSelector8");
            this.fncSelector8.Name = "fncSelector8";
            this.fncSelector8.ParentDevice = null;
            this.fncSelector8.Tag = "8";
            // 
            // fncSelector7
            // 
            this.fncSelector7.ColorVisible = false;
            this.fncSelector7.DelayVisible = false;
            this.fncSelector7.FadeEnabled = true;
            this.fncSelector7.FncSelectorMode = be.cyladex.nbtbase.usercontrols.FncSelectorMode.All;
            this.fncSelector7.LayOut = "SingleLine";
            this.fncSelector7.LevelVisible = true;
            resources.ApplyResources(this.fncSelector7, "fncSelector7");
            this.fncSelector7.Name = "fncSelector7";
            this.fncSelector7.ParentDevice = null;
            this.fncSelector7.Tag = "7";
            // 
            // fncSelector6
            // 
            this.fncSelector6.ColorVisible = false;
            this.fncSelector6.DelayVisible = false;
            this.fncSelector6.FadeEnabled = true;
            this.fncSelector6.FncSelectorMode = be.cyladex.nbtbase.usercontrols.FncSelectorMode.All;
            this.fncSelector6.LayOut = "SingleLine";
            this.fncSelector6.LevelVisible = true;
            resources.ApplyResources(this.fncSelector6, "fncSelector6");
            this.fncSelector6.Name = "fncSelector6";
            this.fncSelector6.ParentDevice = null;
            this.fncSelector6.Tag = "6";
            // 
            // fncSelector5
            // 
            this.fncSelector5.ColorVisible = false;
            this.fncSelector5.DelayVisible = false;
            this.fncSelector5.FadeEnabled = true;
            this.fncSelector5.FncSelectorMode = be.cyladex.nbtbase.usercontrols.FncSelectorMode.All;
            this.fncSelector5.LayOut = "SingleLine";
            this.fncSelector5.LevelVisible = true;
            resources.ApplyResources(this.fncSelector5, "fncSelector5");
            this.fncSelector5.Name = "fncSelector5";
            this.fncSelector5.ParentDevice = null;
            this.fncSelector5.Tag = "5";
            // 
            // fncSelector4
            // 
            this.fncSelector4.ColorVisible = false;
            this.fncSelector4.DelayVisible = false;
            this.fncSelector4.FadeEnabled = true;
            this.fncSelector4.FncSelectorMode = be.cyladex.nbtbase.usercontrols.FncSelectorMode.All;
            this.fncSelector4.LayOut = "SingleLine";
            this.fncSelector4.LevelVisible = true;
            resources.ApplyResources(this.fncSelector4, "fncSelector4");
            this.fncSelector4.Name = "fncSelector4";
            this.fncSelector4.ParentDevice = null;
            this.fncSelector4.Tag = "4";
            // 
            // fncSelector3
            // 
            this.fncSelector3.ColorVisible = false;
            this.fncSelector3.DelayVisible = false;
            this.fncSelector3.FadeEnabled = true;
            this.fncSelector3.FncSelectorMode = be.cyladex.nbtbase.usercontrols.FncSelectorMode.All;
            this.fncSelector3.LayOut = "SingleLine";
            this.fncSelector3.LevelVisible = true;
            resources.ApplyResources(this.fncSelector3, "fncSelector3");
            this.fncSelector3.Name = "fncSelector3";
            this.fncSelector3.ParentDevice = null;
            this.fncSelector3.Tag = "3";
            // 
            // fncSelector2
            // 
            this.fncSelector2.ColorVisible = false;
            this.fncSelector2.DelayVisible = false;
            this.fncSelector2.FadeEnabled = true;
            this.fncSelector2.FncSelectorMode = be.cyladex.nbtbase.usercontrols.FncSelectorMode.All;
            this.fncSelector2.LayOut = "SingleLine";
            this.fncSelector2.LevelVisible = true;
            resources.ApplyResources(this.fncSelector2, "fncSelector2");
            this.fncSelector2.Name = "fncSelector2";
            this.fncSelector2.ParentDevice = null;
            this.fncSelector2.Tag = "2";
            // 
            // fncSelector1
            // 
            this.fncSelector1.ColorVisible = false;
            this.fncSelector1.DelayVisible = false;
            this.fncSelector1.FadeEnabled = true;
            this.fncSelector1.FncSelectorMode = be.cyladex.nbtbase.usercontrols.FncSelectorMode.All;
            this.fncSelector1.LayOut = "SingleLine";
            this.fncSelector1.LevelVisible = true;
            resources.ApplyResources(this.fncSelector1, "fncSelector1");
            this.fncSelector1.Name = "fncSelector1";
            this.fncSelector1.ParentDevice = null;
            this.fncSelector1.Tag = "1";
            // 
            // fncSelector0
            // 
            this.fncSelector0.ColorVisible = false;
            this.fncSelector0.DelayVisible = false;
            this.fncSelector0.FadeEnabled = true;
            this.fncSelector0.FncSelectorMode = be.cyladex.nbtbase.usercontrols.FncSelectorMode.All;
            this.fncSelector0.LayOut = "SingleLine";
            this.fncSelector0.LevelVisible = true;
            resources.ApplyResources(this.fncSelector0, "fncSelector0");
            this.fncSelector0.Name = "fncSelector0";
            this.fncSelector0.ParentDevice = null;
            this.fncSelector0.Tag = "0";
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
            // FormLMD
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.grbOutput);
            this.Controls.Add(this.grbName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormLMD";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.grbName.ResumeLayout(false);
            this.grbName.PerformLayout();
            this.grbOutput.ResumeLayout(false);
            this.grbOutput.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox grbName;
        private System.Windows.Forms.GroupBox grbOutput;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.ComboBox cmbRooms;
        private System.Windows.Forms.CheckBox cbxToggle;
        private System.Windows.Forms.TextBox txbName;
        private System.Windows.Forms.ComboBox cmbIcons;
        private System.Windows.Forms.Button btnEdit;
        private System.Windows.Forms.Button btnNew;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblCategory;
        private System.Windows.Forms.Label lblRoom;
        private System.Windows.Forms.TextBox txbDelay0;
        private System.Windows.Forms.TextBox txbDelay9;
        private System.Windows.Forms.TextBox txbDelay8;
        private System.Windows.Forms.TextBox txbDelay7;
        private System.Windows.Forms.TextBox txbDelay6;
        private System.Windows.Forms.TextBox txbDelay5;
        private System.Windows.Forms.TextBox txbDelay4;
        private System.Windows.Forms.TextBox txbDelay3;
        private System.Windows.Forms.TextBox txbDelay2;
        private System.Windows.Forms.TextBox txbDelay1;
        private be.cyladex.nbtbase.usercontrols.FncSelector fncSelector9;
        private be.cyladex.nbtbase.usercontrols.FncSelector fncSelector8;
        private be.cyladex.nbtbase.usercontrols.FncSelector fncSelector7;
        private be.cyladex.nbtbase.usercontrols.FncSelector fncSelector6;
        private be.cyladex.nbtbase.usercontrols.FncSelector fncSelector5;
        private be.cyladex.nbtbase.usercontrols.FncSelector fncSelector4;
        private be.cyladex.nbtbase.usercontrols.FncSelector fncSelector3;
        private be.cyladex.nbtbase.usercontrols.FncSelector fncSelector2;
        private be.cyladex.nbtbase.usercontrols.FncSelector fncSelector1;
        private be.cyladex.nbtbase.usercontrols.FncSelector fncSelector0;
        private System.Windows.Forms.CheckBox cbxDimmable;
    }
}
