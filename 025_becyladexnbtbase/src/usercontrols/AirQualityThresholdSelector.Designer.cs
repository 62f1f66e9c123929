namespace be.cyladex.nbtbase.usercontrols
{
    partial class AirQualityThresholdSelector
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
            this.pnlGradient = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // pnlGradient
            // 
            this.pnlGradient.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlGradient.Location = new System.Drawing.Point(0, 0);
            this.pnlGradient.Name = "pnlGradient";
            this.pnlGradient.Size = new System.Drawing.Size(482, 68);
            this.pnlGradient.TabIndex = 0;
            this.pnlGradient.SizeChanged += new System.EventHandler(this.pnlGradient_SizeChanged);
            this.pnlGradient.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlGradient_Paint);
            this.pnlGradient.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pnlGradient_MouseDown);
            this.pnlGradient.MouseLeave += new System.EventHandler(this.pnlGradient_MouseLeave);
            this.pnlGradient.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pnlGradient_MouseMove);
            this.pnlGradient.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pnlGradient_MouseUp);
            // 
            // AirQualityThresholdSelector
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlGradient);
            this.Name = "AirQualityThresholdSelector";
            this.Size = new System.Drawing.Size(482, 68);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlGradient;
    }
}
