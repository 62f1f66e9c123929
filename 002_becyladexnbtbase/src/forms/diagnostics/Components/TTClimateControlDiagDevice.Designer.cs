namespace be.cyladex.nbtbase.forms.diagnostics.Components
{
    partial class TTClimateControlDiagDevice
    {
        private System.Windows.Forms.GroupBox grbMain;

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            grbMain = new System.Windows.Forms.GroupBox();
            tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            lblUnitValue = new System.Windows.Forms.Label();
            grbPower = new System.Windows.Forms.GroupBox();
            btnClimateControlOn = new System.Windows.Forms.Button();
            btnClimateControlOff = new System.Windows.Forms.Button();
            grbMode = new System.Windows.Forms.GroupBox();
            btnClimateControlDry = new System.Windows.Forms.Button();
            btnClimateControlVent = new System.Windows.Forms.Button();
            btnClimateControlCool = new System.Windows.Forms.Button();
            btnClimateControlHeat = new System.Windows.Forms.Button();
            grbPreset = new System.Windows.Forms.GroupBox();
            btnClimateControlDay = new System.Windows.Forms.Button();
            btnClimateControlNight = new System.Windows.Forms.Button();
            btnClimateControlEco = new System.Windows.Forms.Button();
            grbFanSpeed = new System.Windows.Forms.GroupBox();
            btnClimateControlSpeed2 = new System.Windows.Forms.Button();
            btnClimateControlSpeed1 = new System.Windows.Forms.Button();
            btnClimateControlSpeedAuto = new System.Windows.Forms.Button();
            btnClimateControlSpeed3 = new System.Windows.Forms.Button();
            tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            lblClimateControlTemperature = new System.Windows.Forms.Label();
            flowLayoutPanel3 = new System.Windows.Forms.FlowLayoutPanel();
            tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            btnClimateControlTargetDown = new System.Windows.Forms.Button();
            lblClimateControlTarget = new System.Windows.Forms.Label();
            btnClimateControlTargetUp = new System.Windows.Forms.Button();
            grbMain.SuspendLayout();
            tableLayoutPanel1.SuspendLayout();
            grbPower.SuspendLayout();
            grbMode.SuspendLayout();
            grbPreset.SuspendLayout();
            grbFanSpeed.SuspendLayout();
            tableLayoutPanel2.SuspendLayout();
            flowLayoutPanel2.SuspendLayout();
            tableLayoutPanel3.SuspendLayout();
            SuspendLayout();
            // 
            // grbMain
            // 
            grbMain.Controls.Add(tableLayoutPanel1);
            grbMain.Dock = System.Windows.Forms.DockStyle.Fill;
            grbMain.Location = new System.Drawing.Point(0, 0);
            grbMain.Margin = new System.Windows.Forms.Padding(4, 12, 4, 4);
            grbMain.Name = "grbMain";
            grbMain.Padding = new System.Windows.Forms.Padding(4);
            grbMain.Size = new System.Drawing.Size(455, 276);
            grbMain.TabIndex = 17;
            grbMain.TabStop = false;
            grbMain.Text = "Zone";
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.ColumnCount = 2;
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 348F));
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel1.Controls.Add(lblUnitValue, 1, 0);
            tableLayoutPanel1.Controls.Add(grbPower, 0, 3);
            tableLayoutPanel1.Controls.Add(grbMode, 0, 1);
            tableLayoutPanel1.Controls.Add(grbPreset, 0, 2);
            tableLayoutPanel1.Controls.Add(grbFanSpeed, 1, 1);
            tableLayoutPanel1.Controls.Add(tableLayoutPanel2, 0, 0);
            tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel1.Location = new System.Drawing.Point(4, 17);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 4;
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 53F));
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 66F));
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 64F));
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            tableLayoutPanel1.Size = new System.Drawing.Size(447, 255);
            tableLayoutPanel1.TabIndex = 0;
            // 
            // lblUnitValue
            // 
            lblUnitValue.AutoSize = true;
            lblUnitValue.Dock = System.Windows.Forms.DockStyle.Fill;
            lblUnitValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblUnitValue.ForeColor = System.Drawing.Color.Blue;
            lblUnitValue.Location = new System.Drawing.Point(351, 0);
            lblUnitValue.Name = "lblUnitValue";
            lblUnitValue.Size = new System.Drawing.Size(93, 53);
            lblUnitValue.TabIndex = 38;
            lblUnitValue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // grbPower
            // 
            grbPower.Controls.Add(btnClimateControlOn);
            grbPower.Controls.Add(btnClimateControlOff);
            grbPower.Dock = System.Windows.Forms.DockStyle.Fill;
            grbPower.Location = new System.Drawing.Point(4, 187);
            grbPower.Margin = new System.Windows.Forms.Padding(4);
            grbPower.Name = "grbPower";
            grbPower.Padding = new System.Windows.Forms.Padding(4);
            grbPower.Size = new System.Drawing.Size(340, 64);
            grbPower.TabIndex = 35;
            grbPower.TabStop = false;
            grbPower.Text = "Power";
            // 
            // btnClimateControlOn
            // 
            btnClimateControlOn.BackColor = System.Drawing.SystemColors.ButtonFace;
            btnClimateControlOn.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            btnClimateControlOn.Location = new System.Drawing.Point(41, 22);
            btnClimateControlOn.Margin = new System.Windows.Forms.Padding(4);
            btnClimateControlOn.Name = "btnClimateControlOn";
            btnClimateControlOn.Size = new System.Drawing.Size(100, 28);
            btnClimateControlOn.TabIndex = 0;
            btnClimateControlOn.Text = "ON";
            btnClimateControlOn.UseVisualStyleBackColor = false;
            btnClimateControlOn.Click += btnClimateControlOn_Click_1;
            // 
            // btnClimateControlOff
            // 
            btnClimateControlOff.BackColor = System.Drawing.SystemColors.ButtonFace;
            btnClimateControlOff.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            btnClimateControlOff.Location = new System.Drawing.Point(175, 22);
            btnClimateControlOff.Margin = new System.Windows.Forms.Padding(4);
            btnClimateControlOff.Name = "btnClimateControlOff";
            btnClimateControlOff.Size = new System.Drawing.Size(100, 28);
            btnClimateControlOff.TabIndex = 1;
            btnClimateControlOff.Text = "OFF";
            btnClimateControlOff.UseVisualStyleBackColor = false;
            btnClimateControlOff.Click += btnClimateControlOff_Click_1;
            // 
            // grbMode
            // 
            grbMode.Controls.Add(btnClimateControlDry);
            grbMode.Controls.Add(btnClimateControlVent);
            grbMode.Controls.Add(btnClimateControlCool);
            grbMode.Controls.Add(btnClimateControlHeat);
            grbMode.Dock = System.Windows.Forms.DockStyle.Fill;
            grbMode.Location = new System.Drawing.Point(4, 57);
            grbMode.Margin = new System.Windows.Forms.Padding(4);
            grbMode.Name = "grbMode";
            grbMode.Padding = new System.Windows.Forms.Padding(4);
            grbMode.Size = new System.Drawing.Size(340, 58);
            grbMode.TabIndex = 31;
            grbMode.TabStop = false;
            grbMode.Text = "Mode";
            // 
            // btnClimateControlDry
            // 
            btnClimateControlDry.BackColor = System.Drawing.SystemColors.ButtonFace;
            btnClimateControlDry.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            btnClimateControlDry.Location = new System.Drawing.Point(255, 23);
            btnClimateControlDry.Margin = new System.Windows.Forms.Padding(4);
            btnClimateControlDry.Name = "btnClimateControlDry";
            btnClimateControlDry.Size = new System.Drawing.Size(73, 28);
            btnClimateControlDry.TabIndex = 8;
            btnClimateControlDry.Text = "DRY";
            btnClimateControlDry.UseVisualStyleBackColor = false;
            btnClimateControlDry.Click += btnClimateControlDry_Click;
            // 
            // btnClimateControlVent
            // 
            btnClimateControlVent.BackColor = System.Drawing.SystemColors.ButtonFace;
            btnClimateControlVent.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            btnClimateControlVent.Location = new System.Drawing.Point(175, 23);
            btnClimateControlVent.Margin = new System.Windows.Forms.Padding(4);
            btnClimateControlVent.Name = "btnClimateControlVent";
            btnClimateControlVent.Size = new System.Drawing.Size(73, 28);
            btnClimateControlVent.TabIndex = 7;
            btnClimateControlVent.Text = "VENT";
            btnClimateControlVent.UseVisualStyleBackColor = false;
            btnClimateControlVent.Click += btnClimateControlVenting_Click;
            // 
            // btnClimateControlCool
            // 
            btnClimateControlCool.BackColor = System.Drawing.SystemColors.ButtonFace;
            btnClimateControlCool.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            btnClimateControlCool.Location = new System.Drawing.Point(92, 23);
            btnClimateControlCool.Margin = new System.Windows.Forms.Padding(4);
            btnClimateControlCool.Name = "btnClimateControlCool";
            btnClimateControlCool.Size = new System.Drawing.Size(73, 28);
            btnClimateControlCool.TabIndex = 6;
            btnClimateControlCool.Text = "COOL";
            btnClimateControlCool.UseVisualStyleBackColor = false;
            btnClimateControlCool.Click += btnClimateControlCool_Click;
            // 
            // btnClimateControlHeat
            // 
            btnClimateControlHeat.BackColor = System.Drawing.SystemColors.ButtonFace;
            btnClimateControlHeat.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            btnClimateControlHeat.Location = new System.Drawing.Point(11, 23);
            btnClimateControlHeat.Margin = new System.Windows.Forms.Padding(4);
            btnClimateControlHeat.Name = "btnClimateControlHeat";
            btnClimateControlHeat.Size = new System.Drawing.Size(73, 28);
            btnClimateControlHeat.TabIndex = 5;
            btnClimateControlHeat.Text = "HEAT";
            btnClimateControlHeat.UseVisualStyleBackColor = false;
            btnClimateControlHeat.Click += btnClimateControlHeat_Click;
            // 
            // grbPreset
            // 
            grbPreset.Controls.Add(btnClimateControlDay);
            grbPreset.Controls.Add(btnClimateControlNight);
            grbPreset.Controls.Add(btnClimateControlEco);
            grbPreset.Dock = System.Windows.Forms.DockStyle.Fill;
            grbPreset.Location = new System.Drawing.Point(4, 123);
            grbPreset.Margin = new System.Windows.Forms.Padding(4);
            grbPreset.Name = "grbPreset";
            grbPreset.Padding = new System.Windows.Forms.Padding(4);
            grbPreset.Size = new System.Drawing.Size(340, 56);
            grbPreset.TabIndex = 32;
            grbPreset.TabStop = false;
            grbPreset.Text = "Preset";
            // 
            // btnClimateControlDay
            // 
            btnClimateControlDay.BackColor = System.Drawing.SystemColors.ButtonFace;
            btnClimateControlDay.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            btnClimateControlDay.Location = new System.Drawing.Point(41, 23);
            btnClimateControlDay.Margin = new System.Windows.Forms.Padding(4);
            btnClimateControlDay.Name = "btnClimateControlDay";
            btnClimateControlDay.Size = new System.Drawing.Size(73, 28);
            btnClimateControlDay.TabIndex = 2;
            btnClimateControlDay.Text = "Day";
            btnClimateControlDay.UseVisualStyleBackColor = false;
            btnClimateControlDay.Click += btnClimateControlDay_Click;
            // 
            // btnClimateControlNight
            // 
            btnClimateControlNight.BackColor = System.Drawing.SystemColors.ButtonFace;
            btnClimateControlNight.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            btnClimateControlNight.Location = new System.Drawing.Point(222, 23);
            btnClimateControlNight.Margin = new System.Windows.Forms.Padding(4);
            btnClimateControlNight.Name = "btnClimateControlNight";
            btnClimateControlNight.Size = new System.Drawing.Size(73, 28);
            btnClimateControlNight.TabIndex = 3;
            btnClimateControlNight.Text = "Night";
            btnClimateControlNight.UseVisualStyleBackColor = false;
            btnClimateControlNight.Click += btnClimateControlNight_Click;
            // 
            // btnClimateControlEco
            // 
            btnClimateControlEco.BackColor = System.Drawing.SystemColors.ButtonFace;
            btnClimateControlEco.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            btnClimateControlEco.Location = new System.Drawing.Point(130, 23);
            btnClimateControlEco.Margin = new System.Windows.Forms.Padding(4);
            btnClimateControlEco.Name = "btnClimateControlEco";
            btnClimateControlEco.Size = new System.Drawing.Size(73, 28);
            btnClimateControlEco.TabIndex = 4;
            btnClimateControlEco.Text = "Eco";
            btnClimateControlEco.UseVisualStyleBackColor = false;
            btnClimateControlEco.Click += btnClimateControlEco_Click;
            // 
            // grbFanSpeed
            // 
            grbFanSpeed.Controls.Add(btnClimateControlSpeed2);
            grbFanSpeed.Controls.Add(btnClimateControlSpeed1);
            grbFanSpeed.Controls.Add(btnClimateControlSpeedAuto);
            grbFanSpeed.Controls.Add(btnClimateControlSpeed3);
            grbFanSpeed.Location = new System.Drawing.Point(352, 57);
            grbFanSpeed.Margin = new System.Windows.Forms.Padding(4);
            grbFanSpeed.Name = "grbFanSpeed";
            grbFanSpeed.Padding = new System.Windows.Forms.Padding(4);
            tableLayoutPanel1.SetRowSpan(grbFanSpeed, 3);
            grbFanSpeed.Size = new System.Drawing.Size(88, 194);
            grbFanSpeed.TabIndex = 30;
            grbFanSpeed.TabStop = false;
            grbFanSpeed.Text = "Fan speed";
            // 
            // btnClimateControlSpeed2
            // 
            btnClimateControlSpeed2.BackColor = System.Drawing.SystemColors.ButtonFace;
            btnClimateControlSpeed2.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            btnClimateControlSpeed2.Location = new System.Drawing.Point(8, 68);
            btnClimateControlSpeed2.Margin = new System.Windows.Forms.Padding(4);
            btnClimateControlSpeed2.Name = "btnClimateControlSpeed2";
            btnClimateControlSpeed2.Size = new System.Drawing.Size(69, 28);
            btnClimateControlSpeed2.TabIndex = 10;
            btnClimateControlSpeed2.Text = "Medium";
            btnClimateControlSpeed2.UseVisualStyleBackColor = false;
            btnClimateControlSpeed2.Click += btnClimateControlSpeed2_Click;
            // 
            // btnClimateControlSpeed1
            // 
            btnClimateControlSpeed1.BackColor = System.Drawing.SystemColors.ButtonFace;
            btnClimateControlSpeed1.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            btnClimateControlSpeed1.Location = new System.Drawing.Point(8, 32);
            btnClimateControlSpeed1.Margin = new System.Windows.Forms.Padding(4);
            btnClimateControlSpeed1.Name = "btnClimateControlSpeed1";
            btnClimateControlSpeed1.Size = new System.Drawing.Size(69, 28);
            btnClimateControlSpeed1.TabIndex = 9;
            btnClimateControlSpeed1.Text = "Low";
            btnClimateControlSpeed1.UseVisualStyleBackColor = false;
            btnClimateControlSpeed1.Click += btnClimateControlSpeed1_Click;
            // 
            // btnClimateControlSpeedAuto
            // 
            btnClimateControlSpeedAuto.BackColor = System.Drawing.SystemColors.ButtonFace;
            btnClimateControlSpeedAuto.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            btnClimateControlSpeedAuto.Location = new System.Drawing.Point(8, 139);
            btnClimateControlSpeedAuto.Margin = new System.Windows.Forms.Padding(4);
            btnClimateControlSpeedAuto.Name = "btnClimateControlSpeedAuto";
            btnClimateControlSpeedAuto.Size = new System.Drawing.Size(69, 28);
            btnClimateControlSpeedAuto.TabIndex = 12;
            btnClimateControlSpeedAuto.Text = "Auto";
            btnClimateControlSpeedAuto.UseVisualStyleBackColor = false;
            btnClimateControlSpeedAuto.Click += btnClimateControlSpeedAuto_Click;
            // 
            // btnClimateControlSpeed3
            // 
            btnClimateControlSpeed3.BackColor = System.Drawing.SystemColors.ButtonFace;
            btnClimateControlSpeed3.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            btnClimateControlSpeed3.Location = new System.Drawing.Point(8, 104);
            btnClimateControlSpeed3.Margin = new System.Windows.Forms.Padding(4);
            btnClimateControlSpeed3.Name = "btnClimateControlSpeed3";
            btnClimateControlSpeed3.Size = new System.Drawing.Size(69, 28);
            btnClimateControlSpeed3.TabIndex = 11;
            btnClimateControlSpeed3.Text = "High";
            btnClimateControlSpeed3.UseVisualStyleBackColor = false;
            btnClimateControlSpeed3.Click += btnClimateControlSpeed3_Click;
            // 
            // tableLayoutPanel2
            // 
            tableLayoutPanel2.ColumnCount = 2;
            tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 112F));
            tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            tableLayoutPanel2.Controls.Add(flowLayoutPanel2, 0, 0);
            tableLayoutPanel2.Controls.Add(tableLayoutPanel3, 1, 0);
            tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel2.Location = new System.Drawing.Point(3, 3);
            tableLayoutPanel2.Name = "tableLayoutPanel2";
            tableLayoutPanel2.RowCount = 1;
            tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel2.Size = new System.Drawing.Size(342, 47);
            tableLayoutPanel2.TabIndex = 36;
            // 
            // flowLayoutPanel2
            // 
            flowLayoutPanel2.Controls.Add(lblClimateControlTemperature);
            flowLayoutPanel2.Controls.Add(flowLayoutPanel3);
            flowLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            flowLayoutPanel2.Location = new System.Drawing.Point(3, 3);
            flowLayoutPanel2.Name = "flowLayoutPanel2";
            flowLayoutPanel2.Size = new System.Drawing.Size(106, 41);
            flowLayoutPanel2.TabIndex = 37;
            // 
            // lblClimateControlTemperature
            // 
            lblClimateControlTemperature.AutoSize = true;
            lblClimateControlTemperature.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblClimateControlTemperature.Location = new System.Drawing.Point(4, 0);
            lblClimateControlTemperature.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblClimateControlTemperature.Name = "lblClimateControlTemperature";
            lblClimateControlTemperature.Size = new System.Drawing.Size(71, 31);
            lblClimateControlTemperature.TabIndex = 29;
            lblClimateControlTemperature.Text = "25.5";
            // 
            // flowLayoutPanel3
            // 
            flowLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            flowLayoutPanel3.Location = new System.Drawing.Point(3, 34);
            flowLayoutPanel3.Name = "flowLayoutPanel3";
            flowLayoutPanel3.Size = new System.Drawing.Size(200, 0);
            flowLayoutPanel3.TabIndex = 0;
            // 
            // tableLayoutPanel3
            // 
            tableLayoutPanel3.ColumnCount = 3;
            tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 54F));
            tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 82F));
            tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 82F));
            tableLayoutPanel3.Controls.Add(btnClimateControlTargetDown, 0, 0);
            tableLayoutPanel3.Controls.Add(lblClimateControlTarget, 0, 0);
            tableLayoutPanel3.Controls.Add(btnClimateControlTargetUp, 0, 0);
            tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel3.Location = new System.Drawing.Point(115, 3);
            tableLayoutPanel3.Name = "tableLayoutPanel3";
            tableLayoutPanel3.RowCount = 1;
            tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel3.Size = new System.Drawing.Size(224, 41);
            tableLayoutPanel3.TabIndex = 38;
            // 
            // btnClimateControlTargetDown
            // 
            btnClimateControlTargetDown.BackColor = System.Drawing.SystemColors.ButtonFace;
            btnClimateControlTargetDown.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            btnClimateControlTargetDown.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            btnClimateControlTargetDown.Location = new System.Drawing.Point(140, 0);
            btnClimateControlTargetDown.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            btnClimateControlTargetDown.Name = "btnClimateControlTargetDown";
            btnClimateControlTargetDown.Size = new System.Drawing.Size(44, 34);
            btnClimateControlTargetDown.TabIndex = 26;
            btnClimateControlTargetDown.Text = "-";
            btnClimateControlTargetDown.UseVisualStyleBackColor = false;
            btnClimateControlTargetDown.Click += btnClimateControlTargetDown_Click;
            // 
            // lblClimateControlTarget
            // 
            lblClimateControlTarget.AutoSize = true;
            lblClimateControlTarget.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, 0);
            lblClimateControlTarget.Location = new System.Drawing.Point(58, 0);
            lblClimateControlTarget.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblClimateControlTarget.Name = "lblClimateControlTarget";
            lblClimateControlTarget.Size = new System.Drawing.Size(71, 31);
            lblClimateControlTarget.TabIndex = 24;
            lblClimateControlTarget.Text = "25.5";
            // 
            // btnClimateControlTargetUp
            // 
            btnClimateControlTargetUp.BackColor = System.Drawing.SystemColors.ButtonFace;
            btnClimateControlTargetUp.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            btnClimateControlTargetUp.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            btnClimateControlTargetUp.Location = new System.Drawing.Point(4, 0);
            btnClimateControlTargetUp.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            btnClimateControlTargetUp.Name = "btnClimateControlTargetUp";
            btnClimateControlTargetUp.Size = new System.Drawing.Size(44, 34);
            btnClimateControlTargetUp.TabIndex = 25;
            btnClimateControlTargetUp.Text = "+";
            btnClimateControlTargetUp.UseVisualStyleBackColor = false;
            btnClimateControlTargetUp.Click += btnClimateControlTargetUp_Click;
            // 
            // TTClimateControlDiagDevice
            // 
            Controls.Add(grbMain);
            Name = "TTClimateControlDiagDevice";
            Size = new System.Drawing.Size(455, 276);
            grbMain.ResumeLayout(false);
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            grbPower.ResumeLayout(false);
            grbMode.ResumeLayout(false);
            grbPreset.ResumeLayout(false);
            grbFanSpeed.ResumeLayout(false);
            tableLayoutPanel2.ResumeLayout(false);
            flowLayoutPanel2.ResumeLayout(false);
            flowLayoutPanel2.PerformLayout();
            tableLayoutPanel3.ResumeLayout(false);
            tableLayoutPanel3.PerformLayout();
            ResumeLayout(false);
        }

        #endregion
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.GroupBox grbPower;
        private System.Windows.Forms.Button btnClimateControlOn;
        private System.Windows.Forms.Button btnClimateControlOff;
        private System.Windows.Forms.GroupBox grbMode;
        private System.Windows.Forms.Button btnClimateControlDry;
        private System.Windows.Forms.Button btnClimateControlVent;
        private System.Windows.Forms.Button btnClimateControlCool;
        private System.Windows.Forms.Button btnClimateControlHeat;
        private System.Windows.Forms.GroupBox grbPreset;
        private System.Windows.Forms.Button btnClimateControlDay;
        private System.Windows.Forms.Button btnClimateControlNight;
        private System.Windows.Forms.Button btnClimateControlEco;
        private System.Windows.Forms.GroupBox grbFanSpeed;
        private System.Windows.Forms.Button btnClimateControlSpeed2;
        private System.Windows.Forms.Button btnClimateControlSpeed1;
        private System.Windows.Forms.Button btnClimateControlSpeedAuto;
        private System.Windows.Forms.Button btnClimateControlSpeed3;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        private System.Windows.Forms.Label lblClimateControlTemperature;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel3;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.Button btnClimateControlTargetDown;
        private System.Windows.Forms.Label lblClimateControlTarget;
        private System.Windows.Forms.Button btnClimateControlTargetUp;
        private System.Windows.Forms.Label lblUnitValue;
    }
}
