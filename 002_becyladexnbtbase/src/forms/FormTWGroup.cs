/*
 * Shows the dimmers of the current DOIP table in a grid with tick boxes, and lets the user set a
 * group's name, room and icon and pick its member dimmers. OnLoad fills the grid, the room list
 * and the icon list, then sets _initialized and copies the group in TwGroup onto the controls. A
 * group assigned before loading is therefore shown once the lists exist, and one assigned later is
 * shown at once. OK writes the ticked dimmers, name, room and icon back into the group, passes it
 * to the table manager, marks the project unsaved and closes. Cancel passes the group to the
 * manager's cancel call instead.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Resources;
using System.Windows.Forms;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.Classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.Extensions;
using be.cyladex.nbtbase.forms.IInterfaces;
using be.cyladex.nbtbase.WorkspaceContext;
using be.cyladex.nbtfile.doip;
using be.cyladex.nbtfile.doip.Extensions;

namespace be.cyladex.nbtbase.forms
{
    /// <summary>
	/// Dialog to create or edit a group of tunable white dimmers.
	/// </summary>
	public class FormTWGroup : Form, INewDeviceScreenT<TTTCDimmerGroup>, be.cyladex.prosoft.forms.IInterfaces.INewDeviceScreen
    {
        /// <summary>
        /// Returns the same object as NewDevice, typed as TTDevice for the non-generic screen
        /// interface.
        /// </summary>
        public TTDevice GetNewDevice()
        {
            return NewDevice;
        }
        /// <summary>
        /// Stays false until OnLoad has filled the grid and both combo boxes. Until then
        /// OnTwGroupChanged returns early, because it matches the group against rows and items that
        /// would not exist yet.
        /// </summary>
        private bool _initialized;
        private TTTCDimmerGroup _twGroup;
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private IContainer components;
        private GroupBox grbGMD;
        private Button btnEdit;
        private Button btnNew;
        private ComboBox cmbIcon;
        private ComboBox cmbRooms;
        private TextBox txbName;
        private Label lblCategory;
        private Label lblRoom;
        private Label lblName;
        private Button btnCancel;
        private Button btnOK;
        private DataGridView dgrTunableWhite;
        private DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private BindingSource twSelectionItemcsBindingSource;
        private DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn2;
        private DataGridViewTextBoxColumn roomDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private DataGridViewTextBoxColumn twDimmerDataGridViewTextBoxColumn;

        /// <summary>
        /// The device after finishing the new device wizard (when ok was pressed). Otherwise, <see cref="NewDevice"/>
        /// is null.
        /// </summary>
        public TTTCDimmerGroup NewDevice { get; private set; }
        public FormList FrmList { get; set; }

        /// <summary>
        /// Both button handlers use this group. FillTunableWhiteList also reads its dimmers for any
        /// dimmer with a blank name.
        /// </summary>
        public TTTCDimmerGroup TwGroup
        {
            get { return _twGroup; }
            set
            {
                // Assigning the same instance again does not rerun OnTwGroupChanged, so text the
                // user has typed is not replaced with the stored values.
                if (ReferenceEquals(_twGroup, value)) return;

                _twGroup = value;
                OnTwGroupChanged();
            }
        }

        public FormTWGroup()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
        }

        /// <summary>
        /// Each CmbObject stores the enum's int value as its Index, and this is the value compared
        /// with TwGroup.Icon when loading and saving. The text comes from the translation service.
        /// </summary>
        private void FillIcons()
        {
            cmbIcon.Items.Clear();
            cmbIcon.Items.Add(new CmbObject((int) Icons.Door,
                EnumEx.GetResourceString(Icons.Door,
                    ProsoftWorkspaceContext.Current.TranslationResourceService)));
            cmbIcon.Items.Add(new CmbObject((int) Icons.Light_on,
                EnumEx.GetResourceString(Icons.Light_on,
                    ProsoftWorkspaceContext.Current.TranslationResourceService)));
        }


        /// <summary>
        /// Rows are sorted by centrale, then load, then name, and every row starts unticked.
        /// OnTwGroupChanged ticks the members afterwards.
        /// </summary>
        private void FillTunableWhiteList()
        {
            // A dimmer whose room number is not a key in Rooms gets an empty Room cell.
            var roomsLookUp = ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Rooms;
            // Dimmers with a blank name are left out unless they are already in the group, so a
            // member keeps its row and its tick. The list is not cleared first, so this must run
            // only once, as it does from OnLoad.
            ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable
                .GetDevices<TTCDimmerBase>()
                .Where(x => !string.IsNullOrWhiteSpace(x.Name) || TwGroup.TcDimmers.Contains(x))
                .OrderBy(x => x.Centrale).ThenBy(x => x.Load).ThenBy(x => x.Name)
                .Select(x => new TwSelectionItem
                {
                    IsSelected = false,
                    Name = x.GetDisplayString(
                                             addfunction: false,
                                             addNumber: true,
                                             tabel: ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable),
                    Room = roomsLookUp.ContainsKey(x.Room)
                           ? roomsLookUp[x.Room].Name
                           : "",
                    TwDimmer = x
                })
                .ToList().ForEach(x => twSelectionItemcsBindingSource.Add(x));
        }

        private void FillRooms()
        {
            cmbRooms.Items.Clear();
            // When the table has no room list, an empty list is used and the combo box stays
            // empty.
            var rooms = ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Rooms ?? new TTSortedList<int, TTRoom>();
            var count = rooms.Count;

            // Items follow the sorted list's key order, and each item's Index is the room key.
            for (var i = 0; i < count; i++)
            {
                cmbRooms.Items.Add(new CmbObject(rooms.Keys[i], rooms.Values[i].Name));
            }
        }

        private void OnTwGroupChanged()
        {
            if (TwGroup == null) return;
            if (!_initialized) return;

            // A member is matched to a grid row by centrale, load and function. A member with no
            // row is skipped without notice.
            foreach (var fncSet in TwGroup.GetAllFunctionSets())
            {
                var selectionItem =
                 twSelectionItemcsBindingSource.List.OfType<TwSelectionItem>()
                                               .FirstOrDefault(x => x.TwDimmer.Centrale == fncSet.Centrale &&
                                                                    x.TwDimmer.Load == fncSet.Load &&
                                                                    x.TwDimmer.Fnc == fncSet.mFnc);

                if (selectionItem != null)
                    selectionItem.IsSelected = true;
            }

            // When no item matches the group's room or icon, FirstOrDefault gives null and the
            // combo box is left with no selection. btnOK_Click then keeps the group's stored
            // value. Rows are only ticked here, never unticked.
            txbName.Text = TwGroup.Name;
            cmbRooms.SelectedItem = cmbRooms.Items.OfType<CmbObject>().FirstOrDefault(x => x.Index == TwGroup.Room);
            cmbIcon.SelectedItem = cmbIcon.Items.OfType<CmbObject>().FirstOrDefault(x => x.Index == TwGroup.Icon);
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            var oldIndex = cmbRooms.SelectedIndex;
            // An entry whose Index is 0 is not opened for editing, but the selection is still
            // restored below.
            if (cmbRooms.SelectedItem != null && ((CmbObject)cmbRooms.SelectedItem).Index != 0)
            {
                var frmRoom = new FormRoom(FrmList,
                    FrmList.Rsm, FrmList.RsmPS,
                    ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Rooms[
                                                                                     ((CmbObject)cmbRooms.SelectedItem)
                                                                                     .Index]);
                frmRoom.ShowDialog();
                // FillRooms clears and refills the list, which drops the selection. Restoring by
                // position relies on the refilled list having the same order and length.
                FillRooms();
            }
            //Select the correct item again, otherwise it will be set to the default
            cmbRooms.SelectedIndex = oldIndex;
        }


        /// <summary>
        /// Nothing changes if the room dialog closes without creating a room.
        /// </summary>
        private void btnNew_Click(object sender, EventArgs e)
        {
            int oldIndex = cmbRooms.SelectedIndex;
            var oldcount = cmbRooms.Items.Count;
            var frmRoom = new FormRoom(FrmList, FrmList.Rsm, FrmList.RsmPS);
            frmRoom.ShowDialog();
            if (frmRoom.NewDevice == null) return;
            FillRooms();
            // The new room is looked up only when the refill added items. Example: the list had 3
            // rooms, now has 4, and the new room's Load is 7, so the item with Index 7 is
            // selected.
            if (cmbRooms.Items.Count > oldcount)
            {
                for (var i = 0; i < cmbRooms.Items.Count; i++)
                {
                    if (((CmbObject)cmbRooms.Items[i]).Index == frmRoom.NewDevice.Load)
                    {
                        cmbRooms.SelectedIndex = i;
                        break;
                    }
                }
            }
            else
            {
                //Select the correct item again, otherwise it will be set to the default
                cmbRooms.SelectedIndex = oldIndex;
            }
        }

        /// <summary>
        /// Membership is rebuilt from scratch in grid order. Example: the group held A and B, and
        /// the user unticks B and ticks C. The group then holds A and C, ordered by centrale, load
        /// and name.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            TwGroup.TcDimmers.Clear();
            twSelectionItemcsBindingSource.List
                                                 .OfType<TwSelectionItem>()
                                                 .Where(x => x.IsSelected)
                                                 .Select(x => x.TwDimmer)
                                                 .ToList()
                                                 .ForEach(x => TwGroup.TcDimmers.Add(x));

            TwGroup.Name = txbName.Text;
            // When a combo box has no selection, the group keeps its current room or icon.
            TwGroup.Room = (cmbRooms.SelectedItem as CmbObject)?.Index ?? TwGroup.Room;
            TwGroup.Icon = (cmbIcon.SelectedItem as CmbObject)?.Index ?? TwGroup.Icon;
            // NewDevice is set before the group goes to the table manager, so GetNewDevice returns
            // it as soon as OK has run.
            NewDevice = TwGroup;

            ProsoftWorkspaceContext.Current.DoipTableManager.AddTwGroup(TwGroup);
            // With no FrmList, the saved flag is left untouched.
            FrmList?.FrmMain.SetSaved(false);
            this.Close();
        }

        /// <summary>
        /// Escape also runs this handler, because btnCancel is the form's CancelButton. Closing the
        /// window by its title bar does not, and NewDevice stays null in both cases.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            ProsoftWorkspaceContext.Current.DoipTableManager.CancelNewDevice(TwGroup);
            this.Close();
        }


        /// <summary>
        /// The order matters: the lists must be filled before _initialized is set, and
        /// OnTwGroupChanged then ticks rows and selects items in them.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            FillTunableWhiteList();
            FillRooms();
            FillIcons();

            _initialized = true;
            OnTwGroupChanged();
        }
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The components container holds the binding source created in InitializeComponent.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormTWGroup));
            this.grbGMD = new System.Windows.Forms.GroupBox();
            this.btnEdit = new System.Windows.Forms.Button();
            this.btnNew = new System.Windows.Forms.Button();
            this.cmbIcon = new System.Windows.Forms.ComboBox();
            this.cmbRooms = new System.Windows.Forms.ComboBox();
            this.txbName = new System.Windows.Forms.TextBox();
            this.lblCategory = new System.Windows.Forms.Label();
            this.lblRoom = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.dgrTunableWhite = new System.Windows.Forms.DataGridView();
            this.twSelectionItemcsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewCheckBoxColumn1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dataGridViewCheckBoxColumn2 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.roomDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.twDimmerDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.grbGMD.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgrTunableWhite)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.twSelectionItemcsBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // grbGMD
            // 
            this.grbGMD.Controls.Add(this.btnEdit);
            this.grbGMD.Controls.Add(this.btnNew);
            this.grbGMD.Controls.Add(this.cmbIcon);
            this.grbGMD.Controls.Add(this.cmbRooms);
            this.grbGMD.Controls.Add(this.txbName);
            this.grbGMD.Controls.Add(this.lblCategory);
            this.grbGMD.Controls.Add(this.lblRoom);
            this.grbGMD.Controls.Add(this.lblName);
            resources.ApplyResources(this.grbGMD, "grbGMD");
            this.grbGMD.Name = "grbGMD";
            this.grbGMD.TabStop = false;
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
            // cmbIcon
            // 
            this.cmbIcon.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbIcon.FormattingEnabled = true;
            resources.ApplyResources(this.cmbIcon, "cmbIcon");
            this.cmbIcon.Name = "cmbIcon";
            // 
            // cmbRooms
            // 
            this.cmbRooms.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRooms.FormattingEnabled = true;
            resources.ApplyResources(this.cmbRooms, "cmbRooms");
            this.cmbRooms.Name = "cmbRooms";
            // 
            // txbName
            // 
            resources.ApplyResources(this.txbName, "txbName");
            this.txbName.Name = "txbName";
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
            // lblName
            // 
            resources.ApplyResources(this.lblName, "lblName");
            this.lblName.Name = "lblName";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // dgrTunableWhite
            // 
            this.dgrTunableWhite.AllowUserToAddRows = false;
            this.dgrTunableWhite.AllowUserToDeleteRows = false;
            this.dgrTunableWhite.AllowUserToResizeColumns = false;
            this.dgrTunableWhite.AllowUserToResizeRows = false;
            resources.ApplyResources(this.dgrTunableWhite, "dgrTunableWhite");
            this.dgrTunableWhite.AutoGenerateColumns = false;
            this.dgrTunableWhite.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgrTunableWhite.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewCheckBoxColumn2,
            this.roomDataGridViewTextBoxColumn,
            this.dataGridViewTextBoxColumn4,
            this.twDimmerDataGridViewTextBoxColumn});
            this.dgrTunableWhite.DataSource = this.twSelectionItemcsBindingSource;
            this.dgrTunableWhite.MultiSelect = false;
            this.dgrTunableWhite.Name = "dgrTunableWhite";
            this.dgrTunableWhite.RowHeadersVisible = false;
            this.dgrTunableWhite.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // 
            // twSelectionItemcsBindingSource
            // 
            this.twSelectionItemcsBindingSource.DataSource = typeof(be.cyladex.nbtbase.Classes.TwSelectionItem);
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.dataGridViewTextBoxColumn1.DataPropertyName = "MotorModel";
            resources.ApplyResources(this.dataGridViewTextBoxColumn1, "dataGridViewTextBoxColumn1");
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn2.DataPropertyName = "Name";
            resources.ApplyResources(this.dataGridViewTextBoxColumn2, "dataGridViewTextBoxColumn2");
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.DataPropertyName = "MotorModel";
            resources.ApplyResources(this.dataGridViewTextBoxColumn3, "dataGridViewTextBoxColumn3");
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            // 
            // dataGridViewCheckBoxColumn1
            // 
            this.dataGridViewCheckBoxColumn1.DataPropertyName = "IsSelected";
            resources.ApplyResources(this.dataGridViewCheckBoxColumn1, "dataGridViewCheckBoxColumn1");
            this.dataGridViewCheckBoxColumn1.Name = "dataGridViewCheckBoxColumn1";
            // 
            // dataGridViewCheckBoxColumn2
            // 
            this.dataGridViewCheckBoxColumn2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.dataGridViewCheckBoxColumn2.DataPropertyName = "IsSelected";
            resources.ApplyResources(this.dataGridViewCheckBoxColumn2, "dataGridViewCheckBoxColumn2");
            this.dataGridViewCheckBoxColumn2.Name = "dataGridViewCheckBoxColumn2";
            this.dataGridViewCheckBoxColumn2.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // roomDataGridViewTextBoxColumn
            // 
            this.roomDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.roomDataGridViewTextBoxColumn.DataPropertyName = "Room";
            resources.ApplyResources(this.roomDataGridViewTextBoxColumn, "roomDataGridViewTextBoxColumn");
            this.roomDataGridViewTextBoxColumn.Name = "roomDataGridViewTextBoxColumn";
            this.roomDataGridViewTextBoxColumn.ReadOnly = true;
            this.roomDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn4.DataPropertyName = "Name";
            resources.ApplyResources(this.dataGridViewTextBoxColumn4, "dataGridViewTextBoxColumn4");
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.ReadOnly = true;
            this.dataGridViewTextBoxColumn4.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // twDimmerDataGridViewTextBoxColumn
            // 
            this.twDimmerDataGridViewTextBoxColumn.DataPropertyName = "TwDimmer";
            resources.ApplyResources(this.twDimmerDataGridViewTextBoxColumn, "twDimmerDataGridViewTextBoxColumn");
            this.twDimmerDataGridViewTextBoxColumn.Name = "twDimmerDataGridViewTextBoxColumn";
            // 
            // FormTWGroup
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.dgrTunableWhite);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.grbGMD);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Name = "FormTWGroup";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.grbGMD.ResumeLayout(false);
            this.grbGMD.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgrTunableWhite)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.twSelectionItemcsBindingSource)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
