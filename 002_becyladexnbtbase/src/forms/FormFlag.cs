/*
 * Edits one flag device in a dialog, either a new flag created by the table manager for the active
 * central unit or a clone of the flag passed in. The constructor builds the controls, fills the
 * room and icon lists, then selects the entries matching the flag. Control events write each
 * change straight into that working flag. OK records it as NewDevice and hands it to AddFlag,
 * while Cancel passes it to CancelNewDevice.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.WorkspaceContext;
using be.cyladex.nbtbase.Extensions;
using be.cyladex.nbtfile.doip;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.forms.IInterfaces;
using be.cyladex.prosoft.forms.IInterfaces;

namespace be.cyladex.nbtbase.forms
{
    public class FormFlag : Form, INewDeviceScreenT<TTFlag>, INewDeviceScreen
    {
        private FormList FrmList;
        private Byte cen;

        /// <summary>
        /// Working flag that every handler edits; it is the same object later handed to AddFlag or
        /// CancelNewDevice.
        /// </summary>
        private TTFlag mFlag;
        private System.Resources.ResourceManager RsmPS;        

        private IContainer components;
        private Button btnOK;
        private Button btnCancel;
        private Label lblName;
        private TextBox txbName;
        private Label lblRoom;
        private Label lblCategory;
        private ComboBox cmbRoom;
        private ComboBox cmbIcon;

        public TTFlag NewDevice { get; private set; }

        public FormFlag(TTFlag  flag, FormList parent)
        {
            FrmList = parent;
            mFlag = flag;

            if (mFlag == null)
            {
                mFlag = ProsoftWorkspaceContext.Current.DoipTableManager.CreateFlag(ProsoftWorkspaceContext.Current.ActiveCentralUnit.Nr);
            }
            else
            {
                // Edits go to the object returned by Clone, not to the flag the caller passed.
                mFlag = (TTFlag)mFlag.Clone();
            }

            RsmPS = new System.Resources.ResourceManager("be.cyladex.resources.Resources.ProsoftNames", typeof(be.cyladex.resources.Resources.ProsoftNames).Assembly);

            // Must precede SetLayout and the selection loops, which use the controls this creates.
            InitializeComponent();       

            SetLayout();
            
            txbName.Text = mFlag.Name;

            // Finds the icon entry whose Index equals the flag's icon; with no match SelectedIndex
            // stays -1 and nothing is shown. Setting SelectedIndex raises SelectedIndexChanged,
            // which writes the same value back.
            for (int i = 0; i < cmbIcon.Items.Count; i++)
            {
                if (((CmbObject)cmbIcon.Items[i]).Index == mFlag.Icon)
                {
                    cmbIcon.SelectedIndex = i;
                    break;
                }
            }            

            // Same search for rooms: if the room key 3 sits at list position 1, SelectedIndex
            // becomes 1.
            for (int i = 0; i < cmbRoom.Items.Count; i++)
            {
                if (((CmbObject)cmbRoom.Items[i]).Index == mFlag.Room)
                {
                    cmbRoom.SelectedIndex = i;
                    break;
                }
            }
        }        

        private void SetLayout()
        {            
            lblCategory.Visible = true;
            lblRoom.Visible = true;
            
            cmbIcon.Visible = true;
            cmbRoom.Visible = true;

            txbName.Width = 172;            

            cmbRoom.Items.Clear();
            cmbIcon.Items.Clear();

            var list = ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Rooms;
            // A missing room table is treated as empty, leaving the room list blank instead of
            // failing in the loop.
            if (list == null)
            {
                list = new TTDeviceList<int, TTRoom>();
            }

            for (int i = 0; i < list.Count; i++)
            {
                // Each entry pairs a room key with its name; the key later becomes the flag's
                // Room.
                cmbRoom.Items.Add(new CmbObject(list.Keys[i], list.Values[i].Name));
            }

            // Five fixed icon choices, each keyed by its enum value with translated text.
            cmbIcon.Items.Add(new CmbObject((int)Icons.LIGHT, Icons.LIGHT.GetResourceString(ProsoftWorkspaceContext.Current.TranslationResourceService)));
            cmbIcon.Items.Add(new CmbObject((int)Icons.Fan, Icons.Fan.GetResourceString(ProsoftWorkspaceContext.Current.TranslationResourceService)));
            cmbIcon.Items.Add(new CmbObject((int)Icons.THERMOSTAT, Icons.THERMOSTAT.GetResourceString(ProsoftWorkspaceContext.Current.TranslationResourceService)));
            cmbIcon.Items.Add(new CmbObject((int)Icons.Volet, Icons.Volet.GetResourceString(ProsoftWorkspaceContext.Current.TranslationResourceService)));
            cmbIcon.Items.Add(new CmbObject((int)Icons.Gate, Icons.Gate.GetResourceString(ProsoftWorkspaceContext.Current.TranslationResourceService)));            
        }
        
        private void txbName_Leave(object sender, EventArgs e)
        {
            // Whitespace-only input reverts to the stored name; otherwise the trimmed text is
            // saved, so "  Hall " becomes "Hall".
            if (!txbName.Text.Trim().Equals(""))
            {
                mFlag.Name = txbName.Text.Trim();
            }
            else
            {
                txbName.Text = mFlag.Name;
            }
        }

        private void cmbRoom_SelectedIndexChanged(object sender, EventArgs e)
        {
            mFlag.Room = ((CmbObject)cmbRoom.SelectedItem).Index;
        }

        private void cmbIcon_SelectedIndexChanged(object sender, EventArgs e)
        {
            mFlag.Icon = ((CmbObject)cmbIcon.SelectedItem).Index;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {            
            ProsoftWorkspaceContext.Current.DoipTableManager.CancelNewDevice(mFlag);
            Close();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Moving focus fires txbName's Leave when OK comes from Enter via AcceptButton, so a
            // pending name edit is stored first.
            btnOK.Focus();
            NewDevice = mFlag;
            ProsoftWorkspaceContext.Current.DoipTableManager.AddFlag(mFlag);
            
            Close();
        }

        /// <summary>
        /// Returns null until OK has been pressed.
        /// </summary>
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
        /// Esc clicks btnCancel through CancelButton, so the cancel handler runs for it too.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormFlag));
            btnOK = new Button();
            btnCancel = new Button();
            lblName = new Label();
            txbName = new TextBox();
            lblRoom = new Label();
            lblCategory = new Label();
            cmbRoom = new ComboBox();
            cmbIcon = new ComboBox();
            SuspendLayout();

            resources.ApplyResources(btnOK, "btnOK");
            btnOK.Name = "btnOK";
            btnOK.Click += new EventHandler(btnOK_Click);

            btnCancel.DialogResult = DialogResult.Cancel;
            resources.ApplyResources(btnCancel, "btnCancel");
            btnCancel.Name = "btnCancel";
            btnCancel.Click += new EventHandler(btnCancel_Click);

            resources.ApplyResources(lblName, "lblName");
            lblName.Name = "lblName";

            resources.ApplyResources(txbName, "txbName");
            txbName.Name = "txbName";
            txbName.Leave += new EventHandler(txbName_Leave);

            resources.ApplyResources(lblRoom, "lblRoom");
            lblRoom.Name = "lblRoom";

            resources.ApplyResources(lblCategory, "lblCategory");
            lblCategory.Name = "lblCategory";

            cmbRoom.FormattingEnabled = true;
            resources.ApplyResources(cmbRoom, "cmbRoom");
            cmbRoom.Name = "cmbRoom";
            cmbRoom.SelectedIndexChanged += new EventHandler(cmbRoom_SelectedIndexChanged);

            cmbIcon.FormattingEnabled = true;
            resources.ApplyResources(cmbIcon, "cmbIcon");
            cmbIcon.Name = "cmbIcon";
            cmbIcon.SelectedIndexChanged += new EventHandler(cmbIcon_SelectedIndexChanged);

            AcceptButton = btnOK;
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = btnCancel;
            Controls.Add(cmbIcon);
            Controls.Add(cmbRoom);
            Controls.Add(lblCategory);
            Controls.Add(lblRoom);
            Controls.Add(txbName);
            Controls.Add(lblName);
            Controls.Add(btnCancel);
            Controls.Add(btnOK);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FormFlag";
            ShowIcon = false;
            ShowInTaskbar = false;
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
