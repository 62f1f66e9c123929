/*
 * A modal dialog that edits a group's name. Save copies the text box into the group, passes it to
 * the workspace table manager's AddGroup and closes with OK. Cancel closes with Cancel and leaves
 * the group unchanged.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using be.cyladex.nbtbase.WorkspaceContext;
using be.cyladex.nbtfile.users;
using be.cyladex.prosoft.forms.ViewModels;

namespace be.cyladex.nbtbase.forms
{
    public class FormAddEditGroup : Form
    {
        private IContainer components;
        private TableLayoutPanel tblMain;
        private TableLayoutPanel tableLayoutPanel1;
        private Button btnCancel;
        private Button btnSave;
        private BindingSource portaItemViewModelBindingSource;
        private GroupBox gbrInfo;
        private TextBox txtName;
        private Label label1;
        private GroupBox grbConfiguration;
        private ComboBox cmbAtmosConfiguration;
        private Label lblConfiguration;

        public Group Group { get; }

        /// <summary>
        /// The parameterless path asks the current workspace's table manager for a new group, which
        /// becomes the group this dialog edits.
        /// </summary>
        public FormAddEditGroup() : this(ProsoftWorkspaceContext.Current.DoipTableManager.CreateGroup())
        {
        }

        public FormAddEditGroup(Group group)
        {
            Group = group;
            // InitializeComponent must run first, because txtName and the combo box are null until
            // it creates them.
            InitializeComponent();
            txtName.Text = Group.Name;
            fillGuiConfigs();
        }

        private void fillGuiConfigs()
        {
            // "ALL" goes in first, so it comes before the GUI entries whose TDS is 15101 or 15102.
            cmbAtmosConfiguration.Items.Add("ALL");
            cmbAtmosConfiguration.Items.AddRange(ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Guis.Values
                .Where(x => x.TDS == 15101 || x.TDS == 15102).ToArray());
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // AddGroup gets the group whether it came from the constructor argument or was freshly
            // created.
            DialogResult = DialogResult.OK;
            Group.Name = txtName.Text;
            ProsoftWorkspaceContext.Current.DoipTableManager.AddGroup(Group);
            Close();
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
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormAddEditGroup));
            tblMain = new TableLayoutPanel();
            tableLayoutPanel1 = new TableLayoutPanel();
            btnCancel = new Button();
            btnSave = new Button();
            gbrInfo = new GroupBox();
            txtName = new TextBox();
            label1 = new Label();
            grbConfiguration = new GroupBox();
            cmbAtmosConfiguration = new ComboBox();
            lblConfiguration = new Label();
            portaItemViewModelBindingSource = new BindingSource(components);
            tblMain.SuspendLayout();
            tableLayoutPanel1.SuspendLayout();
            gbrInfo.SuspendLayout();
            grbConfiguration.SuspendLayout();
            ((ISupportInitialize)portaItemViewModelBindingSource).BeginInit();
            SuspendLayout();
            // 
            // tblMain
            // 
            resources.ApplyResources(tblMain, "tblMain");
            tblMain.Controls.Add(tableLayoutPanel1, 0, 2);
            tblMain.Controls.Add(gbrInfo, 0, 0);
            tblMain.Controls.Add(grbConfiguration, 0, 1);
            tblMain.Name = "tblMain";
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(tableLayoutPanel1, "tableLayoutPanel1");
            tableLayoutPanel1.Controls.Add(btnCancel, 2, 0);
            tableLayoutPanel1.Controls.Add(btnSave, 1, 0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // btnCancel
            // 
            resources.ApplyResources(btnCancel, "btnCancel");
            btnCancel.Name = "btnCancel";
            btnCancel.UseVisualStyleBackColor = true;
            btnCancel.Click += new EventHandler(btnCancel_Click);
            // 
            // btnSave
            // 
            resources.ApplyResources(btnSave, "btnSave");
            btnSave.Name = "btnSave";
            btnSave.UseVisualStyleBackColor = true;
            btnSave.Click += new EventHandler(btnSave_Click);
            // 
            // gbrInfo
            // 
            gbrInfo.Controls.Add(txtName);
            gbrInfo.Controls.Add(label1);
            resources.ApplyResources(gbrInfo, "gbrInfo");
            gbrInfo.Name = "gbrInfo";
            gbrInfo.TabStop = false;
            // 
            // txtName
            // 
            resources.ApplyResources(txtName, "txtName");
            txtName.Name = "txtName";
            // 
            // label1
            // 
            resources.ApplyResources(label1, "label1");
            label1.Name = "label1";
            // 
            // grbConfiguration
            // 
            grbConfiguration.Controls.Add(cmbAtmosConfiguration);
            grbConfiguration.Controls.Add(lblConfiguration);
            resources.ApplyResources(grbConfiguration, "grbConfiguration");
            grbConfiguration.Name = "grbConfiguration";
            grbConfiguration.TabStop = false;
            // 
            // cmbAtmosConfiguration
            // 
            cmbAtmosConfiguration.FormattingEnabled = true;
            resources.ApplyResources(cmbAtmosConfiguration, "cmbAtmosConfiguration");
            cmbAtmosConfiguration.Name = "cmbAtmosConfiguration";
            // 
            // lblConfiguration
            // 
            resources.ApplyResources(lblConfiguration, "lblConfiguration");
            lblConfiguration.Name = "lblConfiguration";
            // 
            // portaItemViewModelBindingSource
            // 
            portaItemViewModelBindingSource.DataSource = typeof(PortaItemViewModel);
            // 
            // FormAddEditGroup
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(tblMain);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FormAddEditGroup";
            ShowIcon = false;
            ShowInTaskbar = false;
            tblMain.ResumeLayout(false);
            tableLayoutPanel1.ResumeLayout(false);
            gbrInfo.ResumeLayout(false);
            gbrInfo.PerformLayout();
            grbConfiguration.ResumeLayout(false);
            grbConfiguration.PerformLayout();
            ((ISupportInitialize)portaItemViewModelBindingSource).EndInit();
            ResumeLayout(false);
        }
    }
}
