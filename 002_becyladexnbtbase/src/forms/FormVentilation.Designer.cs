namespace be.cyladex.nbtbase.forms
{
    partial class FormVentilation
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormVentilation));
            this.grbName = new System.Windows.Forms.GroupBox();
            this.fctDefinition1 = new be.cyladex.nbtbase.usercontrols.FullFunctionDefinition();
            this.grbOutput = new System.Windows.Forms.GroupBox();
            this.lblSpeed4 = new System.Windows.Forms.Label();
            this.lblSpeed3 = new System.Windows.Forms.Label();
            this.lblSpeed2 = new System.Windows.Forms.Label();
            this.lblSpeed1 = new System.Windows.Forms.Label();
            this.fncSelector4 = new be.cyladex.nbtbase.usercontrols.FncSelector();
            this.fncSelector3 = new be.cyladex.nbtbase.usercontrols.FncSelector();
            this.fncSelector2 = new be.cyladex.nbtbase.usercontrols.FncSelector();
            this.fncSelector1 = new be.cyladex.nbtbase.usercontrols.FncSelector();
            this.okCancelPanel1 = new be.cyladex.nbtbase.usercontrols.OKCancelPanel();
            this.grbType = new System.Windows.Forms.GroupBox();
            this.cmbSpeeds = new be.cyladex.nbtbase.usercontrols.TTComboBox();
            this.cmbFanType = new be.cyladex.nbtbase.usercontrols.TTComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.grbName.SuspendLayout();
            this.grbOutput.SuspendLayout();
            this.grbType.SuspendLayout();
            this.SuspendLayout();
            // 
            // grbName
            // 
            this.grbName.Controls.Add(this.fctDefinition1);
            resources.ApplyResources(this.grbName, "grbName");
            this.grbName.Name = "grbName";
            this.grbName.TabStop = false;
            // 
            // fctDefinition1
            // 
            resources.ApplyResources(this.fctDefinition1, "fctDefinition1");
            this.fctDefinition1.Name = "fctDefinition1";
            // 
            // grbOutput
            // 
            this.grbOutput.Controls.Add(this.lblSpeed4);
            this.grbOutput.Controls.Add(this.lblSpeed3);
            this.grbOutput.Controls.Add(this.lblSpeed2);
            this.grbOutput.Controls.Add(this.lblSpeed1);
            this.grbOutput.Controls.Add(this.fncSelector4);
            this.grbOutput.Controls.Add(this.fncSelector3);
            this.grbOutput.Controls.Add(this.fncSelector2);
            this.grbOutput.Controls.Add(this.fncSelector1);
            resources.ApplyResources(this.grbOutput, "grbOutput");
            this.grbOutput.Name = "grbOutput";
            this.grbOutput.TabStop = false;
            // 
            // lblSpeed4
            // 
            resources.ApplyResources(this.lblSpeed4, "lblSpeed4");
            this.lblSpeed4.Name = "lblSpeed4";
            // 
            // lblSpeed3
            // 
            resources.ApplyResources(this.lblSpeed3, "lblSpeed3");
            this.lblSpeed3.Name = "lblSpeed3";
            // 
            // lblSpeed2
            // 
            resources.ApplyResources(this.lblSpeed2, "lblSpeed2");
            this.lblSpeed2.Name = "lblSpeed2";
            // 
            // lblSpeed1
            // 
            resources.ApplyResources(this.lblSpeed1, "lblSpeed1");
            this.lblSpeed1.Name = "lblSpeed1";
            // 
            // fncSelector4
            // 
            this.fncSelector4.ColorVisible = false;
            this.fncSelector4.DelayVisible = false;
            this.fncSelector4.FadeEnabled = true;
            this.fncSelector4.LayOut = "LoadOnly";
            this.fncSelector4.LevelVisible = false;
            resources.ApplyResources(this.fncSelector4, "fncSelector4");
            this.fncSelector4.Name = "fncSelector4";
            // 
            // fncSelector3
            // 
            this.fncSelector3.ColorVisible = false;
            this.fncSelector3.DelayVisible = false;
            this.fncSelector3.FadeEnabled = true;
            this.fncSelector3.LayOut = "LoadOnly";
            this.fncSelector3.LevelVisible = false;
            resources.ApplyResources(this.fncSelector3, "fncSelector3");
            this.fncSelector3.Name = "fncSelector3";
            // 
            // fncSelector2
            // 
            this.fncSelector2.ColorVisible = false;
            this.fncSelector2.DelayVisible = false;
            this.fncSelector2.FadeEnabled = true;
            this.fncSelector2.LayOut = "LoadOnly";
            this.fncSelector2.LevelVisible = false;
            resources.ApplyResources(this.fncSelector2, "fncSelector2");
            this.fncSelector2.Name = "fncSelector2";
            // 
            // fncSelector1
            // 
            this.fncSelector1.ColorVisible = false;
            this.fncSelector1.DelayVisible = false;
            this.fncSelector1.FadeEnabled = true;
            this.fncSelector1.LayOut = "LoadOnly";
            this.fncSelector1.LevelVisible = false;
            resources.ApplyResources(this.fncSelector1, "fncSelector1");
            this.fncSelector1.Name = "fncSelector1";
            // 
            // okCancelPanel1
            // 
            resources.ApplyResources(this.okCancelPanel1, "okCancelPanel1");
            this.okCancelPanel1.CancelVisible = true;
            this.okCancelPanel1.Name = "okCancelPanel1";
            this.okCancelPanel1.OKButtonText = "OK";
            // 
            // grbType
            // 
            this.grbType.Controls.Add(this.cmbSpeeds);
            this.grbType.Controls.Add(this.cmbFanType);
            this.grbType.Controls.Add(this.label2);
            this.grbType.Controls.Add(this.label1);
            resources.ApplyResources(this.grbType, "grbType");
            this.grbType.Name = "grbType";
            this.grbType.TabStop = false;
            // 
            // cmbSpeeds
            // 
            this.cmbSpeeds.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSpeeds.FormattingEnabled = true;
            resources.ApplyResources(this.cmbSpeeds, "cmbSpeeds");
            this.cmbSpeeds.Name = "cmbSpeeds";
            this.cmbSpeeds.SelectedItem = null;
            this.cmbSpeeds.SelectedKey = -1;
            this.cmbSpeeds.SelectedIndexChanged += new System.EventHandler(this.cmbSpeeds_SelectedIndexChanged);
            // 
            // cmbFanType
            // 
            this.cmbFanType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFanType.FormattingEnabled = true;
            resources.ApplyResources(this.cmbFanType, "cmbFanType");
            this.cmbFanType.Name = "cmbFanType";
            this.cmbFanType.SelectedItem = null;
            this.cmbFanType.SelectedKey = -1;
            this.cmbFanType.SelectedValueChanged += new System.EventHandler(this.cmbFanType_SelectedValueChanged);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // FormVentilation
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grbType);
            this.Controls.Add(this.okCancelPanel1);
            this.Controls.Add(this.grbOutput);
            this.Controls.Add(this.grbName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormVentilation";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.grbName.ResumeLayout(false);
            this.grbName.PerformLayout();
            this.grbOutput.ResumeLayout(false);
            this.grbOutput.PerformLayout();
            this.grbType.ResumeLayout(false);
            this.grbType.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox grbName;
        private System.Windows.Forms.GroupBox grbOutput;
        private usercontrols.FncSelector fncSelector1;
        private usercontrols.OKCancelPanel okCancelPanel1;
        private usercontrols.FullFunctionDefinition fctDefinition1;
        private System.Windows.Forms.GroupBox grbType;
        private System.Windows.Forms.Label label1;
        private usercontrols.TTComboBox cmbSpeeds;
        private usercontrols.TTComboBox cmbFanType;
        private System.Windows.Forms.Label label2;
        private usercontrols.FncSelector fncSelector4;
        private usercontrols.FncSelector fncSelector3;
        private usercontrols.FncSelector fncSelector2;
        private System.Windows.Forms.Label lblSpeed4;
        private System.Windows.Forms.Label lblSpeed3;
        private System.Windows.Forms.Label lblSpeed2;
        private System.Windows.Forms.Label lblSpeed1;
    }
}
