namespace be.cyladex.nbtbase.forms
{
    partial class FormLCD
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormLCD));
            this.clbSensor = new System.Windows.Forms.CheckedListBox();
            this.btnSensorDown = new System.Windows.Forms.Button();
            this.btnSensorUp = new System.Windows.Forms.Button();
            this.grbSensorZones = new System.Windows.Forms.GroupBox();
            this.chbCheckAllSensors = new System.Windows.Forms.CheckBox();
            this.pnlSensorBottom = new System.Windows.Forms.Panel();
            this.flpSensorBottom = new System.Windows.Forms.FlowLayoutPanel();
            this.txbSensor = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.grbAudioZones = new System.Windows.Forms.GroupBox();
            this.chbCheckAllAudioZones = new System.Windows.Forms.CheckBox();
            this.clbAudio = new System.Windows.Forms.CheckedListBox();
            this.txbAudio = new System.Windows.Forms.TextBox();
            this.pnlAudioBottom = new System.Windows.Forms.Panel();
            this.flpAudioBottom = new System.Windows.Forms.FlowLayoutPanel();
            this.btnAudioUp = new System.Windows.Forms.Button();
            this.btnAudioDown = new System.Windows.Forms.Button();
            this.flpBottom = new System.Windows.Forms.FlowLayoutPanel();
            this.grbSensorZones.SuspendLayout();
            this.pnlSensorBottom.SuspendLayout();
            this.flpSensorBottom.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.grbAudioZones.SuspendLayout();
            this.pnlAudioBottom.SuspendLayout();
            this.flpAudioBottom.SuspendLayout();
            this.flpBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // clbSensor
            // 
            this.clbSensor.CheckOnClick = true;
            resources.ApplyResources(this.clbSensor, "clbSensor");
            this.clbSensor.FormattingEnabled = true;
            this.clbSensor.Name = "clbSensor";
            this.clbSensor.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.clbSensor_ItemCheck);
            this.clbSensor.SelectedIndexChanged += new System.EventHandler(this.clbSensor_SelectedIndexChanged);
            // 
            // btnSensorDown
            // 
            resources.ApplyResources(this.btnSensorDown, "btnSensorDown");
            this.btnSensorDown.Name = "btnSensorDown";
            this.btnSensorDown.Click += new System.EventHandler(this.btnSensorDown_Click);
            // 
            // btnSensorUp
            // 
            resources.ApplyResources(this.btnSensorUp, "btnSensorUp");
            this.btnSensorUp.Name = "btnSensorUp";
            this.btnSensorUp.Click += new System.EventHandler(this.btnSensorUp_Click);
            // 
            // grbSensorZones
            // 
            resources.ApplyResources(this.grbSensorZones, "grbSensorZones");
            this.grbSensorZones.Controls.Add(this.chbCheckAllSensors);
            this.grbSensorZones.Controls.Add(this.clbSensor);
            this.grbSensorZones.Controls.Add(this.pnlSensorBottom);
            this.grbSensorZones.Controls.Add(this.txbSensor);
            this.grbSensorZones.Name = "grbSensorZones";
            this.grbSensorZones.TabStop = false;
            // 
            // chbCheckAllSensors
            // 
            resources.ApplyResources(this.chbCheckAllSensors, "chbCheckAllSensors");
            this.chbCheckAllSensors.Name = "chbCheckAllSensors";
            this.chbCheckAllSensors.UseVisualStyleBackColor = true;
            this.chbCheckAllSensors.CheckedChanged += new System.EventHandler(this.chbCheckAllSensors_CheckedChanged);
            // 
            // pnlSensorBottom
            // 
            resources.ApplyResources(this.pnlSensorBottom, "pnlSensorBottom");
            this.pnlSensorBottom.Controls.Add(this.flpSensorBottom);
            this.pnlSensorBottom.Name = "pnlSensorBottom";
            // 
            // flpSensorBottom
            // 
            resources.ApplyResources(this.flpSensorBottom, "flpSensorBottom");
            this.flpSensorBottom.Controls.Add(this.btnSensorUp);
            this.flpSensorBottom.Controls.Add(this.btnSensorDown);
            this.flpSensorBottom.Name = "flpSensorBottom";
            // 
            // txbSensor
            // 
            this.txbSensor.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.txbSensor, "txbSensor");
            this.txbSensor.Name = "txbSensor";
            this.txbSensor.ReadOnly = true;
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // flowLayoutPanel1
            // 
            resources.ApplyResources(this.flowLayoutPanel1, "flowLayoutPanel1");
            this.flowLayoutPanel1.Controls.Add(this.grbSensorZones);
            this.flowLayoutPanel1.Controls.Add(this.grbAudioZones);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            // 
            // grbAudioZones
            // 
            resources.ApplyResources(this.grbAudioZones, "grbAudioZones");
            this.grbAudioZones.Controls.Add(this.chbCheckAllAudioZones);
            this.grbAudioZones.Controls.Add(this.clbAudio);
            this.grbAudioZones.Controls.Add(this.txbAudio);
            this.grbAudioZones.Controls.Add(this.pnlAudioBottom);
            this.grbAudioZones.Name = "grbAudioZones";
            this.grbAudioZones.TabStop = false;
            // 
            // chbCheckAllAudioZones
            // 
            resources.ApplyResources(this.chbCheckAllAudioZones, "chbCheckAllAudioZones");
            this.chbCheckAllAudioZones.Name = "chbCheckAllAudioZones";
            this.chbCheckAllAudioZones.UseVisualStyleBackColor = true;
            this.chbCheckAllAudioZones.CheckedChanged += new System.EventHandler(this.chbCheckAllAudioZones_CheckedChanged);
            // 
            // clbAudio
            // 
            this.clbAudio.CheckOnClick = true;
            resources.ApplyResources(this.clbAudio, "clbAudio");
            this.clbAudio.FormattingEnabled = true;
            this.clbAudio.Name = "clbAudio";
            this.clbAudio.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.clbAudio_ItemCheck);
            this.clbAudio.SelectedIndexChanged += new System.EventHandler(this.clbAudio_SelectedIndexChanged);
            // 
            // txbAudio
            // 
            this.txbAudio.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.txbAudio, "txbAudio");
            this.txbAudio.Name = "txbAudio";
            this.txbAudio.ReadOnly = true;
            // 
            // pnlAudioBottom
            // 
            resources.ApplyResources(this.pnlAudioBottom, "pnlAudioBottom");
            this.pnlAudioBottom.Controls.Add(this.flpAudioBottom);
            this.pnlAudioBottom.Name = "pnlAudioBottom";
            // 
            // flpAudioBottom
            // 
            resources.ApplyResources(this.flpAudioBottom, "flpAudioBottom");
            this.flpAudioBottom.Controls.Add(this.btnAudioUp);
            this.flpAudioBottom.Controls.Add(this.btnAudioDown);
            this.flpAudioBottom.Name = "flpAudioBottom";
            // 
            // btnAudioUp
            // 
            resources.ApplyResources(this.btnAudioUp, "btnAudioUp");
            this.btnAudioUp.Name = "btnAudioUp";
            this.btnAudioUp.Click += new System.EventHandler(this.btnAudioUp_Click);
            // 
            // btnAudioDown
            // 
            resources.ApplyResources(this.btnAudioDown, "btnAudioDown");
            this.btnAudioDown.Name = "btnAudioDown";
            this.btnAudioDown.Click += new System.EventHandler(this.btnAudioDown_Click);
            // 
            // flpBottom
            // 
            resources.ApplyResources(this.flpBottom, "flpBottom");
            this.flpBottom.Controls.Add(this.btnOK);
            this.flpBottom.Controls.Add(this.btnCancel);
            this.flpBottom.Name = "flpBottom";
            // 
            // FormLCD
            // 
            this.AcceptButton = this.btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.flowLayoutPanel1);
            this.Controls.Add(this.flpBottom);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormLCD";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.grbSensorZones.ResumeLayout(false);
            this.grbSensorZones.PerformLayout();
            this.pnlSensorBottom.ResumeLayout(false);
            this.pnlSensorBottom.PerformLayout();
            this.flpSensorBottom.ResumeLayout(false);
            this.flpSensorBottom.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.grbAudioZones.ResumeLayout(false);
            this.grbAudioZones.PerformLayout();
            this.pnlAudioBottom.ResumeLayout(false);
            this.pnlAudioBottom.PerformLayout();
            this.flpAudioBottom.ResumeLayout(false);
            this.flpAudioBottom.PerformLayout();
            this.flpBottom.ResumeLayout(false);
            this.flpBottom.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckedListBox clbSensor;
        private System.Windows.Forms.Button btnSensorDown;
        private System.Windows.Forms.Button btnSensorUp;
        private System.Windows.Forms.GroupBox grbSensorZones;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.TextBox txbSensor;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.GroupBox grbAudioZones;
        private System.Windows.Forms.FlowLayoutPanel flpBottom;
        private System.Windows.Forms.FlowLayoutPanel flpSensorBottom;
        private System.Windows.Forms.Panel pnlSensorBottom;
        private System.Windows.Forms.Panel pnlAudioBottom;
        private System.Windows.Forms.FlowLayoutPanel flpAudioBottom;
        private System.Windows.Forms.Button btnAudioUp;
        private System.Windows.Forms.Button btnAudioDown;
        private System.Windows.Forms.CheckedListBox clbAudio;
        private System.Windows.Forms.TextBox txbAudio;
        private System.Windows.Forms.CheckBox chbCheckAllSensors;
        private System.Windows.Forms.CheckBox chbCheckAllAudioZones;
    }
}
