namespace be.cyladex.nbtfile
{
    partial class InvervalPickerInput
    {
        /// <summary> 
        /// Variable nodig voor de designer.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Gebruikte resources opschonen.
        /// </summary>
        /// <param name="disposing">true als beheerde resources moeten worden verwijderd; anders false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary> 
        /// Vereiste methode voor Designer-ondersteuning.
        /// Wijzig de inhoud van deze methode niet met de code-editor.
        /// </summary>
        private void InitializeComponent()
        {
            HoursDrop = new System.Windows.Forms.NumericUpDown();
            MinutesDrop = new System.Windows.Forms.NumericUpDown();
            SecondsDrop = new System.Windows.Forms.NumericUpDown();
            lblHours = new System.Windows.Forms.Label();
            lblMinutes = new System.Windows.Forms.Label();
            lblSeconds = new System.Windows.Forms.Label();
            lblMiliSeconds = new System.Windows.Forms.Label();
            MilliSecondsDrop = new System.Windows.Forms.NumericUpDown();
            ClearLinkLinkLabel = new System.Windows.Forms.LinkLabel();
            ((System.ComponentModel.ISupportInitialize)HoursDrop).BeginInit();
            ((System.ComponentModel.ISupportInitialize)MinutesDrop).BeginInit();
            ((System.ComponentModel.ISupportInitialize)SecondsDrop).BeginInit();
            ((System.ComponentModel.ISupportInitialize)MilliSecondsDrop).BeginInit();
            SuspendLayout();
            // 
            // HoursDrop
            // 
            HoursDrop.Location = new System.Drawing.Point(50, 0);
            HoursDrop.Maximum = new decimal(new int[] { 23, 0, 0, 0 });
            HoursDrop.Name = "HoursDrop";
            HoursDrop.Size = new System.Drawing.Size(70, 21);
            HoursDrop.TabIndex = 0;
            HoursDrop.Value = new decimal(new int[] { 23, 0, 0, 0 });
            // 
            // MinutesDrop
            // 
            MinutesDrop.Location = new System.Drawing.Point(50, 26);
            MinutesDrop.Maximum = new decimal(new int[] { 59, 0, 0, 0 });
            MinutesDrop.Name = "MinutesDrop";
            MinutesDrop.Size = new System.Drawing.Size(70, 21);
            MinutesDrop.TabIndex = 1;
            MinutesDrop.Value = new decimal(new int[] { 59, 0, 0, 0 });
            // 
            // SecondsDrop
            // 
            SecondsDrop.Location = new System.Drawing.Point(50, 52);
            SecondsDrop.Maximum = new decimal(new int[] { 59, 0, 0, 0 });
            SecondsDrop.Name = "SecondsDrop";
            SecondsDrop.Size = new System.Drawing.Size(70, 21);
            SecondsDrop.TabIndex = 2;
            SecondsDrop.Value = new decimal(new int[] { 59, 0, 0, 0 });
            // 
            // lblHours
            // 
            lblHours.AutoSize = true;
            lblHours.Location = new System.Drawing.Point(0, 3);
            lblHours.Name = "lblHours";
            lblHours.Size = new System.Drawing.Size(20, 13);
            lblHours.TabIndex = 4;
            lblHours.Text = "H:";
            // 
            // lblMinutes
            // 
            lblMinutes.AutoSize = true;
            lblMinutes.Location = new System.Drawing.Point(0, 28);
            lblMinutes.Name = "lblMinutes";
            lblMinutes.Size = new System.Drawing.Size(25, 13);
            lblMinutes.TabIndex = 5;
            lblMinutes.Text = "Min:";
            // 
            // lblSeconds
            // 
            lblSeconds.AutoSize = true;
            lblSeconds.Location = new System.Drawing.Point(0, 54);
            lblSeconds.Name = "lblSeconds";
            lblSeconds.Size = new System.Drawing.Size(24, 13);
            lblSeconds.TabIndex = 6;
            lblSeconds.Text = "Sec";
            // 
            // lblMiliSeconds
            // 
            lblMiliSeconds.AutoSize = true;
            lblMiliSeconds.Location = new System.Drawing.Point(0, 80);
            lblMiliSeconds.Name = "lblMiliSeconds";
            lblMiliSeconds.Size = new System.Drawing.Size(30, 13);
            lblMiliSeconds.TabIndex = 7;
            lblMiliSeconds.Text = "mSec";
            // 
            // MilliSecondsDrop
            // 
            MilliSecondsDrop.Location = new System.Drawing.Point(50, 78);
            MilliSecondsDrop.Maximum = new decimal(new int[] { 999, 0, 0, 0 });
            MilliSecondsDrop.Name = "MilliSecondsDrop";
            MilliSecondsDrop.Size = new System.Drawing.Size(70, 21);
            MilliSecondsDrop.TabIndex = 3;
            // 
            // ClearLinkLinkLabel
            // 
            ClearLinkLinkLabel.Location = new System.Drawing.Point(157, 8);
            ClearLinkLinkLabel.Name = "ClearLinkLinkLabel";
            ClearLinkLinkLabel.Size = new System.Drawing.Size(60, 17);
            ClearLinkLinkLabel.TabIndex = 8;
            ClearLinkLinkLabel.TabStop = true;
            ClearLinkLinkLabel.Text = "Clear";
            ClearLinkLinkLabel.Visible = false;
            ClearLinkLinkLabel.LinkClicked += linkLabel1_LinkClicked;
            // 
            // InvervalPickerInput
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            Controls.Add(ClearLinkLinkLabel);
            Controls.Add(lblMiliSeconds);
            Controls.Add(lblSeconds);
            Controls.Add(lblMinutes);
            Controls.Add(lblHours);
            Controls.Add(MilliSecondsDrop);
            Controls.Add(SecondsDrop);
            Controls.Add(MinutesDrop);
            Controls.Add(HoursDrop);
            Name = "InvervalPickerInput";
            Size = new System.Drawing.Size(246, 101);
            ((System.ComponentModel.ISupportInitialize)HoursDrop).EndInit();
            ((System.ComponentModel.ISupportInitialize)MinutesDrop).EndInit();
            ((System.ComponentModel.ISupportInitialize)SecondsDrop).EndInit();
            ((System.ComponentModel.ISupportInitialize)MilliSecondsDrop).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private System.Windows.Forms.NumericUpDown HoursDrop;
        private System.Windows.Forms.NumericUpDown MinutesDrop;
        private System.Windows.Forms.NumericUpDown SecondsDrop;
        private System.Windows.Forms.Label lblHours;
        private System.Windows.Forms.Label lblMinutes;
        private System.Windows.Forms.Label lblSeconds;
        private System.Windows.Forms.Label lblMiliSeconds;
        private System.Windows.Forms.NumericUpDown MilliSecondsDrop;
        private System.Windows.Forms.LinkLabel ClearLinkLinkLabel;
    }
}
