namespace be.cyladex.nbtbase.forms
{
    partial class FormChooseModbusComponentType
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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
            this.pnlChoices = new System.Windows.Forms.FlowLayoutPanel();
            this.rdbSmartMeter = new System.Windows.Forms.RadioButton();
            this.rdbSolarPanel = new System.Windows.Forms.RadioButton();
            this.rdbSmartBattery = new System.Windows.Forms.RadioButton();
            this.pnlButtons = new System.Windows.Forms.FlowLayoutPanel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.pnlChoices.SuspendLayout();
            this.pnlButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlChoices
            // 
            this.pnlChoices.Controls.Add(this.rdbSmartMeter);
            this.pnlChoices.Controls.Add(this.rdbSolarPanel);
            this.pnlChoices.Controls.Add(this.rdbSmartBattery);
            this.pnlChoices.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlChoices.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.pnlChoices.Padding = new System.Windows.Forms.Padding(10);
            this.pnlChoices.TabIndex = 0;
            this.pnlChoices.Name = "pnlChoices";
            // 
            // rdbSmartMeter
            // 
            this.rdbSmartMeter.AutoSize = true;
            this.rdbSmartMeter.TabIndex = 0;
            this.rdbSmartMeter.Name = "rdbSmartMeter";
            // 
            // rdbSolarPanel
            // 
            this.rdbSolarPanel.AutoSize = true;
            this.rdbSolarPanel.TabIndex = 1;
            this.rdbSolarPanel.Name = "rdbSolarPanel";
            // 
            // rdbSmartBattery
            // 
            this.rdbSmartBattery.AutoSize = true;
            this.rdbSmartBattery.TabIndex = 2;
            this.rdbSmartBattery.Name = "rdbSmartBattery";
            // 
            // pnlButtons
            // 
            this.pnlButtons.Controls.Add(this.btnCancel);
            this.pnlButtons.Controls.Add(this.btnOk);
            this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlButtons.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.pnlButtons.Size = new System.Drawing.Size(260, 35);
            this.pnlButtons.TabIndex = 1;
            this.pnlButtons.Name = "pnlButtons";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Name = "btnCancel";
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 0;
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Name = "btnOk";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // FormChooseModbusComponentType
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(260, 130);
            this.Controls.Add(this.pnlChoices);
            this.Controls.Add(this.pnlButtons);
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Name = "FormChooseModbusComponentType";
            this.pnlChoices.ResumeLayout(false);
            this.pnlChoices.PerformLayout();
            this.pnlButtons.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.FlowLayoutPanel pnlChoices;
        private System.Windows.Forms.RadioButton rdbSmartMeter;
        private System.Windows.Forms.RadioButton rdbSolarPanel;
        private System.Windows.Forms.RadioButton rdbSmartBattery;
        private System.Windows.Forms.FlowLayoutPanel pnlButtons;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOk;
    }
}
