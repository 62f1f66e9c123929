namespace be.cyladex.nbtbase.forms
{
    partial class FormTwoFnc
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormTwoFnc));
            this.grbName = new System.Windows.Forms.GroupBox();
            this.cmbIcon = new System.Windows.Forms.ComboBox();
            this.cmbRoom = new System.Windows.Forms.ComboBox();
            this.txbName = new System.Windows.Forms.TextBox();
            this.lblCategory = new System.Windows.Forms.Label();
            this.lblRoom = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.grbFunction1 = new System.Windows.Forms.GroupBox();
            this.tlpConditions = new System.Windows.Forms.TableLayoutPanel();
            this.tlpLightSensor = new System.Windows.Forms.TableLayoutPanel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.lblLightLevel = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.lblExtraCondition = new System.Windows.Forms.Label();
            this.grbFunction2 = new System.Windows.Forms.GroupBox();
            this.grbOptions = new System.Windows.Forms.GroupBox();
            this.tlpOptions = new System.Windows.Forms.TableLayoutPanel();
            this.cmbSetting0 = new System.Windows.Forms.ComboBox();
            this.cmbSetting1 = new System.Windows.Forms.ComboBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblOption0 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblOption1 = new System.Windows.Forms.Label();
            this.grbFunction3 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.okCancelPanel1 = new be.cyladex.nbtbase.usercontrols.OKCancelPanel();
            this.fncSelector1 = new be.cyladex.nbtbase.usercontrols.FncSelector();
            this.fncsLightSensor = new be.cyladex.nbtbase.usercontrols.FncSelector();
            this.fncSelector2 = new be.cyladex.nbtbase.usercontrols.FncSelector();
            this.fncSelector3 = new be.cyladex.nbtbase.usercontrols.FncSelector();
            this.grbName.SuspendLayout();
            this.grbFunction1.SuspendLayout();
            this.tlpConditions.SuspendLayout();
            this.tlpLightSensor.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.grbFunction2.SuspendLayout();
            this.grbOptions.SuspendLayout();
            this.tlpOptions.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.grbFunction3.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // grbName
            // 
            resources.ApplyResources(this.grbName, "grbName");
            this.grbName.Controls.Add(this.cmbIcon);
            this.grbName.Controls.Add(this.cmbRoom);
            this.grbName.Controls.Add(this.txbName);
            this.grbName.Controls.Add(this.lblCategory);
            this.grbName.Controls.Add(this.lblRoom);
            this.grbName.Controls.Add(this.lblName);
            this.grbName.Name = "grbName";
            this.grbName.TabStop = false;
            // 
            // cmbIcon
            // 
            this.cmbIcon.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cmbIcon, "cmbIcon");
            this.cmbIcon.FormattingEnabled = true;
            this.cmbIcon.Name = "cmbIcon";
            // 
            // cmbRoom
            // 
            this.cmbRoom.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cmbRoom, "cmbRoom");
            this.cmbRoom.FormattingEnabled = true;
            this.cmbRoom.Name = "cmbRoom";
            // 
            // txbName
            // 
            resources.ApplyResources(this.txbName, "txbName");
            this.txbName.Name = "txbName";
            this.txbName.Leave += new System.EventHandler(this.txbName_Leave);
            // 
            // lblCategory
            // 
            resources.ApplyResources(this.lblCategory, "lblCategory");
            this.lblCategory.Name = "lblCategory";
            // 
            // lblRoom
            // 
            resources.ApplyResources(this.lblRoom, "lblRoom");
            this.lblRoom.Name = "lblRoom";
            // 
            // lblName
            // 
            resources.ApplyResources(this.lblName, "lblName");
            this.lblName.Name = "lblName";
            // 
            // grbFunction1
            // 
            resources.ApplyResources(this.grbFunction1, "grbFunction1");
            this.grbFunction1.Controls.Add(this.tlpConditions);
            this.grbFunction1.Name = "grbFunction1";
            this.grbFunction1.TabStop = false;
            // 
            // tlpConditions
            // 
            resources.ApplyResources(this.tlpConditions, "tlpConditions");
            this.tlpConditions.Controls.Add(this.fncSelector1, 0, 1);
            this.tlpConditions.Controls.Add(this.tlpLightSensor, 0, 0);
            this.tlpConditions.Name = "tlpConditions";
            // 
            // tlpLightSensor
            // 
            resources.ApplyResources(this.tlpLightSensor, "tlpLightSensor");
            this.tlpLightSensor.Controls.Add(this.panel3, 0, 0);
            this.tlpLightSensor.Controls.Add(this.fncsLightSensor, 0, 1);
            this.tlpLightSensor.Controls.Add(this.panel4, 0, 2);
            this.tlpLightSensor.Name = "tlpLightSensor";
            // 
            // panel3
            // 
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Controls.Add(this.lblLightLevel);
            this.panel3.Name = "panel3";
            // 
            // lblLightLevel
            // 
            resources.ApplyResources(this.lblLightLevel, "lblLightLevel");
            this.lblLightLevel.Name = "lblLightLevel";
            // 
            // panel4
            // 
            resources.ApplyResources(this.panel4, "panel4");
            this.panel4.Controls.Add(this.lblExtraCondition);
            this.panel4.Name = "panel4";
            // 
            // lblExtraCondition
            // 
            resources.ApplyResources(this.lblExtraCondition, "lblExtraCondition");
            this.lblExtraCondition.Name = "lblExtraCondition";
            // 
            // grbFunction2
            // 
            resources.ApplyResources(this.grbFunction2, "grbFunction2");
            this.grbFunction2.Controls.Add(this.fncSelector2);
            this.grbFunction2.Name = "grbFunction2";
            this.grbFunction2.TabStop = false;
            // 
            // grbOptions
            // 
            resources.ApplyResources(this.grbOptions, "grbOptions");
            this.grbOptions.Controls.Add(this.tlpOptions);
            this.grbOptions.Name = "grbOptions";
            this.grbOptions.TabStop = false;
            // 
            // tlpOptions
            // 
            resources.ApplyResources(this.tlpOptions, "tlpOptions");
            this.tlpOptions.Controls.Add(this.dateTimePicker1, 2, 1);
            this.tlpOptions.Controls.Add(this.cmbSetting0, 1, 0);
            this.tlpOptions.Controls.Add(this.cmbSetting1, 1, 1);
            this.tlpOptions.Controls.Add(this.panel1, 0, 0);
            this.tlpOptions.Controls.Add(this.panel2, 0, 1);
            this.tlpOptions.Name = "tlpOptions";
            // 
            // cmbSetting0
            // 
            resources.ApplyResources(this.cmbSetting0, "cmbSetting0");
            this.cmbSetting0.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSetting0.FormattingEnabled = true;
            this.cmbSetting0.Name = "cmbSetting0";
            this.cmbSetting0.SelectedIndexChanged += new System.EventHandler(this.cmbSetting0_SelectedIndexChanged);
            // 
            // cmbSetting1
            // 
            resources.ApplyResources(this.cmbSetting1, "cmbSetting1");
            this.cmbSetting1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSetting1.FormattingEnabled = true;
            this.cmbSetting1.Name = "cmbSetting1";
            this.cmbSetting1.SelectedIndexChanged += new System.EventHandler(this.cmbSetting1_SelectedIndexChanged);
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.lblOption0);
            this.panel1.Name = "panel1";
            // 
            // lblOption0
            // 
            resources.ApplyResources(this.lblOption0, "lblOption0");
            this.lblOption0.Name = "lblOption0";
            // 
            // panel2
            // 
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Controls.Add(this.lblOption1);
            this.panel2.Name = "panel2";
            // 
            // lblOption1
            // 
            resources.ApplyResources(this.lblOption1, "lblOption1");
            this.lblOption1.Name = "lblOption1";
            // 
            // grbFunction3
            // 
            resources.ApplyResources(this.grbFunction3, "grbFunction3");
            this.grbFunction3.Controls.Add(this.fncSelector3);
            this.grbFunction3.Name = "grbFunction3";
            this.grbFunction3.TabStop = false;
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.grbName, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.grbFunction1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.grbOptions, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.grbFunction2, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.grbFunction3, 0, 3);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // toolTip1
            // 
            this.toolTip1.AutoPopDelay = 15000;
            this.toolTip1.InitialDelay = 500;
            this.toolTip1.ReshowDelay = 100;
            // 
            // dateTimePicker1
            // 
            resources.ApplyResources(this.dateTimePicker1, "dateTimePicker1");
            this.dateTimePicker1.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePicker1.MaxDate = new System.DateTime(2000, 2, 1, 0, 0, 0, 0);
            this.dateTimePicker1.MinDate = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.ShowUpDown = true;
            this.dateTimePicker1.Value = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            // 
            // okCancelPanel1
            // 
            resources.ApplyResources(this.okCancelPanel1, "okCancelPanel1");
            this.okCancelPanel1.CancelVisible = true;
            this.okCancelPanel1.Name = "okCancelPanel1";
            this.okCancelPanel1.OKButtonText = "OK";
            // 
            // fncSelector1
            // 
            this.fncSelector1.ColorVisible = false;
            this.fncSelector1.DelayVisible = false;
            this.fncSelector1.FadeEnabled = false;
            this.fncSelector1.FncSelectorMode = be.cyladex.nbtbase.usercontrols.FncSelectorMode.Regular;
            this.fncSelector1.Function = null;
            this.fncSelector1.InputSource = be.cyladex.nbtbase.constants.InputSource.Device;
            this.fncSelector1.LayOut = "SingleLine";
            this.fncSelector1.LevelVisible = true;
            resources.ApplyResources(this.fncSelector1, "fncSelector1");
            this.fncSelector1.Name = "fncSelector1";
            this.fncSelector1.ParentDevice = null;
            this.fncSelector1.RequiredCondition = null;
            this.fncSelector1.ValidDevices = null;
            // 
            // fncsLightSensor
            // 
            resources.ApplyResources(this.fncsLightSensor, "fncsLightSensor");
            this.fncsLightSensor.ColorVisible = false;
            this.fncsLightSensor.DelayVisible = false;
            this.fncsLightSensor.FadeEnabled = false;
            this.fncsLightSensor.FncSelectorMode = be.cyladex.nbtbase.usercontrols.FncSelectorMode.Regular;
            this.fncsLightSensor.Function = null;
            this.fncsLightSensor.InputSource = be.cyladex.nbtbase.constants.InputSource.Device;
            this.fncsLightSensor.LayOut = "SensorLevel";
            this.fncsLightSensor.LevelVisible = true;
            this.fncsLightSensor.Name = "fncsLightSensor";
            this.fncsLightSensor.ParentDevice = null;
            this.fncsLightSensor.RequiredCondition = be.cyladex.nbtbase.constants.ConditionPropertie.Light;
            this.fncsLightSensor.ValidDevices = null;
            // 
            // fncSelector2
            // 
            this.fncSelector2.ColorVisible = false;
            this.fncSelector2.DelayVisible = false;
            this.fncSelector2.FadeEnabled = false;
            this.fncSelector2.FncSelectorMode = be.cyladex.nbtbase.usercontrols.FncSelectorMode.Regular;
            this.fncSelector2.Function = null;
            this.fncSelector2.InputSource = be.cyladex.nbtbase.constants.InputSource.Device;
            this.fncSelector2.LayOut = "SingleLine";
            this.fncSelector2.LevelVisible = true;
            resources.ApplyResources(this.fncSelector2, "fncSelector2");
            this.fncSelector2.Name = "fncSelector2";
            this.fncSelector2.ParentDevice = null;
            this.fncSelector2.RequiredCondition = null;
            this.fncSelector2.ValidDevices = null;
            // 
            // fncSelector3
            // 
            this.fncSelector3.ColorVisible = false;
            this.fncSelector3.DelayVisible = false;
            this.fncSelector3.FadeEnabled = false;
            this.fncSelector3.FncSelectorMode = be.cyladex.nbtbase.usercontrols.FncSelectorMode.Regular;
            this.fncSelector3.Function = null;
            this.fncSelector3.InputSource = be.cyladex.nbtbase.constants.InputSource.Device;
            this.fncSelector3.LayOut = "SingleLine";
            this.fncSelector3.LevelVisible = true;
            resources.ApplyResources(this.fncSelector3, "fncSelector3");
            this.fncSelector3.Name = "fncSelector3";
            this.fncSelector3.ParentDevice = null;
            this.fncSelector3.RequiredCondition = null;
            this.fncSelector3.ValidDevices = null;
            // 
            // FormTwoFnc
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.okCancelPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormTwoFnc";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.grbName.ResumeLayout(false);
            this.grbName.PerformLayout();
            this.grbFunction1.ResumeLayout(false);
            this.grbFunction1.PerformLayout();
            this.tlpConditions.ResumeLayout(false);
            this.tlpConditions.PerformLayout();
            this.tlpLightSensor.ResumeLayout(false);
            this.tlpLightSensor.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.grbFunction2.ResumeLayout(false);
            this.grbOptions.ResumeLayout(false);
            this.grbOptions.PerformLayout();
            this.tlpOptions.ResumeLayout(false);
            this.tlpOptions.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.grbFunction3.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.GroupBox grbName;
        private System.Windows.Forms.ComboBox cmbIcon;
        private System.Windows.Forms.ComboBox cmbRoom;
        private System.Windows.Forms.Label lblCategory;
        private System.Windows.Forms.TextBox txbName;
        private System.Windows.Forms.Label lblRoom;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.GroupBox grbFunction1;
        private System.Windows.Forms.GroupBox grbFunction2;
        private System.Windows.Forms.GroupBox grbOptions;
        private System.Windows.Forms.ComboBox cmbSetting1;
        private System.Windows.Forms.ComboBox cmbSetting0;
        private System.Windows.Forms.Label lblOption1;
        private System.Windows.Forms.Label lblOption0;
        private System.Windows.Forms.GroupBox grbFunction3;
        private be.cyladex.nbtbase.usercontrols.FncSelector fncSelector1;
        private be.cyladex.nbtbase.usercontrols.FncSelector fncSelector2;
        private be.cyladex.nbtbase.usercontrols.FncSelector fncSelector3;
        private be.cyladex.nbtbase.usercontrols.OKCancelPanel okCancelPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tlpOptions;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.TableLayoutPanel tlpConditions;
        private System.Windows.Forms.TableLayoutPanel tlpLightSensor;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label lblLightLevel;
        private be.cyladex.nbtbase.usercontrols.FncSelector fncsLightSensor;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label lblExtraCondition;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.DateTimePicker dateTimePicker1;
    }
}
