namespace be.cyladex.guitable.usercontrols
{
    partial class ConnectionSetter
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConnectionSetter));
            this.txbPortNr = new System.Windows.Forms.TextBox();
            this.lblPortNr = new System.Windows.Forms.Label();
            this.txbIpAddress = new System.Windows.Forms.TextBox();
            this.lblIpAddress = new System.Windows.Forms.Label();
            this.lblIPSettings = new System.Windows.Forms.Label();
            this.cmbIPSettings = new System.Windows.Forms.ComboBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // txbPortNr
            // 
            resources.ApplyResources(this.txbPortNr, "txbPortNr");
            this.txbPortNr.Name = "txbPortNr";
            // 
            // lblPortNr
            // 
            resources.ApplyResources(this.lblPortNr, "lblPortNr");
            this.lblPortNr.Name = "lblPortNr";
            // 
            // txbIpAddress
            // 
            resources.ApplyResources(this.txbIpAddress, "txbIpAddress");
            this.txbIpAddress.Name = "txbIpAddress";
            // 
            // lblIpAddress
            // 
            resources.ApplyResources(this.lblIpAddress, "lblIpAddress");
            this.lblIpAddress.Name = "lblIpAddress";
            // 
            // lblIPSettings
            // 
            resources.ApplyResources(this.lblIPSettings, "lblIPSettings");
            this.lblIPSettings.Name = "lblIPSettings";
            // 
            // cmbIPSettings
            // 
            resources.ApplyResources(this.cmbIPSettings, "cmbIPSettings");
            this.cmbIPSettings.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbIPSettings.FormattingEnabled = true;
            this.cmbIPSettings.MinimumSize = new System.Drawing.Size(120, 0);
            this.cmbIPSettings.Name = "cmbIPSettings";
            this.toolTip1.SetToolTip(this.cmbIPSettings, resources.GetString("cmbIPSettings.ToolTip"));
            this.cmbIPSettings.SelectedIndexChanged += new System.EventHandler(this.cmbIPSettings_SelectedIndexChanged);
            // 
            // ConnectionSetter
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cmbIPSettings);
            this.Controls.Add(this.lblIPSettings);
            this.Controls.Add(this.txbPortNr);
            this.Controls.Add(this.lblPortNr);
            this.Controls.Add(this.txbIpAddress);
            this.Controls.Add(this.lblIpAddress);
            this.MinimumSize = new System.Drawing.Size(240, 85);
            this.Name = "ConnectionSetter";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox txbPortNr;
        private System.Windows.Forms.Label lblPortNr;
        private System.Windows.Forms.TextBox txbIpAddress;
        private System.Windows.Forms.Label lblIpAddress;
        private System.Windows.Forms.Label lblIPSettings;
        private System.Windows.Forms.ComboBox cmbIPSettings;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}
