namespace be.cyladex.nbtbase.albenor
{
    partial class FrmNewDevice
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmNewDevice));
            this.lblBrand = new System.Windows.Forms.Label();
            this.lblType = new System.Windows.Forms.Label();
            this.cmbBrand = new System.Windows.Forms.ComboBox();
            this.txbType = new System.Windows.Forms.TextBox();
            this.grbBrandType = new System.Windows.Forms.GroupBox();
            this.txbComment = new be.cyladex.nbtbase.albenor.albenor.userControls.CommentTextBox();
            this.lblComment = new System.Windows.Forms.Label();
            this.grbProperties = new System.Windows.Forms.GroupBox();
            this.rdbIRforTDS14065 = new System.Windows.Forms.RadioButton();
            this.rdbIP = new System.Windows.Forms.RadioButton();
            this.okCancelPanel1 = new be.cyladex.nbtbase.usercontrols.OKCancelPanel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.grbAmpSrc = new System.Windows.Forms.GroupBox();
            this.rdbOtherDev = new System.Windows.Forms.RadioButton();
            this.chbSourceControl = new System.Windows.Forms.CheckBox();
            this.nudSourceCount = new System.Windows.Forms.NumericUpDown();
            this.chbInternalSources = new System.Windows.Forms.CheckBox();
            this.nudIntSourceCount = new System.Windows.Forms.NumericUpDown();
            this.rdbAmplifier = new System.Windows.Forms.RadioButton();
            this.rdbSource = new System.Windows.Forms.RadioButton();
            this.nudAmpCount = new System.Windows.Forms.NumericUpDown();
            this.lblAmpCount = new System.Windows.Forms.Label();
            this.lblIntSourceCount = new System.Windows.Forms.Label();
            this.lblSourceCount = new System.Windows.Forms.Label();
            this.grbHVAC = new System.Windows.Forms.GroupBox();
            this.txtMaxTemperature = new System.Windows.Forms.DomainUpDown();
            this.lblMaximum = new System.Windows.Forms.Label();
            this.txtMinTemperature = new System.Windows.Forms.DomainUpDown();
            this.lblMinimum = new System.Windows.Forms.Label();
            this.modeAndSpeedSelector1 = new be.cyladex.nbtbase.userControls.ModeAndSpeedSelector();
            this.grbBrandType.SuspendLayout();
            this.grbProperties.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.grbAmpSrc.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudSourceCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudIntSourceCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudAmpCount)).BeginInit();
            this.grbHVAC.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblBrand
            // 
            resources.ApplyResources(this.lblBrand, "lblBrand");
            this.lblBrand.Name = "lblBrand";
            // 
            // lblType
            // 
            resources.ApplyResources(this.lblType, "lblType");
            this.lblType.Name = "lblType";
            // 
            // cmbBrand
            // 
            this.cmbBrand.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cmbBrand.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbBrand.FormattingEnabled = true;
            resources.ApplyResources(this.cmbBrand, "cmbBrand");
            this.cmbBrand.Name = "cmbBrand";
            this.cmbBrand.Sorted = true;
            // 
            // txbType
            // 
            resources.ApplyResources(this.txbType, "txbType");
            this.txbType.Name = "txbType";
            // 
            // grbBrandType
            // 
            resources.ApplyResources(this.grbBrandType, "grbBrandType");
            this.grbBrandType.Controls.Add(this.txbComment);
            this.grbBrandType.Controls.Add(this.lblComment);
            this.grbBrandType.Controls.Add(this.cmbBrand);
            this.grbBrandType.Controls.Add(this.lblType);
            this.grbBrandType.Controls.Add(this.txbType);
            this.grbBrandType.Controls.Add(this.lblBrand);
            this.grbBrandType.Name = "grbBrandType";
            this.grbBrandType.TabStop = false;
            // 
            // txbComment
            // 
            this.txbComment.AcceptsReturn = true;
            resources.ApplyResources(this.txbComment, "txbComment");
            this.txbComment.Name = "txbComment";
            // 
            // lblComment
            // 
            resources.ApplyResources(this.lblComment, "lblComment");
            this.lblComment.Name = "lblComment";
            // 
            // grbProperties
            // 
            resources.ApplyResources(this.grbProperties, "grbProperties");
            this.grbProperties.Controls.Add(this.rdbIRforTDS14065);
            this.grbProperties.Controls.Add(this.rdbIP);
            this.grbProperties.Name = "grbProperties";
            this.grbProperties.TabStop = false;
            // 
            // rdbIRforTDS14065
            // 
            resources.ApplyResources(this.rdbIRforTDS14065, "rdbIRforTDS14065");
            this.rdbIRforTDS14065.Name = "rdbIRforTDS14065";
            this.rdbIRforTDS14065.TabStop = true;
            this.rdbIRforTDS14065.UseVisualStyleBackColor = true;
            this.rdbIRforTDS14065.CheckedChanged += new System.EventHandler(this.rdbIRforTDS14065_CheckedChanged);
            // 
            // rdbIP
            // 
            resources.ApplyResources(this.rdbIP, "rdbIP");
            this.rdbIP.Name = "rdbIP";
            this.rdbIP.UseVisualStyleBackColor = true;
            this.rdbIP.CheckedChanged += new System.EventHandler(this.rdbIP_CheckedChanged);
            // 
            // okCancelPanel1
            // 
            resources.ApplyResources(this.okCancelPanel1, "okCancelPanel1");
            this.okCancelPanel1.CancelVisible = true;
            this.okCancelPanel1.Name = "okCancelPanel1";
            this.okCancelPanel1.OKButtonText = "OK";
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.grbBrandType, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.grbAmpSrc, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.grbProperties, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.grbHVAC, 2, 0);
            this.tableLayoutPanel2.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.FixedSize;
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // grbAmpSrc
            // 
            resources.ApplyResources(this.grbAmpSrc, "grbAmpSrc");
            this.grbAmpSrc.Controls.Add(this.rdbOtherDev);
            this.grbAmpSrc.Controls.Add(this.chbSourceControl);
            this.grbAmpSrc.Controls.Add(this.nudSourceCount);
            this.grbAmpSrc.Controls.Add(this.chbInternalSources);
            this.grbAmpSrc.Controls.Add(this.nudIntSourceCount);
            this.grbAmpSrc.Controls.Add(this.rdbAmplifier);
            this.grbAmpSrc.Controls.Add(this.rdbSource);
            this.grbAmpSrc.Controls.Add(this.nudAmpCount);
            this.grbAmpSrc.Controls.Add(this.lblAmpCount);
            this.grbAmpSrc.Controls.Add(this.lblIntSourceCount);
            this.grbAmpSrc.Controls.Add(this.lblSourceCount);
            this.grbAmpSrc.Name = "grbAmpSrc";
            this.grbAmpSrc.TabStop = false;
            // 
            // rdbOtherDev
            // 
            resources.ApplyResources(this.rdbOtherDev, "rdbOtherDev");
            this.rdbOtherDev.Name = "rdbOtherDev";
            this.rdbOtherDev.TabStop = true;
            this.rdbOtherDev.UseVisualStyleBackColor = true;
            this.rdbOtherDev.CheckedChanged += new System.EventHandler(this.rdbOtherDev_CheckedChanged);
            // 
            // chbSourceControl
            // 
            resources.ApplyResources(this.chbSourceControl, "chbSourceControl");
            this.chbSourceControl.Name = "chbSourceControl";
            this.chbSourceControl.UseVisualStyleBackColor = true;
            this.chbSourceControl.CheckedChanged += new System.EventHandler(this.chbSourceControl_CheckedChanged);
            // 
            // nudSourceCount
            // 
            resources.ApplyResources(this.nudSourceCount, "nudSourceCount");
            this.nudSourceCount.Maximum = new decimal(new int[] { 16, 0, 0, 0 });
            this.nudSourceCount.Name = "nudSourceCount";
            // 
            // chbInternalSources
            // 
            resources.ApplyResources(this.chbInternalSources, "chbInternalSources");
            this.chbInternalSources.Name = "chbInternalSources";
            this.chbInternalSources.UseVisualStyleBackColor = true;
            this.chbInternalSources.CheckedChanged += new System.EventHandler(this.chbInternalSources_CheckedChanged);
            // 
            // nudIntSourceCount
            // 
            resources.ApplyResources(this.nudIntSourceCount, "nudIntSourceCount");
            this.nudIntSourceCount.Maximum = new decimal(new int[] { 8, 0, 0, 0 });
            this.nudIntSourceCount.Name = "nudIntSourceCount";
            // 
            // rdbAmplifier
            // 
            resources.ApplyResources(this.rdbAmplifier, "rdbAmplifier");
            this.rdbAmplifier.Name = "rdbAmplifier";
            this.rdbAmplifier.TabStop = true;
            this.rdbAmplifier.UseVisualStyleBackColor = true;
            this.rdbAmplifier.CheckedChanged += new System.EventHandler(this.rdbAmplifier_CheckedChanged);
            // 
            // rdbSource
            // 
            resources.ApplyResources(this.rdbSource, "rdbSource");
            this.rdbSource.Name = "rdbSource";
            this.rdbSource.TabStop = true;
            this.rdbSource.UseVisualStyleBackColor = true;
            this.rdbSource.CheckedChanged += new System.EventHandler(this.rdbSource_CheckedChanged);
            // 
            // nudAmpCount
            // 
            resources.ApplyResources(this.nudAmpCount, "nudAmpCount");
            this.nudAmpCount.Maximum = new decimal(new int[] { 24, 0, 0, 0 });
            this.nudAmpCount.Name = "nudAmpCount";
            // 
            // lblAmpCount
            // 
            resources.ApplyResources(this.lblAmpCount, "lblAmpCount");
            this.lblAmpCount.Name = "lblAmpCount";
            // 
            // lblIntSourceCount
            // 
            resources.ApplyResources(this.lblIntSourceCount, "lblIntSourceCount");
            this.lblIntSourceCount.Name = "lblIntSourceCount";
            // 
            // lblSourceCount
            // 
            resources.ApplyResources(this.lblSourceCount, "lblSourceCount");
            this.lblSourceCount.Name = "lblSourceCount";
            // 
            // grbHVAC
            // 
            resources.ApplyResources(this.grbHVAC, "grbHVAC");
            this.grbHVAC.Controls.Add(this.txtMaxTemperature);
            this.grbHVAC.Controls.Add(this.lblMaximum);
            this.grbHVAC.Controls.Add(this.txtMinTemperature);
            this.grbHVAC.Controls.Add(this.lblMinimum);
            this.grbHVAC.Controls.Add(this.modeAndSpeedSelector1);
            this.grbHVAC.Name = "grbHVAC";
            this.grbHVAC.TabStop = false;
            // 
            // txtMaxTemperature
            // 
            resources.ApplyResources(this.txtMaxTemperature, "txtMaxTemperature");
            this.txtMaxTemperature.Name = "txtMaxTemperature";
            // 
            // lblMaximum
            // 
            resources.ApplyResources(this.lblMaximum, "lblMaximum");
            this.lblMaximum.Name = "lblMaximum";
            // 
            // txtMinTemperature
            // 
            resources.ApplyResources(this.txtMinTemperature, "txtMinTemperature");
            this.txtMinTemperature.Name = "txtMinTemperature";
            // 
            // lblMinimum
            // 
            resources.ApplyResources(this.lblMinimum, "lblMinimum");
            this.lblMinimum.Name = "lblMinimum";
            // 
            // modeAndSpeedSelector1
            // 
            resources.ApplyResources(this.modeAndSpeedSelector1, "modeAndSpeedSelector1");
            this.modeAndSpeedSelector1.Name = "modeAndSpeedSelector1";
            // 
            // FrmNewDevice
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.okCancelPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmNewDevice";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.grbBrandType.ResumeLayout(false);
            this.grbBrandType.PerformLayout();
            this.grbProperties.ResumeLayout(false);
            this.grbProperties.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.grbAmpSrc.ResumeLayout(false);
            this.grbAmpSrc.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudSourceCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudIntSourceCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudAmpCount)).EndInit();
            this.grbHVAC.ResumeLayout(false);
            this.grbHVAC.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblBrand;
        private System.Windows.Forms.Label lblType;
        private System.Windows.Forms.GroupBox grbBrandType;
        private System.Windows.Forms.GroupBox grbProperties;
        public System.Windows.Forms.ComboBox cmbBrand;
        public System.Windows.Forms.TextBox txbType;
        private System.Windows.Forms.RadioButton rdbIP;
        private be.cyladex.nbtbase.usercontrols.OKCancelPanel okCancelPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.RadioButton rdbIRforTDS14065;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.GroupBox grbAmpSrc;
        private System.Windows.Forms.RadioButton rdbOtherDev;
        private System.Windows.Forms.CheckBox chbSourceControl;
        private System.Windows.Forms.NumericUpDown nudSourceCount;
        private System.Windows.Forms.CheckBox chbInternalSources;
        private System.Windows.Forms.NumericUpDown nudIntSourceCount;
        private System.Windows.Forms.RadioButton rdbAmplifier;
        private System.Windows.Forms.RadioButton rdbSource;
        private System.Windows.Forms.NumericUpDown nudAmpCount;
        private System.Windows.Forms.Label lblAmpCount;
        private System.Windows.Forms.Label lblIntSourceCount;
        private System.Windows.Forms.Label lblSourceCount;
        private System.Windows.Forms.Label lblComment;
        private be.cyladex.nbtbase.albenor.albenor.userControls.CommentTextBox txbComment;
        private System.Windows.Forms.GroupBox grbHVAC;
        private be.cyladex.nbtbase.userControls.ModeAndSpeedSelector modeAndSpeedSelector1;
        private System.Windows.Forms.Label lblMinimum;
        private System.Windows.Forms.DomainUpDown txtMaxTemperature;
        private System.Windows.Forms.Label lblMaximum;
        private System.Windows.Forms.DomainUpDown txtMinTemperature;
    }
}
