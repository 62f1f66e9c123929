namespace be.cyladex.nbtbase.forms
{
    partial class FormAURUS_2_Sens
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAURUS_2_Sens));
            this.pnlMainContent = new System.Windows.Forms.GroupBox();
            this.rdbOtherSensor = new System.Windows.Forms.RadioButton();
            this.rdbInternalSensor = new System.Windows.Forms.RadioButton();
            this.okCancelPanel1 = new be.cyladex.nbtbase.usercontrols.OKCancelPanel();
            this.pnlMainContent.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlMainContent
            // 
            resources.ApplyResources(this.pnlMainContent, "pnlMainContent");
            this.pnlMainContent.Controls.Add(this.rdbOtherSensor);
            this.pnlMainContent.Controls.Add(this.rdbInternalSensor);
            this.pnlMainContent.Name = "pnlMainContent";
            this.pnlMainContent.TabStop = false;
            // 
            // rdbOtherSensor
            // 
            resources.ApplyResources(this.rdbOtherSensor, "rdbOtherSensor");
            this.rdbOtherSensor.Name = "rdbOtherSensor";
            this.rdbOtherSensor.TabStop = true;
            this.rdbOtherSensor.UseVisualStyleBackColor = true;
            // 
            // rdbInternalSensor
            // 
            resources.ApplyResources(this.rdbInternalSensor, "rdbInternalSensor");
            this.rdbInternalSensor.Name = "rdbInternalSensor";
            this.rdbInternalSensor.TabStop = true;
            this.rdbInternalSensor.UseVisualStyleBackColor = true;
            // 
            // okCancelPanel1
            // 
            resources.ApplyResources(this.okCancelPanel1, "okCancelPanel1");
            this.okCancelPanel1.CancelVisible = false;
            this.okCancelPanel1.Name = "okCancelPanel1";
            this.okCancelPanel1.OKButtonText = "OK";
            // 
            // FormAURUS_2_Sens
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlMainContent);
            this.Controls.Add(this.okCancelPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormAURUS_2_Sens";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.pnlMainContent.ResumeLayout(false);
            this.pnlMainContent.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox pnlMainContent;
        private usercontrols.OKCancelPanel okCancelPanel1;
        private System.Windows.Forms.RadioButton rdbOtherSensor;
        private System.Windows.Forms.RadioButton rdbInternalSensor;
    }
}
