namespace be.cyladex.nbtbase.forms
{
    partial class FormCLC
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormCLC));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.grbDisplayHeader = new System.Windows.Forms.GroupBox();
            this.displayHeader = new be.cyladex.nbtbase.forms.gui.InterfaceFunctionDisplayHeader();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.tabMain = new System.Windows.Forms.TabControl();
            this.tbPageBasic = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.tblHeader = new System.Windows.Forms.TableLayoutPanel();
            this.cmbApplication = new System.Windows.Forms.ComboBox();
            this.lblApplication = new System.Windows.Forms.Label();
            this.lblDefaultTarget = new System.Windows.Forms.Label();
            this.upDefaultTarget = new System.Windows.Forms.DomainUpDown();
            this.lblLightSensor = new System.Windows.Forms.Label();
            this.lblSensorLocation = new System.Windows.Forms.Label();
            this.cmbLightSensor = new System.Windows.Forms.ComboBox();
            this.cmbSensorLocation = new System.Windows.Forms.ComboBox();
            this.grbArea1 = new System.Windows.Forms.GroupBox();
            this.fncArea1 = new be.cyladex.nbtbase.usercontrols.FncSelectorCLCArea();
            this.grbArea2 = new System.Windows.Forms.GroupBox();
            this.fncArea2 = new be.cyladex.nbtbase.usercontrols.FncSelectorCLCArea();
            this.grbArea3 = new System.Windows.Forms.GroupBox();
            this.fncArea3 = new be.cyladex.nbtbase.usercontrols.FncSelectorCLCArea();
            this.tbPageOptions = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.grbSafetyMode = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.lblSafetyStandbyDelayTime = new System.Windows.Forms.Label();
            this.lblSafetyStandyTarget = new System.Windows.Forms.Label();
            this.chkActiveSafetyMode = new System.Windows.Forms.CheckBox();
            this.chkSwitchSafetyOff = new System.Windows.Forms.CheckBox();
            this.dtSafetyStandbyDelayTime = new System.Windows.Forms.DateTimePicker();
            this.upSafetyStandbyTarget = new System.Windows.Forms.DomainUpDown();
            this.grbWalkTrough = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel8 = new System.Windows.Forms.TableLayoutPanel();
            this.lblDetectionTime = new System.Windows.Forms.Label();
            this.dtWalkthroughDetectionTime = new System.Windows.Forms.DateTimePicker();
            this.chkActivateWalkTrough = new System.Windows.Forms.CheckBox();
            this.dtWalkthroughDelayTime = new System.Windows.Forms.DateTimePicker();
            this.lblWalkthroughDelayTime = new System.Windows.Forms.Label();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.chkCLCAlwaysOn = new System.Windows.Forms.CheckBox();
            this.chkCLCOff = new System.Windows.Forms.CheckBox();
            this.tableLayoutPanel7 = new System.Windows.Forms.TableLayoutPanel();
            this.lblPIDControl = new System.Windows.Forms.Label();
            this.cmbPidControl = new System.Windows.Forms.ComboBox();
            this.tableLayoutPanel9 = new System.Windows.Forms.TableLayoutPanel();
            this.dtGeneralDelayTime = new System.Windows.Forms.DateTimePicker();
            this.lblGeneralDelayTime = new System.Windows.Forms.Label();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.tableLayoutPanel1.SuspendLayout();
            this.grbDisplayHeader.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tabMain.SuspendLayout();
            this.tbPageBasic.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.tblHeader.SuspendLayout();
            this.grbArea1.SuspendLayout();
            this.grbArea2.SuspendLayout();
            this.grbArea3.SuspendLayout();
            this.tbPageOptions.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.grbSafetyMode.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            this.grbWalkTrough.SuspendLayout();
            this.tableLayoutPanel8.SuspendLayout();
            this.tableLayoutPanel6.SuspendLayout();
            this.tableLayoutPanel7.SuspendLayout();
            this.tableLayoutPanel9.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.grbDisplayHeader, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // grbDisplayHeader
            // 
            this.grbDisplayHeader.Controls.Add(this.displayHeader);
            resources.ApplyResources(this.grbDisplayHeader, "grbDisplayHeader");
            this.grbDisplayHeader.Name = "grbDisplayHeader";
            this.grbDisplayHeader.TabStop = false;
            // 
            // displayHeader
            // 
            resources.ApplyResources(this.displayHeader, "displayHeader");
            this.displayHeader.Name = "displayHeader";
            this.displayHeader.ScreenDevice = null;
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.tabMain, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.flowLayoutPanel1, 0, 1);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // tabMain
            // 
            this.tabMain.Controls.Add(this.tbPageBasic);
            this.tabMain.Controls.Add(this.tbPageOptions);
            resources.ApplyResources(this.tabMain, "tabMain");
            this.tabMain.Name = "tabMain";
            this.tabMain.SelectedIndex = 0;
            // 
            // tbPageBasic
            // 
            this.tbPageBasic.Controls.Add(this.tableLayoutPanel3);
            resources.ApplyResources(this.tbPageBasic, "tbPageBasic");
            this.tbPageBasic.Name = "tbPageBasic";
            this.tbPageBasic.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel3
            // 
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel3.Controls.Add(this.tblHeader, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.grbArea1, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.grbArea2, 0, 2);
            this.tableLayoutPanel3.Controls.Add(this.grbArea3, 0, 3);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // tblHeader
            // 
            resources.ApplyResources(this.tblHeader, "tblHeader");
            this.tblHeader.Controls.Add(this.cmbApplication, 1, 1);
            this.tblHeader.Controls.Add(this.lblApplication, 0, 1);
            this.tblHeader.Controls.Add(this.lblDefaultTarget, 0, 0);
            this.tblHeader.Controls.Add(this.upDefaultTarget, 1, 0);
            this.tblHeader.Controls.Add(this.lblLightSensor, 2, 0);
            this.tblHeader.Controls.Add(this.lblSensorLocation, 2, 1);
            this.tblHeader.Controls.Add(this.cmbLightSensor, 3, 0);
            this.tblHeader.Controls.Add(this.cmbSensorLocation, 3, 1);
            this.tblHeader.Name = "tblHeader";
            // 
            // cmbApplication
            // 
            resources.ApplyResources(this.cmbApplication, "cmbApplication");
            this.cmbApplication.FormattingEnabled = true;
            this.cmbApplication.Name = "cmbApplication";
            this.cmbApplication.SelectedValueChanged += new System.EventHandler(this.cmbApplication_SelectedValueChanged);
            // 
            // lblApplication
            // 
            resources.ApplyResources(this.lblApplication, "lblApplication");
            this.lblApplication.Name = "lblApplication";
            // 
            // lblDefaultTarget
            // 
            resources.ApplyResources(this.lblDefaultTarget, "lblDefaultTarget");
            this.lblDefaultTarget.Name = "lblDefaultTarget";
            // 
            // upDefaultTarget
            // 
            resources.ApplyResources(this.upDefaultTarget, "upDefaultTarget");
            this.upDefaultTarget.Name = "upDefaultTarget";
            this.upDefaultTarget.SelectedItemChanged += new System.EventHandler(this.upDefaultTarget_SelectedItemChanged);
            // 
            // lblLightSensor
            // 
            resources.ApplyResources(this.lblLightSensor, "lblLightSensor");
            this.lblLightSensor.Name = "lblLightSensor";
            // 
            // lblSensorLocation
            // 
            resources.ApplyResources(this.lblSensorLocation, "lblSensorLocation");
            this.lblSensorLocation.Name = "lblSensorLocation";
            // 
            // cmbLightSensor
            // 
            resources.ApplyResources(this.cmbLightSensor, "cmbLightSensor");
            this.cmbLightSensor.FormattingEnabled = true;
            this.cmbLightSensor.Name = "cmbLightSensor";
            this.cmbLightSensor.SelectedValueChanged += new System.EventHandler(this.cmbLightSensor_SelectedValueChanged);
            // 
            // cmbSensorLocation
            // 
            resources.ApplyResources(this.cmbSensorLocation, "cmbSensorLocation");
            this.cmbSensorLocation.FormattingEnabled = true;
            this.cmbSensorLocation.Name = "cmbSensorLocation";
            this.cmbSensorLocation.SelectedValueChanged += new System.EventHandler(this.cmbSensorLocation_SelectedValueChanged);
            // 
            // grbArea1
            // 
            this.grbArea1.Controls.Add(this.fncArea1);
            resources.ApplyResources(this.grbArea1, "grbArea1");
            this.grbArea1.Name = "grbArea1";
            this.grbArea1.TabStop = false;
            // 
            // fncArea1
            // 
            this.fncArea1.ClcCorrectionMode = 0;
            this.fncArea1.CorrectionLevel = 0;
            resources.ApplyResources(this.fncArea1, "fncArea1");
            this.fncArea1.Name = "fncArea1";
            // 
            // grbArea2
            // 
            this.grbArea2.Controls.Add(this.fncArea2);
            resources.ApplyResources(this.grbArea2, "grbArea2");
            this.grbArea2.Name = "grbArea2";
            this.grbArea2.TabStop = false;
            // 
            // fncArea2
            // 
            this.fncArea2.ClcCorrectionMode = 0;
            this.fncArea2.CorrectionLevel = 0;
            resources.ApplyResources(this.fncArea2, "fncArea2");
            this.fncArea2.Name = "fncArea2";
            // 
            // grbArea3
            // 
            this.grbArea3.Controls.Add(this.fncArea3);
            resources.ApplyResources(this.grbArea3, "grbArea3");
            this.grbArea3.Name = "grbArea3";
            this.grbArea3.TabStop = false;
            // 
            // fncArea3
            // 
            this.fncArea3.ClcCorrectionMode = 0;
            this.fncArea3.CorrectionLevel = 0;
            resources.ApplyResources(this.fncArea3, "fncArea3");
            this.fncArea3.Name = "fncArea3";
            // 
            // tbPageOptions
            // 
            this.tbPageOptions.Controls.Add(this.tableLayoutPanel4);
            resources.ApplyResources(this.tbPageOptions, "tbPageOptions");
            this.tbPageOptions.Name = "tbPageOptions";
            this.tbPageOptions.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel4
            // 
            resources.ApplyResources(this.tableLayoutPanel4, "tableLayoutPanel4");
            this.tableLayoutPanel4.Controls.Add(this.grbSafetyMode, 0, 2);
            this.tableLayoutPanel4.Controls.Add(this.grbWalkTrough, 0, 1);
            this.tableLayoutPanel4.Controls.Add(this.tableLayoutPanel6, 0, 3);
            this.tableLayoutPanel4.Controls.Add(this.tableLayoutPanel7, 0, 4);
            this.tableLayoutPanel4.Controls.Add(this.tableLayoutPanel9, 0, 0);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            // 
            // grbSafetyMode
            // 
            this.grbSafetyMode.Controls.Add(this.tableLayoutPanel5);
            resources.ApplyResources(this.grbSafetyMode, "grbSafetyMode");
            this.grbSafetyMode.Name = "grbSafetyMode";
            this.grbSafetyMode.TabStop = false;
            // 
            // tableLayoutPanel5
            // 
            resources.ApplyResources(this.tableLayoutPanel5, "tableLayoutPanel5");
            this.tableLayoutPanel5.Controls.Add(this.lblSafetyStandbyDelayTime, 1, 1);
            this.tableLayoutPanel5.Controls.Add(this.lblSafetyStandyTarget, 1, 0);
            this.tableLayoutPanel5.Controls.Add(this.chkActiveSafetyMode, 0, 0);
            this.tableLayoutPanel5.Controls.Add(this.chkSwitchSafetyOff, 0, 1);
            this.tableLayoutPanel5.Controls.Add(this.dtSafetyStandbyDelayTime, 2, 1);
            this.tableLayoutPanel5.Controls.Add(this.upSafetyStandbyTarget, 2, 0);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            // 
            // lblSafetyStandbyDelayTime
            // 
            resources.ApplyResources(this.lblSafetyStandbyDelayTime, "lblSafetyStandbyDelayTime");
            this.lblSafetyStandbyDelayTime.Name = "lblSafetyStandbyDelayTime";
            // 
            // lblSafetyStandyTarget
            // 
            resources.ApplyResources(this.lblSafetyStandyTarget, "lblSafetyStandyTarget");
            this.lblSafetyStandyTarget.Name = "lblSafetyStandyTarget";
            // 
            // chkActiveSafetyMode
            // 
            resources.ApplyResources(this.chkActiveSafetyMode, "chkActiveSafetyMode");
            this.chkActiveSafetyMode.Name = "chkActiveSafetyMode";
            this.chkActiveSafetyMode.UseVisualStyleBackColor = true;
            this.chkActiveSafetyMode.CheckedChanged += new System.EventHandler(this.chkActiveSafetyMode_CheckedChanged);
            // 
            // chkSwitchSafetyOff
            // 
            resources.ApplyResources(this.chkSwitchSafetyOff, "chkSwitchSafetyOff");
            this.chkSwitchSafetyOff.Name = "chkSwitchSafetyOff";
            this.chkSwitchSafetyOff.UseVisualStyleBackColor = true;
            this.chkSwitchSafetyOff.CheckedChanged += new System.EventHandler(this.chkSwitchSafetyOff_CheckedChanged);
            // 
            // dtSafetyStandbyDelayTime
            // 
            resources.ApplyResources(this.dtSafetyStandbyDelayTime, "dtSafetyStandbyDelayTime");
            this.dtSafetyStandbyDelayTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtSafetyStandbyDelayTime.MaxDate = new System.DateTime(2000, 1, 3, 0, 0, 0, 0);
            this.dtSafetyStandbyDelayTime.MinDate = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            this.dtSafetyStandbyDelayTime.Name = "dtSafetyStandbyDelayTime";
            this.dtSafetyStandbyDelayTime.ShowUpDown = true;
            this.dtSafetyStandbyDelayTime.Value = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            this.dtSafetyStandbyDelayTime.ValueChanged += new System.EventHandler(this.dtSafetyStandbyDelayTime_ValueChanged);
            // 
            // upSafetyStandbyTarget
            // 
            resources.ApplyResources(this.upSafetyStandbyTarget, "upSafetyStandbyTarget");
            this.upSafetyStandbyTarget.Name = "upSafetyStandbyTarget";
            this.upSafetyStandbyTarget.SelectedItemChanged += new System.EventHandler(this.upSafetyStandbyTarget_SelectedItemChanged);
            // 
            // grbWalkTrough
            // 
            this.grbWalkTrough.Controls.Add(this.tableLayoutPanel8);
            resources.ApplyResources(this.grbWalkTrough, "grbWalkTrough");
            this.grbWalkTrough.Name = "grbWalkTrough";
            this.grbWalkTrough.TabStop = false;
            // 
            // tableLayoutPanel8
            // 
            resources.ApplyResources(this.tableLayoutPanel8, "tableLayoutPanel8");
            this.tableLayoutPanel8.Controls.Add(this.lblDetectionTime, 1, 0);
            this.tableLayoutPanel8.Controls.Add(this.dtWalkthroughDetectionTime, 2, 0);
            this.tableLayoutPanel8.Controls.Add(this.chkActivateWalkTrough, 0, 0);
            this.tableLayoutPanel8.Controls.Add(this.dtWalkthroughDelayTime, 2, 1);
            this.tableLayoutPanel8.Controls.Add(this.lblWalkthroughDelayTime, 1, 1);
            this.tableLayoutPanel8.Name = "tableLayoutPanel8";
            // 
            // lblDetectionTime
            // 
            resources.ApplyResources(this.lblDetectionTime, "lblDetectionTime");
            this.lblDetectionTime.Name = "lblDetectionTime";
            // 
            // dtWalkthroughDetectionTime
            // 
            resources.ApplyResources(this.dtWalkthroughDetectionTime, "dtWalkthroughDetectionTime");
            this.dtWalkthroughDetectionTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtWalkthroughDetectionTime.MaxDate = new System.DateTime(2000, 1, 3, 0, 0, 0, 0);
            this.dtWalkthroughDetectionTime.MinDate = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            this.dtWalkthroughDetectionTime.Name = "dtWalkthroughDetectionTime";
            this.dtWalkthroughDetectionTime.ShowUpDown = true;
            this.dtWalkthroughDetectionTime.Value = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            this.dtWalkthroughDetectionTime.ValueChanged += new System.EventHandler(this.dtWalkthroughDetectionTime_ValueChanged);
            // 
            // chkActivateWalkTrough
            // 
            resources.ApplyResources(this.chkActivateWalkTrough, "chkActivateWalkTrough");
            this.chkActivateWalkTrough.Name = "chkActivateWalkTrough";
            this.chkActivateWalkTrough.UseVisualStyleBackColor = true;
            this.chkActivateWalkTrough.CheckedChanged += new System.EventHandler(this.chkActivateWalkTrough_CheckedChanged);
            // 
            // dtWalkthroughDelayTime
            // 
            resources.ApplyResources(this.dtWalkthroughDelayTime, "dtWalkthroughDelayTime");
            this.dtWalkthroughDelayTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtWalkthroughDelayTime.MaxDate = new System.DateTime(2000, 1, 3, 0, 0, 0, 0);
            this.dtWalkthroughDelayTime.MinDate = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            this.dtWalkthroughDelayTime.Name = "dtWalkthroughDelayTime";
            this.dtWalkthroughDelayTime.ShowUpDown = true;
            this.dtWalkthroughDelayTime.Value = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            this.dtWalkthroughDelayTime.ValueChanged += new System.EventHandler(this.dtWalkthroughDelayTime_ValueChanged);
            // 
            // lblWalkthroughDelayTime
            // 
            resources.ApplyResources(this.lblWalkthroughDelayTime, "lblWalkthroughDelayTime");
            this.lblWalkthroughDelayTime.Name = "lblWalkthroughDelayTime";
            // 
            // tableLayoutPanel6
            // 
            resources.ApplyResources(this.tableLayoutPanel6, "tableLayoutPanel6");
            this.tableLayoutPanel6.Controls.Add(this.chkCLCAlwaysOn, 0, 0);
            this.tableLayoutPanel6.Controls.Add(this.chkCLCOff, 0, 1);
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            // 
            // chkCLCAlwaysOn
            // 
            resources.ApplyResources(this.chkCLCAlwaysOn, "chkCLCAlwaysOn");
            this.chkCLCAlwaysOn.Name = "chkCLCAlwaysOn";
            this.chkCLCAlwaysOn.UseVisualStyleBackColor = true;
            this.chkCLCAlwaysOn.CheckedChanged += new System.EventHandler(this.chkCLCAlwaysOn_CheckedChanged);
            // 
            // chkCLCOff
            // 
            resources.ApplyResources(this.chkCLCOff, "chkCLCOff");
            this.chkCLCOff.Name = "chkCLCOff";
            this.chkCLCOff.UseVisualStyleBackColor = true;
            this.chkCLCOff.CheckedChanged += new System.EventHandler(this.chkCLCOff_CheckedChanged);
            // 
            // tableLayoutPanel7
            // 
            resources.ApplyResources(this.tableLayoutPanel7, "tableLayoutPanel7");
            this.tableLayoutPanel7.Controls.Add(this.lblPIDControl, 0, 0);
            this.tableLayoutPanel7.Controls.Add(this.cmbPidControl, 1, 0);
            this.tableLayoutPanel7.Name = "tableLayoutPanel7";
            // 
            // lblPIDControl
            // 
            resources.ApplyResources(this.lblPIDControl, "lblPIDControl");
            this.lblPIDControl.Name = "lblPIDControl";
            // 
            // cmbPidControl
            // 
            resources.ApplyResources(this.cmbPidControl, "cmbPidControl");
            this.cmbPidControl.FormattingEnabled = true;
            this.cmbPidControl.Name = "cmbPidControl";
            this.cmbPidControl.SelectedValueChanged += new System.EventHandler(this.cmbPidControl_SelectedValueChanged);
            // 
            // tableLayoutPanel9
            // 
            resources.ApplyResources(this.tableLayoutPanel9, "tableLayoutPanel9");
            this.tableLayoutPanel9.Controls.Add(this.dtGeneralDelayTime, 0, 0);
            this.tableLayoutPanel9.Controls.Add(this.lblGeneralDelayTime, 0, 0);
            this.tableLayoutPanel9.Name = "tableLayoutPanel9";
            // 
            // dtGeneralDelayTime
            // 
            resources.ApplyResources(this.dtGeneralDelayTime, "dtGeneralDelayTime");
            this.dtGeneralDelayTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtGeneralDelayTime.MaxDate = new System.DateTime(2000, 1, 3, 0, 0, 0, 0);
            this.dtGeneralDelayTime.MinDate = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            this.dtGeneralDelayTime.Name = "dtGeneralDelayTime";
            this.dtGeneralDelayTime.ShowUpDown = true;
            this.dtGeneralDelayTime.Value = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            this.dtGeneralDelayTime.ValueChanged += new System.EventHandler(this.dtGeneralDelayTime_ValueChanged);
            // 
            // lblGeneralDelayTime
            // 
            resources.ApplyResources(this.lblGeneralDelayTime, "lblGeneralDelayTime");
            this.lblGeneralDelayTime.Name = "lblGeneralDelayTime";
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.btnCancel);
            this.flowLayoutPanel1.Controls.Add(this.btnOk);
            resources.ApplyResources(this.flowLayoutPanel1, "flowLayoutPanel1");
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.Name = "btnOk";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // FormCLC
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormCLC";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.tableLayoutPanel1.ResumeLayout(false);
            this.grbDisplayHeader.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tabMain.ResumeLayout(false);
            this.tbPageBasic.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tblHeader.ResumeLayout(false);
            this.tblHeader.PerformLayout();
            this.grbArea1.ResumeLayout(false);
            this.grbArea2.ResumeLayout(false);
            this.grbArea3.ResumeLayout(false);
            this.tbPageOptions.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.grbSafetyMode.ResumeLayout(false);
            this.tableLayoutPanel5.ResumeLayout(false);
            this.tableLayoutPanel5.PerformLayout();
            this.grbWalkTrough.ResumeLayout(false);
            this.tableLayoutPanel8.ResumeLayout(false);
            this.tableLayoutPanel8.PerformLayout();
            this.tableLayoutPanel6.ResumeLayout(false);
            this.tableLayoutPanel6.PerformLayout();
            this.tableLayoutPanel7.ResumeLayout(false);
            this.tableLayoutPanel7.PerformLayout();
            this.tableLayoutPanel9.ResumeLayout(false);
            this.tableLayoutPanel9.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.GroupBox grbDisplayHeader;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.TabControl tabMain;
        private System.Windows.Forms.TabPage tbPageBasic;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.GroupBox grbArea1;
        private System.Windows.Forms.TabPage tbPageOptions;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.GroupBox grbArea2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.GroupBox grbSafetyMode;
        private System.Windows.Forms.GroupBox grbWalkTrough;
        private be.cyladex.nbtbase.usercontrols.FncSelectorCLCArea fncArea1;
        private be.cyladex.nbtbase.usercontrols.FncSelectorCLCArea fncArea2;
        private System.Windows.Forms.GroupBox grbArea3;
        private be.cyladex.nbtbase.usercontrols.FncSelectorCLCArea fncArea3;
        private System.Windows.Forms.TableLayoutPanel tblHeader;
        private System.Windows.Forms.ComboBox cmbApplication;
        private System.Windows.Forms.Label lblApplication;
        private System.Windows.Forms.Label lblDefaultTarget;
        private System.Windows.Forms.DomainUpDown upDefaultTarget;
        private System.Windows.Forms.Label lblLightSensor;
        private System.Windows.Forms.Label lblSensorLocation;
        private System.Windows.Forms.ComboBox cmbLightSensor;
        private System.Windows.Forms.ComboBox cmbSensorLocation;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private System.Windows.Forms.CheckBox chkActiveSafetyMode;
        private System.Windows.Forms.CheckBox chkSwitchSafetyOff;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel8;
        private System.Windows.Forms.CheckBox chkActivateWalkTrough;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
        private System.Windows.Forms.CheckBox chkCLCAlwaysOn;
        private System.Windows.Forms.CheckBox chkCLCOff;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel7;
        private System.Windows.Forms.Label lblPIDControl;
        private System.Windows.Forms.ComboBox cmbPidControl;
        private System.Windows.Forms.Label lblSafetyStandbyDelayTime;
        private System.Windows.Forms.Label lblSafetyStandyTarget;
        private System.Windows.Forms.DateTimePicker dtSafetyStandbyDelayTime;
        private System.Windows.Forms.DomainUpDown upSafetyStandbyTarget;
        private System.Windows.Forms.Label lblDetectionTime;
        private System.Windows.Forms.DateTimePicker dtWalkthroughDetectionTime;
        private System.Windows.Forms.DateTimePicker dtWalkthroughDelayTime;
        private System.Windows.Forms.Label lblWalkthroughDelayTime;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel9;
        private System.Windows.Forms.DateTimePicker dtGeneralDelayTime;
        private System.Windows.Forms.Label lblGeneralDelayTime;
        private be.cyladex.nbtbase.forms.gui.InterfaceFunctionDisplayHeader displayHeader;
    }
}
