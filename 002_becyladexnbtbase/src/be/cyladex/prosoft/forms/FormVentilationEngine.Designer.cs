namespace be.cyladex.prosoft.forms
{
    partial class FormVentilationEngine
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormVentilationEngine));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.grbDisplayHeader = new System.Windows.Forms.GroupBox();
            this.interfaceFunctionDisplayHeader1 = new be.cyladex.nbtbase.forms.gui.InterfaceFunctionDisplayHeader();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.fncSelector1 = new be.cyladex.nbtbase.usercontrols.FncSelector();
            this.grbAirqualitySensor = new System.Windows.Forms.GroupBox();
            this.tblSensors = new System.Windows.Forms.TableLayoutPanel();
            this.healthSensorControl1 = new be.cyladex.prosoft.usercontrols.HealthSensorControl();
            this.panel1 = new System.Windows.Forms.Panel();
            this.cmbSensors = new System.Windows.Forms.ComboBox();
            this.lblSelectMultiSensor = new System.Windows.Forms.Label();
            this.btnEdit = new System.Windows.Forms.Button();
            this.rdbUseExising = new System.Windows.Forms.RadioButton();
            this.rdbDefinalNew = new System.Windows.Forms.RadioButton();
            this.pnlExistingSensor = new System.Windows.Forms.Panel();
            this.pnlSuccessBorder = new System.Windows.Forms.Panel();
            this.pnlSuccess = new System.Windows.Forms.Panel();
            this.tblCurrentSourceSummary = new System.Windows.Forms.TableLayoutPanel();
            this.pctParticlesSensorIncluded = new System.Windows.Forms.PictureBox();
            this.pctHumiditySensorIncluded = new System.Windows.Forms.PictureBox();
            this.pctCO2SensorIncluded = new System.Windows.Forms.PictureBox();
            this.lblParticlesSensorName = new System.Windows.Forms.Label();
            this.lblHumiditySensorName = new System.Windows.Forms.Label();
            this.lblCO2SensorName = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.picCheckMark = new System.Windows.Forms.PictureBox();
            this.lblCurrentSourceSummary = new System.Windows.Forms.Label();
            this.lblSummeryComponentVOC = new System.Windows.Forms.Label();
            this.lblVOCSensorName = new System.Windows.Forms.Label();
            this.pctVOCSensorIncluded = new System.Windows.Forms.PictureBox();
            this.pnlSpacer = new System.Windows.Forms.Panel();
            this.pnlInfoExistingSensorBorder = new System.Windows.Forms.Panel();
            this.pnlInfoExistingSensor = new System.Windows.Forms.Panel();
            this.lblInfoExistingSensor = new System.Windows.Forms.Label();
            this.picInfoExistingSensor = new System.Windows.Forms.PictureBox();
            this.tableLayoutPanel1.SuspendLayout();
            this.grbDisplayHeader.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.grbAirqualitySensor.SuspendLayout();
            this.tblSensors.SuspendLayout();
            this.panel1.SuspendLayout();
            this.pnlExistingSensor.SuspendLayout();
            this.pnlSuccessBorder.SuspendLayout();
            this.pnlSuccess.SuspendLayout();
            this.tblCurrentSourceSummary.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctParticlesSensorIncluded)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctHumiditySensorIncluded)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctCO2SensorIncluded)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCheckMark)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctVOCSensorIncluded)).BeginInit();
            this.pnlInfoExistingSensorBorder.SuspendLayout();
            this.pnlInfoExistingSensor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picInfoExistingSensor)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.grbDisplayHeader, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanel1, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.groupBox2, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.grbAirqualitySensor, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 91F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 71F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 56F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(699, 642);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // grbDisplayHeader
            // 
            this.grbDisplayHeader.Controls.Add(this.interfaceFunctionDisplayHeader1);
            this.grbDisplayHeader.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grbDisplayHeader.Location = new System.Drawing.Point(3, 3);
            this.grbDisplayHeader.Name = "grbDisplayHeader";
            this.grbDisplayHeader.Size = new System.Drawing.Size(693, 85);
            this.grbDisplayHeader.TabIndex = 9;
            this.grbDisplayHeader.TabStop = false;
            resources.ApplyResources(this.grbDisplayHeader, "grbDisplayHeader");
            // 
            // interfaceFunctionDisplayHeader1
            // 
            this.interfaceFunctionDisplayHeader1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.interfaceFunctionDisplayHeader1.Location = new System.Drawing.Point(3, 16);
            this.interfaceFunctionDisplayHeader1.Name = "interfaceFunctionDisplayHeader1";
            this.interfaceFunctionDisplayHeader1.ScreenDevice = null;
            this.interfaceFunctionDisplayHeader1.Size = new System.Drawing.Size(687, 66);
            this.interfaceFunctionDisplayHeader1.TabIndex = 0;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.btnCancel);
            this.flowLayoutPanel1.Controls.Add(this.btnOk);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(3, 589);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(693, 50);
            this.flowLayoutPanel1.TabIndex = 7;
            // 
            // btnCancel
            // 
            this.btnCancel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnCancel.Location = new System.Drawing.Point(594, 15);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(3, 15, 3, 3);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(96, 23);
            this.btnCancel.TabIndex = 0;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.btnOk.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnOk.Location = new System.Drawing.Point(489, 15);
            this.btnOk.Margin = new System.Windows.Forms.Padding(3, 15, 3, 3);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(99, 23);
            this.btnOk.TabIndex = 1;
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.fncSelector1);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox2.Location = new System.Drawing.Point(3, 518);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(693, 65);
            this.groupBox2.TabIndex = 10;
            this.groupBox2.TabStop = false;
            resources.ApplyResources(this.groupBox2, "groupBox2");
            // 
            // fncSelector1
            // 
            this.fncSelector1.ColorVisible = false;
            this.fncSelector1.DelayVisible = false;
            this.fncSelector1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fncSelector1.FadeEnabled = false;
            this.fncSelector1.FncSelectorMode = default(be.cyladex.nbtbase.usercontrols.FncSelectorMode);
            this.fncSelector1.Function = null;
            this.fncSelector1.InputSource = default(be.cyladex.nbtbase.constants.InputSource);
            this.fncSelector1.LayOut = "FunctionAndLoadNoButtons";
            this.fncSelector1.LevelVisible = false;
            this.fncSelector1.Location = new System.Drawing.Point(3, 16);
            this.fncSelector1.Name = "fncSelector1";
            this.fncSelector1.ParentDevice = null;
            this.fncSelector1.RequiredCondition = null;
            this.fncSelector1.Size = new System.Drawing.Size(687, 46);
            this.fncSelector1.TabIndex = 11;
            this.fncSelector1.ValidDevices = null;
            // 
            // grbAirqualitySensor
            // 
            this.grbAirqualitySensor.Controls.Add(this.tblSensors);
            this.grbAirqualitySensor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grbAirqualitySensor.Location = new System.Drawing.Point(3, 94);
            this.grbAirqualitySensor.Name = "grbAirqualitySensor";
            this.grbAirqualitySensor.Size = new System.Drawing.Size(693, 418);
            this.grbAirqualitySensor.TabIndex = 11;
            this.grbAirqualitySensor.TabStop = false;
            resources.ApplyResources(this.grbAirqualitySensor, "grbAirqualitySensor");
            // 
            // tblSensors
            // 
            this.tblSensors.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tblSensors.ColumnCount = 1;
            this.tblSensors.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblSensors.Controls.Add(this.healthSensorControl1, 0, 2);
            this.tblSensors.Controls.Add(this.panel1, 0, 0);
            this.tblSensors.Controls.Add(this.pnlExistingSensor, 0, 1);
            this.tblSensors.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblSensors.Location = new System.Drawing.Point(3, 16);
            this.tblSensors.Name = "tblSensors";
            this.tblSensors.RowCount = 3;
            this.tblSensors.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 56F));
            this.tblSensors.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblSensors.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 0F));
            this.tblSensors.Size = new System.Drawing.Size(687, 399);
            this.tblSensors.TabIndex = 0;
            // 
            // healthSensorControl1
            // 
            this.healthSensorControl1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.healthSensorControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.healthSensorControl1.HealthSensor = null;
            this.healthSensorControl1.Location = new System.Drawing.Point(3, 402);
            this.healthSensorControl1.Name = "healthSensorControl1";
            this.healthSensorControl1.ReadonlyEntries = null;
            this.healthSensorControl1.Size = new System.Drawing.Size(681, 1);
            this.healthSensorControl1.TabIndex = 12;
            this.healthSensorControl1.VentilationEngineOptionsView = null;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.cmbSensors);
            this.panel1.Controls.Add(this.lblSelectMultiSensor);
            this.panel1.Controls.Add(this.btnEdit);
            this.panel1.Controls.Add(this.rdbUseExising);
            this.panel1.Controls.Add(this.rdbDefinalNew);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(681, 50);
            this.panel1.TabIndex = 13;
            // 
            // cmbSensors
            // 
            this.cmbSensors.FormattingEnabled = true;
            this.cmbSensors.Location = new System.Drawing.Point(464, 21);
            this.cmbSensors.Name = "cmbSensors";
            this.cmbSensors.Size = new System.Drawing.Size(149, 21);
            this.cmbSensors.TabIndex = 7;
            this.cmbSensors.SelectedValueChanged += new System.EventHandler(this.cmbSensors_SelectedValueChanged);
            // 
            // lblSelectMultiSensor
            // 
            this.lblSelectMultiSensor.AutoSize = true;
            this.lblSelectMultiSensor.Location = new System.Drawing.Point(464, 4);
            this.lblSelectMultiSensor.Name = "lblSelectMultiSensor";
            this.lblSelectMultiSensor.Size = new System.Drawing.Size(63, 13);
            this.lblSelectMultiSensor.TabIndex = 6;
            resources.ApplyResources(this.lblSelectMultiSensor, "lblSelectMultiSensor");
            // 
            // btnEdit
            // 
            this.btnEdit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnEdit.Image = ((System.Drawing.Image)(resources.GetObject("btnEdit.Image")));
            this.btnEdit.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnEdit.Location = new System.Drawing.Point(619, 21);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(26, 21);
            this.btnEdit.TabIndex = 5;
            this.btnEdit.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // rdbUseExising
            // 
            this.rdbUseExising.AutoSize = true;
            this.rdbUseExising.Location = new System.Drawing.Point(3, 26);
            this.rdbUseExising.Name = "rdbUseExising";
            this.rdbUseExising.Size = new System.Drawing.Size(244, 17);
            this.rdbUseExising.TabIndex = 1;
            this.rdbUseExising.TabStop = true;
            resources.ApplyResources(this.rdbUseExising, "rdbUseExising");
            this.rdbUseExising.UseVisualStyleBackColor = true;
            this.rdbUseExising.CheckedChanged += new System.EventHandler(this.RdbUseExising_CheckedChanged);
            // 
            // rdbDefinalNew
            // 
            this.rdbDefinalNew.AutoSize = true;
            this.rdbDefinalNew.Location = new System.Drawing.Point(3, 3);
            this.rdbDefinalNew.Name = "rdbDefinalNew";
            this.rdbDefinalNew.Size = new System.Drawing.Size(256, 17);
            this.rdbDefinalNew.TabIndex = 0;
            this.rdbDefinalNew.TabStop = true;
            resources.ApplyResources(this.rdbDefinalNew, "rdbDefinalNew");
            this.rdbDefinalNew.UseVisualStyleBackColor = true;
            this.rdbDefinalNew.CheckedChanged += new System.EventHandler(this.rdbDefinalNew_CheckedChanged);
            // 
            // pnlExistingSensor
            // 
            this.pnlExistingSensor.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlExistingSensor.Controls.Add(this.pnlSuccessBorder);
            this.pnlExistingSensor.Controls.Add(this.pnlSpacer);
            this.pnlExistingSensor.Controls.Add(this.pnlInfoExistingSensorBorder);
            this.pnlExistingSensor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlExistingSensor.Location = new System.Drawing.Point(10, 66);
            this.pnlExistingSensor.Margin = new System.Windows.Forms.Padding(10, 10, 20, 3);
            this.pnlExistingSensor.Name = "pnlExistingSensor";
            this.pnlExistingSensor.Size = new System.Drawing.Size(657, 330);
            this.pnlExistingSensor.TabIndex = 14;
            // 
            // pnlSuccessBorder
            // 
            this.pnlSuccessBorder.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(160)))), ((int)(((byte)(71)))));
            this.pnlSuccessBorder.Controls.Add(this.pnlSuccess);
            this.pnlSuccessBorder.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlSuccessBorder.Location = new System.Drawing.Point(0, 73);
            this.pnlSuccessBorder.Name = "pnlSuccessBorder";
            this.pnlSuccessBorder.Padding = new System.Windows.Forms.Padding(1);
            this.pnlSuccessBorder.Size = new System.Drawing.Size(657, 198);
            this.pnlSuccessBorder.TabIndex = 1;
            // 
            // pnlSuccess
            // 
            this.pnlSuccess.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(245)))), ((int)(((byte)(222)))));
            this.pnlSuccess.Controls.Add(this.tblCurrentSourceSummary);
            this.pnlSuccess.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlSuccess.Location = new System.Drawing.Point(1, 1);
            this.pnlSuccess.Margin = new System.Windows.Forms.Padding(3, 15, 3, 3);
            this.pnlSuccess.Name = "pnlSuccess";
            this.pnlSuccess.Padding = new System.Windows.Forms.Padding(8);
            this.pnlSuccess.Size = new System.Drawing.Size(655, 196);
            this.pnlSuccess.TabIndex = 0;
            // 
            // tblCurrentSourceSummary
            // 
            this.tblCurrentSourceSummary.AutoSize = true;
            this.tblCurrentSourceSummary.ColumnCount = 4;
            this.tblCurrentSourceSummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 43F));
            this.tblCurrentSourceSummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 110F));
            this.tblCurrentSourceSummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tblCurrentSourceSummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblCurrentSourceSummary.Controls.Add(this.picCheckMark, 0, 0);
            this.tblCurrentSourceSummary.Controls.Add(this.lblCurrentSourceSummary, 1, 0);
            this.tblCurrentSourceSummary.Controls.Add(this.lblSummeryComponentVOC, 1, 1);
            this.tblCurrentSourceSummary.Controls.Add(this.pctVOCSensorIncluded, 2, 1);
            this.tblCurrentSourceSummary.Controls.Add(this.lblVOCSensorName, 3, 1);
            this.tblCurrentSourceSummary.Controls.Add(this.label2, 1, 2);
            this.tblCurrentSourceSummary.Controls.Add(this.pctCO2SensorIncluded, 2, 2);
            this.tblCurrentSourceSummary.Controls.Add(this.lblCO2SensorName, 3, 2);
            this.tblCurrentSourceSummary.Controls.Add(this.label1, 1, 3);
            this.tblCurrentSourceSummary.Controls.Add(this.pctHumiditySensorIncluded, 2, 3);
            this.tblCurrentSourceSummary.Controls.Add(this.lblHumiditySensorName, 3, 3);
            this.tblCurrentSourceSummary.Controls.Add(this.label3, 1, 4);
            this.tblCurrentSourceSummary.Controls.Add(this.pctParticlesSensorIncluded, 2, 4);
            this.tblCurrentSourceSummary.Controls.Add(this.lblParticlesSensorName, 3, 4);
            this.tblCurrentSourceSummary.Dock = System.Windows.Forms.DockStyle.Top;
            this.tblCurrentSourceSummary.Location = new System.Drawing.Point(8, 8);
            this.tblCurrentSourceSummary.Name = "tblCurrentSourceSummary";
            this.tblCurrentSourceSummary.RowCount = 5;
            this.tblCurrentSourceSummary.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 42F));
            this.tblCurrentSourceSummary.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblCurrentSourceSummary.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblCurrentSourceSummary.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblCurrentSourceSummary.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblCurrentSourceSummary.Size = new System.Drawing.Size(639, 150);
            this.tblCurrentSourceSummary.TabIndex = 0;
            // 
            // pctParticlesSensorIncluded
            // 
            this.pctParticlesSensorIncluded.BackgroundImage = global::be.cyladex.prosoft.Properties.Resources.icon_greencheckmark_01;
            this.pctParticlesSensorIncluded.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pctParticlesSensorIncluded.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pctParticlesSensorIncluded.Location = new System.Drawing.Point(162, 155);
            this.pctParticlesSensorIncluded.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.pctParticlesSensorIncluded.Name = "pctParticlesSensorIncluded";
            this.pctParticlesSensorIncluded.Size = new System.Drawing.Size(17, 17);
            this.pctParticlesSensorIncluded.TabIndex = 21;
            this.pctParticlesSensorIncluded.TabStop = false;
            // 
            // pctHumiditySensorIncluded
            // 
            this.pctHumiditySensorIncluded.BackgroundImage = global::be.cyladex.prosoft.Properties.Resources.icon_greencheckmark_01;
            this.pctHumiditySensorIncluded.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pctHumiditySensorIncluded.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pctHumiditySensorIncluded.Location = new System.Drawing.Point(162, 128);
            this.pctHumiditySensorIncluded.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.pctHumiditySensorIncluded.Name = "pctHumiditySensorIncluded";
            this.pctHumiditySensorIncluded.Size = new System.Drawing.Size(17, 17);
            this.pctHumiditySensorIncluded.TabIndex = 20;
            this.pctHumiditySensorIncluded.TabStop = false;
            // 
            // pctCO2SensorIncluded
            // 
            this.pctCO2SensorIncluded.BackgroundImage = global::be.cyladex.prosoft.Properties.Resources.icon_notallowed_01;
            this.pctCO2SensorIncluded.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pctCO2SensorIncluded.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pctCO2SensorIncluded.Location = new System.Drawing.Point(162, 101);
            this.pctCO2SensorIncluded.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.pctCO2SensorIncluded.Name = "pctCO2SensorIncluded";
            this.pctCO2SensorIncluded.Size = new System.Drawing.Size(17, 17);
            this.pctCO2SensorIncluded.TabIndex = 19;
            this.pctCO2SensorIncluded.TabStop = false;
            // 
            // lblParticlesSensorName
            // 
            this.lblParticlesSensorName.AutoSize = true;
            this.lblParticlesSensorName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblParticlesSensorName.Location = new System.Drawing.Point(247, 150);
            this.lblParticlesSensorName.Name = "lblParticlesSensorName";
            this.lblParticlesSensorName.Padding = new System.Windows.Forms.Padding(0, 7, 0, 7);
            this.lblParticlesSensorName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblParticlesSensorName.Size = new System.Drawing.Size(147, 30);
            this.lblParticlesSensorName.TabIndex = 13;
            // 
            // lblHumiditySensorName
            // 
            this.lblHumiditySensorName.AutoSize = true;
            this.lblHumiditySensorName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblHumiditySensorName.Location = new System.Drawing.Point(247, 123);
            this.lblHumiditySensorName.Name = "lblHumiditySensorName";
            this.lblHumiditySensorName.Padding = new System.Windows.Forms.Padding(0, 7, 0, 7);
            this.lblHumiditySensorName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblHumiditySensorName.Size = new System.Drawing.Size(147, 27);
            this.lblHumiditySensorName.TabIndex = 12;
            // 
            // lblCO2SensorName
            // 
            this.lblCO2SensorName.AutoSize = true;
            this.lblCO2SensorName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCO2SensorName.Location = new System.Drawing.Point(247, 96);
            this.lblCO2SensorName.Name = "lblCO2SensorName";
            this.lblCO2SensorName.Padding = new System.Windows.Forms.Padding(0, 7, 0, 7);
            this.lblCO2SensorName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCO2SensorName.Size = new System.Drawing.Size(147, 27);
            this.lblCO2SensorName.TabIndex = 11;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label3.Location = new System.Drawing.Point(46, 150);
            this.label3.Name = "label3";
            this.label3.Padding = new System.Windows.Forms.Padding(0, 7, 0, 7);
            this.label3.Size = new System.Drawing.Size(110, 30);
            this.label3.TabIndex = 9;
            resources.ApplyResources(this.label3, "label3");
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Location = new System.Drawing.Point(46, 123);
            this.label1.Name = "label1";
            this.label1.Padding = new System.Windows.Forms.Padding(0, 7, 0, 7);
            this.label1.Size = new System.Drawing.Size(110, 27);
            this.label1.TabIndex = 8;
            resources.ApplyResources(this.label1, "label1");
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label2.Location = new System.Drawing.Point(46, 96);
            this.label2.Name = "label2";
            this.label2.Padding = new System.Windows.Forms.Padding(0, 7, 0, 7);
            this.label2.Size = new System.Drawing.Size(110, 27);
            this.label2.TabIndex = 7;
            resources.ApplyResources(this.label2, "label2");
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // picCheckMark
            // 
            this.picCheckMark.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picCheckMark.Image = ((System.Drawing.Image)(resources.GetObject("picCheckMark.Image")));
            this.picCheckMark.Location = new System.Drawing.Point(3, 3);
            this.picCheckMark.Name = "picCheckMark";
            this.picCheckMark.Size = new System.Drawing.Size(37, 36);
            this.picCheckMark.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picCheckMark.TabIndex = 0;
            this.picCheckMark.TabStop = false;
            // 
            // lblCurrentSourceSummary
            // 
            this.lblCurrentSourceSummary.AutoSize = true;
            this.tblCurrentSourceSummary.SetColumnSpan(this.lblCurrentSourceSummary, 3);
            this.lblCurrentSourceSummary.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCurrentSourceSummary.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCurrentSourceSummary.Location = new System.Drawing.Point(46, 0);
            this.lblCurrentSourceSummary.Name = "lblCurrentSourceSummary";
            this.lblCurrentSourceSummary.Size = new System.Drawing.Size(590, 42);
            this.lblCurrentSourceSummary.TabIndex = 1;
            resources.ApplyResources(this.lblCurrentSourceSummary, "lblCurrentSourceSummary");
            this.lblCurrentSourceSummary.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSummeryComponentVOC
            // 
            this.lblSummeryComponentVOC.AutoSize = true;
            this.lblSummeryComponentVOC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSummeryComponentVOC.Location = new System.Drawing.Point(46, 69);
            this.lblSummeryComponentVOC.Name = "lblSummeryComponentVOC";
            this.lblSummeryComponentVOC.Padding = new System.Windows.Forms.Padding(0, 7, 0, 7);
            this.lblSummeryComponentVOC.Size = new System.Drawing.Size(110, 27);
            this.lblSummeryComponentVOC.TabIndex = 6;
            resources.ApplyResources(this.lblSummeryComponentVOC, "lblSummeryComponentVOC");
            this.lblSummeryComponentVOC.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblVOCSensorName
            // 
            this.lblVOCSensorName.AutoSize = true;
            this.lblVOCSensorName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblVOCSensorName.Location = new System.Drawing.Point(247, 69);
            this.lblVOCSensorName.Name = "lblVOCSensorName";
            this.lblVOCSensorName.Padding = new System.Windows.Forms.Padding(0, 7, 0, 7);
            this.lblVOCSensorName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblVOCSensorName.Size = new System.Drawing.Size(147, 27);
            this.lblVOCSensorName.TabIndex = 10;
            // 
            // pctVOCSensorIncluded
            // 
            this.pctVOCSensorIncluded.BackgroundImage = global::be.cyladex.prosoft.Properties.Resources.icon_greencheckmark_01;
            this.pctVOCSensorIncluded.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pctVOCSensorIncluded.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pctVOCSensorIncluded.Location = new System.Drawing.Point(162, 74);
            this.pctVOCSensorIncluded.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.pctVOCSensorIncluded.Name = "pctVOCSensorIncluded";
            this.pctVOCSensorIncluded.Size = new System.Drawing.Size(17, 17);
            this.pctVOCSensorIncluded.TabIndex = 18;
            this.pctVOCSensorIncluded.TabStop = false;
            // 
            // pnlSpacer
            // 
            this.pnlSpacer.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlSpacer.Location = new System.Drawing.Point(0, 58);
            this.pnlSpacer.Name = "pnlSpacer";
            this.pnlSpacer.Size = new System.Drawing.Size(657, 15);
            this.pnlSpacer.TabIndex = 2;
            // 
            // pnlInfoExistingSensorBorder
            // 
            this.pnlInfoExistingSensorBorder.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(155)))), ((int)(((byte)(213)))));
            this.pnlInfoExistingSensorBorder.Controls.Add(this.pnlInfoExistingSensor);
            this.pnlInfoExistingSensorBorder.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlInfoExistingSensorBorder.Location = new System.Drawing.Point(0, 0);
            this.pnlInfoExistingSensorBorder.Name = "pnlInfoExistingSensorBorder";
            this.pnlInfoExistingSensorBorder.Padding = new System.Windows.Forms.Padding(1);
            this.pnlInfoExistingSensorBorder.Size = new System.Drawing.Size(657, 58);
            this.pnlInfoExistingSensorBorder.TabIndex = 0;
            // 
            // pnlInfoExistingSensor
            // 
            this.pnlInfoExistingSensor.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(237)))), ((int)(((byte)(247)))));
            this.pnlInfoExistingSensor.Controls.Add(this.lblInfoExistingSensor);
            this.pnlInfoExistingSensor.Controls.Add(this.picInfoExistingSensor);
            this.pnlInfoExistingSensor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlInfoExistingSensor.Location = new System.Drawing.Point(1, 1);
            this.pnlInfoExistingSensor.Margin = new System.Windows.Forms.Padding(3, 3, 3, 15);
            this.pnlInfoExistingSensor.Name = "pnlInfoExistingSensor";
            this.pnlInfoExistingSensor.Padding = new System.Windows.Forms.Padding(8);
            this.pnlInfoExistingSensor.Size = new System.Drawing.Size(655, 56);
            this.pnlInfoExistingSensor.TabIndex = 0;
            // 
            // lblInfoExistingSensor
            // 
            this.lblInfoExistingSensor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblInfoExistingSensor.Location = new System.Drawing.Point(48, 8);
            this.lblInfoExistingSensor.Name = "lblInfoExistingSensor";
            this.lblInfoExistingSensor.Padding = new System.Windows.Forms.Padding(8, 0, 0, 0);
            this.lblInfoExistingSensor.Size = new System.Drawing.Size(599, 40);
            this.lblInfoExistingSensor.TabIndex = 1;
            resources.ApplyResources(this.lblInfoExistingSensor, "lblInfoExistingSensor");
            this.lblInfoExistingSensor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // picInfoExistingSensor
            // 
            this.picInfoExistingSensor.Dock = System.Windows.Forms.DockStyle.Left;
            this.picInfoExistingSensor.Image = ((System.Drawing.Image)(resources.GetObject("picInfoExistingSensor.Image")));
            this.picInfoExistingSensor.Location = new System.Drawing.Point(8, 8);
            this.picInfoExistingSensor.Name = "picInfoExistingSensor";
            this.picInfoExistingSensor.Size = new System.Drawing.Size(40, 40);
            this.picInfoExistingSensor.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picInfoExistingSensor.TabIndex = 0;
            this.picInfoExistingSensor.TabStop = false;
            // 
            // FormVentilationEngine
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(699, 642);
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormVentilationEngine";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            resources.ApplyResources(this, "$this");
            this.tableLayoutPanel1.ResumeLayout(false);
            this.grbDisplayHeader.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.grbAirqualitySensor.ResumeLayout(false);
            this.tblSensors.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.pnlExistingSensor.ResumeLayout(false);
            this.pnlSuccessBorder.ResumeLayout(false);
            this.pnlSuccess.ResumeLayout(false);
            this.tblCurrentSourceSummary.ResumeLayout(false);
            this.tblCurrentSourceSummary.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctParticlesSensorIncluded)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctHumiditySensorIncluded)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctCO2SensorIncluded)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCheckMark)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctVOCSensorIncluded)).EndInit();
            this.pnlInfoExistingSensorBorder.ResumeLayout(false);
            this.pnlInfoExistingSensor.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picInfoExistingSensor)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.GroupBox groupBox2;
        private be.cyladex.nbtbase.usercontrols.FncSelector fncSelector1;
        private System.Windows.Forms.GroupBox grbDisplayHeader;
        private System.Windows.Forms.GroupBox grbAirqualitySensor;
        private System.Windows.Forms.TableLayoutPanel tblSensors;
        private be.cyladex.prosoft.usercontrols.HealthSensorControl healthSensorControl1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.RadioButton rdbUseExising;
        private System.Windows.Forms.RadioButton rdbDefinalNew;
        private System.Windows.Forms.Label lblSelectMultiSensor;
        private System.Windows.Forms.Button btnEdit;
        private be.cyladex.nbtbase.forms.gui.InterfaceFunctionDisplayHeader interfaceFunctionDisplayHeader1;
        private System.Windows.Forms.ComboBox cmbSensors;
        private System.Windows.Forms.Panel pnlExistingSensor;
        private System.Windows.Forms.Panel pnlSpacer;
        private System.Windows.Forms.Panel pnlInfoExistingSensorBorder;
        private System.Windows.Forms.Panel pnlInfoExistingSensor;
        private System.Windows.Forms.Label lblInfoExistingSensor;
        private System.Windows.Forms.PictureBox picInfoExistingSensor;
        private System.Windows.Forms.Panel pnlSuccessBorder;
        private System.Windows.Forms.Panel pnlSuccess;
        private System.Windows.Forms.TableLayoutPanel tblCurrentSourceSummary;
        private System.Windows.Forms.PictureBox picCheckMark;
        private System.Windows.Forms.Label lblCurrentSourceSummary;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblSummeryComponentVOC;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblVOCSensorName;
        private System.Windows.Forms.Label lblParticlesSensorName;
        private System.Windows.Forms.Label lblHumiditySensorName;
        private System.Windows.Forms.Label lblCO2SensorName;
        private System.Windows.Forms.PictureBox pctCO2SensorIncluded;
        private System.Windows.Forms.PictureBox pctVOCSensorIncluded;
        private System.Windows.Forms.PictureBox pctParticlesSensorIncluded;
        private System.Windows.Forms.PictureBox pctHumiditySensorIncluded;
    }
}
