using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.usercontrols;
using be.cyladex.nbtfile.doip;

using global::be.cyladex.prosoft.forms.ViewModels;

using global::be.cyladex.prosoft.usercontrols.ViewModels;

namespace be.cyladex.prosoft.usercontrols
{
    partial class UserFunctions
    {
        private IContainer components;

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
            this.components = new Container();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.groupBox1 = new GroupBox();
            this.lbUsers = new ListBox();
            this.userGroupViewBindingSource = new BindingSource(this.components);
            this.groupBox2 = new GroupBox();
            this.tableLayoutPanel2 = new TableLayoutPanel();
            this.grbAccessControlDetail = new GroupBox();
            this.fncSelector = new FncSelector();
            this.tableLayoutPanel3 = new TableLayoutPanel();
            this.dgrAccessControls = new DataGridView();
            this.userNameDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.hasUerFunctionDataGridViewCheckBoxColumn = new DataGridViewCheckBoxColumn();
            this.userFunctionViewModelBindingSource = new BindingSource(this.components);
            this.panel1 = new Panel();
            this.txtName = new TextBox();
            this.lblName = new Label();
            this.tableLayoutPanel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((ISupportInitialize)this.userGroupViewBindingSource).BeginInit();
            this.groupBox2.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.grbAccessControlDetail.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            ((ISupportInitialize)this.dgrAccessControls).BeginInit();
            ((ISupportInitialize)this.userFunctionViewModelBindingSource).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 149F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.groupBox1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.groupBox2, 1, 0);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new Size(883, 639);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lbUsers);
            this.groupBox1.Dock = DockStyle.Fill;
            this.groupBox1.Location = new Point(3, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new Padding(6, 12, 6, 3);
            this.groupBox1.Size = new Size(143, 633);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Users";
            // 
            // lbUsers
            // 
            this.lbUsers.DataSource = this.userGroupViewBindingSource;
            this.lbUsers.Dock = DockStyle.Fill;
            this.lbUsers.FormattingEnabled = true;
            this.lbUsers.Location = new Point(6, 25);
            this.lbUsers.Name = "lbUsers";
            this.lbUsers.Size = new Size(131, 605);
            this.lbUsers.TabIndex = 1;
            this.lbUsers.SelectedValueChanged += new System.EventHandler(this.lbUsers_SelectedValueChanged);
            // 
            // userGroupViewBindingSource
            // 
            this.userGroupViewBindingSource.DataSource = typeof(UserGroupView);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.tableLayoutPanel2);
            this.groupBox2.Dock = DockStyle.Fill;
            this.groupBox2.Location = new Point(152, 3);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(728, 633);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Access control";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.grbAccessControlDetail, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel3, 0, 0);
            this.tableLayoutPanel2.Dock = DockStyle.Fill;
            this.tableLayoutPanel2.Location = new Point(3, 16);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 65F));
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tableLayoutPanel2.Size = new Size(722, 614);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // grbAccessControlDetail
            // 
            this.grbAccessControlDetail.Controls.Add(this.fncSelector);
            this.grbAccessControlDetail.Dock = DockStyle.Fill;
            this.grbAccessControlDetail.Location = new Point(3, 552);
            this.grbAccessControlDetail.Name = "grbAccessControlDetail";
            this.grbAccessControlDetail.Size = new Size(716, 59);
            this.grbAccessControlDetail.TabIndex = 2;
            this.grbAccessControlDetail.TabStop = false;
            this.grbAccessControlDetail.Text = "User specific function (when \"conditional\" access granted)";
            // 
            // fncSelector
            // 
            this.fncSelector.ColorVisible = false;
            this.fncSelector.DelayVisible = false;
            this.fncSelector.Dock = DockStyle.Fill;
            this.fncSelector.FadeEnabled = false;
            this.fncSelector.FncSelectorMode = default(FncSelectorMode);
            this.fncSelector.Function = null;
            this.fncSelector.InputSource = default(InputSource);
            this.fncSelector.LayOut = "Condition_Like";
            this.fncSelector.LevelVisible = true;
            this.fncSelector.Location = new Point(3, 16);
            this.fncSelector.Name = "fncSelector";
            this.fncSelector.ParentDevice = null;
            this.fncSelector.RequiredCondition = null;
            this.fncSelector.Size = new Size(710, 40);
            this.fncSelector.TabIndex = 0;
            this.fncSelector.ValidDevices = null;
            this.fncSelector.Changed += new FncSelectorHandler(this.fncSelector_Changed);
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 1;
            this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel3.Controls.Add(this.dgrAccessControls, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.panel1, 0, 0);
            this.tableLayoutPanel3.Dock = DockStyle.Fill;
            this.tableLayoutPanel3.Location = new Point(3, 3);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 2;
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 45F));
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Percent, 99.99999F));
            this.tableLayoutPanel3.Size = new Size(716, 543);
            this.tableLayoutPanel3.TabIndex = 3;
            // 
            // dgrAccessControls
            // 
            this.dgrAccessControls.AllowUserToAddRows = false;
            this.dgrAccessControls.AllowUserToDeleteRows = false;
            this.dgrAccessControls.AllowUserToResizeColumns = false;
            this.dgrAccessControls.AllowUserToResizeRows = false;
            this.dgrAccessControls.AutoGenerateColumns = false;
            this.dgrAccessControls.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgrAccessControls.Columns.AddRange(new DataGridViewColumn[] {
            this.userNameDataGridViewTextBoxColumn,
            this.hasUerFunctionDataGridViewCheckBoxColumn});
            this.dgrAccessControls.DataSource = this.userFunctionViewModelBindingSource;
            this.dgrAccessControls.Dock = DockStyle.Fill;
            this.dgrAccessControls.Location = new Point(3, 48);
            this.dgrAccessControls.Name = "dgrAccessControls";
            this.dgrAccessControls.RowHeadersVisible = false;
            this.dgrAccessControls.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgrAccessControls.Size = new Size(710, 492);
            this.dgrAccessControls.TabIndex = 1;
            this.dgrAccessControls.SelectionChanged += new System.EventHandler(this.dgrAccessControls_SelectionChanged);
            // 
            // userNameDataGridViewTextBoxColumn
            // 
            this.userNameDataGridViewTextBoxColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.userNameDataGridViewTextBoxColumn.DataPropertyName = "UserName";
            this.userNameDataGridViewTextBoxColumn.HeaderText = "ReaderName";
            this.userNameDataGridViewTextBoxColumn.Name = "userNameDataGridViewTextBoxColumn";
            this.userNameDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // hasUerFunctionDataGridViewCheckBoxColumn
            // 
            this.hasUerFunctionDataGridViewCheckBoxColumn.DataPropertyName = "HasUerFunction";
            this.hasUerFunctionDataGridViewCheckBoxColumn.HeaderText = "Function";
            this.hasUerFunctionDataGridViewCheckBoxColumn.Name = "hasUerFunctionDataGridViewCheckBoxColumn";
            this.hasUerFunctionDataGridViewCheckBoxColumn.ReadOnly = true;
            // 
            // userFunctionViewModelBindingSource
            // 
            this.userFunctionViewModelBindingSource.DataSource = typeof(UserFunctionViewModel);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.txtName);
            this.panel1.Controls.Add(this.lblName);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Location = new Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(710, 39);
            this.panel1.TabIndex = 2;
            // 
            // txtName
            // 
            this.txtName.Enabled = false;
            this.txtName.Location = new Point(128, 7);
            this.txtName.Name = "txtName";
            this.txtName.Size = new Size(226, 20);
            this.txtName.TabIndex = 4;
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new Point(1, 10);
            this.lblName.Margin = new Padding(3, 10, 3, 15);
            this.lblName.Name = "lblName";
            this.lblName.Size = new Size(38, 13);
            this.lblName.TabIndex = 3;
            this.lblName.Text = "Name:";
            // 
            // UserFunctions
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "UserFunctions";
            this.Size = new Size(883, 639);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            ((ISupportInitialize)this.userGroupViewBindingSource).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.grbAccessControlDetail.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            ((ISupportInitialize)this.dgrAccessControls).EndInit();
            ((ISupportInitialize)this.userFunctionViewModelBindingSource).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }

        private TableLayoutPanel tableLayoutPanel1;
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private ListBox lbUsers;
        private TableLayoutPanel tableLayoutPanel2;
        private GroupBox grbAccessControlDetail;
        private TableLayoutPanel tableLayoutPanel3;
        private DataGridView dgrAccessControls;
        private Panel panel1;
        private TextBox txtName;
        private Label lblName;
        private FncSelector fncSelector;
        private BindingSource userFunctionViewModelBindingSource;
        private BindingSource userGroupViewBindingSource;
        private DataGridViewTextBoxColumn userNameDataGridViewTextBoxColumn;
        private DataGridViewCheckBoxColumn hasUerFunctionDataGridViewCheckBoxColumn;
    }
}
