/*
 * Edits an RGB dimmer group: the active RGB dimmers appear as checkable grid rows, with a name box
 * and room and icon pickers. A caller may assign RgbDimmerGroup before the form loads. OnLoad
 * fills the grid and combos first, then sets _initialized and applies the group, so checks and
 * selections land on items that already exist. OK rebuilds the group's dimmer list from the
 * checked rows, copies name, room and icon, and hands the group to the table manager. Cancel
 * passes the group to CancelNewDevice instead.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.Classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.Extensions;
using be.cyladex.nbtbase.WorkspaceContext;
using be.cyladex.nbtfile.doip;
using be.cyladex.nbtfile.doip.Extensions;
using be.cyladex.prosoft.forms.IInterfaces;

namespace be.cyladex.nbtbase.forms
{
    public class FormRgbGroup : Form, IInterfaces.INewDeviceScreenT<TTRgbDimmerGroup>, INewDeviceScreen
    {
        public FormRgbGroup()
        {
            InitializeComponent();
        }

        private void FillIcons()
        {
            cmbIcon.Items.Clear();
            cmbIcon.Items.Add(new CmbObject((int)Icons.RGB, Icons.RGB.GetResourceString(ProsoftWorkspaceContext.Current.TranslationResourceService)));
            cmbIcon.Items.Add(new CmbObject((int)Icons.INFRA_RED, Icons.INFRA_RED.GetResourceString(ProsoftWorkspaceContext.Current.TranslationResourceService)));
        }

        private void FillRgbList()
        {
            // Lists only active devices, ordered by Centrale, then Load, then Name. Every row
            // starts unchecked, and OnRgbDimmerGroupChanged checks the group's members afterwards.
            // Rows are appended to the binding source, which is filled only from OnLoad.
            var roomsLookUp = ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Rooms;
            (from rgb in ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GetDevices<TTRGBDimmerBase>().Where(x => x.IsDeviceActive()).OrderBy(x => x.Centrale).ThenBy(x => x.Load).ThenBy(x => x.Name)
             select new RgbSelectionItem
             {
                 IsSelected = false,
                 Name = rgb.GetDisplayString(false, true, ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable),
                 Room = GetRoomName(rgb.Room, roomsLookUp),
                 RgbDimmer = rgb
             }).ToList().ForEach(x => rgbSelectionItemBindingSource.Add(x));
        }

        /// <summary>
        /// When a device's room key is missing from the lookup, the name of room key 0 is used
        /// instead. For example, a device in room 7 with no key 7 shows the name stored under key
        /// 0.
        /// </summary>
        private string GetRoomName(int roomIndex, TTSortedList<int, TTRoom> roomsLookUp)
        {
            if (roomsLookUp.ContainsKey(roomIndex))
            {
                return roomsLookUp[roomIndex].Name;
            }
            return roomsLookUp[0].Name;
        }

        private void FillRooms()
        {
            cmbRooms.Items.Clear();

            // A null room table leaves the combo empty.
            var roomTable = ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Rooms ?? new TTSortedList<int, TTRoom>();
            for (var i = 0; i < roomTable.Count; i++)
            {
                // Keys and Values are read at the same position, so each item pairs a room key,
                // used as Index, with that room's name.
                cmbRooms.Items.Add(new CmbObject(roomTable.Keys[i], roomTable.Values[i].Name));
            }
        }

        /// <summary>
        /// Stays false until OnLoad has filled the grid and combos, and blocks
        /// OnRgbDimmerGroupChanged from running before then.
        /// </summary>
        private bool _initialized;

        private TTRgbDimmerGroup _rgbDimmerGroup;
        public FormList FrmList { get; set; }
        public TTRgbDimmerGroup NewDevice { get; private set; }

        public TTRgbDimmerGroup RgbDimmerGroup
        {
            get => _rgbDimmerGroup;
            set
            {
                // Assigning the same instance again does not reapply it to the controls.
                if (_rgbDimmerGroup == value)
                {
                    return;
                }
                _rgbDimmerGroup = value;
                OnRgbDimmerGroupChanged();
            }
        }

        /// <summary>
        /// main setter of the form.
        /// </summary>
        private void OnRgbDimmerGroupChanged()
        {
            if (RgbDimmerGroup == null)
            {
                return;
            }

            if (!_initialized)
            {
                return;
            }

            // A function set is matched to a row by Centrale, Load and Fnc. Sets with no matching
            // row, such as inactive devices, are skipped. This loop only checks rows and never
            // unchecks any.
            foreach (var item in RgbDimmerGroup.GetAllFunctionSets())
            {
                var rgbSelectionItem = rgbSelectionItemBindingSource.List.OfType<RgbSelectionItem>().FirstOrDefault(x => x.RgbDimmer.Centrale == item.Centrale && x.RgbDimmer.Load == item.Load && x.RgbDimmer.Fnc == item.mFnc);
                if (rgbSelectionItem != null)
                {
                    rgbSelectionItem.IsSelected = true;
                }
            }
            txbName.Text = RgbDimmerGroup.Name;
            // If no item has the group's room or icon index, FirstOrDefault returns null and the
            // combo is left with no selection.
            cmbRooms.SelectedItem = cmbRooms.Items.OfType<CmbObject>().FirstOrDefault(x => x.Index == RgbDimmerGroup.Room);
            cmbIcon.SelectedItem = cmbIcon.Items.OfType<CmbObject>().FirstOrDefault(x => x.Index == RgbDimmerGroup.Icon);
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            // FillRooms clears the items, so the index is saved here and restored afterwards.
            var item = cmbRooms.SelectedIndex;
            // Items with Index 0 are not opened for editing.
            if (cmbRooms.SelectedItem != null && ((CmbObject) cmbRooms.SelectedItem).Index != 0)
            {
                var frmRoom = new FormRoom(FrmList, FrmList.Rsm, FrmList.RsmPS, ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Rooms[((CmbObject) cmbRooms.SelectedItem).Index]);
                frmRoom.ShowDialog();
                frmRoom.Dispose();
                FillRooms();
            }
            cmbRooms.SelectedIndex = item;
        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            var item = cmbRooms.SelectedIndex;
            // The item count before refilling shows whether the dialog added a room.
            var count = cmbRooms.Items.Count;
            var frmRoom = new FormRoom(FrmList, FrmList.Rsm, FrmList.RsmPS, null);
            frmRoom.ShowDialog();
            var newDevice = frmRoom.NewDevice;
            frmRoom.Dispose();
            if (newDevice == null)
            {
                return;
            }
            FillRooms();
            if (cmbRooms.Items.Count > count)
            {
                for (var i = 0; i < cmbRooms.Items.Count; i++)
                {
                    // The new room's key is compared against its Load value.
                    if (((CmbObject) cmbRooms.Items[i]).Index == newDevice.Load)
                    {
                        cmbRooms.SelectedIndex = i;
                        return;
                    }
                }
                // If the list grew but no item matches the new room, the combo keeps whatever
                // selection the refill left.
                return;
            }
            // When no room was added, the earlier selection is restored.
            cmbRooms.SelectedIndex = item;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Clearing first makes the group's members exactly the checked rows, so unchecked
            // dimmers are dropped.
            RgbDimmerGroup.RgbDimmers.Clear();
            rgbSelectionItemBindingSource.List.OfType<RgbSelectionItem>().Where(x => x.IsSelected).Select(x => x.RgbDimmer).ToList().ForEach(x => RgbDimmerGroup.RgbDimmers.Add(x));

            RgbDimmerGroup.Name = txbName.Text;
            // When a combo box has no selection, the group keeps its current room or icon.
            RgbDimmerGroup.Room = (cmbRooms.SelectedItem as CmbObject)?.Index ?? RgbDimmerGroup.Room;
            RgbDimmerGroup.Icon = (cmbIcon.SelectedItem as CmbObject)?.Index ?? RgbDimmerGroup.Icon;
            // NewDevice is set only here. After Cancel, GetNewDevice returns null.
            NewDevice = RgbDimmerGroup;
            ProsoftWorkspaceContext.Current.DoipTableManager.AddRgbGroup(RgbDimmerGroup);
            // Marks the workspace as unsaved when a list form is attached.
            FrmList?.FrmMain.SetSaved(false);
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            ProsoftWorkspaceContext.Current.DoipTableManager.CancelNewDevice(RgbDimmerGroup);
            Close();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // These fills must run before OnRgbDimmerGroupChanged, which selects among their
            // items.
            FillRgbList();
            FillRooms();
            FillIcons();
            _initialized = true;
            OnRgbDimmerGroupChanged();
        }

        public TTDevice GetNewDevice()
        {
            return NewDevice;
        }


        /// <summary>
        /// Also disposes the container, which owns the binding source.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The grid shows three columns, bound to IsSelected, Room and Name of RgbSelectionItem.
        /// Because btnCancel is the form's CancelButton, pressing Escape clicks it and runs the
        /// CancelNewDevice path.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormRgbGroup));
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
            this.dgrRgbGroup = new System.Windows.Forms.DataGridView();
            this.rgbSelectionItemBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewCheckBoxColumn1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.isSelectedDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Room = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.grbGMD.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgrRgbGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgbSelectionItemBindingSource)).BeginInit();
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
            // dgrRgbGroup
            // 
            this.dgrRgbGroup.AllowUserToAddRows = false;
            this.dgrRgbGroup.AllowUserToDeleteRows = false;
            this.dgrRgbGroup.AllowUserToResizeColumns = false;
            this.dgrRgbGroup.AllowUserToResizeRows = false;
            resources.ApplyResources(this.dgrRgbGroup, "dgrRgbGroup");
            this.dgrRgbGroup.AutoGenerateColumns = false;
            this.dgrRgbGroup.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgrRgbGroup.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.isSelectedDataGridViewCheckBoxColumn,
            this.Room,
            this.nameDataGridViewTextBoxColumn});
            this.dgrRgbGroup.DataSource = this.rgbSelectionItemBindingSource;
            this.dgrRgbGroup.MultiSelect = false;
            this.dgrRgbGroup.Name = "dgrRgbGroup";
            this.dgrRgbGroup.RowHeadersVisible = false;
            this.dgrRgbGroup.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // 
            // rgbSelectionItemBindingSource
            // 
            this.rgbSelectionItemBindingSource.DataSource = typeof(be.cyladex.nbtbase.Classes.RgbSelectionItem);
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
            // FormRgbGroup
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.dgrRgbGroup);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.grbGMD);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormRgbGroup";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.grbGMD.ResumeLayout(false);
            this.grbGMD.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgrRgbGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgbSelectionItemBindingSource)).EndInit();
            this.ResumeLayout(false);

        }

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

        private DataGridView dgrRgbGroup;
        private DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private BindingSource rgbSelectionItemBindingSource;
        private DataGridViewCheckBoxColumn isSelectedDataGridViewCheckBoxColumn;
        private DataGridViewTextBoxColumn Room;
        private DataGridViewTextBoxColumn nameDataGridViewTextBoxColumn;
    }
}
