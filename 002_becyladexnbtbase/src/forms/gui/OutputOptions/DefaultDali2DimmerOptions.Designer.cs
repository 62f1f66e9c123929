namespace be.cyladex.nbtbase.forms.gui.OutputOptions
{
    partial class DefaultDali2DimmerOptions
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DefaultDali2DimmerOptions));
            this.chkRgbSupport = new System.Windows.Forms.CheckBox();
            this.chkCtSupport = new System.Windows.Forms.CheckBox();
            this.pnlTcOptions = new System.Windows.Forms.Panel();
            this.txtMaximum = new System.Windows.Forms.TextBox();
            this.lblMaximum = new System.Windows.Forms.Label();
            this.txtMinimum = new System.Windows.Forms.TextBox();
            this.lblMinimum = new System.Windows.Forms.Label();
            this.chkCTCoption = new System.Windows.Forms.CheckBox();
            this.pnlTcOptions.SuspendLayout();
            this.SuspendLayout();
            // 
            // chkRgbSupport
            // 
            resources.ApplyResources(this.chkRgbSupport, "chkRgbSupport");
            this.chkRgbSupport.Name = "chkRgbSupport";
            this.chkRgbSupport.UseVisualStyleBackColor = true;
            this.chkRgbSupport.CheckedChanged += new System.EventHandler(this.chkRgbSupport_CheckedChanged);
            // 
            // chkCtSupport
            // 
            resources.ApplyResources(this.chkCtSupport, "chkCtSupport");
            this.chkCtSupport.Name = "chkCtSupport";
            this.chkCtSupport.UseVisualStyleBackColor = true;
            this.chkCtSupport.CheckedChanged += new System.EventHandler(this.chkCtSupport_CheckedChanged);
            // 
            // pnlTcOptions
            // 
            this.pnlTcOptions.Controls.Add(this.txtMaximum);
            this.pnlTcOptions.Controls.Add(this.lblMaximum);
            this.pnlTcOptions.Controls.Add(this.txtMinimum);
            this.pnlTcOptions.Controls.Add(this.lblMinimum);
            resources.ApplyResources(this.pnlTcOptions, "pnlTcOptions");
            this.pnlTcOptions.Name = "pnlTcOptions";
            // 
            // txtMaximum
            // 
            resources.ApplyResources(this.txtMaximum, "txtMaximum");
            this.txtMaximum.Name = "txtMaximum";
            this.txtMaximum.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtMaximum_KeyDown);
            this.txtMaximum.Leave += new System.EventHandler(this.txtMaximum_Leave);
            // 
            // lblMaximum
            // 
            resources.ApplyResources(this.lblMaximum, "lblMaximum");
            this.lblMaximum.Name = "lblMaximum";
            // 
            // txtMinimum
            // 
            resources.ApplyResources(this.txtMinimum, "txtMinimum");
            this.txtMinimum.Name = "txtMinimum";
            this.txtMinimum.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtMinimum_KeyDown);
            this.txtMinimum.Leave += new System.EventHandler(this.txtMinimum_Leave);
            // 
            // lblMinimum
            // 
            resources.ApplyResources(this.lblMinimum, "lblMinimum");
            this.lblMinimum.Name = "lblMinimum";
            // 
            // chkCTCoption
            // 
            resources.ApplyResources(this.chkCTCoption, "chkCTCoption");
            this.chkCTCoption.Name = "chkCTCoption";
            this.chkCTCoption.UseVisualStyleBackColor = true;
            this.chkCTCoption.CheckedChanged += new System.EventHandler(this.chkCTCoption_CheckedChanged);
            // 
            // DefaultDali2DimmerOptions
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.chkCTCoption);
            this.Controls.Add(this.pnlTcOptions);
            this.Controls.Add(this.chkCtSupport);
            this.Controls.Add(this.chkRgbSupport);
            this.Name = "DefaultDali2DimmerOptions";
            this.pnlTcOptions.ResumeLayout(false);
            this.pnlTcOptions.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.CheckBox chkRgbSupport;
        private System.Windows.Forms.CheckBox chkCtSupport;
        private System.Windows.Forms.Panel pnlTcOptions;
        private System.Windows.Forms.TextBox txtMaximum;
        private System.Windows.Forms.Label lblMaximum;
        private System.Windows.Forms.TextBox txtMinimum;
        private System.Windows.Forms.Label lblMinimum;
        private System.Windows.Forms.CheckBox chkCTCoption;
    }
}
