namespace be.cyladex.nbtbase.forms
{
    partial class FormProduction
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
            this.grbSettings = new System.Windows.Forms.GroupBox();
            this.lblCentralUnit = new System.Windows.Forms.Label();
            this.cmbCentralUnit = new System.Windows.Forms.ComboBox();
            this.chkApplication = new System.Windows.Forms.CheckBox();
            this.chkFirmware = new System.Windows.Forms.CheckBox();
            this.chkTunnel = new System.Windows.Forms.CheckBox();
            this.lsvLog = new System.Windows.Forms.ListView();
            this.colTime = new System.Windows.Forms.ColumnHeader();
            this.colSerial = new System.Windows.Forms.ColumnHeader();
            this.colResult = new System.Windows.Forms.ColumnHeader();
            this.lblState = new System.Windows.Forms.Label();
            this.btnProgram = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.grbSettings.SuspendLayout();
            this.SuspendLayout();
            // 
            // grbSettings
            // 
            this.grbSettings.Controls.Add(this.lblCentralUnit);
            this.grbSettings.Controls.Add(this.cmbCentralUnit);
            this.grbSettings.Controls.Add(this.chkApplication);
            this.grbSettings.Controls.Add(this.chkFirmware);
            this.grbSettings.Controls.Add(this.chkTunnel);
            this.grbSettings.Location = new System.Drawing.Point(12, 8);
            this.grbSettings.Size = new System.Drawing.Size(460, 75);
            this.grbSettings.TabIndex = 0;
            this.grbSettings.TabStop = false;
            this.grbSettings.Text = "Project";
            this.grbSettings.Name = "grbSettings";
            // 
            // lblCentralUnit
            // 
            this.lblCentralUnit.AutoSize = true;
            this.lblCentralUnit.Location = new System.Drawing.Point(10, 22);
            this.lblCentralUnit.Text = "Central unit";
            this.lblCentralUnit.Name = "lblCentralUnit";
            // 
            // cmbCentralUnit
            // 
            this.cmbCentralUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCentralUnit.Location = new System.Drawing.Point(100, 19);
            this.cmbCentralUnit.Size = new System.Drawing.Size(200, 21);
            this.cmbCentralUnit.TabIndex = 0;
            this.cmbCentralUnit.Name = "cmbCentralUnit";
            // 
            // chkApplication
            // 
            this.chkApplication.AutoSize = true;
            this.chkApplication.Location = new System.Drawing.Point(10, 48);
            this.chkApplication.TabIndex = 1;
            this.chkApplication.Text = "Application";
            this.chkApplication.UseVisualStyleBackColor = true;
            this.chkApplication.Name = "chkApplication";
            // 
            // chkFirmware
            // 
            this.chkFirmware.AutoSize = true;
            this.chkFirmware.Location = new System.Drawing.Point(130, 48);
            this.chkFirmware.TabIndex = 2;
            this.chkFirmware.Text = "Firmware";
            this.chkFirmware.UseVisualStyleBackColor = true;
            this.chkFirmware.Name = "chkFirmware";
            // 
            // chkTunnel
            // 
            this.chkTunnel.AutoSize = true;
            this.chkTunnel.Location = new System.Drawing.Point(250, 48);
            this.chkTunnel.TabIndex = 3;
            this.chkTunnel.Text = "Tunnel";
            this.chkTunnel.UseVisualStyleBackColor = true;
            this.chkTunnel.Name = "chkTunnel";
            // 
            // lsvLog
            // 
            this.lsvLog.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.colTime, this.colSerial, this.colResult });
            this.lsvLog.FullRowSelect = true;
            this.lsvLog.Location = new System.Drawing.Point(12, 90);
            this.lsvLog.Size = new System.Drawing.Size(460, 220);
            this.lsvLog.TabIndex = 1;
            this.lsvLog.UseCompatibleStateImageBehavior = false;
            this.lsvLog.View = System.Windows.Forms.View.Details;
            this.lsvLog.Name = "lsvLog";
            // 
            // colTime
            // 
            this.colTime.Text = "Time";
            this.colTime.Width = 70;
            this.colTime.Name = "colTime";
            // 
            // colSerial
            // 
            this.colSerial.Text = "Serial number";
            this.colSerial.Width = 110;
            this.colSerial.Name = "colSerial";
            // 
            // colResult
            // 
            this.colResult.Text = "Result";
            this.colResult.Width = 260;
            this.colResult.Name = "colResult";
            // 
            // lblState
            // 
            this.lblState.Location = new System.Drawing.Point(12, 318);
            this.lblState.Size = new System.Drawing.Size(290, 23);
            this.lblState.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblState.Name = "lblState";
            // 
            // btnProgram
            // 
            this.btnProgram.Location = new System.Drawing.Point(308, 318);
            this.btnProgram.Size = new System.Drawing.Size(80, 23);
            this.btnProgram.TabIndex = 2;
            this.btnProgram.Text = "Program";
            this.btnProgram.UseVisualStyleBackColor = true;
            this.btnProgram.Name = "btnProgram";
            this.btnProgram.Click += new System.EventHandler(this.btnProgram_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(394, 318);
            this.btnClose.Size = new System.Drawing.Size(78, 23);
            this.btnClose.TabIndex = 3;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Name = "btnClose";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // FormProduction
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(484, 352);
            this.Controls.Add(this.grbSettings);
            this.Controls.Add(this.lsvLog);
            this.Controls.Add(this.lblState);
            this.Controls.Add(this.btnProgram);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Production";
            this.Name = "FormProduction";
            this.grbSettings.ResumeLayout(false);
            this.grbSettings.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.GroupBox grbSettings;
        private System.Windows.Forms.Label lblCentralUnit;
        private System.Windows.Forms.ComboBox cmbCentralUnit;
        private System.Windows.Forms.CheckBox chkApplication;
        private System.Windows.Forms.CheckBox chkFirmware;
        private System.Windows.Forms.CheckBox chkTunnel;
        private System.Windows.Forms.ListView lsvLog;
        private System.Windows.Forms.ColumnHeader colTime;
        private System.Windows.Forms.ColumnHeader colSerial;
        private System.Windows.Forms.ColumnHeader colResult;
        private System.Windows.Forms.Label lblState;
        private System.Windows.Forms.Button btnProgram;
        private System.Windows.Forms.Button btnClose;
    }
}
