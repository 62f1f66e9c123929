/*
 * Edits one TTBasicTcDimmer: assigning BasicTcDimmer fills the name box, room and icon lists, the
 * warm and cold white function selectors, the two Kelvin boxes and the checkbox from that dimmer.
 * The name, room, icon and checkbox handlers write straight into the dimmer as the user edits. The
 * Kelvin values stay in the form's properties until OK. OK then commits any pending text, copies
 * the selector sets and Kelvin values into the dimmer, publishes it as NewDevice and adds it to
 * the DOIP table manager. Cancel only closes, so edits already written into the dimmer stay on it.
 */
using System;
using System.Windows.Forms;
using be.cyladex.nbtbase.forms.IInterfaces;
using be.cyladex.nbtbase.WorkspaceContext;
using be.cyladex.nbtfile.doip;
using be.cyladex.nbtfile.devices;
using be.cyladex.nbtbase.usercontrols;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.interfaces;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.Extensions;

namespace be.cyladex.nbtbase.forms
{
    public partial class FormTunableWhite : Form, INewDeviceScreenT<TTBasicTcDimmer>, be.cyladex.prosoft.forms.IInterfaces.INewDeviceScreen
    {

        //Fields

        #region fields
        private TTBasicTcDimmer _basicTcDimmer;
        /// <summary>
        /// Parent list form; it is passed to FormRoom for room dialogs and gives access to FrmMain
        /// when OK marks the workspace as unsaved.
        /// </summary>
        private FormList _frmList;
        #endregion fields

        #region properties

        /// <summary>
        /// Stays null until OK is clicked, so a caller can tell a confirmed dialog from a cancelled
        /// one.
        /// </summary>
        public TTBasicTcDimmer NewDevice { get; private set; }

        public TTBasicTcDimmer BasicTcDimmer
        {
            get => _basicTcDimmer;
            set
            {

                // Assigning the same dimmer again returns early and does not refill the controls.
                if (this._basicTcDimmer == value)
                    return;
                _basicTcDimmer = value;
                OnBasicTcDimmerChanged();
            }
        }
        /// <summary>
        /// Last valid parsed Kelvin values; the Leave handlers restore the text from these when
        /// parsing fails, and OK copies them into the dimmer.
        /// </summary>
        public short KelvinWarmWhite { get; private set; }
        public short KelvinColdWhite { get; private set; }

        #endregion properties




        //Constructors
        #region constructors
        public FormTunableWhite(FormMain parent)
            : this(new FormList(parent, 206))
        {

        }

        /// <summary>
        /// The Kelvin boxes get their Leave handlers here rather than in InitializeComponent.
        /// AcceptButton and CancelButton map Enter and Esc to OK and Cancel.
        /// </summary>
        public FormTunableWhite(FormList parent)
        {
            _frmList = parent;
            InitializeComponent();
            this.txtWarmWhiteKelvin.Leave += TxtWarmWhiteKelvin_Leave;
            this.txtColdWhiteKelvin.Leave += TxtColdWhiteKelvin_Leave;
            this.AcceptButton = btnOK;
            this.CancelButton = btnCancel;
        }
        #endregion constructors



        //Procedures/Handlers
        #region procedures/handlers

        #region Private

        void OnBasicTcDimmerChanged()
        {
            // A null dimmer leaves every control as it was.
            if (_basicTcDimmer is null)
                return;
            // Txb Name
            this.txbName.Text = _basicTcDimmer.Name;
            // Cmb Room
            this.FillcmbRooms();
            // Cmb Icon
            this.FillcmbIcons();

            // FNC WarmWhite
            this.fncSelectorWarmWhite.setParentFncKey(BasicTcDimmer.GetHashCode());
            // Both selectors get the same parent key, taken from the dimmer's hash code, and the
            // same DOIP table before their function sets are loaded.
            this.fncSelectorWarmWhite.setTables(WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable);

            // FNC ColdWhite
            this.fncSelectorColdWhite.setParentFncKey(BasicTcDimmer.GetHashCode());
            this.fncSelectorColdWhite.setTables(WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable);

            this.fncSelectorWarmWhite.setParentFnc(220);
            this.fncSelectorColdWhite.setParentFnc(220);

            this.fncSelectorWarmWhite.ParentDevice = BasicTcDimmer;
            this.fncSelectorColdWhite.ParentDevice = BasicTcDimmer;

            this.fncSelectorColdWhite.setFncSet(_basicTcDimmer.ColdWhite, -1, false, false);
            this.fncSelectorWarmWhite.setFncSet(_basicTcDimmer.WarmWhite, -1, false, false);

            // The properties are loaded before the text boxes so the Leave handlers have a valid
            // fallback from the start.
            KelvinWarmWhite = BasicTcDimmer.KelvinWarmWhite;
            this.txtWarmWhiteKelvin.Text = KelvinWarmWhite.ToString();
            KelvinColdWhite = BasicTcDimmer.KelvinColdWhite;
            this.txtColdWhiteKelvin.Text = KelvinColdWhite.ToString();

            // If this changes the checked state, CheckedChanged fires and writes the same value
            // back into the dimmer.
            this.chkCTCoption.Checked = BasicTcDimmer.IsDefaultUsedForDayLightCurve;
        }

        /// <summary>
        /// Rebuilds the room list from the DOIP table, treating a null Rooms collection as empty,
        /// then selects the entry whose key equals the dimmer's Room. For example, with keys {1, 4}
        /// and Room 4, index 1 is selected. If no key matches, nothing is selected and
        /// SelectedIndexChanged does not run.
        /// </summary>
        private void FillcmbRooms()
        {
            cmbRooms.Items.Clear();
            TTSortedList<int, TTRoom> rooms = WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Rooms;
            if (rooms == null)
            {
                rooms = new TTSortedList<int, TTRoom>();
            }
            for (int i = 0; i < rooms.Count; i++)
            {
                cmbRooms.Items.Add(new CmbObject(rooms.Keys[i], rooms.Values[i].Name));
            }
            for (int i = 0; i < cmbRooms.Items.Count; i++)
            {
                if (((CmbObject)cmbRooms.Items[i]).Index == _basicTcDimmer.Room)
                {
                    cmbRooms.SelectedIndex = i;
                    return;
                }
            }
        }

        /// <summary>
        /// Icon codes are added in the order 0, 2, 1, 7, so list position is not the code. For
        /// example, Icon 1 selects index 2. An icon code not in the list leaves nothing selected.
        /// </summary>
        private void FillcmbIcons()
        {
            cmbIcons.Items.Add(new CmbObject(0, Icons.LIGHT.GetResourceString(WorkspaceContext.ProsoftWorkspaceContext.Current.TranslationResourceService)));
            cmbIcons.Items.Add(new CmbObject(2, Icons.INDOOR.GetResourceString(WorkspaceContext.ProsoftWorkspaceContext.Current.TranslationResourceService)));
            cmbIcons.Items.Add(new CmbObject(1, Icons.OUTDOOR.GetResourceString(WorkspaceContext.ProsoftWorkspaceContext.Current.TranslationResourceService)));
            cmbIcons.Items.Add(new CmbObject(7, Icons.GALERIJ.GetResourceString(WorkspaceContext.ProsoftWorkspaceContext.Current.TranslationResourceService)));

            for (int i = 0; i < cmbIcons.Items.Count; i++)
            {
                if (((CmbObject)cmbIcons.Items[i]).Index == _basicTcDimmer.Icon)
                    cmbIcons.SelectedIndex = i;
            }
        }

        /// <summary>
        /// Trims the text before storing it, so "  Hall  " becomes "Hall". Blank text puts the
        /// dimmer's current name back in the box and keeps that name.
        /// </summary>
        private void txbName_Leave(object sender, EventArgs e)
        {
            string tbName = txbName.Text.Trim();
            if (tbName.Equals(""))
            {
                txbName.Text = _basicTcDimmer.Name;
                return;
            }
            _basicTcDimmer.Name = tbName;
        }

        /// <summary>
        /// Only a room key above 0 enables Edit; key 0 disables it.
        /// </summary>
        private void cmbRooms_SelectedIndexChanged(object sender, EventArgs e)
        {
            _basicTcDimmer.Room = ((CmbObject)cmbRooms.SelectedItem).Index;
            if (_basicTcDimmer.Room > 0)
            {
                btnEdit.Enabled = true;
            }
            else
            {
                btnEdit.Enabled = false;
            }
        }

        private void cmbIcons_SelectedIndexChanged(object sender, EventArgs e)
        {
            _basicTcDimmer.Icon = ((CmbObject)cmbIcons.SelectedItem).Index;
        }

        /// <summary>
        /// Opens a modal FormRoom with no room, to create one.
        /// </summary>
        private void btnNew_Click(object sender, EventArgs e)
        {
            int newRoomIndex = cmbRooms.SelectedIndex;
            int prevRoomsCount = cmbRooms.Items.Count;
            //    naar frmRoom;
            FormRoom formRoom = new FormRoom(_frmList, _frmList.Rsm, _frmList.RsmPS, null);
            formRoom.ShowDialog();
            formRoom.Dispose();
            // A null NewDevice means no room was created, so the list is left unchanged.
            if (formRoom.NewDevice is null)
                return;

            FillcmbRooms();

            // When the list grew, the entry whose key equals the new room's Load is selected.
            // Otherwise the previous list position is restored.
            if (cmbRooms.Items.Count > prevRoomsCount)
            {
                for (int i = 0; i < cmbRooms.Items.Count; i++)
                {
                    if (((CmbObject)cmbRooms.Items[i]).Index == formRoom.NewDevice.Load)
                    {
                        cmbRooms.SelectedIndex = i;
                        return;
                    }
                }
            }
            else
            {
                cmbRooms.SelectedIndex = newRoomIndex;
            }
        }

        /// <summary>
        /// Edits the selected room when its key is not 0, refills the list, then restores the
        /// selection by position rather than by key.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            int roomIndexTemp = cmbRooms.SelectedIndex;
            if (cmbRooms.SelectedItem != null && ((CmbObject)cmbRooms.SelectedItem).Index != 0)
            {
                using (FormRoom formRoomEdit = new FormRoom(_frmList, _frmList.Rsm, _frmList.RsmPS, WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Rooms[((CmbObject)cmbRooms.SelectedItem).Index]))
                    formRoomEdit.ShowDialog();
                FillcmbRooms();
            }
            cmbRooms.SelectedIndex = roomIndexTemp;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Running the Leave handlers first commits text still being typed when Enter triggers
            // OK without focus leaving the boxes.
            txbName_Leave(sender, e);
            TxtWarmWhiteKelvin_Leave(sender, e);
            TxtColdWhiteKelvin_Leave(sender, e);
            _basicTcDimmer.WarmWhite = fncSelectorWarmWhite.GetTTFncSet();
            _basicTcDimmer.ColdWhite = fncSelectorColdWhite.GetTTFncSet();
            BasicTcDimmer.KelvinWarmWhite = KelvinWarmWhite;
            BasicTcDimmer.KelvinColdWhite = KelvinColdWhite;
            NewDevice = _basicTcDimmer;
            WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.AddTunableWithWithDimmers(_basicTcDimmer);
            // Flags the workspace as having unsaved changes.
            _frmList.FrmMain.SetSaved(false);
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// short.TryParse accepts only -32768 to 32767. "6500" is stored as 6500, while "40000" or
        /// "abc" reverts the box to the last valid value.
        /// </summary>
        private void TxtColdWhiteKelvin_Leave(object sender, EventArgs e)
        {

            short cw = 0;
            if (short.TryParse(txtColdWhiteKelvin.Text, out cw))
                KelvinColdWhite = cw;
            else
                txtColdWhiteKelvin.Text = KelvinColdWhite.ToString();

        }

        private void TxtWarmWhiteKelvin_Leave(object sender, EventArgs e)
        {
            short ww = 0;
            if (short.TryParse(txtWarmWhiteKelvin.Text, out ww))
                KelvinWarmWhite = ww;
            else
                txtWarmWhiteKelvin.Text = KelvinWarmWhite.ToString();
        }

        /// <summary>
        /// Written immediately, not deferred to OK, so it persists even after Cancel.
        /// </summary>
        private void chkCTCoption_CheckedChanged(object sender, EventArgs e)
        {
            BasicTcDimmer.IsDefaultUsedForDayLightCurve = this.chkCTCoption.Checked;
        }
        #endregion Private
        #region Public
        /// <summary>
        /// Returns null unless OK was clicked.
        /// </summary>
        public TTDevice GetNewDevice()
        {
            return NewDevice;
        }
        #endregion Public

        #endregion procedures/handlers
    }
}
