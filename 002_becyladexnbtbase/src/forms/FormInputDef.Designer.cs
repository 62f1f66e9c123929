namespace be.cyladex.nbtbase.forms
{
    public partial class FormInputDef : System.Windows.Forms.Form
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormInputDef));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.cmbInterfaces = new System.Windows.Forms.ComboBox();
            this.cmbLedsNight = new System.Windows.Forms.ComboBox();
            this.lblLedsNightIllumination = new System.Windows.Forms.Label();
            this.cmbLedsOn = new System.Windows.Forms.ComboBox();
            this.txbIDCode = new System.Windows.Forms.TextBox();
            this.lblIDCode = new System.Windows.Forms.Label();
            this.chbIREnable = new System.Windows.Forms.CheckBox();
            this.chbBeepOnIR = new System.Windows.Forms.CheckBox();
            this.lblAantalAdr = new System.Windows.Forms.Label();
            this.cmbAantalAdr = new System.Windows.Forms.ComboBox();
            this.lblPortNr = new System.Windows.Forms.Label();
            this.txbPortNr = new System.Windows.Forms.TextBox();
            this.lblRgbZone = new System.Windows.Forms.Label();
            this.cmbRgbZone = new System.Windows.Forms.ComboBox();
            this.cmbBusNr = new System.Windows.Forms.ComboBox();
            this.cmbCentrale = new System.Windows.Forms.ComboBox();
            this.lblCentralUnit = new System.Windows.Forms.Label();
            this.cmbSensorZone = new System.Windows.Forms.ComboBox();
            this.cmbAudioZone = new System.Windows.Forms.ComboBox();
            this.lblSensorZone = new System.Windows.Forms.Label();
            this.opusSipSettingsControl = new be.cyladex.nbtbase.usercontrols.OpusSipSettingsControl();
            this.lblAudioZone = new System.Windows.Forms.Label();
            this.txbAdress = new System.Windows.Forms.TextBox();
            this.txbName = new System.Windows.Forms.TextBox();
            this.lblAdress = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.lblIpAdres = new System.Windows.Forms.Label();
            this.txbIpAdres = new System.Windows.Forms.TextBox();
            this.grbTypeInterface = new System.Windows.Forms.GroupBox();
            this.tbcAurusOLED = new be.cyladex.nbtbase.oled.DraggableTabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.btnCustomize = new System.Windows.Forms.Button();
            this.picInterface = new System.Windows.Forms.PictureBox();
            this.pnlDaikin = new System.Windows.Forms.Panel();
            this.grbExternalSensor = new System.Windows.Forms.GroupBox();
            this.lsbExternalSensors = new System.Windows.Forms.ListBox();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.btnAddDaikin = new System.Windows.Forms.Button();
            this.btnDeleteDaikin = new System.Windows.Forms.Button();
            this.TBC_functions = new System.Windows.Forms.TabControl();
            this.tab_buttonFncs = new System.Windows.Forms.TabPage();
            this.dualFncSelectorButton = new be.cyladex.nbtbase.userControls.DualFncSelector();
            this.tab_hvac = new System.Windows.Forms.TabPage();
            this.lblHVACResolution = new System.Windows.Forms.Label();
            this.lblModbusGroupNr = new System.Windows.Forms.Label();
            this.lblDaikinZoneNr = new System.Windows.Forms.Label();
            this.lblModbusZone = new System.Windows.Forms.Label();
            this.txbDaikinZoneNr = new System.Windows.Forms.MaskedTextBox();
            this.lblSystemAdr = new System.Windows.Forms.Label();
            this.cmbHVACResolution = new be.cyladex.nbtbase.usercontrols.TTComboBox();
            this.lblZoneNr = new System.Windows.Forms.Label();
            this.cmbSystemAdr = new be.cyladex.nbtbase.usercontrols.TTComboBox();
            this.cmbZoneNr = new be.cyladex.nbtbase.usercontrols.TTComboBox();
            this.tab_heat = new System.Windows.Forms.TabPage();
            this.lblCurrentDefaultHeatingType = new System.Windows.Forms.Label();
            this.cmbHeating = new System.Windows.Forms.ComboBox();
            this.lblHeating = new System.Windows.Forms.Label();
            this.lblH3 = new System.Windows.Forms.Label();
            this.lblArrangementH = new System.Windows.Forms.Label();
            this.lblH2 = new System.Windows.Forms.Label();
            this.lblH1 = new System.Windows.Forms.Label();
            this.cmbArrangementH = new System.Windows.Forms.ComboBox();
            this.fncSelH1 = new be.cyladex.nbtbase.usercontrols.FncSelector();
            this.fncSelH2 = new be.cyladex.nbtbase.usercontrols.FncSelector();
            this.fncSelH3 = new be.cyladex.nbtbase.usercontrols.FncSelector();
            this.tab_airquality = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.btnConfigure = new System.Windows.Forms.Button();
            this.tab_humidity = new System.Windows.Forms.TabPage();
            this.fncSelectorSens = new be.cyladex.nbtbase.usercontrols.FncSelector();
            this.tab_cool = new System.Windows.Forms.TabPage();
            this.lblCurrentDefaultCoolingType = new System.Windows.Forms.Label();
            this.cmbCooling = new System.Windows.Forms.ComboBox();
            this.lblCooling = new System.Windows.Forms.Label();
            this.lblC3 = new System.Windows.Forms.Label();
            this.lblArrangementC = new System.Windows.Forms.Label();
            this.lblC2 = new System.Windows.Forms.Label();
            this.lblC1 = new System.Windows.Forms.Label();
            this.cmbArrangementC = new System.Windows.Forms.ComboBox();
            this.fncSelC1 = new be.cyladex.nbtbase.usercontrols.FncSelector();
            this.fncSelC2 = new be.cyladex.nbtbase.usercontrols.FncSelector();
            this.fncSelC3 = new be.cyladex.nbtbase.usercontrols.FncSelector();
            this.tab_settings = new System.Windows.Forms.TabPage();
            this.lblMaxPreview1 = new System.Windows.Forms.Label();
            this.lblMinPreview1 = new System.Windows.Forms.Label();
            this.lblResolution1 = new System.Windows.Forms.Label();
            this.lblMaxPreview = new System.Windows.Forms.Label();
            this.lblMinPreview = new System.Windows.Forms.Label();
            this.lblResolution = new System.Windows.Forms.Label();
            this.txbMaximum = new System.Windows.Forms.TextBox();
            this.lblMaximum = new System.Windows.Forms.Label();
            this.txbMinimum = new System.Windows.Forms.TextBox();
            this.lblMinimun = new System.Windows.Forms.Label();
            this.cmbSignalType = new System.Windows.Forms.ComboBox();
            this.lblSignalType = new System.Windows.Forms.Label();
            this.udDecimals = new System.Windows.Forms.NumericUpDown();
            this.lblDecimals = new System.Windows.Forms.Label();
            this.txbUnit = new System.Windows.Forms.TextBox();
            this.lblUnit = new System.Windows.Forms.Label();
            this.tab_galaxy = new System.Windows.Forms.TabPage();
            this.grbGalaxy = new System.Windows.Forms.GroupBox();
            this.txbGalaxyZoneName = new System.Windows.Forms.TextBox();
            this.lblGalaxyZoneNr = new System.Windows.Forms.Label();
            this.lblGalaxyZoneName = new System.Windows.Forms.Label();
            this.cmbGalaxyZoneNr = new System.Windows.Forms.ComboBox();
            this.tab_pulse = new System.Windows.Forms.TabPage();
            this.lblRealTimeBase = new System.Windows.Forms.Label();
            this.lblPulseMax2 = new System.Windows.Forms.Label();
            this.lblPulse2Max = new System.Windows.Forms.Label();
            this.cmbTotalDisplayTimeBase = new System.Windows.Forms.ComboBox();
            this.chbShowTotalTime = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.lblTotalUnit = new System.Windows.Forms.Label();
            this.chbShowRealTime = new System.Windows.Forms.CheckBox();
            this.lblDecimalPlacesPulse = new System.Windows.Forms.Label();
            this.cmbRealTimeBase = new System.Windows.Forms.ComboBox();
            this.udDecimalPlacesPulse = new System.Windows.Forms.NumericUpDown();
            this.txbRealTimeUnit = new System.Windows.Forms.TextBox();
            this.txbRTUnitsPerUnit = new System.Windows.Forms.TextBox();
            this.lblPulseMax1 = new System.Windows.Forms.Label();
            this.txbPulsesPerUnit = new System.Windows.Forms.TextBox();
            this.lblPulseMax = new System.Windows.Forms.Label();
            this.lblRTUnitsPerUnit = new System.Windows.Forms.Label();
            this.lblRealTimeUnit = new System.Windows.Forms.Label();
            this.txbTotalUnit = new System.Windows.Forms.TextBox();
            this.tabHVACModeAndSpeed = new System.Windows.Forms.TabPage();
            this.lblHvacModeSetting = new System.Windows.Forms.Label();
            this.chbAutoMode = new System.Windows.Forms.CheckBox();
            this.cmbSpeedMode = new be.cyladex.nbtbase.usercontrols.TTComboBox();
            this.chbModes = new System.Windows.Forms.CheckedListBox();
            this.lblModes = new System.Windows.Forms.Label();
            this.lblSpeedMode = new System.Windows.Forms.Label();
            this.chbAutoSpeed = new System.Windows.Forms.CheckBox();
            this.chbIsHvacModeUncontrollable = new System.Windows.Forms.CheckBox();
            this.tabAURUS_SENSE = new System.Windows.Forms.TabPage();
            this.AURUS_Motion_Detector1 = new be.cyladex.nbtbase.usercontrols.AURUS_Motion_Detector();
            this.tab_ExtraFunctions = new System.Windows.Forms.TabPage();
            this.dualFncSelectorExtra = new be.cyladex.nbtbase.userControls.DualFncSelector();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.grbSystemNumber = new System.Windows.Forms.GroupBox();
            this.cmbSystemNumber = new System.Windows.Forms.ComboBox();
            this.lblSystemNumber = new System.Windows.Forms.Label();
            this.grbAudioZone = new System.Windows.Forms.GroupBox();
            this.txbAudio = new System.Windows.Forms.TextBox();
            this.grbEditInALBENOR = new System.Windows.Forms.GroupBox();
            this.btnGoToIRSoft = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.cmbOledOffTimeout = new System.Windows.Forms.ComboBox();
            this.chbOledLedsOff = new System.Windows.Forms.CheckBox();
            this.chbAuditiveFeedback = new System.Windows.Forms.CheckBox();
            this.chbMotionDetectorFeedBackOnIRLed = new System.Windows.Forms.CheckBox();
            this.cmbTftDisplayOFFTimeout = new be.cyladex.nbtbase.usercontrols.TTComboBox();
            this.cmbTftBrightness = new be.cyladex.nbtbase.usercontrols.TTComboBox();
            this.tbcInterface = new System.Windows.Forms.TabControl();
            this.tabInterfaceData = new System.Windows.Forms.TabPage();
            this.txbModbusId = new System.Windows.Forms.TextBox();
            this.lblModbusId = new System.Windows.Forms.Label();
            this.cmbPowerPhases = new be.cyladex.nbtbase.usercontrols.TTComboBox();
            this.lblPowerPhase = new System.Windows.Forms.Label();
            this.lblCPTypeValue = new System.Windows.Forms.Label();
            this.btnEditHVACDevice = new System.Windows.Forms.Button();
            this.txbHvacType = new System.Windows.Forms.TextBox();
            this.lblHvacType = new System.Windows.Forms.Label();
            this.lblCPType = new System.Windows.Forms.Label();
            this.cmbModbusSlave = new be.cyladex.nbtbase.usercontrols.TTComboBox();
            this.lblModbusSlaveType = new System.Windows.Forms.Label();
            this.tabAdvanced = new System.Windows.Forms.TabPage();
            this.tlpInterfaceOptions = new System.Windows.Forms.TableLayoutPanel();
            this.grbInterfaceOrientation = new System.Windows.Forms.GroupBox();
            this.pnl = new System.Windows.Forms.Panel();
            this.btnVertical = new System.Windows.Forms.RadioButton();
            this.btnHorizontal = new System.Windows.Forms.RadioButton();
            this.pnlIDCode = new System.Windows.Forms.Panel();
            this.grbDisplay = new System.Windows.Forms.GroupBox();
            this.flpDisplay = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlOledDisplay = new System.Windows.Forms.Panel();
            this.lblOledOffTimeout = new System.Windows.Forms.Label();
            this.pnlTftDisplay = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.lblDisplayBrightness = new System.Windows.Forms.Label();
            this.grbMitsubishiSpeed = new System.Windows.Forms.GroupBox();
            this.dtgMitsubishiSpeed = new System.Windows.Forms.DataGridView();
            this.clmCyladex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmMitsubishi = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.grbFeedback = new System.Windows.Forms.GroupBox();
            this.flpFeedback = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlFeedBackLedsBrightnes = new System.Windows.Forms.Panel();
            this.LblLedsOn = new System.Windows.Forms.Label();
            this.pnlLedsOffIfOledDisplayOFF = new System.Windows.Forms.Panel();
            this.pnlMotionDetectorFeedBackOnIRLed = new System.Windows.Forms.Panel();
            this.pnlAuditiveFeedback = new System.Windows.Forms.Panel();
            this.grbPorta = new System.Windows.Forms.GroupBox();
            this.chbPorta = new System.Windows.Forms.CheckBox();
            this.grbOpus = new System.Windows.Forms.GroupBox();
            this.cmbBellPushButton = new System.Windows.Forms.ComboBox();
            this.lblShowCamera = new System.Windows.Forms.Label();
            this.grbSensorDefinition = new System.Windows.Forms.GroupBox();
            this.btnRooms = new System.Windows.Forms.Button();
            this.udCompensation = new System.Windows.Forms.DomainUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.lblCompensation = new System.Windows.Forms.Label();
            this.cmbSensorType = new be.cyladex.nbtbase.usercontrols.TTComboBox();
            this.lblSensorType = new System.Windows.Forms.Label();
            this.txbSensorName = new System.Windows.Forms.TextBox();
            this.grbCPDefinition = new System.Windows.Forms.GroupBox();
            this.txtNode = new System.Windows.Forms.TextBox();
            this.lblNode = new System.Windows.Forms.Label();
            this.txbCPConnectorName = new System.Windows.Forms.TextBox();
            this.lblCPConnector = new System.Windows.Forms.Label();
            this.okCancelPanel = new be.cyladex.nbtbase.usercontrols.OKCancelPanel();
            this.tlpMainContent = new System.Windows.Forms.TableLayoutPanel();
            this.pnlInterfaceData = new System.Windows.Forms.Panel();
            this.pnlInputProperties = new System.Windows.Forms.Panel();
            this.tlpInputProperties = new System.Windows.Forms.TableLayoutPanel();
            this.pnlCP = new System.Windows.Forms.Panel();
            this.pnlSensorDefinition = new System.Windows.Forms.Panel();
            this.pnlFunctions = new System.Windows.Forms.Panel();
            this.pnlInputDescription = new System.Windows.Forms.Panel();
            this.inputDescription = new be.cyladex.nbtbase.usercontrols.InputDescription();
            this.pnlPresets = new System.Windows.Forms.Panel();
            this.pnlEditInAlbeNor = new System.Windows.Forms.Panel();
            this.pnlAudioZone = new System.Windows.Forms.Panel();
            this.pnlSystemNumber = new System.Windows.Forms.Panel();
            this.itemSelection = new be.cyladex.nbtbase.usercontrols.ItemSelection();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.grbTypeInterface.SuspendLayout();
            this.tbcAurusOLED.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picInterface)).BeginInit();
            this.pnlDaikin.SuspendLayout();
            this.grbExternalSensor.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.TBC_functions.SuspendLayout();
            this.tab_buttonFncs.SuspendLayout();
            this.tab_hvac.SuspendLayout();
            this.tab_heat.SuspendLayout();
            this.tab_airquality.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tab_humidity.SuspendLayout();
            this.tab_cool.SuspendLayout();
            this.tab_settings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udDecimals)).BeginInit();
            this.tab_galaxy.SuspendLayout();
            this.grbGalaxy.SuspendLayout();
            this.tab_pulse.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udDecimalPlacesPulse)).BeginInit();
            this.tabHVACModeAndSpeed.SuspendLayout();
            this.tabAURUS_SENSE.SuspendLayout();
            this.tab_ExtraFunctions.SuspendLayout();
            this.grbSystemNumber.SuspendLayout();
            this.grbAudioZone.SuspendLayout();
            this.grbEditInALBENOR.SuspendLayout();
            this.tbcInterface.SuspendLayout();
            this.tabInterfaceData.SuspendLayout();
            this.tabAdvanced.SuspendLayout();
            this.tlpInterfaceOptions.SuspendLayout();
            this.grbInterfaceOrientation.SuspendLayout();
            this.pnl.SuspendLayout();
            this.pnlIDCode.SuspendLayout();
            this.grbDisplay.SuspendLayout();
            this.flpDisplay.SuspendLayout();
            this.pnlOledDisplay.SuspendLayout();
            this.pnlTftDisplay.SuspendLayout();
            this.grbMitsubishiSpeed.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgMitsubishiSpeed)).BeginInit();
            this.grbFeedback.SuspendLayout();
            this.flpFeedback.SuspendLayout();
            this.pnlFeedBackLedsBrightnes.SuspendLayout();
            this.pnlLedsOffIfOledDisplayOFF.SuspendLayout();
            this.pnlMotionDetectorFeedBackOnIRLed.SuspendLayout();
            this.pnlAuditiveFeedback.SuspendLayout();
            this.grbPorta.SuspendLayout();
            this.grbOpus.SuspendLayout();
            this.grbSensorDefinition.SuspendLayout();
            this.grbCPDefinition.SuspendLayout();
            this.tlpMainContent.SuspendLayout();
            this.pnlInterfaceData.SuspendLayout();
            this.pnlInputProperties.SuspendLayout();
            this.tlpInputProperties.SuspendLayout();
            this.pnlCP.SuspendLayout();
            this.pnlSensorDefinition.SuspendLayout();
            this.pnlFunctions.SuspendLayout();
            this.pnlInputDescription.SuspendLayout();
            this.pnlEditInAlbeNor.SuspendLayout();
            this.pnlAudioZone.SuspendLayout();
            this.pnlSystemNumber.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmbInterfaces
            // 
            resources.ApplyResources(this.cmbInterfaces, "cmbInterfaces");
            this.cmbInterfaces.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbInterfaces.FormattingEnabled = true;
            this.cmbInterfaces.Name = "cmbInterfaces";
            // 
            // cmbLedsNight
            // 
            this.cmbLedsNight.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLedsNight.FormattingEnabled = true;
            resources.ApplyResources(this.cmbLedsNight, "cmbLedsNight");
            this.cmbLedsNight.Name = "cmbLedsNight";
            this.toolTip1.SetToolTip(this.cmbLedsNight, resources.GetString("cmbLedsNight.ToolTip"));
            this.cmbLedsNight.SelectedIndexChanged += new System.EventHandler(this.cmbLedsNight_SelectedIndexChanged);
            // 
            // lblLedsNightIllumination
            // 
            resources.ApplyResources(this.lblLedsNightIllumination, "lblLedsNightIllumination");
            this.lblLedsNightIllumination.Name = "lblLedsNightIllumination";
            // 
            // cmbLedsOn
            // 
            this.cmbLedsOn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLedsOn.FormattingEnabled = true;
            resources.ApplyResources(this.cmbLedsOn, "cmbLedsOn");
            this.cmbLedsOn.Name = "cmbLedsOn";
            this.toolTip1.SetToolTip(this.cmbLedsOn, resources.GetString("cmbLedsOn.ToolTip"));
            this.cmbLedsOn.SelectedIndexChanged += new System.EventHandler(this.cmbLedsOn_SelectedIndexChanged);
            // 
            // txbIDCode
            // 
            resources.ApplyResources(this.txbIDCode, "txbIDCode");
            this.txbIDCode.Name = "txbIDCode";
            this.txbIDCode.UseSystemPasswordChar = true;
            this.txbIDCode.Leave += new System.EventHandler(this.txbIDCode_Leave);
            // 
            // lblIDCode
            // 
            resources.ApplyResources(this.lblIDCode, "lblIDCode");
            this.lblIDCode.Name = "lblIDCode";
            // 
            // chbIREnable
            // 
            resources.ApplyResources(this.chbIREnable, "chbIREnable");
            this.chbIREnable.Checked = true;
            this.chbIREnable.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chbIREnable.Name = "chbIREnable";
            this.chbIREnable.CheckedChanged += new System.EventHandler(this.chbIREnable_CheckedChanged);
            // 
            // chbBeepOnIR
            // 
            resources.ApplyResources(this.chbBeepOnIR, "chbBeepOnIR");
            this.chbBeepOnIR.Checked = true;
            this.chbBeepOnIR.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chbBeepOnIR.Name = "chbBeepOnIR";
            this.chbBeepOnIR.CheckedChanged += new System.EventHandler(this.chbBeepOnIR_CheckedChanged);
            // 
            // lblAantalAdr
            // 
            resources.ApplyResources(this.lblAantalAdr, "lblAantalAdr");
            this.lblAantalAdr.Name = "lblAantalAdr";
            // 
            // cmbAantalAdr
            // 
            this.cmbAantalAdr.FormattingEnabled = true;
            resources.ApplyResources(this.cmbAantalAdr, "cmbAantalAdr");
            this.cmbAantalAdr.Name = "cmbAantalAdr";
            this.cmbAantalAdr.SelectedIndexChanged += new System.EventHandler(this.cmbAantalAdr_SelectedIndexChanged);
            // 
            // lblPortNr
            // 
            resources.ApplyResources(this.lblPortNr, "lblPortNr");
            this.lblPortNr.Name = "lblPortNr";
            // 
            // txbPortNr
            // 
            resources.ApplyResources(this.txbPortNr, "txbPortNr");
            this.txbPortNr.Name = "txbPortNr";
            this.txbPortNr.Leave += new System.EventHandler(this.txbPortNr_Leave);
            // 
            // lblRgbZone
            // 
            resources.ApplyResources(this.lblRgbZone, "lblRgbZone");
            this.lblRgbZone.Name = "lblRgbZone";
            // 
            // cmbRgbZone
            // 
            this.cmbRgbZone.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRgbZone.FormattingEnabled = true;
            resources.ApplyResources(this.cmbRgbZone, "cmbRgbZone");
            this.cmbRgbZone.Name = "cmbRgbZone";
            this.cmbRgbZone.SelectedIndexChanged += new System.EventHandler(this.cmbRgbZone_SelectedIndexChanged);
            // 
            // cmbBusNr
            // 
            this.cmbBusNr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBusNr.FormattingEnabled = true;
            resources.ApplyResources(this.cmbBusNr, "cmbBusNr");
            this.cmbBusNr.Name = "cmbBusNr";
            this.cmbBusNr.SelectedIndexChanged += new System.EventHandler(this.cmbBusNr_SelectedIndexChanged);
            // 
            // cmbCentrale
            // 
            this.cmbCentrale.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cmbCentrale, "cmbCentrale");
            this.cmbCentrale.FormattingEnabled = true;
            this.cmbCentrale.Name = "cmbCentrale";
            // 
            // lblCentralUnit
            // 
            resources.ApplyResources(this.lblCentralUnit, "lblCentralUnit");
            this.lblCentralUnit.Name = "lblCentralUnit";
            // 
            // cmbSensorZone
            // 
            this.cmbSensorZone.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSensorZone.FormattingEnabled = true;
            resources.ApplyResources(this.cmbSensorZone, "cmbSensorZone");
            this.cmbSensorZone.Name = "cmbSensorZone";
            this.cmbSensorZone.SelectedIndexChanged += new System.EventHandler(this.cmbSensorZone_SelectedIndexChanged);
            // 
            // cmbAudioZone
            // 
            this.cmbAudioZone.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAudioZone.FormattingEnabled = true;
            resources.ApplyResources(this.cmbAudioZone, "cmbAudioZone");
            this.cmbAudioZone.Name = "cmbAudioZone";
            this.cmbAudioZone.SelectedIndexChanged += new System.EventHandler(this.cmbAudioZone_SelectedIndexChanged);
            // 
            // lblSensorZone
            // 
            this.lblSensorZone.AutoEllipsis = true;
            resources.ApplyResources(this.lblSensorZone, "lblSensorZone");
            this.lblSensorZone.Name = "lblSensorZone";
            // 
            // opusSipSettingsControl
            // 
            resources.ApplyResources(this.opusSipSettingsControl, "opusSipSettingsControl");
            this.opusSipSettingsControl.Name = "opusSipSettingsControl";
            // 
            // lblAudioZone
            // 
            resources.ApplyResources(this.lblAudioZone, "lblAudioZone");
            this.lblAudioZone.Name = "lblAudioZone";
            // 
            // txbAdress
            // 
            resources.ApplyResources(this.txbAdress, "txbAdress");
            this.txbAdress.Name = "txbAdress";
            this.txbAdress.Leave += new System.EventHandler(this.txbAdress_Leave);
            // 
            // txbName
            // 
            resources.ApplyResources(this.txbName, "txbName");
            this.txbName.Name = "txbName";
            this.txbName.Leave += new System.EventHandler(this.txbName_Leave);
            // 
            // lblAdress
            // 
            resources.ApplyResources(this.lblAdress, "lblAdress");
            this.lblAdress.Name = "lblAdress";
            // 
            // lblName
            // 
            resources.ApplyResources(this.lblName, "lblName");
            this.lblName.Name = "lblName";
            // 
            // lblIpAdres
            // 
            resources.ApplyResources(this.lblIpAdres, "lblIpAdres");
            this.lblIpAdres.Name = "lblIpAdres";
            // 
            // txbIpAdres
            // 
            resources.ApplyResources(this.txbIpAdres, "txbIpAdres");
            this.txbIpAdres.Name = "txbIpAdres";
            this.txbIpAdres.Leave += new System.EventHandler(this.txbIpAdres_Leave);
            // 
            // grbTypeInterface
            // 
            resources.ApplyResources(this.grbTypeInterface, "grbTypeInterface");
            this.grbTypeInterface.BackColor = System.Drawing.SystemColors.Control;
            this.grbTypeInterface.Controls.Add(this.tbcAurusOLED);
            this.grbTypeInterface.Controls.Add(this.btnCustomize);
            this.grbTypeInterface.Controls.Add(this.cmbInterfaces);
            this.grbTypeInterface.Controls.Add(this.picInterface);
            this.grbTypeInterface.Name = "grbTypeInterface";
            this.grbTypeInterface.TabStop = false;
            // 
            // tbcAurusOLED
            // 
            this.tbcAurusOLED.Controls.Add(this.tabPage1);
            this.tbcAurusOLED.Controls.Add(this.tabPage2);
            this.tbcAurusOLED.Controls.Add(this.tabPage3);
            this.tbcAurusOLED.Controls.Add(this.tabPage4);
            resources.ApplyResources(this.tbcAurusOLED, "tbcAurusOLED");
            this.tbcAurusOLED.Name = "tbcAurusOLED";
            this.tbcAurusOLED.SelectedIndex = 0;
            this.tbcAurusOLED.SelectedIndexChanged += new System.EventHandler(this.tbcAurusOLED_SelectedIndexChanged);
            this.tbcAurusOLED.SizeChanged += new System.EventHandler(this.tbcAurusOLED_SizeChanged);
            // 
            // tabPage1
            // 
            resources.ApplyResources(this.tabPage1, "tabPage1");
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            resources.ApplyResources(this.tabPage2, "tabPage2");
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // tabPage3
            // 
            resources.ApplyResources(this.tabPage3, "tabPage3");
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // tabPage4
            // 
            resources.ApplyResources(this.tabPage4, "tabPage4");
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // btnCustomize
            // 
            resources.ApplyResources(this.btnCustomize, "btnCustomize");
            this.btnCustomize.Name = "btnCustomize";
            this.btnCustomize.Click += new System.EventHandler(this.btnCustomize_Click);
            // 
            // picInterface
            // 
            resources.ApplyResources(this.picInterface, "picInterface");
            this.picInterface.Name = "picInterface";
            this.picInterface.TabStop = false;
            // 
            // pnlDaikin
            // 
            resources.ApplyResources(this.pnlDaikin, "pnlDaikin");
            this.pnlDaikin.BackColor = System.Drawing.SystemColors.Control;
            this.pnlDaikin.Controls.Add(this.grbExternalSensor);
            this.pnlDaikin.Name = "pnlDaikin";
            // 
            // grbExternalSensor
            // 
            resources.ApplyResources(this.grbExternalSensor, "grbExternalSensor");
            this.grbExternalSensor.BackColor = System.Drawing.SystemColors.Control;
            this.grbExternalSensor.Controls.Add(this.lsbExternalSensors);
            this.grbExternalSensor.Controls.Add(this.flowLayoutPanel1);
            this.grbExternalSensor.Name = "grbExternalSensor";
            this.grbExternalSensor.TabStop = false;
            // 
            // lsbExternalSensors
            // 
            resources.ApplyResources(this.lsbExternalSensors, "lsbExternalSensors");
            this.lsbExternalSensors.FormattingEnabled = true;
            this.lsbExternalSensors.Name = "lsbExternalSensors";
            this.lsbExternalSensors.SelectedIndexChanged += new System.EventHandler(this.lsbExternalSensor_SelectedIndexChanged);
            // 
            // flowLayoutPanel1
            // 
            resources.ApplyResources(this.flowLayoutPanel1, "flowLayoutPanel1");
            this.flowLayoutPanel1.Controls.Add(this.btnAddDaikin);
            this.flowLayoutPanel1.Controls.Add(this.btnDeleteDaikin);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            // 
            // btnAddDaikin
            // 
            resources.ApplyResources(this.btnAddDaikin, "btnAddDaikin");
            this.btnAddDaikin.Name = "btnAddDaikin";
            this.btnAddDaikin.UseVisualStyleBackColor = true;
            this.btnAddDaikin.Click += new System.EventHandler(this.btnAddExternalSensor_Click);
            // 
            // btnDeleteDaikin
            // 
            resources.ApplyResources(this.btnDeleteDaikin, "btnDeleteDaikin");
            this.btnDeleteDaikin.Name = "btnDeleteDaikin";
            this.btnDeleteDaikin.UseVisualStyleBackColor = true;
            this.btnDeleteDaikin.Click += new System.EventHandler(this.btnDeleteDaikin_Click);
            // 
            // TBC_functions
            // 
            this.TBC_functions.Controls.Add(this.tab_buttonFncs);
            this.TBC_functions.Controls.Add(this.tab_hvac);
            this.TBC_functions.Controls.Add(this.tab_heat);
            this.TBC_functions.Controls.Add(this.tab_airquality);
            this.TBC_functions.Controls.Add(this.tab_humidity);
            this.TBC_functions.Controls.Add(this.tab_cool);
            this.TBC_functions.Controls.Add(this.tab_settings);
            this.TBC_functions.Controls.Add(this.tab_galaxy);
            this.TBC_functions.Controls.Add(this.tab_pulse);
            this.TBC_functions.Controls.Add(this.tabHVACModeAndSpeed);
            this.TBC_functions.Controls.Add(this.tabAURUS_SENSE);
            this.TBC_functions.Controls.Add(this.tab_ExtraFunctions);
            this.TBC_functions.Controls.Add(this.tabPage5);
            resources.ApplyResources(this.TBC_functions, "TBC_functions");
            this.TBC_functions.Name = "TBC_functions";
            this.TBC_functions.SelectedIndex = 0;
            this.TBC_functions.SizeMode = System.Windows.Forms.TabSizeMode.FillToRight;
            // 
            // tab_buttonFncs
            // 
            this.tab_buttonFncs.Controls.Add(this.dualFncSelectorButton);
            resources.ApplyResources(this.tab_buttonFncs, "tab_buttonFncs");
            this.tab_buttonFncs.Name = "tab_buttonFncs";
            this.tab_buttonFncs.Tag = " 0";
            this.tab_buttonFncs.UseVisualStyleBackColor = true;
            // 
            // dualFncSelectorButton
            // 
            this.dualFncSelectorButton.DataChangedByUser = true;
            this.dualFncSelectorButton.FncLayout = "normal";
            this.dualFncSelectorButton.LongTTFncSet = new be.cyladex.nbtbase.classes.TTFncSet() {
                Act = be.cyladex.nbtbase.constants.Actions.GalaxyActEvent,
                Centrale = 1,
                Condition = be.cyladex.nbtbase.constants.ConditionPropertie.NoCondition,
                ConditionOperator = be.cyladex.nbtbase.constants.ConditionalOperator.Simple,
                Data = null,
                LevelAsRaw = null,
                Load = 0,
                Lvl = 254,
                mFnc = 0,
                NbtType = null,
                OppositLvl = null,
                Opt = 0,
                PrefilledByInterface = false,
                SensorType = 0
            };
            resources.ApplyResources(this.dualFncSelectorButton, "dualFncSelectorButton");
            this.dualFncSelectorButton.Name = "dualFncSelectorButton";
            this.dualFncSelectorButton.ShortTTFncSet = new be.cyladex.nbtbase.classes.TTFncSet() {
                Act = be.cyladex.nbtbase.constants.Actions.GalaxyActEvent,
                Centrale = 1,
                Condition = be.cyladex.nbtbase.constants.ConditionPropertie.NoCondition,
                ConditionOperator = be.cyladex.nbtbase.constants.ConditionalOperator.Simple,
                Data = null,
                LevelAsRaw = null,
                Load = 0,
                Lvl = 254,
                mFnc = 0,
                NbtType = null,
                OppositLvl = null,
                Opt = 0,
                PrefilledByInterface = false,
                SensorType = 0
            };
            this.dualFncSelectorButton.Table = null;
            this.dualFncSelectorButton.ValidDevices = null;
            // 
            // tab_hvac
            // 
            this.tab_hvac.Controls.Add(this.lblHVACResolution);
            this.tab_hvac.Controls.Add(this.lblModbusGroupNr);
            this.tab_hvac.Controls.Add(this.lblDaikinZoneNr);
            this.tab_hvac.Controls.Add(this.lblModbusZone);
            this.tab_hvac.Controls.Add(this.txbDaikinZoneNr);
            this.tab_hvac.Controls.Add(this.lblSystemAdr);
            this.tab_hvac.Controls.Add(this.cmbHVACResolution);
            this.tab_hvac.Controls.Add(this.lblZoneNr);
            this.tab_hvac.Controls.Add(this.cmbSystemAdr);
            this.tab_hvac.Controls.Add(this.cmbZoneNr);
            resources.ApplyResources(this.tab_hvac, "tab_hvac");
            this.tab_hvac.Name = "tab_hvac";
            this.tab_hvac.UseVisualStyleBackColor = true;
            // 
            // lblHVACResolution
            // 
            resources.ApplyResources(this.lblHVACResolution, "lblHVACResolution");
            this.lblHVACResolution.Name = "lblHVACResolution";
            // 
            // lblModbusGroupNr
            // 
            resources.ApplyResources(this.lblModbusGroupNr, "lblModbusGroupNr");
            this.lblModbusGroupNr.Name = "lblModbusGroupNr";
            // 
            // lblDaikinZoneNr
            // 
            resources.ApplyResources(this.lblDaikinZoneNr, "lblDaikinZoneNr");
            this.lblDaikinZoneNr.Name = "lblDaikinZoneNr";
            // 
            // lblModbusZone
            // 
            resources.ApplyResources(this.lblModbusZone, "lblModbusZone");
            this.lblModbusZone.Name = "lblModbusZone";
            // 
            // txbDaikinZoneNr
            // 
            resources.ApplyResources(this.txbDaikinZoneNr, "txbDaikinZoneNr");
            this.txbDaikinZoneNr.Name = "txbDaikinZoneNr";
            this.txbDaikinZoneNr.Leave += new System.EventHandler(this.txbDaikinZoneNr_Leave);
            // 
            // lblSystemAdr
            // 
            resources.ApplyResources(this.lblSystemAdr, "lblSystemAdr");
            this.lblSystemAdr.Name = "lblSystemAdr";
            // 
            // cmbHVACResolution
            // 
            this.cmbHVACResolution.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbHVACResolution.FormattingEnabled = true;
            resources.ApplyResources(this.cmbHVACResolution, "cmbHVACResolution");
            this.cmbHVACResolution.Name = "cmbHVACResolution";
            this.cmbHVACResolution.SelectedItem = null;
            this.cmbHVACResolution.SelectedKey = -1;
            this.cmbHVACResolution.SelectedValueChanged += new System.EventHandler(this.cmbHVACResolution_SelectedValueChanged);
            // 
            // lblZoneNr
            // 
            resources.ApplyResources(this.lblZoneNr, "lblZoneNr");
            this.lblZoneNr.Name = "lblZoneNr";
            // 
            // cmbSystemAdr
            // 
            this.cmbSystemAdr.DropDownHeight = 130;
            this.cmbSystemAdr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSystemAdr.FormattingEnabled = true;
            resources.ApplyResources(this.cmbSystemAdr, "cmbSystemAdr");
            this.cmbSystemAdr.Name = "cmbSystemAdr";
            this.cmbSystemAdr.SelectedItem = null;
            this.cmbSystemAdr.SelectedKey = -1;
            this.cmbSystemAdr.SelectedIndexChanged += new System.EventHandler(this.cmbSystemAdr_SelectedIndexChanged);
            // 
            // cmbZoneNr
            // 
            this.cmbZoneNr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbZoneNr.FormattingEnabled = true;
            resources.ApplyResources(this.cmbZoneNr, "cmbZoneNr");
            this.cmbZoneNr.Name = "cmbZoneNr";
            this.cmbZoneNr.SelectedItem = null;
            this.cmbZoneNr.SelectedKey = -1;
            this.cmbZoneNr.SelectedIndexChanged += new System.EventHandler(this.cmbZoneNr_SelectedIndexChanged);
            // 
            // tab_heat
            // 
            this.tab_heat.Controls.Add(this.lblCurrentDefaultHeatingType);
            this.tab_heat.Controls.Add(this.cmbHeating);
            this.tab_heat.Controls.Add(this.lblHeating);
            this.tab_heat.Controls.Add(this.lblH3);
            this.tab_heat.Controls.Add(this.lblArrangementH);
            this.tab_heat.Controls.Add(this.lblH2);
            this.tab_heat.Controls.Add(this.lblH1);
            this.tab_heat.Controls.Add(this.cmbArrangementH);
            this.tab_heat.Controls.Add(this.fncSelH1);
            this.tab_heat.Controls.Add(this.fncSelH2);
            this.tab_heat.Controls.Add(this.fncSelH3);
            resources.ApplyResources(this.tab_heat, "tab_heat");
            this.tab_heat.Name = "tab_heat";
            this.tab_heat.UseVisualStyleBackColor = true;
            // 
            // lblCurrentDefaultHeatingType
            // 
            resources.ApplyResources(this.lblCurrentDefaultHeatingType, "lblCurrentDefaultHeatingType");
            this.lblCurrentDefaultHeatingType.Name = "lblCurrentDefaultHeatingType";
            // 
            // cmbHeating
            // 
            this.cmbHeating.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbHeating.FormattingEnabled = true;
            resources.ApplyResources(this.cmbHeating, "cmbHeating");
            this.cmbHeating.Name = "cmbHeating";
            this.cmbHeating.SelectedValueChanged += new System.EventHandler(this.cmbHeating_SelectedValueChanged);
            // 
            // lblHeating
            // 
            resources.ApplyResources(this.lblHeating, "lblHeating");
            this.lblHeating.Name = "lblHeating";
            // 
            // lblH3
            // 
            resources.ApplyResources(this.lblH3, "lblH3");
            this.lblH3.Name = "lblH3";
            // 
            // lblArrangementH
            // 
            resources.ApplyResources(this.lblArrangementH, "lblArrangementH");
            this.lblArrangementH.Name = "lblArrangementH";
            // 
            // lblH2
            // 
            resources.ApplyResources(this.lblH2, "lblH2");
            this.lblH2.Name = "lblH2";
            // 
            // lblH1
            // 
            resources.ApplyResources(this.lblH1, "lblH1");
            this.lblH1.Name = "lblH1";
            // 
            // cmbArrangementH
            // 
            this.cmbArrangementH.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbArrangementH.FormattingEnabled = true;
            resources.ApplyResources(this.cmbArrangementH, "cmbArrangementH");
            this.cmbArrangementH.Name = "cmbArrangementH";
            this.cmbArrangementH.SelectedIndexChanged += new System.EventHandler(this.cmbArrangementH_SelectedIndexChanged);
            // 
            // fncSelH1
            // 
            this.fncSelH1.ColorVisible = false;
            this.fncSelH1.DelayVisible = false;
            this.fncSelH1.FadeEnabled = false;
            this.fncSelH1.FncSelectorMode = be.cyladex.nbtbase.usercontrols.FncSelectorMode.JustForLoad;
            this.fncSelH1.Function = null;
            this.fncSelH1.InputSource = be.cyladex.nbtbase.constants.InputSource.countingInput;
            this.fncSelH1.LayOut = "LoadOnly";
            this.fncSelH1.LevelVisible = false;
            resources.ApplyResources(this.fncSelH1, "fncSelH1");
            this.fncSelH1.Name = "fncSelH1";
            this.fncSelH1.ParentDevice = null;
            this.fncSelH1.RequiredCondition = null;
            this.fncSelH1.ValidDevices = null;
            // 
            // fncSelH2
            // 
            this.fncSelH2.ColorVisible = false;
            this.fncSelH2.DelayVisible = false;
            this.fncSelH2.FadeEnabled = false;
            this.fncSelH2.FncSelectorMode = be.cyladex.nbtbase.usercontrols.FncSelectorMode.JustForLoad;
            this.fncSelH2.Function = null;
            this.fncSelH2.InputSource = be.cyladex.nbtbase.constants.InputSource.countingInput;
            this.fncSelH2.LayOut = "LoadOnly";
            this.fncSelH2.LevelVisible = false;
            resources.ApplyResources(this.fncSelH2, "fncSelH2");
            this.fncSelH2.Name = "fncSelH2";
            this.fncSelH2.ParentDevice = null;
            this.fncSelH2.RequiredCondition = null;
            this.fncSelH2.ValidDevices = null;
            // 
            // fncSelH3
            // 
            this.fncSelH3.ColorVisible = false;
            this.fncSelH3.DelayVisible = false;
            this.fncSelH3.FadeEnabled = false;
            this.fncSelH3.FncSelectorMode = be.cyladex.nbtbase.usercontrols.FncSelectorMode.JustForLoad;
            this.fncSelH3.Function = null;
            this.fncSelH3.InputSource = be.cyladex.nbtbase.constants.InputSource.countingInput;
            this.fncSelH3.LayOut = "LoadOnly";
            this.fncSelH3.LevelVisible = false;
            resources.ApplyResources(this.fncSelH3, "fncSelH3");
            this.fncSelH3.Name = "fncSelH3";
            this.fncSelH3.ParentDevice = null;
            this.fncSelH3.RequiredCondition = null;
            this.fncSelH3.ValidDevices = null;
            // 
            // tab_airquality
            // 
            this.tab_airquality.Controls.Add(this.groupBox1);
            this.tab_airquality.Controls.Add(this.comboBox1);
            this.tab_airquality.Controls.Add(this.checkBox2);
            this.tab_airquality.Controls.Add(this.checkBox1);
            this.tab_airquality.Controls.Add(this.label6);
            this.tab_airquality.Controls.Add(this.label5);
            this.tab_airquality.Controls.Add(this.label4);
            this.tab_airquality.Controls.Add(this.btnConfigure);
            resources.ApplyResources(this.tab_airquality, "tab_airquality");
            this.tab_airquality.Name = "tab_airquality";
            this.tab_airquality.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label12);
            this.groupBox1.Controls.Add(this.label11);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.label8);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // comboBox1
            // 
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.FormattingEnabled = true;
            resources.ApplyResources(this.comboBox1, "comboBox1");
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.SelectedValueChanged += new System.EventHandler(this.comboBox1_SelectedValueChanged);
            // 
            // checkBox2
            // 
            resources.ApplyResources(this.checkBox2, "checkBox2");
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.UseVisualStyleBackColor = true;
            this.checkBox2.CheckedChanged += new System.EventHandler(this.checkBox2_CheckedChanged);
            // 
            // checkBox1
            // 
            resources.ApplyResources(this.checkBox1, "checkBox1");
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // btnConfigure
            // 
            resources.ApplyResources(this.btnConfigure, "btnConfigure");
            this.btnConfigure.Name = "btnConfigure";
            this.btnConfigure.UseVisualStyleBackColor = true;
            this.btnConfigure.Click += new System.EventHandler(this.btnConfigure_Click);
            // 
            // tab_humidity
            // 
            this.tab_humidity.Controls.Add(this.fncSelectorSens);
            resources.ApplyResources(this.tab_humidity, "tab_humidity");
            this.tab_humidity.Name = "tab_humidity";
            this.tab_humidity.UseVisualStyleBackColor = true;
            // 
            // fncSelectorSens
            // 
            resources.ApplyResources(this.fncSelectorSens, "fncSelectorSens");
            this.fncSelectorSens.ColorVisible = false;
            this.fncSelectorSens.DelayVisible = false;
            this.fncSelectorSens.FadeEnabled = false;
            this.fncSelectorSens.FncSelectorMode = be.cyladex.nbtbase.usercontrols.FncSelectorMode.JustForLoad;
            this.fncSelectorSens.Function = null;
            this.fncSelectorSens.InputSource = be.cyladex.nbtbase.constants.InputSource.countingInput;
            this.fncSelectorSens.LayOut = "normal";
            this.fncSelectorSens.LevelVisible = false;
            this.fncSelectorSens.Name = "fncSelectorSens";
            this.fncSelectorSens.ParentDevice = null;
            this.fncSelectorSens.RequiredCondition = null;
            this.fncSelectorSens.ValidDevices = null;
            // 
            // tab_cool
            // 
            this.tab_cool.Controls.Add(this.lblCurrentDefaultCoolingType);
            this.tab_cool.Controls.Add(this.cmbCooling);
            this.tab_cool.Controls.Add(this.lblCooling);
            this.tab_cool.Controls.Add(this.lblC3);
            this.tab_cool.Controls.Add(this.lblArrangementC);
            this.tab_cool.Controls.Add(this.lblC2);
            this.tab_cool.Controls.Add(this.lblC1);
            this.tab_cool.Controls.Add(this.cmbArrangementC);
            this.tab_cool.Controls.Add(this.fncSelC1);
            this.tab_cool.Controls.Add(this.fncSelC2);
            this.tab_cool.Controls.Add(this.fncSelC3);
            resources.ApplyResources(this.tab_cool, "tab_cool");
            this.tab_cool.Name = "tab_cool";
            this.tab_cool.UseVisualStyleBackColor = true;
            // 
            // lblCurrentDefaultCoolingType
            // 
            resources.ApplyResources(this.lblCurrentDefaultCoolingType, "lblCurrentDefaultCoolingType");
            this.lblCurrentDefaultCoolingType.Name = "lblCurrentDefaultCoolingType";
            // 
            // cmbCooling
            // 
            this.cmbCooling.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCooling.FormattingEnabled = true;
            resources.ApplyResources(this.cmbCooling, "cmbCooling");
            this.cmbCooling.Name = "cmbCooling";
            this.cmbCooling.SelectedValueChanged += new System.EventHandler(this.cmbCooling_SelectedValueChanged);
            // 
            // lblCooling
            // 
            resources.ApplyResources(this.lblCooling, "lblCooling");
            this.lblCooling.Name = "lblCooling";
            // 
            // lblC3
            // 
            resources.ApplyResources(this.lblC3, "lblC3");
            this.lblC3.Name = "lblC3";
            // 
            // lblArrangementC
            // 
            resources.ApplyResources(this.lblArrangementC, "lblArrangementC");
            this.lblArrangementC.Name = "lblArrangementC";
            // 
            // lblC2
            // 
            resources.ApplyResources(this.lblC2, "lblC2");
            this.lblC2.Name = "lblC2";
            // 
            // lblC1
            // 
            resources.ApplyResources(this.lblC1, "lblC1");
            this.lblC1.Name = "lblC1";
            // 
            // cmbArrangementC
            // 
            this.cmbArrangementC.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbArrangementC.FormattingEnabled = true;
            resources.ApplyResources(this.cmbArrangementC, "cmbArrangementC");
            this.cmbArrangementC.Name = "cmbArrangementC";
            this.cmbArrangementC.SelectedIndexChanged += new System.EventHandler(this.cmbArrangementC_SelectedIndexChanged);
            // 
            // fncSelC1
            // 
            this.fncSelC1.ColorVisible = false;
            this.fncSelC1.DelayVisible = false;
            this.fncSelC1.FadeEnabled = false;
            this.fncSelC1.FncSelectorMode = be.cyladex.nbtbase.usercontrols.FncSelectorMode.JustForLoad;
            this.fncSelC1.Function = null;
            this.fncSelC1.InputSource = be.cyladex.nbtbase.constants.InputSource.countingInput;
            this.fncSelC1.LayOut = "LoadOnly";
            this.fncSelC1.LevelVisible = false;
            resources.ApplyResources(this.fncSelC1, "fncSelC1");
            this.fncSelC1.Name = "fncSelC1";
            this.fncSelC1.ParentDevice = null;
            this.fncSelC1.RequiredCondition = null;
            this.fncSelC1.ValidDevices = null;
            // 
            // fncSelC2
            // 
            this.fncSelC2.ColorVisible = false;
            this.fncSelC2.DelayVisible = false;
            this.fncSelC2.FadeEnabled = false;
            this.fncSelC2.FncSelectorMode = be.cyladex.nbtbase.usercontrols.FncSelectorMode.JustForLoad;
            this.fncSelC2.Function = null;
            this.fncSelC2.InputSource = be.cyladex.nbtbase.constants.InputSource.countingInput;
            this.fncSelC2.LayOut = "LoadOnly";
            this.fncSelC2.LevelVisible = false;
            resources.ApplyResources(this.fncSelC2, "fncSelC2");
            this.fncSelC2.Name = "fncSelC2";
            this.fncSelC2.ParentDevice = null;
            this.fncSelC2.RequiredCondition = null;
            this.fncSelC2.ValidDevices = null;
            // 
            // fncSelC3
            // 
            this.fncSelC3.ColorVisible = false;
            this.fncSelC3.DelayVisible = false;
            this.fncSelC3.FadeEnabled = false;
            this.fncSelC3.FncSelectorMode = be.cyladex.nbtbase.usercontrols.FncSelectorMode.JustForLoad;
            this.fncSelC3.Function = null;
            this.fncSelC3.InputSource = be.cyladex.nbtbase.constants.InputSource.countingInput;
            this.fncSelC3.LayOut = "LoadOnly";
            this.fncSelC3.LevelVisible = false;
            resources.ApplyResources(this.fncSelC3, "fncSelC3");
            this.fncSelC3.Name = "fncSelC3";
            this.fncSelC3.ParentDevice = null;
            this.fncSelC3.RequiredCondition = null;
            this.fncSelC3.ValidDevices = null;
            // 
            // tab_settings
            // 
            this.tab_settings.Controls.Add(this.lblMaxPreview1);
            this.tab_settings.Controls.Add(this.lblMinPreview1);
            this.tab_settings.Controls.Add(this.lblResolution1);
            this.tab_settings.Controls.Add(this.lblMaxPreview);
            this.tab_settings.Controls.Add(this.lblMinPreview);
            this.tab_settings.Controls.Add(this.lblResolution);
            this.tab_settings.Controls.Add(this.txbMaximum);
            this.tab_settings.Controls.Add(this.lblMaximum);
            this.tab_settings.Controls.Add(this.txbMinimum);
            this.tab_settings.Controls.Add(this.lblMinimun);
            this.tab_settings.Controls.Add(this.cmbSignalType);
            this.tab_settings.Controls.Add(this.lblSignalType);
            this.tab_settings.Controls.Add(this.udDecimals);
            this.tab_settings.Controls.Add(this.lblDecimals);
            this.tab_settings.Controls.Add(this.txbUnit);
            this.tab_settings.Controls.Add(this.lblUnit);
            resources.ApplyResources(this.tab_settings, "tab_settings");
            this.tab_settings.Name = "tab_settings";
            this.tab_settings.UseVisualStyleBackColor = true;
            // 
            // lblMaxPreview1
            // 
            resources.ApplyResources(this.lblMaxPreview1, "lblMaxPreview1");
            this.lblMaxPreview1.Name = "lblMaxPreview1";
            // 
            // lblMinPreview1
            // 
            resources.ApplyResources(this.lblMinPreview1, "lblMinPreview1");
            this.lblMinPreview1.Name = "lblMinPreview1";
            // 
            // lblResolution1
            // 
            resources.ApplyResources(this.lblResolution1, "lblResolution1");
            this.lblResolution1.Name = "lblResolution1";
            // 
            // lblMaxPreview
            // 
            resources.ApplyResources(this.lblMaxPreview, "lblMaxPreview");
            this.lblMaxPreview.Name = "lblMaxPreview";
            // 
            // lblMinPreview
            // 
            resources.ApplyResources(this.lblMinPreview, "lblMinPreview");
            this.lblMinPreview.Name = "lblMinPreview";
            // 
            // lblResolution
            // 
            resources.ApplyResources(this.lblResolution, "lblResolution");
            this.lblResolution.Name = "lblResolution";
            // 
            // txbMaximum
            // 
            resources.ApplyResources(this.txbMaximum, "txbMaximum");
            this.txbMaximum.Name = "txbMaximum";
            this.txbMaximum.Leave += new System.EventHandler(this.txbMaximum_Leave);
            // 
            // lblMaximum
            // 
            resources.ApplyResources(this.lblMaximum, "lblMaximum");
            this.lblMaximum.Name = "lblMaximum";
            // 
            // txbMinimum
            // 
            resources.ApplyResources(this.txbMinimum, "txbMinimum");
            this.txbMinimum.Name = "txbMinimum";
            this.txbMinimum.Leave += new System.EventHandler(this.txbMinimum_Leave);
            // 
            // lblMinimun
            // 
            resources.ApplyResources(this.lblMinimun, "lblMinimun");
            this.lblMinimun.Name = "lblMinimun";
            // 
            // cmbSignalType
            // 
            this.cmbSignalType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSignalType.FormattingEnabled = true;
            resources.ApplyResources(this.cmbSignalType, "cmbSignalType");
            this.cmbSignalType.Name = "cmbSignalType";
            this.cmbSignalType.SelectedIndexChanged += new System.EventHandler(this.cmbSignalType_SelectedIndexChanged);
            // 
            // lblSignalType
            // 
            resources.ApplyResources(this.lblSignalType, "lblSignalType");
            this.lblSignalType.Name = "lblSignalType";
            // 
            // udDecimals
            // 
            resources.ApplyResources(this.udDecimals, "udDecimals");
            this.udDecimals.Maximum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.udDecimals.Name = "udDecimals";
            this.udDecimals.ValueChanged += new System.EventHandler(this.udDecimals_ValueChanged);
            // 
            // lblDecimals
            // 
            resources.ApplyResources(this.lblDecimals, "lblDecimals");
            this.lblDecimals.Name = "lblDecimals";
            // 
            // txbUnit
            // 
            resources.ApplyResources(this.txbUnit, "txbUnit");
            this.txbUnit.Name = "txbUnit";
            this.txbUnit.Leave += new System.EventHandler(this.txbUnit_Leave);
            // 
            // lblUnit
            // 
            resources.ApplyResources(this.lblUnit, "lblUnit");
            this.lblUnit.Name = "lblUnit";
            // 
            // tab_galaxy
            // 
            this.tab_galaxy.Controls.Add(this.grbGalaxy);
            resources.ApplyResources(this.tab_galaxy, "tab_galaxy");
            this.tab_galaxy.Name = "tab_galaxy";
            this.tab_galaxy.UseVisualStyleBackColor = true;
            // 
            // grbGalaxy
            // 
            this.grbGalaxy.Controls.Add(this.txbGalaxyZoneName);
            this.grbGalaxy.Controls.Add(this.lblGalaxyZoneNr);
            this.grbGalaxy.Controls.Add(this.lblGalaxyZoneName);
            this.grbGalaxy.Controls.Add(this.cmbGalaxyZoneNr);
            resources.ApplyResources(this.grbGalaxy, "grbGalaxy");
            this.grbGalaxy.Name = "grbGalaxy";
            this.grbGalaxy.TabStop = false;
            // 
            // txbGalaxyZoneName
            // 
            resources.ApplyResources(this.txbGalaxyZoneName, "txbGalaxyZoneName");
            this.txbGalaxyZoneName.Name = "txbGalaxyZoneName";
            // 
            // lblGalaxyZoneNr
            // 
            resources.ApplyResources(this.lblGalaxyZoneNr, "lblGalaxyZoneNr");
            this.lblGalaxyZoneNr.Name = "lblGalaxyZoneNr";
            // 
            // lblGalaxyZoneName
            // 
            resources.ApplyResources(this.lblGalaxyZoneName, "lblGalaxyZoneName");
            this.lblGalaxyZoneName.Name = "lblGalaxyZoneName";
            // 
            // cmbGalaxyZoneNr
            // 
            this.cmbGalaxyZoneNr.FormattingEnabled = true;
            resources.ApplyResources(this.cmbGalaxyZoneNr, "cmbGalaxyZoneNr");
            this.cmbGalaxyZoneNr.Name = "cmbGalaxyZoneNr";
            // 
            // tab_pulse
            // 
            this.tab_pulse.Controls.Add(this.lblRealTimeBase);
            this.tab_pulse.Controls.Add(this.lblPulseMax2);
            this.tab_pulse.Controls.Add(this.lblPulse2Max);
            this.tab_pulse.Controls.Add(this.cmbTotalDisplayTimeBase);
            this.tab_pulse.Controls.Add(this.chbShowTotalTime);
            this.tab_pulse.Controls.Add(this.label1);
            this.tab_pulse.Controls.Add(this.lblTotalUnit);
            this.tab_pulse.Controls.Add(this.chbShowRealTime);
            this.tab_pulse.Controls.Add(this.lblDecimalPlacesPulse);
            this.tab_pulse.Controls.Add(this.cmbRealTimeBase);
            this.tab_pulse.Controls.Add(this.udDecimalPlacesPulse);
            this.tab_pulse.Controls.Add(this.txbRealTimeUnit);
            this.tab_pulse.Controls.Add(this.txbRTUnitsPerUnit);
            this.tab_pulse.Controls.Add(this.lblPulseMax1);
            this.tab_pulse.Controls.Add(this.txbPulsesPerUnit);
            this.tab_pulse.Controls.Add(this.lblPulseMax);
            this.tab_pulse.Controls.Add(this.lblRTUnitsPerUnit);
            this.tab_pulse.Controls.Add(this.lblRealTimeUnit);
            this.tab_pulse.Controls.Add(this.txbTotalUnit);
            resources.ApplyResources(this.tab_pulse, "tab_pulse");
            this.tab_pulse.Name = "tab_pulse";
            this.tab_pulse.UseVisualStyleBackColor = true;
            // 
            // lblRealTimeBase
            // 
            resources.ApplyResources(this.lblRealTimeBase, "lblRealTimeBase");
            this.lblRealTimeBase.Name = "lblRealTimeBase";
            // 
            // lblPulseMax2
            // 
            resources.ApplyResources(this.lblPulseMax2, "lblPulseMax2");
            this.lblPulseMax2.Name = "lblPulseMax2";
            // 
            // lblPulse2Max
            // 
            resources.ApplyResources(this.lblPulse2Max, "lblPulse2Max");
            this.lblPulse2Max.Name = "lblPulse2Max";
            // 
            // cmbTotalDisplayTimeBase
            // 
            this.cmbTotalDisplayTimeBase.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTotalDisplayTimeBase.FormattingEnabled = true;
            resources.ApplyResources(this.cmbTotalDisplayTimeBase, "cmbTotalDisplayTimeBase");
            this.cmbTotalDisplayTimeBase.Name = "cmbTotalDisplayTimeBase";
            this.toolTip1.SetToolTip(this.cmbTotalDisplayTimeBase, resources.GetString("cmbTotalDisplayTimeBase.ToolTip"));
            // 
            // chbShowTotalTime
            // 
            resources.ApplyResources(this.chbShowTotalTime, "chbShowTotalTime");
            this.chbShowTotalTime.Name = "chbShowTotalTime";
            this.toolTip1.SetToolTip(this.chbShowTotalTime, resources.GetString("chbShowTotalTime.ToolTip"));
            this.chbShowTotalTime.UseVisualStyleBackColor = true;
            this.chbShowTotalTime.CheckedChanged += new System.EventHandler(this.chbShowTotalTime_CheckedChanged);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // lblTotalUnit
            // 
            resources.ApplyResources(this.lblTotalUnit, "lblTotalUnit");
            this.lblTotalUnit.Name = "lblTotalUnit";
            // 
            // chbShowRealTime
            // 
            resources.ApplyResources(this.chbShowRealTime, "chbShowRealTime");
            this.chbShowRealTime.Name = "chbShowRealTime";
            this.toolTip1.SetToolTip(this.chbShowRealTime, resources.GetString("chbShowRealTime.ToolTip"));
            this.chbShowRealTime.UseVisualStyleBackColor = true;
            this.chbShowRealTime.CheckedChanged += new System.EventHandler(this.chbShowRealTime_CheckedChanged);
            // 
            // lblDecimalPlacesPulse
            // 
            resources.ApplyResources(this.lblDecimalPlacesPulse, "lblDecimalPlacesPulse");
            this.lblDecimalPlacesPulse.Name = "lblDecimalPlacesPulse";
            // 
            // cmbRealTimeBase
            // 
            this.cmbRealTimeBase.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRealTimeBase.FormattingEnabled = true;
            resources.ApplyResources(this.cmbRealTimeBase, "cmbRealTimeBase");
            this.cmbRealTimeBase.Name = "cmbRealTimeBase";
            this.toolTip1.SetToolTip(this.cmbRealTimeBase, resources.GetString("cmbRealTimeBase.ToolTip"));
            this.cmbRealTimeBase.SelectedIndexChanged += new System.EventHandler(this.cmbTimeBase_SelectedIndexChanged);
            // 
            // udDecimalPlacesPulse
            // 
            resources.ApplyResources(this.udDecimalPlacesPulse, "udDecimalPlacesPulse");
            this.udDecimalPlacesPulse.Maximum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.udDecimalPlacesPulse.Name = "udDecimalPlacesPulse";
            this.toolTip1.SetToolTip(this.udDecimalPlacesPulse, resources.GetString("udDecimalPlacesPulse.ToolTip"));
            this.udDecimalPlacesPulse.ValueChanged += new System.EventHandler(this.udDecimalPlacesPulse_ValueChanged);
            // 
            // txbRealTimeUnit
            // 
            resources.ApplyResources(this.txbRealTimeUnit, "txbRealTimeUnit");
            this.txbRealTimeUnit.Name = "txbRealTimeUnit";
            this.toolTip1.SetToolTip(this.txbRealTimeUnit, resources.GetString("txbRealTimeUnit.ToolTip"));
            this.txbRealTimeUnit.Leave += new System.EventHandler(this.txbRealTimeUnit_Leave);
            // 
            // txbRTUnitsPerUnit
            // 
            resources.ApplyResources(this.txbRTUnitsPerUnit, "txbRTUnitsPerUnit");
            this.txbRTUnitsPerUnit.Name = "txbRTUnitsPerUnit";
            this.toolTip1.SetToolTip(this.txbRTUnitsPerUnit, resources.GetString("txbRTUnitsPerUnit.ToolTip"));
            this.txbRTUnitsPerUnit.Leave += new System.EventHandler(this.txbRTUnitsPerUnit_Leave);
            // 
            // lblPulseMax1
            // 
            resources.ApplyResources(this.lblPulseMax1, "lblPulseMax1");
            this.lblPulseMax1.Name = "lblPulseMax1";
            // 
            // txbPulsesPerUnit
            // 
            resources.ApplyResources(this.txbPulsesPerUnit, "txbPulsesPerUnit");
            this.txbPulsesPerUnit.Name = "txbPulsesPerUnit";
            this.toolTip1.SetToolTip(this.txbPulsesPerUnit, resources.GetString("txbPulsesPerUnit.ToolTip"));
            this.txbPulsesPerUnit.Leave += new System.EventHandler(this.txbPulsesPerUnit_Leave);
            // 
            // lblPulseMax
            // 
            resources.ApplyResources(this.lblPulseMax, "lblPulseMax");
            this.lblPulseMax.Name = "lblPulseMax";
            // 
            // lblRTUnitsPerUnit
            // 
            resources.ApplyResources(this.lblRTUnitsPerUnit, "lblRTUnitsPerUnit");
            this.lblRTUnitsPerUnit.Name = "lblRTUnitsPerUnit";
            // 
            // lblRealTimeUnit
            // 
            resources.ApplyResources(this.lblRealTimeUnit, "lblRealTimeUnit");
            this.lblRealTimeUnit.Name = "lblRealTimeUnit";
            // 
            // txbTotalUnit
            // 
            resources.ApplyResources(this.txbTotalUnit, "txbTotalUnit");
            this.txbTotalUnit.Name = "txbTotalUnit";
            this.toolTip1.SetToolTip(this.txbTotalUnit, resources.GetString("txbTotalUnit.ToolTip"));
            this.txbTotalUnit.Leave += new System.EventHandler(this.txbTotalUnit_Leave);
            // 
            // tabHVACModeAndSpeed
            // 
            this.tabHVACModeAndSpeed.Controls.Add(this.lblHvacModeSetting);
            this.tabHVACModeAndSpeed.Controls.Add(this.chbAutoMode);
            this.tabHVACModeAndSpeed.Controls.Add(this.cmbSpeedMode);
            this.tabHVACModeAndSpeed.Controls.Add(this.chbModes);
            this.tabHVACModeAndSpeed.Controls.Add(this.lblModes);
            this.tabHVACModeAndSpeed.Controls.Add(this.lblSpeedMode);
            this.tabHVACModeAndSpeed.Controls.Add(this.chbAutoSpeed);
            this.tabHVACModeAndSpeed.Controls.Add(this.chbIsHvacModeUncontrollable);
            resources.ApplyResources(this.tabHVACModeAndSpeed, "tabHVACModeAndSpeed");
            this.tabHVACModeAndSpeed.Name = "tabHVACModeAndSpeed";
            this.tabHVACModeAndSpeed.UseVisualStyleBackColor = true;
            // 
            // lblHvacModeSetting
            // 
            resources.ApplyResources(this.lblHvacModeSetting, "lblHvacModeSetting");
            this.lblHvacModeSetting.Name = "lblHvacModeSetting";
            // 
            // chbAutoMode
            // 
            resources.ApplyResources(this.chbAutoMode, "chbAutoMode");
            this.chbAutoMode.Name = "chbAutoMode";
            this.toolTip1.SetToolTip(this.chbAutoMode, resources.GetString("chbAutoMode.ToolTip"));
            this.chbAutoMode.UseVisualStyleBackColor = true;
            this.chbAutoMode.CheckedChanged += new System.EventHandler(this.chbAutoMode_CheckedChanged);
            // 
            // cmbSpeedMode
            // 
            this.cmbSpeedMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSpeedMode.FormattingEnabled = true;
            resources.ApplyResources(this.cmbSpeedMode, "cmbSpeedMode");
            this.cmbSpeedMode.Name = "cmbSpeedMode";
            this.cmbSpeedMode.SelectedItem = null;
            this.cmbSpeedMode.SelectedKey = -1;
            this.cmbSpeedMode.SelectedIndexChanged += new System.EventHandler(this.cmbSpeedMode_SelectedIndexChanged);
            // 
            // chbModes
            // 
            this.chbModes.CheckOnClick = true;
            this.chbModes.FormattingEnabled = true;
            resources.ApplyResources(this.chbModes, "chbModes");
            this.chbModes.Name = "chbModes";
            this.toolTip1.SetToolTip(this.chbModes, resources.GetString("chbModes.ToolTip"));
            this.chbModes.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.chbModes_ItemCheck);
            // 
            // lblModes
            // 
            resources.ApplyResources(this.lblModes, "lblModes");
            this.lblModes.Name = "lblModes";
            // 
            // lblSpeedMode
            // 
            resources.ApplyResources(this.lblSpeedMode, "lblSpeedMode");
            this.lblSpeedMode.Name = "lblSpeedMode";
            // 
            // chbAutoSpeed
            // 
            resources.ApplyResources(this.chbAutoSpeed, "chbAutoSpeed");
            this.chbAutoSpeed.Name = "chbAutoSpeed";
            this.toolTip1.SetToolTip(this.chbAutoSpeed, resources.GetString("chbAutoSpeed.ToolTip"));
            this.chbAutoSpeed.UseVisualStyleBackColor = true;
            this.chbAutoSpeed.CheckedChanged += new System.EventHandler(this.chbAutoSpeed_CheckedChanged);
            // 
            // chbIsHvacModeUncontrollable
            // 
            resources.ApplyResources(this.chbIsHvacModeUncontrollable, "chbIsHvacModeUncontrollable");
            this.chbIsHvacModeUncontrollable.Name = "chbIsHvacModeUncontrollable";
            this.chbIsHvacModeUncontrollable.CheckedChanged += new System.EventHandler(this.chbIsHvacModeUncontrollable_CheckedChanged);
            // 
            // tabAURUS_SENSE
            // 
            this.tabAURUS_SENSE.Controls.Add(this.AURUS_Motion_Detector1);
            resources.ApplyResources(this.tabAURUS_SENSE, "tabAURUS_SENSE");
            this.tabAURUS_SENSE.Name = "tabAURUS_SENSE";
            this.tabAURUS_SENSE.UseVisualStyleBackColor = true;
            // 
            // AURUS_Motion_Detector1
            // 
            resources.ApplyResources(this.AURUS_Motion_Detector1, "AURUS_Motion_Detector1");
            this.AURUS_Motion_Detector1.Name = "AURUS_Motion_Detector1";
            this.AURUS_Motion_Detector1.RequiresLightSensor = false;
            // 
            // tab_ExtraFunctions
            // 
            this.tab_ExtraFunctions.Controls.Add(this.dualFncSelectorExtra);
            resources.ApplyResources(this.tab_ExtraFunctions, "tab_ExtraFunctions");
            this.tab_ExtraFunctions.Name = "tab_ExtraFunctions";
            this.tab_ExtraFunctions.UseVisualStyleBackColor = true;
            // 
            // dualFncSelectorExtra
            // 
            this.dualFncSelectorExtra.DataChangedByUser = true;
            this.dualFncSelectorExtra.FncLayout = "normal";
            this.dualFncSelectorExtra.LongTTFncSet = new be.cyladex.nbtbase.classes.TTFncSet() {
                Act = be.cyladex.nbtbase.constants.Actions.GalaxyActEvent,
                Centrale = 1,
                Condition = be.cyladex.nbtbase.constants.ConditionPropertie.NoCondition,
                ConditionOperator = be.cyladex.nbtbase.constants.ConditionalOperator.Simple,
                Data = null,
                LevelAsRaw = null,
                Load = 0,
                Lvl = 254,
                mFnc = 0,
                NbtType = null,
                OppositLvl = null,
                Opt = 0,
                PrefilledByInterface = false,
                SensorType = 0
            };
            resources.ApplyResources(this.dualFncSelectorExtra, "dualFncSelectorExtra");
            this.dualFncSelectorExtra.Name = "dualFncSelectorExtra";
            this.dualFncSelectorExtra.ShortTTFncSet = new be.cyladex.nbtbase.classes.TTFncSet() {
                Act = be.cyladex.nbtbase.constants.Actions.GalaxyActEvent,
                Centrale = 1,
                Condition = be.cyladex.nbtbase.constants.ConditionPropertie.NoCondition,
                ConditionOperator = be.cyladex.nbtbase.constants.ConditionalOperator.Simple,
                Data = null,
                LevelAsRaw = null,
                Load = 0,
                Lvl = 254,
                mFnc = 0,
                NbtType = null,
                OppositLvl = null,
                Opt = 0,
                PrefilledByInterface = false,
                SensorType = 0
            };
            this.dualFncSelectorExtra.Table = null;
            this.dualFncSelectorExtra.ValidDevices = null;
            // 
            // tabPage5
            // 
            resources.ApplyResources(this.tabPage5, "tabPage5");
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // grbSystemNumber
            // 
            resources.ApplyResources(this.grbSystemNumber, "grbSystemNumber");
            this.grbSystemNumber.Controls.Add(this.cmbSystemNumber);
            this.grbSystemNumber.Controls.Add(this.lblSystemNumber);
            this.grbSystemNumber.Name = "grbSystemNumber";
            this.grbSystemNumber.TabStop = false;
            // 
            // cmbSystemNumber
            // 
            this.cmbSystemNumber.FormattingEnabled = true;
            resources.ApplyResources(this.cmbSystemNumber, "cmbSystemNumber");
            this.cmbSystemNumber.Name = "cmbSystemNumber";
            this.cmbSystemNumber.SelectedIndexChanged += new System.EventHandler(this.cmbSystemNumber_SelectedIndexChanged);
            // 
            // lblSystemNumber
            // 
            resources.ApplyResources(this.lblSystemNumber, "lblSystemNumber");
            this.lblSystemNumber.Name = "lblSystemNumber";
            // 
            // grbAudioZone
            // 
            resources.ApplyResources(this.grbAudioZone, "grbAudioZone");
            this.grbAudioZone.Controls.Add(this.txbAudio);
            this.grbAudioZone.Name = "grbAudioZone";
            this.grbAudioZone.TabStop = false;
            // 
            // txbAudio
            // 
            resources.ApplyResources(this.txbAudio, "txbAudio");
            this.txbAudio.Name = "txbAudio";
            this.txbAudio.TextChanged += new System.EventHandler(this.txbAudio_TextChanged);
            // 
            // grbEditInALBENOR
            // 
            resources.ApplyResources(this.grbEditInALBENOR, "grbEditInALBENOR");
            this.grbEditInALBENOR.Controls.Add(this.btnGoToIRSoft);
            this.grbEditInALBENOR.Name = "grbEditInALBENOR";
            this.grbEditInALBENOR.TabStop = false;
            // 
            // btnGoToIRSoft
            // 
            resources.ApplyResources(this.btnGoToIRSoft, "btnGoToIRSoft");
            this.btnGoToIRSoft.Name = "btnGoToIRSoft";
            this.btnGoToIRSoft.UseVisualStyleBackColor = true;
            this.btnGoToIRSoft.Click += new System.EventHandler(this.btnGoToIRSoft_Click);
            // 
            // toolTip1
            // 
            this.toolTip1.AutoPopDelay = 15000;
            this.toolTip1.InitialDelay = 500;
            this.toolTip1.IsBalloon = true;
            this.toolTip1.ReshowDelay = 100;
            this.toolTip1.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.toolTip1.ToolTipTitle = "Info";
            // 
            // cmbOledOffTimeout
            // 
            this.cmbOledOffTimeout.FormattingEnabled = true;
            resources.ApplyResources(this.cmbOledOffTimeout, "cmbOledOffTimeout");
            this.cmbOledOffTimeout.Name = "cmbOledOffTimeout";
            this.toolTip1.SetToolTip(this.cmbOledOffTimeout, resources.GetString("cmbOledOffTimeout.ToolTip"));
            this.cmbOledOffTimeout.SelectedIndexChanged += new System.EventHandler(this.cmbOledOffTimeout_SelectedIndexChanged);
            this.cmbOledOffTimeout.Leave += new System.EventHandler(this.cmbOledOffTimeout_Leave);
            // 
            // chbOledLedsOff
            // 
            resources.ApplyResources(this.chbOledLedsOff, "chbOledLedsOff");
            this.chbOledLedsOff.Name = "chbOledLedsOff";
            this.toolTip1.SetToolTip(this.chbOledLedsOff, resources.GetString("chbOledLedsOff.ToolTip"));
            this.chbOledLedsOff.UseVisualStyleBackColor = true;
            this.chbOledLedsOff.CheckedChanged += new System.EventHandler(this.chbOledLedsOff_CheckedChanged);
            // 
            // chbAuditiveFeedback
            // 
            resources.ApplyResources(this.chbAuditiveFeedback, "chbAuditiveFeedback");
            this.chbAuditiveFeedback.Name = "chbAuditiveFeedback";
            this.toolTip1.SetToolTip(this.chbAuditiveFeedback, resources.GetString("chbAuditiveFeedback.ToolTip"));
            this.chbAuditiveFeedback.UseVisualStyleBackColor = true;
            this.chbAuditiveFeedback.CheckedChanged += new System.EventHandler(this.chbAuditiveFeedback_CheckedChanged);
            // 
            // chbMotionDetectorFeedBackOnIRLed
            // 
            resources.ApplyResources(this.chbMotionDetectorFeedBackOnIRLed, "chbMotionDetectorFeedBackOnIRLed");
            this.chbMotionDetectorFeedBackOnIRLed.Name = "chbMotionDetectorFeedBackOnIRLed";
            this.toolTip1.SetToolTip(this.chbMotionDetectorFeedBackOnIRLed, resources.GetString("chbMotionDetectorFeedBackOnIRLed.ToolTip"));
            this.chbMotionDetectorFeedBackOnIRLed.UseVisualStyleBackColor = true;
            this.chbMotionDetectorFeedBackOnIRLed.CheckedChanged += new System.EventHandler(this.chbMotionDetectorFeedBackOnIRLed_CheckedChanged);
            // 
            // cmbTftDisplayOFFTimeout
            // 
            this.cmbTftDisplayOFFTimeout.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTftDisplayOFFTimeout.FormattingEnabled = true;
            resources.ApplyResources(this.cmbTftDisplayOFFTimeout, "cmbTftDisplayOFFTimeout");
            this.cmbTftDisplayOFFTimeout.Name = "cmbTftDisplayOFFTimeout";
            this.cmbTftDisplayOFFTimeout.SelectedItem = null;
            this.cmbTftDisplayOFFTimeout.SelectedKey = -1;
            this.toolTip1.SetToolTip(this.cmbTftDisplayOFFTimeout, resources.GetString("cmbTftDisplayOFFTimeout.ToolTip"));
            this.cmbTftDisplayOFFTimeout.SelectedIndexChanged += new System.EventHandler(this.cmbTftDisplayOFFTimeout_SelectedIndexChanged);
            this.cmbTftDisplayOFFTimeout.Leave += new System.EventHandler(this.cmbTftDisplayOFFTimeout_Leave);
            // 
            // cmbTftBrightness
            // 
            this.cmbTftBrightness.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTftBrightness.FormattingEnabled = true;
            resources.ApplyResources(this.cmbTftBrightness, "cmbTftBrightness");
            this.cmbTftBrightness.Name = "cmbTftBrightness";
            this.cmbTftBrightness.SelectedItem = null;
            this.cmbTftBrightness.SelectedKey = -1;
            this.toolTip1.SetToolTip(this.cmbTftBrightness, resources.GetString("cmbTftBrightness.ToolTip"));
            this.cmbTftBrightness.SelectedIndexChanged += new System.EventHandler(this.cmbTftBrightness_SelectedIndexChanged);
            // 
            // tbcInterface
            // 
            this.tbcInterface.Controls.Add(this.tabInterfaceData);
            this.tbcInterface.Controls.Add(this.tabAdvanced);
            resources.ApplyResources(this.tbcInterface, "tbcInterface");
            this.tbcInterface.Name = "tbcInterface";
            this.tbcInterface.SelectedIndex = 0;
            // 
            // tabInterfaceData
            // 
            this.tabInterfaceData.Controls.Add(this.txbModbusId);
            this.tabInterfaceData.Controls.Add(this.lblModbusId);
            this.tabInterfaceData.Controls.Add(this.cmbPowerPhases);
            this.tabInterfaceData.Controls.Add(this.lblPowerPhase);
            this.tabInterfaceData.Controls.Add(this.lblCPTypeValue);
            this.tabInterfaceData.Controls.Add(this.btnEditHVACDevice);
            this.tabInterfaceData.Controls.Add(this.txbHvacType);
            this.tabInterfaceData.Controls.Add(this.lblHvacType);
            this.tabInterfaceData.Controls.Add(this.lblCPType);
            this.tabInterfaceData.Controls.Add(this.cmbModbusSlave);
            this.tabInterfaceData.Controls.Add(this.lblModbusSlaveType);
            this.tabInterfaceData.Controls.Add(this.lblName);
            this.tabInterfaceData.Controls.Add(this.lblAdress);
            this.tabInterfaceData.Controls.Add(this.txbName);
            this.tabInterfaceData.Controls.Add(this.lblCentralUnit);
            this.tabInterfaceData.Controls.Add(this.cmbCentrale);
            this.tabInterfaceData.Controls.Add(this.cmbBusNr);
            this.tabInterfaceData.Controls.Add(this.chbIREnable);
            this.tabInterfaceData.Controls.Add(this.chbBeepOnIR);
            this.tabInterfaceData.Controls.Add(this.lblIpAdres);
            this.tabInterfaceData.Controls.Add(this.txbIpAdres);
            this.tabInterfaceData.Controls.Add(this.lblAantalAdr);
            this.tabInterfaceData.Controls.Add(this.txbAdress);
            this.tabInterfaceData.Controls.Add(this.lblPortNr);
            this.tabInterfaceData.Controls.Add(this.cmbAudioZone);
            this.tabInterfaceData.Controls.Add(this.lblAudioZone);
            this.tabInterfaceData.Controls.Add(this.lblSensorZone);
            this.tabInterfaceData.Controls.Add(this.cmbSensorZone);
            this.tabInterfaceData.Controls.Add(this.cmbAantalAdr);
            this.tabInterfaceData.Controls.Add(this.lblRgbZone);
            this.tabInterfaceData.Controls.Add(this.cmbRgbZone);
            this.tabInterfaceData.Controls.Add(this.txbPortNr);
            this.tabInterfaceData.Controls.Add(this.opusSipSettingsControl);
            resources.ApplyResources(this.tabInterfaceData, "tabInterfaceData");
            this.tabInterfaceData.Name = "tabInterfaceData";
            this.tabInterfaceData.UseVisualStyleBackColor = true;
            // 
            // txbModbusId
            // 
            resources.ApplyResources(this.txbModbusId, "txbModbusId");
            this.txbModbusId.Name = "txbModbusId";
            this.txbModbusId.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txbModbusId_KeyPress);
            this.txbModbusId.Leave += new System.EventHandler(this.txbModbusId_Leave);
            // 
            // lblModbusId
            // 
            resources.ApplyResources(this.lblModbusId, "lblModbusId");
            this.lblModbusId.Name = "lblModbusId";
            // 
            // cmbPowerPhases
            // 
            this.cmbPowerPhases.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPowerPhases.FormattingEnabled = true;
            resources.ApplyResources(this.cmbPowerPhases, "cmbPowerPhases");
            this.cmbPowerPhases.Name = "cmbPowerPhases";
            this.cmbPowerPhases.SelectedItem = null;
            this.cmbPowerPhases.SelectedKey = -1;
            // 
            // lblPowerPhase
            // 
            resources.ApplyResources(this.lblPowerPhase, "lblPowerPhase");
            this.lblPowerPhase.Name = "lblPowerPhase";
            // 
            // lblCPTypeValue
            // 
            resources.ApplyResources(this.lblCPTypeValue, "lblCPTypeValue");
            this.lblCPTypeValue.Name = "lblCPTypeValue";
            // 
            // btnEditHVACDevice
            // 
            resources.ApplyResources(this.btnEditHVACDevice, "btnEditHVACDevice");
            this.btnEditHVACDevice.Name = "btnEditHVACDevice";
            this.btnEditHVACDevice.UseVisualStyleBackColor = true;
            this.btnEditHVACDevice.Click += new System.EventHandler(this.btnEditHVACDevice_Click);
            // 
            // txbHvacType
            // 
            resources.ApplyResources(this.txbHvacType, "txbHvacType");
            this.txbHvacType.Name = "txbHvacType";
            this.txbHvacType.ReadOnly = true;
            // 
            // lblHvacType
            // 
            resources.ApplyResources(this.lblHvacType, "lblHvacType");
            this.lblHvacType.Name = "lblHvacType";
            // 
            // lblCPType
            // 
            resources.ApplyResources(this.lblCPType, "lblCPType");
            this.lblCPType.Name = "lblCPType";
            // 
            // cmbModbusSlave
            // 
            this.cmbModbusSlave.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbModbusSlave.FormattingEnabled = true;
            resources.ApplyResources(this.cmbModbusSlave, "cmbModbusSlave");
            this.cmbModbusSlave.Name = "cmbModbusSlave";
            this.cmbModbusSlave.SelectedItem = null;
            this.cmbModbusSlave.SelectedKey = -1;
            this.cmbModbusSlave.SelectedIndexChanged += new System.EventHandler(this.cmbModbusSlave_SelectedIndexChanged);
            // 
            // lblModbusSlaveType
            // 
            resources.ApplyResources(this.lblModbusSlaveType, "lblModbusSlaveType");
            this.lblModbusSlaveType.Name = "lblModbusSlaveType";
            // 
            // tabAdvanced
            // 
            resources.ApplyResources(this.tabAdvanced, "tabAdvanced");
            this.tabAdvanced.Controls.Add(this.tlpInterfaceOptions);
            this.tabAdvanced.Name = "tabAdvanced";
            this.tabAdvanced.UseVisualStyleBackColor = true;
            // 
            // tlpInterfaceOptions
            // 
            resources.ApplyResources(this.tlpInterfaceOptions, "tlpInterfaceOptions");
            this.tlpInterfaceOptions.BackColor = System.Drawing.Color.Transparent;
            this.tlpInterfaceOptions.Controls.Add(this.grbInterfaceOrientation, 0, 2);
            this.tlpInterfaceOptions.Controls.Add(this.pnlIDCode, 0, 3);
            this.tlpInterfaceOptions.Controls.Add(this.grbDisplay, 0, 5);
            this.tlpInterfaceOptions.Controls.Add(this.grbMitsubishiSpeed, 0, 4);
            this.tlpInterfaceOptions.Controls.Add(this.grbFeedback, 1, 5);
            this.tlpInterfaceOptions.Controls.Add(this.grbPorta, 1, 3);
            this.tlpInterfaceOptions.Controls.Add(this.grbOpus, 1, 2);
            this.tlpInterfaceOptions.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.FixedSize;
            this.tlpInterfaceOptions.Name = "tlpInterfaceOptions";
            // 
            // grbInterfaceOrientation
            // 
            resources.ApplyResources(this.grbInterfaceOrientation, "grbInterfaceOrientation");
            this.grbInterfaceOrientation.Controls.Add(this.pnl);
            this.grbInterfaceOrientation.Name = "grbInterfaceOrientation";
            this.grbInterfaceOrientation.TabStop = false;
            // 
            // pnl
            // 
            resources.ApplyResources(this.pnl, "pnl");
            this.pnl.Controls.Add(this.btnVertical);
            this.pnl.Controls.Add(this.btnHorizontal);
            this.pnl.Name = "pnl";
            // 
            // btnVertical
            // 
            resources.ApplyResources(this.btnVertical, "btnVertical");
            this.btnVertical.FlatAppearance.CheckedBackColor = System.Drawing.SystemColors.ControlDark;
            this.btnVertical.Name = "btnVertical";
            this.btnVertical.TabStop = true;
            this.btnVertical.UseVisualStyleBackColor = true;
            this.btnVertical.CheckedChanged += new System.EventHandler(this.btnVertical_CheckedChanged);
            // 
            // btnHorizontal
            // 
            resources.ApplyResources(this.btnHorizontal, "btnHorizontal");
            this.btnHorizontal.FlatAppearance.CheckedBackColor = System.Drawing.SystemColors.ControlDark;
            this.btnHorizontal.Name = "btnHorizontal";
            this.btnHorizontal.TabStop = true;
            this.btnHorizontal.UseVisualStyleBackColor = true;
            // 
            // pnlIDCode
            // 
            resources.ApplyResources(this.pnlIDCode, "pnlIDCode");
            this.pnlIDCode.BackColor = System.Drawing.Color.Transparent;
            this.pnlIDCode.Controls.Add(this.txbIDCode);
            this.pnlIDCode.Controls.Add(this.lblIDCode);
            this.pnlIDCode.Name = "pnlIDCode";
            // 
            // grbDisplay
            // 
            resources.ApplyResources(this.grbDisplay, "grbDisplay");
            this.grbDisplay.Controls.Add(this.flpDisplay);
            this.grbDisplay.Name = "grbDisplay";
            this.grbDisplay.TabStop = false;
            // 
            // flpDisplay
            // 
            resources.ApplyResources(this.flpDisplay, "flpDisplay");
            this.flpDisplay.Controls.Add(this.pnlOledDisplay);
            this.flpDisplay.Controls.Add(this.pnlTftDisplay);
            this.flpDisplay.Name = "flpDisplay";
            // 
            // pnlOledDisplay
            // 
            resources.ApplyResources(this.pnlOledDisplay, "pnlOledDisplay");
            this.pnlOledDisplay.Controls.Add(this.lblOledOffTimeout);
            this.pnlOledDisplay.Controls.Add(this.cmbOledOffTimeout);
            this.pnlOledDisplay.Name = "pnlOledDisplay";
            // 
            // lblOledOffTimeout
            // 
            resources.ApplyResources(this.lblOledOffTimeout, "lblOledOffTimeout");
            this.lblOledOffTimeout.Name = "lblOledOffTimeout";
            // 
            // pnlTftDisplay
            // 
            resources.ApplyResources(this.pnlTftDisplay, "pnlTftDisplay");
            this.pnlTftDisplay.Controls.Add(this.cmbTftDisplayOFFTimeout);
            this.pnlTftDisplay.Controls.Add(this.label2);
            this.pnlTftDisplay.Controls.Add(this.cmbTftBrightness);
            this.pnlTftDisplay.Controls.Add(this.lblDisplayBrightness);
            this.pnlTftDisplay.Name = "pnlTftDisplay";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // lblDisplayBrightness
            // 
            resources.ApplyResources(this.lblDisplayBrightness, "lblDisplayBrightness");
            this.lblDisplayBrightness.Name = "lblDisplayBrightness";
            // 
            // grbMitsubishiSpeed
            // 
            resources.ApplyResources(this.grbMitsubishiSpeed, "grbMitsubishiSpeed");
            this.grbMitsubishiSpeed.BackColor = System.Drawing.Color.Transparent;
            this.grbMitsubishiSpeed.Controls.Add(this.dtgMitsubishiSpeed);
            this.grbMitsubishiSpeed.Name = "grbMitsubishiSpeed";
            this.grbMitsubishiSpeed.TabStop = false;
            // 
            // dtgMitsubishiSpeed
            // 
            this.dtgMitsubishiSpeed.AllowUserToAddRows = false;
            this.dtgMitsubishiSpeed.AllowUserToDeleteRows = false;
            this.dtgMitsubishiSpeed.AllowUserToResizeColumns = false;
            this.dtgMitsubishiSpeed.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dtgMitsubishiSpeed.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dtgMitsubishiSpeed.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dtgMitsubishiSpeed.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clmCyladex,
            this.clmMitsubishi});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dtgMitsubishiSpeed.DefaultCellStyle = dataGridViewCellStyle2;
            this.dtgMitsubishiSpeed.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            resources.ApplyResources(this.dtgMitsubishiSpeed, "dtgMitsubishiSpeed");
            this.dtgMitsubishiSpeed.Name = "dtgMitsubishiSpeed";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dtgMitsubishiSpeed.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dtgMitsubishiSpeed.RowHeadersVisible = false;
            // 
            // clmCyladex
            // 
            this.clmCyladex.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.clmCyladex.DataPropertyName = "mTTSpeed";
            resources.ApplyResources(this.clmCyladex, "clmCyladex");
            this.clmCyladex.Name = "clmCyladex";
            this.clmCyladex.ReadOnly = true;
            this.clmCyladex.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // clmMitsubishi
            // 
            this.clmMitsubishi.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.clmMitsubishi.DataPropertyName = "mMitsubishi";
            resources.ApplyResources(this.clmMitsubishi, "clmMitsubishi");
            this.clmMitsubishi.Items.AddRange(new object[] {
            "LOW",
            "MID1",
            "MID2",
            "HIGH"});
            this.clmMitsubishi.Name = "clmMitsubishi";
            // 
            // grbFeedback
            // 
            resources.ApplyResources(this.grbFeedback, "grbFeedback");
            this.grbFeedback.Controls.Add(this.flpFeedback);
            this.grbFeedback.Name = "grbFeedback";
            this.grbFeedback.TabStop = false;
            // 
            // flpFeedback
            // 
            resources.ApplyResources(this.flpFeedback, "flpFeedback");
            this.flpFeedback.Controls.Add(this.pnlFeedBackLedsBrightnes);
            this.flpFeedback.Controls.Add(this.pnlLedsOffIfOledDisplayOFF);
            this.flpFeedback.Controls.Add(this.pnlMotionDetectorFeedBackOnIRLed);
            this.flpFeedback.Controls.Add(this.pnlAuditiveFeedback);
            this.flpFeedback.Name = "flpFeedback";
            // 
            // pnlFeedBackLedsBrightnes
            // 
            resources.ApplyResources(this.pnlFeedBackLedsBrightnes, "pnlFeedBackLedsBrightnes");
            this.pnlFeedBackLedsBrightnes.Controls.Add(this.cmbLedsNight);
            this.pnlFeedBackLedsBrightnes.Controls.Add(this.lblLedsNightIllumination);
            this.pnlFeedBackLedsBrightnes.Controls.Add(this.LblLedsOn);
            this.pnlFeedBackLedsBrightnes.Controls.Add(this.cmbLedsOn);
            this.pnlFeedBackLedsBrightnes.Name = "pnlFeedBackLedsBrightnes";
            // 
            // LblLedsOn
            // 
            resources.ApplyResources(this.LblLedsOn, "LblLedsOn");
            this.LblLedsOn.Name = "LblLedsOn";
            // 
            // pnlLedsOffIfOledDisplayOFF
            // 
            resources.ApplyResources(this.pnlLedsOffIfOledDisplayOFF, "pnlLedsOffIfOledDisplayOFF");
            this.pnlLedsOffIfOledDisplayOFF.Controls.Add(this.chbOledLedsOff);
            this.pnlLedsOffIfOledDisplayOFF.Name = "pnlLedsOffIfOledDisplayOFF";
            // 
            // pnlMotionDetectorFeedBackOnIRLed
            // 
            resources.ApplyResources(this.pnlMotionDetectorFeedBackOnIRLed, "pnlMotionDetectorFeedBackOnIRLed");
            this.pnlMotionDetectorFeedBackOnIRLed.Controls.Add(this.chbMotionDetectorFeedBackOnIRLed);
            this.pnlMotionDetectorFeedBackOnIRLed.Name = "pnlMotionDetectorFeedBackOnIRLed";
            // 
            // pnlAuditiveFeedback
            // 
            resources.ApplyResources(this.pnlAuditiveFeedback, "pnlAuditiveFeedback");
            this.pnlAuditiveFeedback.Controls.Add(this.chbAuditiveFeedback);
            this.pnlAuditiveFeedback.Name = "pnlAuditiveFeedback";
            // 
            // grbPorta
            // 
            resources.ApplyResources(this.grbPorta, "grbPorta");
            this.grbPorta.Controls.Add(this.chbPorta);
            this.grbPorta.Name = "grbPorta";
            this.grbPorta.TabStop = false;
            // 
            // chbPorta
            // 
            resources.ApplyResources(this.chbPorta, "chbPorta");
            this.chbPorta.Name = "chbPorta";
            this.chbPorta.UseVisualStyleBackColor = true;
            this.chbPorta.CheckedChanged += new System.EventHandler(this.chbPorta_CheckedChanged);
            // 
            // grbOpus
            // 
            this.grbOpus.Controls.Add(this.cmbBellPushButton);
            this.grbOpus.Controls.Add(this.lblShowCamera);
            resources.ApplyResources(this.grbOpus, "grbOpus");
            this.grbOpus.Name = "grbOpus";
            this.grbOpus.TabStop = false;
            // 
            // cmbBellPushButton
            // 
            this.cmbBellPushButton.FormattingEnabled = true;
            resources.ApplyResources(this.cmbBellPushButton, "cmbBellPushButton");
            this.cmbBellPushButton.Name = "cmbBellPushButton";
            // 
            // lblShowCamera
            // 
            resources.ApplyResources(this.lblShowCamera, "lblShowCamera");
            this.lblShowCamera.Name = "lblShowCamera";
            // 
            // grbSensorDefinition
            // 
            resources.ApplyResources(this.grbSensorDefinition, "grbSensorDefinition");
            this.grbSensorDefinition.Controls.Add(this.btnRooms);
            this.grbSensorDefinition.Controls.Add(this.udCompensation);
            this.grbSensorDefinition.Controls.Add(this.label3);
            this.grbSensorDefinition.Controls.Add(this.lblCompensation);
            this.grbSensorDefinition.Controls.Add(this.cmbSensorType);
            this.grbSensorDefinition.Controls.Add(this.lblSensorType);
            this.grbSensorDefinition.Controls.Add(this.txbSensorName);
            this.grbSensorDefinition.Name = "grbSensorDefinition";
            this.grbSensorDefinition.TabStop = false;
            // 
            // btnRooms
            // 
            resources.ApplyResources(this.btnRooms, "btnRooms");
            this.btnRooms.Name = "btnRooms";
            this.btnRooms.UseVisualStyleBackColor = true;
            this.btnRooms.Click += new System.EventHandler(this.btnRooms_Click);
            // 
            // udCompensation
            // 
            resources.ApplyResources(this.udCompensation, "udCompensation");
            this.udCompensation.Name = "udCompensation";
            this.udCompensation.ReadOnly = true;
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // lblCompensation
            // 
            resources.ApplyResources(this.lblCompensation, "lblCompensation");
            this.lblCompensation.Name = "lblCompensation";
            // 
            // cmbSensorType
            // 
            this.cmbSensorType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSensorType.FormattingEnabled = true;
            resources.ApplyResources(this.cmbSensorType, "cmbSensorType");
            this.cmbSensorType.Name = "cmbSensorType";
            this.cmbSensorType.SelectedItem = null;
            this.cmbSensorType.SelectedKey = -1;
            // 
            // lblSensorType
            // 
            resources.ApplyResources(this.lblSensorType, "lblSensorType");
            this.lblSensorType.Name = "lblSensorType";
            // 
            // txbSensorName
            // 
            resources.ApplyResources(this.txbSensorName, "txbSensorName");
            this.txbSensorName.Name = "txbSensorName";
            // 
            // grbCPDefinition
            // 
            this.grbCPDefinition.Controls.Add(this.txtNode);
            this.grbCPDefinition.Controls.Add(this.lblNode);
            this.grbCPDefinition.Controls.Add(this.txbCPConnectorName);
            this.grbCPDefinition.Controls.Add(this.lblCPConnector);
            resources.ApplyResources(this.grbCPDefinition, "grbCPDefinition");
            this.grbCPDefinition.Name = "grbCPDefinition";
            this.grbCPDefinition.TabStop = false;
            // 
            // txtNode
            // 
            resources.ApplyResources(this.txtNode, "txtNode");
            this.txtNode.Name = "txtNode";
            this.txtNode.TextChanged += new System.EventHandler(this.txbNode_TextChanged);
            // 
            // lblNode
            // 
            resources.ApplyResources(this.lblNode, "lblNode");
            this.lblNode.Name = "lblNode";
            // 
            // txbCPConnectorName
            // 
            resources.ApplyResources(this.txbCPConnectorName, "txbCPConnectorName");
            this.txbCPConnectorName.Name = "txbCPConnectorName";
            this.txbCPConnectorName.TextChanged += new System.EventHandler(this.txbCPConnectorName_TextChanged);
            // 
            // lblCPConnector
            // 
            resources.ApplyResources(this.lblCPConnector, "lblCPConnector");
            this.lblCPConnector.Name = "lblCPConnector";
            // 
            // okCancelPanel
            // 
            resources.ApplyResources(this.okCancelPanel, "okCancelPanel");
            this.okCancelPanel.CancelVisible = true;
            this.tlpMainContent.SetColumnSpan(this.okCancelPanel, 3);
            this.okCancelPanel.Name = "okCancelPanel";
            this.okCancelPanel.OKButtonText = "OK";
            // 
            // tlpMainContent
            // 
            resources.ApplyResources(this.tlpMainContent, "tlpMainContent");
            this.tlpMainContent.BackColor = System.Drawing.SystemColors.Control;
            this.tlpMainContent.Controls.Add(this.pnlInterfaceData, 0, 0);
            this.tlpMainContent.Controls.Add(this.pnlInputProperties, 2, 1);
            this.tlpMainContent.Controls.Add(this.pnlDaikin, 1, 1);
            this.tlpMainContent.Controls.Add(this.okCancelPanel, 0, 2);
            this.tlpMainContent.Controls.Add(this.grbTypeInterface, 0, 1);
            this.tlpMainContent.Name = "tlpMainContent";
            this.tlpMainContent.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tlpMainContent.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 0F));
            this.tlpMainContent.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMainContent.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tlpMainContent.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMainContent.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            // 
            // pnlInterfaceData
            // 
            resources.ApplyResources(this.pnlInterfaceData, "pnlInterfaceData");
            this.pnlInterfaceData.BackColor = System.Drawing.SystemColors.Control;
            this.tlpMainContent.SetColumnSpan(this.pnlInterfaceData, 3);
            this.pnlInterfaceData.Controls.Add(this.tbcInterface);
            this.pnlInterfaceData.Name = "pnlInterfaceData";
            // 
            // pnlInputProperties
            // 
            resources.ApplyResources(this.pnlInputProperties, "pnlInputProperties");
            this.pnlInputProperties.Controls.Add(this.tlpInputProperties);
            this.pnlInputProperties.Name = "pnlInputProperties";
            // 
            // tlpInputProperties
            // 
            resources.ApplyResources(this.tlpInputProperties, "tlpInputProperties");
            this.tlpInputProperties.BackColor = System.Drawing.SystemColors.Control;
            this.tlpInputProperties.Controls.Add(this.pnlCP, 0, 0);
            this.tlpInputProperties.Controls.Add(this.pnlSensorDefinition, 0, 1);
            this.tlpInputProperties.Controls.Add(this.pnlFunctions, 0, 2);
            this.tlpInputProperties.Controls.Add(this.pnlInputDescription, 0, 3);
            this.tlpInputProperties.Controls.Add(this.pnlPresets, 0, 4);
            this.tlpInputProperties.Controls.Add(this.pnlEditInAlbeNor, 0, 5);
            this.tlpInputProperties.Controls.Add(this.pnlAudioZone, 0, 6);
            this.tlpInputProperties.Controls.Add(this.pnlSystemNumber, 0, 7);
            this.tlpInputProperties.Name = "tlpInputProperties";
            // 
            // pnlCP
            // 
            this.pnlCP.Controls.Add(this.grbCPDefinition);
            resources.ApplyResources(this.pnlCP, "pnlCP");
            this.pnlCP.Name = "pnlCP";
            // 
            // pnlSensorDefinition
            // 
            resources.ApplyResources(this.pnlSensorDefinition, "pnlSensorDefinition");
            this.pnlSensorDefinition.BackColor = System.Drawing.SystemColors.Control;
            this.pnlSensorDefinition.Controls.Add(this.grbSensorDefinition);
            this.pnlSensorDefinition.Name = "pnlSensorDefinition";
            // 
            // pnlFunctions
            // 
            resources.ApplyResources(this.pnlFunctions, "pnlFunctions");
            this.pnlFunctions.BackColor = System.Drawing.SystemColors.Control;
            this.pnlFunctions.Controls.Add(this.TBC_functions);
            this.pnlFunctions.Name = "pnlFunctions";
            // 
            // pnlInputDescription
            // 
            resources.ApplyResources(this.pnlInputDescription, "pnlInputDescription");
            this.pnlInputDescription.BackColor = System.Drawing.SystemColors.Control;
            this.pnlInputDescription.Controls.Add(this.inputDescription);
            this.pnlInputDescription.Name = "pnlInputDescription";
            // 
            // inputDescription
            // 
            resources.ApplyResources(this.inputDescription, "inputDescription");
            this.inputDescription.BackColor = System.Drawing.SystemColors.Control;
            this.inputDescription.ButtonVisible = true;
            this.inputDescription.CoupeVisible = false;
            this.inputDescription.EdgeTriggeredVisible = true;
            this.inputDescription.IncludeInResetVisible = true;
            this.inputDescription.InvertVisible = true;
            this.inputDescription.Name = "inputDescription";
            this.inputDescription.PulseCounterVisible = true;
            this.inputDescription.RemoteVisible = true;
            this.inputDescription.Rotated = false;
            // 
            // pnlPresets
            // 
            resources.ApplyResources(this.pnlPresets, "pnlPresets");
            this.pnlPresets.BackColor = System.Drawing.SystemColors.Control;
            this.pnlPresets.Name = "pnlPresets";
            // 
            // pnlEditInAlbeNor
            // 
            resources.ApplyResources(this.pnlEditInAlbeNor, "pnlEditInAlbeNor");
            this.pnlEditInAlbeNor.BackColor = System.Drawing.SystemColors.Control;
            this.pnlEditInAlbeNor.Controls.Add(this.grbEditInALBENOR);
            this.pnlEditInAlbeNor.Name = "pnlEditInAlbeNor";
            // 
            // pnlAudioZone
            // 
            resources.ApplyResources(this.pnlAudioZone, "pnlAudioZone");
            this.pnlAudioZone.BackColor = System.Drawing.SystemColors.Control;
            this.pnlAudioZone.Controls.Add(this.grbAudioZone);
            this.pnlAudioZone.Name = "pnlAudioZone";
            // 
            // pnlSystemNumber
            // 
            resources.ApplyResources(this.pnlSystemNumber, "pnlSystemNumber");
            this.pnlSystemNumber.BackColor = System.Drawing.SystemColors.Control;
            this.pnlSystemNumber.Controls.Add(this.grbSystemNumber);
            this.pnlSystemNumber.Name = "pnlSystemNumber";
            // 
            // itemSelection
            // 
            this.itemSelection.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.itemSelection, "itemSelection");
            this.itemSelection.Name = "itemSelection";
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn1.DataPropertyName = "mTTSpeed";
            resources.ApplyResources(this.dataGridViewTextBoxColumn1, "dataGridViewTextBoxColumn1");
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // FormInputDef
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.tlpMainContent);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormInputDef";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Shown += new System.EventHandler(this.FormInputDef_Shown);
            this.grbTypeInterface.ResumeLayout(false);
            this.tbcAurusOLED.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picInterface)).EndInit();
            this.pnlDaikin.ResumeLayout(false);
            this.pnlDaikin.PerformLayout();
            this.grbExternalSensor.ResumeLayout(false);
            this.grbExternalSensor.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.TBC_functions.ResumeLayout(false);
            this.tab_buttonFncs.ResumeLayout(false);
            this.tab_buttonFncs.PerformLayout();
            this.tab_hvac.ResumeLayout(false);
            this.tab_hvac.PerformLayout();
            this.tab_heat.ResumeLayout(false);
            this.tab_heat.PerformLayout();
            this.tab_airquality.ResumeLayout(false);
            this.tab_airquality.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tab_humidity.ResumeLayout(false);
            this.tab_humidity.PerformLayout();
            this.tab_cool.ResumeLayout(false);
            this.tab_cool.PerformLayout();
            this.tab_settings.ResumeLayout(false);
            this.tab_settings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udDecimals)).EndInit();
            this.tab_galaxy.ResumeLayout(false);
            this.grbGalaxy.ResumeLayout(false);
            this.grbGalaxy.PerformLayout();
            this.tab_pulse.ResumeLayout(false);
            this.tab_pulse.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udDecimalPlacesPulse)).EndInit();
            this.tabHVACModeAndSpeed.ResumeLayout(false);
            this.tabHVACModeAndSpeed.PerformLayout();
            this.tabAURUS_SENSE.ResumeLayout(false);
            this.tabAURUS_SENSE.PerformLayout();
            this.tab_ExtraFunctions.ResumeLayout(false);
            this.tab_ExtraFunctions.PerformLayout();
            this.grbSystemNumber.ResumeLayout(false);
            this.grbAudioZone.ResumeLayout(false);
            this.grbAudioZone.PerformLayout();
            this.grbEditInALBENOR.ResumeLayout(false);
            this.tbcInterface.ResumeLayout(false);
            this.tabInterfaceData.ResumeLayout(false);
            this.tabInterfaceData.PerformLayout();
            this.tabAdvanced.ResumeLayout(false);
            this.tabAdvanced.PerformLayout();
            this.tlpInterfaceOptions.ResumeLayout(false);
            this.tlpInterfaceOptions.PerformLayout();
            this.grbInterfaceOrientation.ResumeLayout(false);
            this.grbInterfaceOrientation.PerformLayout();
            this.pnl.ResumeLayout(false);
            this.pnl.PerformLayout();
            this.pnlIDCode.ResumeLayout(false);
            this.pnlIDCode.PerformLayout();
            this.grbDisplay.ResumeLayout(false);
            this.grbDisplay.PerformLayout();
            this.flpDisplay.ResumeLayout(false);
            this.flpDisplay.PerformLayout();
            this.pnlOledDisplay.ResumeLayout(false);
            this.pnlOledDisplay.PerformLayout();
            this.pnlTftDisplay.ResumeLayout(false);
            this.pnlTftDisplay.PerformLayout();
            this.grbMitsubishiSpeed.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dtgMitsubishiSpeed)).EndInit();
            this.grbFeedback.ResumeLayout(false);
            this.grbFeedback.PerformLayout();
            this.flpFeedback.ResumeLayout(false);
            this.flpFeedback.PerformLayout();
            this.pnlFeedBackLedsBrightnes.ResumeLayout(false);
            this.pnlFeedBackLedsBrightnes.PerformLayout();
            this.pnlLedsOffIfOledDisplayOFF.ResumeLayout(false);
            this.pnlLedsOffIfOledDisplayOFF.PerformLayout();
            this.pnlMotionDetectorFeedBackOnIRLed.ResumeLayout(false);
            this.pnlMotionDetectorFeedBackOnIRLed.PerformLayout();
            this.pnlAuditiveFeedback.ResumeLayout(false);
            this.pnlAuditiveFeedback.PerformLayout();
            this.grbPorta.ResumeLayout(false);
            this.grbPorta.PerformLayout();
            this.grbOpus.ResumeLayout(false);
            this.grbOpus.PerformLayout();
            this.grbSensorDefinition.ResumeLayout(false);
            this.grbSensorDefinition.PerformLayout();
            this.grbCPDefinition.ResumeLayout(false);
            this.grbCPDefinition.PerformLayout();
            this.tlpMainContent.ResumeLayout(false);
            this.tlpMainContent.PerformLayout();
            this.pnlInterfaceData.ResumeLayout(false);
            this.pnlInputProperties.ResumeLayout(false);
            this.pnlInputProperties.PerformLayout();
            this.tlpInputProperties.ResumeLayout(false);
            this.tlpInputProperties.PerformLayout();
            this.pnlCP.ResumeLayout(false);
            this.pnlSensorDefinition.ResumeLayout(false);
            this.pnlSensorDefinition.PerformLayout();
            this.pnlFunctions.ResumeLayout(false);
            this.pnlInputDescription.ResumeLayout(false);
            this.pnlInputDescription.PerformLayout();
            this.pnlEditInAlbeNor.ResumeLayout(false);
            this.pnlEditInAlbeNor.PerformLayout();
            this.pnlAudioZone.ResumeLayout(false);
            this.pnlAudioZone.PerformLayout();
            this.pnlSystemNumber.ResumeLayout(false);
            this.pnlSystemNumber.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
