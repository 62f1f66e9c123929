namespace be.cyladex.nbtbase.forms.gui.OutputOptions
{
    partial class DefaultFanOptions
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DefaultFanOptions));
            this.cmbDimmableFan = new be.cyladex.nbtbase.usercontrols.TTComboBox();
            this.txbPower = new System.Windows.Forms.TextBox();
            this.lblPower = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // cmbDimmableFan
            // 
            this.cmbDimmableFan.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDimmableFan.FormattingEnabled = true;
            resources.ApplyResources(this.cmbDimmableFan, "cmbDimmableFan");
            this.cmbDimmableFan.Name = "cmbDimmableFan";
            this.cmbDimmableFan.SelectedItem = null;
            this.cmbDimmableFan.SelectedKey = -1;
            this.cmbDimmableFan.SelectedIndexChanged += new System.EventHandler(this.cmbDimmableFan_SelectedIndexChanged);
            // 
            // txbPower
            // 
            resources.ApplyResources(this.txbPower, "txbPower");
            this.txbPower.Name = "txbPower";
            this.txbPower.Leave += new System.EventHandler(this.txbPower_Leave);
            // 
            // lblPower
            // 
            resources.ApplyResources(this.lblPower, "lblPower");
            this.lblPower.Name = "lblPower";
            // 
            // DefaultFanOptions
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txbPower);
            this.Controls.Add(this.lblPower);
            this.Controls.Add(this.cmbDimmableFan);
            this.Name = "DefaultFanOptions";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private be.cyladex.nbtbase.usercontrols.TTComboBox cmbDimmableFan;
        private System.Windows.Forms.TextBox txbPower;
        private System.Windows.Forms.Label lblPower;
    }
}
