namespace be.cyladex.nbtbase.forms.diagnostics
{
    partial class TTAutoBusInterfaceDevToolFrame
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
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.lblInterface = new System.Windows.Forms.Label();
            this.cmbInterface = new System.Windows.Forms.ComboBox();
            this.lblBus = new System.Windows.Forms.Label();
            this.nudBus = new System.Windows.Forms.NumericUpDown();
            this.lblAddress = new System.Windows.Forms.Label();
            this.nudAddress = new System.Windows.Forms.NumericUpDown();
            this.lblCommand = new System.Windows.Forms.Label();
            this.nudCommand = new System.Windows.Forms.NumericUpDown();
            this.lblData = new System.Windows.Forms.Label();
            this.txbData = new System.Windows.Forms.TextBox();
            this.btnSend = new System.Windows.Forms.Button();
            this.lblResult = new System.Windows.Forms.Label();
            this.splitContainer.Panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudBus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudAddress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCommand)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainer
            // 
            this.splitContainer.Panel2.Controls.Add(this.lblInterface);
            this.splitContainer.Panel2.Controls.Add(this.cmbInterface);
            this.splitContainer.Panel2.Controls.Add(this.lblBus);
            this.splitContainer.Panel2.Controls.Add(this.nudBus);
            this.splitContainer.Panel2.Controls.Add(this.lblAddress);
            this.splitContainer.Panel2.Controls.Add(this.nudAddress);
            this.splitContainer.Panel2.Controls.Add(this.lblCommand);
            this.splitContainer.Panel2.Controls.Add(this.nudCommand);
            this.splitContainer.Panel2.Controls.Add(this.lblData);
            this.splitContainer.Panel2.Controls.Add(this.txbData);
            this.splitContainer.Panel2.Controls.Add(this.btnSend);
            this.splitContainer.Panel2.Controls.Add(this.lblResult);
            this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer.Size = new System.Drawing.Size(600, 400);
            this.splitContainer.SplitterDistance = 320;
            this.splitContainer.TabIndex = 0;
            this.splitContainer.Name = "splitContainer";
            // 
            // lblInterface
            // 
            this.lblInterface.AutoSize = true;
            this.lblInterface.Location = new System.Drawing.Point(3, 8);
            this.lblInterface.Text = "Interface";
            this.lblInterface.Name = "lblInterface";
            // 
            // cmbInterface
            // 
            this.cmbInterface.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbInterface.Location = new System.Drawing.Point(70, 5);
            this.cmbInterface.Size = new System.Drawing.Size(220, 21);
            this.cmbInterface.TabIndex = 0;
            this.cmbInterface.Name = "cmbInterface";
            this.cmbInterface.SelectedIndexChanged += new System.EventHandler(this.cmbInterface_SelectedIndexChanged);
            // 
            // lblBus
            // 
            this.lblBus.AutoSize = true;
            this.lblBus.Location = new System.Drawing.Point(300, 8);
            this.lblBus.Text = "Bus";
            this.lblBus.Name = "lblBus";
            // 
            // nudBus
            // 
            this.nudBus.Location = new System.Drawing.Point(330, 5);
            this.nudBus.Maximum = 255;
            this.nudBus.Size = new System.Drawing.Size(50, 20);
            this.nudBus.TabIndex = 1;
            this.nudBus.Name = "nudBus";
            // 
            // lblAddress
            // 
            this.lblAddress.AutoSize = true;
            this.lblAddress.Location = new System.Drawing.Point(390, 8);
            this.lblAddress.Text = "Address";
            this.lblAddress.Name = "lblAddress";
            // 
            // nudAddress
            // 
            this.nudAddress.Location = new System.Drawing.Point(440, 5);
            this.nudAddress.Maximum = 255;
            this.nudAddress.Size = new System.Drawing.Size(50, 20);
            this.nudAddress.TabIndex = 2;
            this.nudAddress.Name = "nudAddress";
            // 
            // lblCommand
            // 
            this.lblCommand.AutoSize = true;
            this.lblCommand.Location = new System.Drawing.Point(3, 36);
            this.lblCommand.Text = "Command";
            this.lblCommand.Name = "lblCommand";
            // 
            // nudCommand
            // 
            this.nudCommand.Hexadecimal = true;
            this.nudCommand.Location = new System.Drawing.Point(70, 33);
            this.nudCommand.Maximum = 255;
            this.nudCommand.Size = new System.Drawing.Size(50, 20);
            this.nudCommand.TabIndex = 3;
            this.nudCommand.Name = "nudCommand";
            // 
            // lblData
            // 
            this.lblData.AutoSize = true;
            this.lblData.Location = new System.Drawing.Point(130, 36);
            this.lblData.Text = "Data (hex)";
            this.lblData.Name = "lblData";
            // 
            // txbData
            // 
            this.txbData.Location = new System.Drawing.Point(195, 33);
            this.txbData.Size = new System.Drawing.Size(295, 20);
            this.txbData.TabIndex = 4;
            this.txbData.Name = "txbData";
            // 
            // btnSend
            // 
            this.btnSend.Location = new System.Drawing.Point(500, 31);
            this.btnSend.Size = new System.Drawing.Size(75, 23);
            this.btnSend.TabIndex = 5;
            this.btnSend.Text = "Send";
            this.btnSend.UseVisualStyleBackColor = true;
            this.btnSend.Name = "btnSend";
            this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
            // 
            // lblResult
            // 
            this.lblResult.Location = new System.Drawing.Point(3, 60);
            this.lblResult.Size = new System.Drawing.Size(580, 15);
            this.lblResult.Name = "lblResult";
            // 
            // TTAutoBusInterfaceDevToolFrame
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Size = new System.Drawing.Size(600, 400);
            this.Controls.Add(this.splitContainer);
            this.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Name = "TTAutoBusInterfaceDevToolFrame";
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudBus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudAddress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCommand)).EndInit();
            this.splitContainer.Panel2.ResumeLayout(false);
            this.splitContainer.Panel2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.SplitContainer splitContainer;
        private System.Windows.Forms.Label lblInterface;
        private System.Windows.Forms.ComboBox cmbInterface;
        private System.Windows.Forms.Label lblBus;
        private System.Windows.Forms.NumericUpDown nudBus;
        private System.Windows.Forms.Label lblAddress;
        private System.Windows.Forms.NumericUpDown nudAddress;
        private System.Windows.Forms.Label lblCommand;
        private System.Windows.Forms.NumericUpDown nudCommand;
        private System.Windows.Forms.Label lblData;
        private System.Windows.Forms.TextBox txbData;
        private System.Windows.Forms.Button btnSend;
        private System.Windows.Forms.Label lblResult;
    }
}
