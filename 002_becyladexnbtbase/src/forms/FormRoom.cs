/*
 * Dialog for creating or editing one room in the workspace's table. It takes an existing room, or
 * asks the table manager to create one, then shows the room's name and its room-group choices.
 * Edits are written straight into that room object as the controls change. Clicking OK adds the
 * room to the table manager, exposes it through NewDevice, marks the main form unsaved and closes
 * the dialog.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Resources;
using System.Windows.Forms;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.forms.IInterfaces;
using be.cyladex.nbtbase.WorkspaceContext;
using be.cyladex.nbtfile.doip;
using be.cyladex.prosoft.forms.IInterfaces;

namespace be.cyladex.nbtbase.forms
{
    public class FormRoom : Form, INewDeviceScreenT<TTRoom>, be.cyladex.prosoft.forms.IInterfaces.INewDeviceScreen
    {
        /// <summary>
        /// The room being edited is changed directly by the handlers, so a room passed in keeps any
        /// edits even if the dialog is cancelled.
        /// </summary>
        TTRoom mRoom;
        FormList _formList;

        private IContainer components;
        private GroupBox grbName;
        private TextBox txbName;
        private ComboBox cmbRoomGroup;
        private GroupBox grbSection;
        private FlowLayoutPanel flowLayoutPanel2;
        private Button btnOK;
        private Button btnCancel;
        private TableLayoutPanel tableLayoutPanel1;

        public TTRoom NewDevice
        {
            get; private set;
        }
        /// <summary>
        /// A created room reaches the table only through btnOK_Click. mRoom must be set before
        /// fillRoomGroups, which selects the room's current group.
        /// </summary>
        public FormRoom(FormList parent, ResourceManager listFormResourceManager, ResourceManager prosoftResourceManager, TTRoom room = null)
        {
            InitializeComponent();
            _formList = parent;
            mRoom = room;
            if (mRoom == null)
            {
                mRoom = ProsoftWorkspaceContext.Current.DoipTableManager.CreateRoom();
            }
            txbName.Text = mRoom.Name;

            fillRoomGroups();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Moving focus off the name box fires txbName_Leave, so typed text is committed even
            // when OK is triggered with Enter.
            btnOK.Focus();
            NewDevice = mRoom;
            ProsoftWorkspaceContext.Current.DoipTableManager.AddRoom(mRoom);

            // With no parent list, no unsaved flag is set.
            _formList?.FrmMain.SetSaved(false);

            this.Close();
        }

        /// <summary>
        /// Only an exactly empty string is rejected: clearing "Kitchen" and leaving the box
        /// restores "Kitchen".
        /// </summary>
        private void txbName_Leave(object sender, EventArgs e)
        {
            if (!txbName.Text.Equals(""))
            {
                mRoom.Name = txbName.Text;
            }
            else
            {
                txbName.Text = mRoom.Name;
            }

        }
        /// <summary>
        /// Combo items pair each group key with its name, or a single "None" item with key 0 when
        /// there are no groups. The section box is hidden when fewer than three groups exist.
        /// </summary>
        private void fillRoomGroups()
        {
            TTSortedList<int, TTRoomGroup> list = ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.RoomGroups;
            if (list.Count < 3)
            {
                grbSection.Visible = false;
            }

            for (int i = 0; i < list.Count; i++)
            {
                cmbRoomGroup.Items.Add(new CmbObject(list.Keys[i], list.Values[i].Name));
            }

            if (list.Count == 0)
            {
                cmbRoomGroup.Items.Add(new CmbObject(0x00, "None"));
            }

            for (int i = 0; i < cmbRoomGroup.Items.Count; i++)
            {
                if (((CmbObject)cmbRoomGroup.Items[i]).Index == mRoom.RoomGroup)
                {
                    // Setting SelectedIndex fires cmbRoomGroup_SelectedIndexChanged, which writes
                    // the same key back. If no key matches, nothing is selected.
                    cmbRoomGroup.SelectedIndex = i;
                    break;
                }
            }

            if (list.Count < 3)
            {
                grbSection.Visible = false;
            }
        }

        /// <summary>
        /// Returns null until OK has been clicked.
        /// </summary>
        public TTDevice GetNewDevice()
        {
            return NewDevice;
        }

        private void cmbRoomGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            mRoom.RoomGroup = ((CmbObject)cmbRoomGroup.SelectedItem).Index;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormRoom));
            this.grbName = new GroupBox();
            this.txbName = new TextBox();
            this.cmbRoomGroup = new ComboBox();
            this.grbSection = new GroupBox();
            this.flowLayoutPanel2 = new FlowLayoutPanel();
            this.btnCancel = new Button();
            this.btnOK = new Button();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.grbName.SuspendLayout();
            this.grbSection.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // grbName
            // 
            this.grbName.Controls.Add(this.txbName);
            resources.ApplyResources(this.grbName, "grbName");
            this.grbName.Name = "grbName";
            this.grbName.TabStop = false;
            // 
            // txbName
            // 
            resources.ApplyResources(this.txbName, "txbName");
            this.txbName.Name = "txbName";
            this.txbName.Leave += new EventHandler(this.txbName_Leave);
            // 
            // cmbRoomGroup
            // 
            this.cmbRoomGroup.FormattingEnabled = true;
            resources.ApplyResources(this.cmbRoomGroup, "cmbRoomGroup");
            this.cmbRoomGroup.Name = "cmbRoomGroup";
            this.cmbRoomGroup.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbRoomGroup.SelectedIndexChanged += new EventHandler(this.cmbRoomGroup_SelectedIndexChanged);
            // 
            // grbSection
            // 
            resources.ApplyResources(this.grbSection, "grbSection");
            this.grbSection.Controls.Add(this.cmbRoomGroup);
            this.grbSection.Name = "grbSection";
            this.grbSection.TabStop = false;
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.Controls.Add(this.btnCancel);
            this.flowLayoutPanel2.Controls.Add(this.btnOK);
            resources.ApplyResources(this.flowLayoutPanel2, "flowLayoutPanel2");
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = DialogResult.Cancel;
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanel2, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.grbSection, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.grbName, 0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // FormRoom
            // 
            this.AcceptButton = this.btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormRoom";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.grbName.ResumeLayout(false);
            this.grbName.PerformLayout();
            this.grbSection.ResumeLayout(false);
            this.flowLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
