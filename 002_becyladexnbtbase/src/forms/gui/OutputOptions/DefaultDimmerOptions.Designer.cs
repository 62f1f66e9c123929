namespace be.cyladex.nbtbase.forms.gui.OutputOptions
{
    partial class DefaultDimmerOptions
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DefaultDimmerOptions));
            this.nudMinDimLevel = new be.cyladex.nbtbase.usercontrols.TTNumericUpDown();
            this.lblMinDimLevel = new System.Windows.Forms.Label();
            this.txbPower = new System.Windows.Forms.TextBox();
            this.lblPower = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.nudMinDimLevel)).BeginInit();
            this.SuspendLayout();
            // 
            // nudMinDimLevel
            // 
            this.nudMinDimLevel.DecimalPlaces = 1;
            this.nudMinDimLevel.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            resources.ApplyResources(this.nudMinDimLevel, "nudMinDimLevel");
            this.nudMinDimLevel.Maximum = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.nudMinDimLevel.Name = "nudMinDimLevel";
            this.nudMinDimLevel.Unit = "V";
            this.nudMinDimLevel.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nudMinDimLevel.ValueChanged += new System.EventHandler(this.nudMinDimLevel_ValueChanged);
            this.nudMinDimLevel.VisibleChanged += new System.EventHandler(this.nudMinDimLevel_VisibleChanged);
            // 
            // lblMinDimLevel
            // 
            resources.ApplyResources(this.lblMinDimLevel, "lblMinDimLevel");
            this.lblMinDimLevel.Name = "lblMinDimLevel";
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
            // DefaultDimmerOptions
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txbPower);
            this.Controls.Add(this.lblPower);
            this.Controls.Add(this.nudMinDimLevel);
            this.Controls.Add(this.lblMinDimLevel);
            this.Name = "DefaultDimmerOptions";
            ((System.ComponentModel.ISupportInitialize)(this.nudMinDimLevel)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private be.cyladex.nbtbase.usercontrols.TTNumericUpDown nudMinDimLevel;
        private System.Windows.Forms.Label lblMinDimLevel;
        private System.Windows.Forms.TextBox txbPower;
        private System.Windows.Forms.Label lblPower;
    }
}
