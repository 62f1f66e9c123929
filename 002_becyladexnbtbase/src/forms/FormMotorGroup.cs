/*
 * Edits a motor group in a dialog. On load it lists the active motor devices as checkable grid
 * rows and fills the room and icon combo boxes. It then marks the rows and fields that match the
 * current MotorGroup. OK rebuilds the group's motor list from the checked rows, copies the name,
 * room and icon, and hands the group to the table manager. Cancel asks the manager to drop it
 * instead. MotorGroup must be assigned before OK or Cancel is used, since both handlers pass it on
 * without a null check.
 */
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.Classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.Extensions;
using be.cyladex.nbtbase.forms.IInterfaces;
using be.cyladex.nbtbase.WorkspaceContext;
using be.cyladex.nbtfile.doip;
using be.cyladex.nbtfile.doip.Extensions;
using be.cyladex.nbtfile.doip.motors;
using be.cyladex.prosoft.forms.IInterfaces;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace be.cyladex.nbtbase.forms
{
    public class FormMotorGroup : Form, INewDeviceScreenT<TTMotorGroup>, INewDeviceScreen
    {
        public FormList FrmList { get; set; }
        public TTMotorGroup NewDevice { get; private set; }

        /// <summary>
        /// Stays false until OnLoad has filled the grid and combos, so a MotorGroup assigned
        /// earlier is only stored and is applied once loading finishes.
        /// </summary>
        private bool _initialized = false;
        private TTMotorGroup _motorGroup;
        public TTMotorGroup MotorGroup
        {
            get => _motorGroup;
            set
            {
                // Assigning the same instance again does not reapply it, so checkboxes the user
                // has changed are left as they are.
                if (_motorGroup == value) return;

                _motorGroup = value;
                OnMotorGroupChanged();
            }
        }

        public FormMotorGroup()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The Index values 0 and 6 are what gets stored in MotorGroup.Icon, and
        /// OnMotorGroupChanged matches on them; any other stored Icon leaves the combo with no
        /// selection.
        /// </summary>
        private void FillIcons()
        {
            cmbIcon.Items.Clear();
            cmbIcon.Items.Add(new CmbObject(0,Icons.Curtain.GetResourceString(ProsoftWorkspaceContext.Current.TranslationResourceService)));
            cmbIcon.Items.Add(new CmbObject(6, Icons.Shutter.GetResourceString(ProsoftWorkspaceContext.Current.TranslationResourceService)));
        }

        /// <summary>
        /// One unchecked row per active motor, ordered by Centrale, then Load, then Name. A room
        /// key missing from the rooms table shows as an empty room name.
        /// </summary>
        private void FillMotorList()
        {
            var roomsLookUp = ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Rooms;

            ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GetDevices<TTMotorBase>()
                .Where(x => x.IsDeviceActive())
                .OrderBy(x=>x.Centrale)
                .ThenBy(x=>x.Load)
                .ThenBy(x=>x.Name)
                .Select(x => new DeviceSelectionItem() { IsSelected = false, Name = x.GetDisplayString(false,true, ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable), Room = roomsLookUp.ContainsKey(x.Room) ? roomsLookUp[x.Room].Name : "", DeviceModel = x })
                .ToList()
                .ForEach(x =>
                {
                    motorSelectionItemBindingSource.Add(x);
                });
        }

        /// <summary>
        /// Clearing the items drops the current selection, which is why the room button handlers
        /// save and restore SelectedIndex around this call.
        /// </summary>
        private void FillRooms()
        {
            cmbRooms.Items.Clear();
            var roomTable = ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Rooms;
            if (roomTable == null)
            {
                roomTable = new TTDeviceList<int, TTRoom>();
            }
            for (int i = 0; i < roomTable.Count; i++)
            {
                cmbRooms.Items.Add(new CmbObject(roomTable.Keys[i], roomTable.Values[i].Name));
            }
        }

        /// <summary>
        /// For each function set of the group, the first row with the same Centrale, Load and
        /// function is checked. Rows are only ever set to checked here, never cleared.
        /// </summary>
        private void OnMotorGroupChanged()
        {
            if (MotorGroup == null) return;
            if (!_initialized) return;

            foreach (var item  in MotorGroup.GetAllFunctionSets())
            {
                var selectedItem = motorSelectionItemBindingSource.List.OfType<DeviceSelectionItem>().FirstOrDefault(x =>x.DeviceModel.Centrale == item.Centrale && x.DeviceModel.Load == item.Load && x.DeviceModel.Fnc == item.mFnc);
                if (selectedItem != null) selectedItem.IsSelected = true;
            }

            txbName.Text = MotorGroup.Name;
            cmbRooms.SelectedItem = cmbRooms.Items.OfType<CmbObject>().FirstOrDefault(x => x.Index == MotorGroup.Room);
            cmbIcon.SelectedItem = cmbIcon.Items.OfType<CmbObject>().FirstOrDefault(x => x.Index == MotorGroup.Icon);
        }

        /// <summary>
        /// Room Index 0 is never opened for editing. Afterwards the selection is restored by list
        /// position, not by room key.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            int index = cmbRooms.SelectedIndex;
            if (FrmList != null && cmbRooms.SelectedItem is CmbObject selectedRoom && selectedRoom.Index != 0)
            {
                FormRoom formDevice = new(FrmList, FrmList.Rsm, FrmList.RsmPS, ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Rooms[selectedRoom.Index]);
                formDevice.ShowDialog();
                FillRooms();
            }
            cmbRooms.SelectedIndex = index;
        }


        private void btnNew_Click(object sender, EventArgs e)
        {
            // The position and count are kept so that afterwards the code can tell whether the
            // dialog actually added a room.
            int index = cmbRooms.SelectedIndex;
            int count = cmbRooms.Items.Count;
            if (FrmList == null) return;
            FormRoom formDevice = new(FrmList, FrmList.Rsm, FrmList.RsmPS, null);

            formDevice.ShowDialog();
            if (formDevice.NewDevice == null) return;
            FillRooms();
            // A longer list means the new room exists, so the entry whose Index equals the new
            // room's Load is selected. If none matches, the combo keeps the empty selection left
            // by FillRooms.
            if (cmbRooms.Items.Count > count)
            {
                for (int i = 0; i < cmbRooms.Items.Count; i++)
                {
                    if (((CmbObject)cmbRooms.Items[i]).Index == formDevice.NewDevice.Load)
                    {
                        cmbRooms.SelectedIndex = i;
                        return;
                    }
                }
            }
            else cmbRooms.SelectedIndex = index;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Rebuilding from scratch means unchecking a row removes that motor from the group.
            MotorGroup.Motors.Clear();

            motorSelectionItemBindingSource.List.OfType<DeviceSelectionItem>()
                .Where(x=>x.IsSelected)
                .Select(x=>x.DeviceModel)
                .ToList().ForEach(x =>
                {
                    MotorGroup.Motors.Add((TTMotorBase)(object)x);
                });


            MotorGroup.Name = txbName.Text;
            // Room and icon are only overwritten when the combo has a selection; otherwise the
            // group keeps its earlier values.
            if (cmbRooms.SelectedItem is CmbObject selectedRoom) MotorGroup.Room = selectedRoom.Index;
            if (cmbIcon.SelectedItem is CmbObject selectedIcon) MotorGroup.Icon = selectedIcon.Index;

            // NewDevice is set only here, so GetNewDevice returns null unless OK was used.
            NewDevice = MotorGroup;
            ProsoftWorkspaceContext.Current.DoipTableManager.AddMotorGroup(MotorGroup);

            // Flags the main document as having unsaved changes.
            FrmList?.FrmMain.SetSaved(false);
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Also reached through Escape, because this button is the form's CancelButton.
            ProsoftWorkspaceContext.Current.DoipTableManager.CancelNewDevice(MotorGroup);
            Close();
        }

        /// <summary>
        /// The lists must be filled before _initialized is set, because OnMotorGroupChanged looks
        /// up rows and combo entries that these calls create.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            FillMotorList();
            FillRooms();
            FillIcons();

            _initialized = true;
            OnMotorGroupChanged();
        }

        public TTDevice GetNewDevice()
        {
            return NewDevice;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Only the check, Room and Name columns are added to the grid, and AutoGenerateColumns is
        /// off, so those are the only columns the grid shows. Texts and layout come from the form's
        /// resources.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMotorGroup));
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
            this.dgrMotorGroup = new System.Windows.Forms.DataGridView();
            this.motorSelectionItemBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewCheckBoxColumn1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.isSelectedDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Room = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.grbGMD.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgrMotorGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.motorSelectionItemBindingSource)).BeginInit();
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
            // dgrMotorGroup
            // 
            this.dgrMotorGroup.AllowUserToAddRows = false;
            this.dgrMotorGroup.AllowUserToDeleteRows = false;
            this.dgrMotorGroup.AllowUserToResizeColumns = false;
            this.dgrMotorGroup.AllowUserToResizeRows = false;
            resources.ApplyResources(this.dgrMotorGroup, "dgrMotorGroup");
            this.dgrMotorGroup.AutoGenerateColumns = false;
            this.dgrMotorGroup.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgrMotorGroup.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.isSelectedDataGridViewCheckBoxColumn,
            this.Room,
            this.nameDataGridViewTextBoxColumn});
            this.dgrMotorGroup.DataSource = this.motorSelectionItemBindingSource;
            this.dgrMotorGroup.MultiSelect = false;
            this.dgrMotorGroup.Name = "dgrMotorGroup";
            this.dgrMotorGroup.RowHeadersVisible = false;
            this.dgrMotorGroup.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // 
            // motorSelectionItemBindingSource
            // 
            this.motorSelectionItemBindingSource.DataSource = typeof(be.cyladex.nbtbase.Classes.DeviceSelectionItem);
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
            // isSelectedDataGridViewCheckBoxColumn
            // 
            this.isSelectedDataGridViewCheckBoxColumn.DataPropertyName = "IsSelected";
            resources.ApplyResources(this.isSelectedDataGridViewCheckBoxColumn, "isSelectedDataGridViewCheckBoxColumn");
            this.isSelectedDataGridViewCheckBoxColumn.Name = "isSelectedDataGridViewCheckBoxColumn";
            // 
            // Room
            // 
            this.Room.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.Room.DataPropertyName = "Room";
            resources.ApplyResources(this.Room, "Room");
            this.Room.Name = "Room";
            this.Room.ReadOnly = true;
            // 
            // nameDataGridViewTextBoxColumn
            // 
            this.nameDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.nameDataGridViewTextBoxColumn.DataPropertyName = "Name";
            resources.ApplyResources(this.nameDataGridViewTextBoxColumn, "nameDataGridViewTextBoxColumn");
            this.nameDataGridViewTextBoxColumn.Name = "nameDataGridViewTextBoxColumn";
            this.nameDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // FormMotorGroup
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.dgrMotorGroup);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.grbGMD);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Name = "FormMotorGroup";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.grbGMD.ResumeLayout(false);
            this.grbGMD.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgrMotorGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.motorSelectionItemBindingSource)).EndInit();
            this.ResumeLayout(false);
        }

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox grbGMD;
        private System.Windows.Forms.Button btnEdit;
        private System.Windows.Forms.Button btnNew;
        private System.Windows.Forms.ComboBox cmbIcon;
        private System.Windows.Forms.ComboBox cmbRooms;
        private System.Windows.Forms.TextBox txbName;
        private System.Windows.Forms.Label lblCategory;
        private System.Windows.Forms.Label lblRoom;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.DataGridView dgrMotorGroup;
        /// <summary>
        /// Holds the DeviceSelectionItem rows. Ticking a checkbox in the grid writes IsSelected,
        /// which btnOK_Click reads.
        /// </summary>
        private System.Windows.Forms.BindingSource motorSelectionItemBindingSource;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewCheckBoxColumn isSelectedDataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn Room;
        private System.Windows.Forms.DataGridViewTextBoxColumn nameDataGridViewTextBoxColumn;
    }
}
