namespace be.cyladex.nbtbase.forms
{
    partial class FormTunableWhite
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormTunableWhite));
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.grbName = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.lblCategory = new System.Windows.Forms.Label();
            this.lblRoom = new System.Windows.Forms.Label();
            this.txbName = new System.Windows.Forms.TextBox();
            this.cmbIcons = new System.Windows.Forms.ComboBox();
            this.btnEdit = new System.Windows.Forms.Button();
            this.btnNew = new System.Windows.Forms.Button();
            this.cmbRooms = new System.Windows.Forms.ComboBox();
            this.grbDimmers = new System.Windows.Forms.GroupBox();
            this.txtColdWhiteKelvin = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtWarmWhiteKelvin = new System.Windows.Forms.TextBox();
            this.lblWarmWhiteKelvin = new System.Windows.Forms.Label();
            this.fncSelectorColdWhite = new be.cyladex.nbtbase.usercontrols.FncSelector();
            this.fncSelectorWarmWhite = new be.cyladex.nbtbase.usercontrols.FncSelector();
            this.lblColdWhite = new System.Windows.Forms.Label();
            this.lblWarmWhite = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.chkCTCoption = new System.Windows.Forms.CheckBox();
            this.grbName.SuspendLayout();
            this.grbDimmers.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // grbName
            // 
            this.grbName.Controls.Add(this.label3);
            this.grbName.Controls.Add(this.lblCategory);
            this.grbName.Controls.Add(this.lblRoom);
            this.grbName.Controls.Add(this.txbName);
            this.grbName.Controls.Add(this.cmbIcons);
            this.grbName.Controls.Add(this.btnEdit);
            this.grbName.Controls.Add(this.btnNew);
            this.grbName.Controls.Add(this.cmbRooms);
            resources.ApplyResources(this.grbName, "grbName");
            this.grbName.Name = "grbName";
            this.grbName.TabStop = false;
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
            // txbName
            // 
            resources.ApplyResources(this.txbName, "txbName");
            this.txbName.Name = "txbName";
            this.txbName.Leave += new System.EventHandler(this.txbName_Leave);
            // 
            // cmbIcons
            // 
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
            this.cmbRooms.FormattingEnabled = true;
            resources.ApplyResources(this.cmbRooms, "cmbRooms");
            this.cmbRooms.Name = "cmbRooms";
            this.cmbRooms.SelectedIndexChanged += new System.EventHandler(this.cmbRooms_SelectedIndexChanged);
            // 
            // grbDimmers
            // 
            this.grbDimmers.Controls.Add(this.txtColdWhiteKelvin);
            this.grbDimmers.Controls.Add(this.label1);
            this.grbDimmers.Controls.Add(this.txtWarmWhiteKelvin);
            this.grbDimmers.Controls.Add(this.lblWarmWhiteKelvin);
            this.grbDimmers.Controls.Add(this.fncSelectorColdWhite);
            this.grbDimmers.Controls.Add(this.fncSelectorWarmWhite);
            this.grbDimmers.Controls.Add(this.lblColdWhite);
            this.grbDimmers.Controls.Add(this.lblWarmWhite);
            resources.ApplyResources(this.grbDimmers, "grbDimmers");
            this.grbDimmers.Name = "grbDimmers";
            this.grbDimmers.TabStop = false;
            // 
            // txtColdWhiteKelvin
            // 
            resources.ApplyResources(this.txtColdWhiteKelvin, "txtColdWhiteKelvin");
            this.txtColdWhiteKelvin.Name = "txtColdWhiteKelvin";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // txtWarmWhiteKelvin
            // 
            resources.ApplyResources(this.txtWarmWhiteKelvin, "txtWarmWhiteKelvin");
            this.txtWarmWhiteKelvin.Name = "txtWarmWhiteKelvin";
            // 
            // lblWarmWhiteKelvin
            // 
            resources.ApplyResources(this.lblWarmWhiteKelvin, "lblWarmWhiteKelvin");
            this.lblWarmWhiteKelvin.Name = "lblWarmWhiteKelvin";
            // 
            // fncSelectorColdWhite
            // 
            this.fncSelectorColdWhite.ColorVisible = true;
            this.fncSelectorColdWhite.DelayVisible = false;
            this.fncSelectorColdWhite.FadeEnabled = false;
            this.fncSelectorColdWhite.FncSelectorMode = default(be.cyladex.nbtbase.usercontrols.FncSelectorMode);
            this.fncSelectorColdWhite.LayOut = "LoadOnly";
            this.fncSelectorColdWhite.LevelVisible = false;
            resources.ApplyResources(this.fncSelectorColdWhite, "fncSelectorColdWhite");
            this.fncSelectorColdWhite.Name = "fncSelectorColdWhite";
            this.fncSelectorColdWhite.ParentDevice = null;
            // 
            // fncSelectorWarmWhite
            // 
            this.fncSelectorWarmWhite.ColorVisible = true;
            this.fncSelectorWarmWhite.DelayVisible = false;
            this.fncSelectorWarmWhite.FadeEnabled = false;
            this.fncSelectorWarmWhite.FncSelectorMode = default(be.cyladex.nbtbase.usercontrols.FncSelectorMode);
            this.fncSelectorWarmWhite.LayOut = "LoadOnly";
            this.fncSelectorWarmWhite.LevelVisible = false;
            resources.ApplyResources(this.fncSelectorWarmWhite, "fncSelectorWarmWhite");
            this.fncSelectorWarmWhite.Name = "fncSelectorWarmWhite";
            this.fncSelectorWarmWhite.ParentDevice = null;
            // 
            // lblColdWhite
            // 
            resources.ApplyResources(this.lblColdWhite, "lblColdWhite");
            this.lblColdWhite.Name = "lblColdWhite";
            // 
            // lblWarmWhite
            // 
            resources.ApplyResources(this.lblWarmWhite, "lblWarmWhite");
            this.lblWarmWhite.Name = "lblWarmWhite";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.chkCTCoption);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // chkCTCoption
            // 
            resources.ApplyResources(this.chkCTCoption, "chkCTCoption");
            this.chkCTCoption.Name = "chkCTCoption";
            this.chkCTCoption.UseVisualStyleBackColor = true;
            this.chkCTCoption.CheckedChanged += new System.EventHandler(this.chkCTCoption_CheckedChanged);
            // 
            // FormTunableWhite
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.grbDimmers);
            this.Controls.Add(this.grbName);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormTunableWhite";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.grbName.ResumeLayout(false);
            this.grbName.PerformLayout();
            this.grbDimmers.ResumeLayout(false);
            this.grbDimmers.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.GroupBox grbName;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblCategory;
        private System.Windows.Forms.Label lblRoom;
        private System.Windows.Forms.TextBox txbName;
        private System.Windows.Forms.ComboBox cmbIcons;
        private System.Windows.Forms.Button btnEdit;
        private System.Windows.Forms.Button btnNew;
        private System.Windows.Forms.ComboBox cmbRooms;
        private System.Windows.Forms.GroupBox grbDimmers;
        private System.Windows.Forms.Label lblColdWhite;
        private System.Windows.Forms.Label lblWarmWhite;
        private be.cyladex.nbtbase.usercontrols.FncSelector fncSelectorColdWhite;
        private be.cyladex.nbtbase.usercontrols.FncSelector fncSelectorWarmWhite;
        private System.Windows.Forms.TextBox txtColdWhiteKelvin;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtWarmWhiteKelvin;
        private System.Windows.Forms.Label lblWarmWhiteKelvin;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox chkCTCoption;
    }
}
