namespace be.cyladex.nbtbase.forms
{
	partial class FormMain
	{
		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
			this.toolStripContainer2 = new System.Windows.Forms.ToolStripContainer();
			this.toolStripContainer1 = new System.Windows.Forms.ToolStripContainer();
			this.tblMainPanel = new System.Windows.Forms.TableLayoutPanel();
			this.pnlMain = new System.Windows.Forms.Panel();
			this.ucDaliSoft = new be.cyladex.nbtbase.usercontrols.UcDaliAddressing();
			this.userSoft = new be.cyladex.prosoft.usercontrols.MainUserSoft();
			this.spcGuisoft = new System.Windows.Forms.SplitContainer();
			this.spcGuiRooms = new System.Windows.Forms.SplitContainer();
			this.tbcGUIItemTabs = new System.Windows.Forms.TabControl();
			this.tabFunctions = new System.Windows.Forms.TabPage();
			this.splitContainer1 = new System.Windows.Forms.SplitContainer();
			this.splitContainer2 = new System.Windows.Forms.SplitContainer();
			this.lblSelectRoom = new System.Windows.Forms.Label();
			this.cmbRooms = new System.Windows.Forms.ComboBox();
			this.lblSelectIcon = new System.Windows.Forms.Label();
			this.cmbIcons = new System.Windows.Forms.ComboBox();
			this.lsvGuiRoomItems = new System.Windows.Forms.ListView();
			this.GuiItems16 = new System.Windows.Forms.ImageList(this.components);
			this.tabControls = new System.Windows.Forms.TabPage();
			this.splitContainer3 = new System.Windows.Forms.SplitContainer();
			this.lblIconLib = new System.Windows.Forms.Label();
			this.cmbIconsLib = new System.Windows.Forms.ComboBox();
			this.lsvGuiIcons = new System.Windows.Forms.ListView();
			this.pnlGuiWithIconsRooms = new System.Windows.Forms.Panel();
			this.pnlGuiIcons = new System.Windows.Forms.Panel();
			this.rdbControl = new System.Windows.Forms.RadioButton();
			this.rdbThermostats = new System.Windows.Forms.RadioButton();
			this.rdbLight = new System.Windows.Forms.RadioButton();
			this.rdbDevice = new System.Windows.Forms.RadioButton();
			this.rdbMood = new System.Windows.Forms.RadioButton();
			this.rdbAll = new System.Windows.Forms.RadioButton();
			this.rdbMotor = new System.Windows.Forms.RadioButton();
			this.rdbCamera = new System.Windows.Forms.RadioButton();
			this.rdbSensors = new System.Windows.Forms.RadioButton();
			this.rdbAudio = new System.Windows.Forms.RadioButton();
			this.rdbVentilation = new System.Windows.Forms.RadioButton();
			this.pnlGuiScreen = new System.Windows.Forms.Panel();
			this.pnlGUI = new be.cyladex.guitable.guitable.RasteredImagePanel();
			this.btnRight = new System.Windows.Forms.Button();
			this.btnLeft = new System.Windows.Forms.Button();
			this.hScrollBar1 = new System.Windows.Forms.HScrollBar();
			this.vScrollBar1 = new System.Windows.Forms.VScrollBar();
			this.trvList = new System.Windows.Forms.TreeView();
			this.pnlAlbeNor = new be.cyladex.nbtbase.albenor.FrmALBENOR();
			this.spcTimesoft = new System.Windows.Forms.SplitContainer();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.tlpWeek = new System.Windows.Forms.TableLayoutPanel();
			this.pnlMonday = new be.cyladex.nbtbase.usercontrols.TIMESOFT_Day_Panel();
			this.pnlSunday = new be.cyladex.nbtbase.usercontrols.TIMESOFT_Day_Panel();
			this.pnlTuesDay = new be.cyladex.nbtbase.usercontrols.TIMESOFT_Day_Panel();
			this.pnlSaturDay = new be.cyladex.nbtbase.usercontrols.TIMESOFT_Day_Panel();
			this.pnlWednesDay = new be.cyladex.nbtbase.usercontrols.TIMESOFT_Day_Panel();
			this.pnlFriDay = new be.cyladex.nbtbase.usercontrols.TIMESOFT_Day_Panel();
			this.pnlThursDay = new be.cyladex.nbtbase.usercontrols.TIMESOFT_Day_Panel();
			this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
			this.lblMonday = new System.Windows.Forms.Label();
			this.lblTuesday = new System.Windows.Forms.Label();
			this.lblWednesday = new System.Windows.Forms.Label();
			this.lblSunday = new System.Windows.Forms.Label();
			this.lblSaturday = new System.Windows.Forms.Label();
			this.lblFriday = new System.Windows.Forms.Label();
			this.lblThursday = new System.Windows.Forms.Label();
			this.grbClockList = new System.Windows.Forms.GroupBox();
			this.trvClocks = new System.Windows.Forms.TreeView();
			this.grbViewTimesoft = new System.Windows.Forms.GroupBox();
			this.tlpViewTimesoft = new System.Windows.Forms.TableLayoutPanel();
			this.panel1 = new System.Windows.Forms.Panel();
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.tsbAllClocks = new be.cyladex.nbtbase.usercontrols.ImageToolStripButton();
			this.tsbThermostat = new be.cyladex.nbtbase.usercontrols.ImageToolStripButton();
			this.tsbNonThermostat = new be.cyladex.nbtbase.usercontrols.ImageToolStripButton();
			this.ClokListtoolStripContainer = new System.Windows.Forms.ToolStripContainer();
			this.RegimesToolStrip = new System.Windows.Forms.ToolStrip();
			this.tsbShowCont = new System.Windows.Forms.ToolStripButton();
			this.tsbShowWorkday = new System.Windows.Forms.ToolStripButton();
			this.tsbShowWeekend = new System.Windows.Forms.ToolStripButton();
			this.tsbShowPresence = new System.Windows.Forms.ToolStripButton();
			this.tsbShowSpecial = new System.Windows.Forms.ToolStripButton();
			this.tlpTimeSoftDate = new System.Windows.Forms.TableLayoutPanel();
			this.btnPrevWeek = new System.Windows.Forms.Button();
			this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
			this.btnNextWeek = new System.Windows.Forms.Button();
			this.panel2 = new System.Windows.Forms.Panel();
			this.tlpThermostatZone = new System.Windows.Forms.TableLayoutPanel();
			this.btnPreviousZone = new System.Windows.Forms.Button();
			this.btnNextZone = new System.Windows.Forms.Button();
			this.cmbThermostatZone = new be.cyladex.nbtbase.usercontrols.TTComboBox();
			this.picLogo = new System.Windows.Forms.PictureBox();
			this.pnlDiagnostics = new System.Windows.Forms.Panel();
			this.ucVoiceAssistance = new be.cyladex.nbtbase.usercontrols.ConfigureVoiceAssistance();
			this.ucEnergySoft = new be.cyladex.prosoft.usercontrols.ConfigureEnergySoft();
			this.tblTopToolStripPanel = new System.Windows.Forms.TableLayoutPanel();
			this.menuStrip1 = new System.Windows.Forms.MenuStrip();
			this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.newToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.dOIPToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.pICOSToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.hUGEPROJECTToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.openLocationToolstrip = new System.Windows.Forms.ToolStripMenuItem();
			this.openAutoSafeFile = new System.Windows.Forms.ToolStripMenuItem();
			this.openAsTemplate = new System.Windows.Forms.ToolStripMenuItem();
			this.importGUIImagesgifToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.lightsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.devicesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.moodsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.motorsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.sensorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.audioToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.cameraURLToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
			this.saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.saveAsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.printToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
			this.ExportLibrariestoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.ImportLibrariestoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.editToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.roomsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.outputsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.inputsOtherToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.functionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.importUsersMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.exportUsersMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmEditIrdb = new System.Windows.Forms.ToolStripMenuItem();
			this.editClocksToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.addContiniousClockToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.addWorkdayClockToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.addWeekendClockToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.addPresSimulationClockToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.addSpecialClockToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.editClockToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.deleteClockToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.editCardsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.newCardToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.deleteCardToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.editGuiToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.newGUIToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
			this.selectActiveGUIToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.EditGuiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.DeleteGuiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.viewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.showAllClocksToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.showThermostatClocksToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.showAllnoneThermostatClocksToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
			this.showContiniousClocksToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.showWorkdayClocksToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.showWeekendClocksToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.showPrescenceSimulationTableToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.showSpecialClockTableToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.communicationToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.transmitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.receiveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.productionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator15 = new System.Windows.Forms.ToolStripSeparator();
			this.cloudToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.extraToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.optionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.hierarchiclistToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.LicensestoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmCentralUnits = new System.Windows.Forms.ToolStripMenuItem();
			this.iPCamerasToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.technicalGUIToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.monitorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.documentationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.technicalHandbookToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.dataSheetsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.releaseNotesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.releaseNotesToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.openLogToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.flpModuleToolStripContainer = new System.Windows.Forms.FlowLayoutPanel();
			this.tstGeneral = new System.Windows.Forms.ToolStrip();
			this.newToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.openToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.saveToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.printToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
			this.Transmit = new System.Windows.Forms.ToolStripButton();
			this.pnlLogin = new System.Windows.Forms.Panel();
			this.tstMode = new System.Windows.Forms.ToolStrip();
			this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
			this.tsbProsoft = new System.Windows.Forms.ToolStripButton();
			this.tsbTimesoft = new System.Windows.Forms.ToolStripButton();
			this.tsbCardsoft = new System.Windows.Forms.ToolStripButton();
			this.tsbGuisoft = new System.Windows.Forms.ToolStripButton();
			this.tsbAlbeNor = new System.Windows.Forms.ToolStripButton();
			this.tsbDaliSoft = new System.Windows.Forms.ToolStripButton();
			this.tsbVoiceAssistance = new System.Windows.Forms.ToolStripButton();
			this.tsbEnergySoft = new System.Windows.Forms.ToolStripButton();
			this.logOutControl = new be.cyladex.nbtbase.usercontrols.LogoutControl();
			this.logInControl = new be.cyladex.nbtbase.usercontrols.LoginControl();
			this.offlineControl = new be.cyladex.nbtbase.usercontrols.OfflineControl();
			this.tstProsoft = new System.Windows.Forms.ToolStrip();
			this.Rooms = new System.Windows.Forms.ToolStripButton();
			this.Outputs = new System.Windows.Forms.ToolStripButton();
			this.Inputs = new System.Windows.Forms.ToolStripButton();
			this.tsbFunctions = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
			this.Options = new System.Windows.Forms.ToolStripButton();
			this.HierarchicList = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
			this.tsbDiagnostics1 = new System.Windows.Forms.ToolStripButton();
			this.tsbMonitor = new System.Windows.Forms.ToolStripButton();
			this.tstVoice = new System.Windows.Forms.ToolStrip();
			this.DeleteVoiceConfig = new System.Windows.Forms.ToolStripButton();
			this.ExportVoiceConfig = new System.Windows.Forms.ToolStripButton();
			this.tstGuisoft = new System.Windows.Forms.ToolStrip();
			this.NewGuitoolStripButton = new System.Windows.Forms.ToolStripButton();
			this.ListGuitoolStripComboBox = new System.Windows.Forms.ToolStripComboBox();
			this.GuiPropertiestoolStripButton = new System.Windows.Forms.ToolStripButton();
			this.CopytoolStripButton2 = new System.Windows.Forms.ToolStripButton();
			this.DeleteGuitoolStripButton = new System.Windows.Forms.ToolStripButton();
			this.tstGuiRaster = new System.Windows.Forms.ToolStrip();
			this.tsbShowRaster = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
			this.tslInterval = new System.Windows.Forms.ToolStripLabel();
			this.tsnInterval = new be.cyladex.nbtbase.forms.gui.ToolStripNumericUpDown();
			this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
			this.tslOffsetX = new System.Windows.Forms.ToolStripLabel();
			this.tsnOffsetX = new be.cyladex.nbtbase.forms.gui.ToolStripNumericUpDown();
			this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
			this.tslOffsetY = new System.Windows.Forms.ToolStripLabel();
			this.tsnOffsetY = new be.cyladex.nbtbase.forms.gui.ToolStripNumericUpDown();
			this.tstCardSoft = new System.Windows.Forms.ToolStrip();
			this.tstCentralUnit = new System.Windows.Forms.ToolStrip();
			this.ListCentralUnits = new System.Windows.Forms.ToolStripComboBox();
			this.tstTimesoft = new System.Windows.Forms.ToolStrip();
			this.newContClocktoolStripButton = new System.Windows.Forms.ToolStripButton();
			this.newWorkClocktoolStripButton = new System.Windows.Forms.ToolStripButton();
			this.newWkndClocktoolStripButton = new System.Windows.Forms.ToolStripButton();
			this.newPresClocktoolStripButton = new System.Windows.Forms.ToolStripButton();
			this.newSpecClocktoolStripButton = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
			this.EditClockToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.DeleteClockToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.addContiniousClockToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.addWorkdayClockToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.addWeekendClockToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.addPresSimulationClockToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.addSpecialClockToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.DlgOpen = new System.Windows.Forms.OpenFileDialog();
			this.DlgSave = new System.Windows.Forms.SaveFileDialog();
			this.DocPrint = new System.Drawing.Printing.PrintDocument();
			this.cmsSelectClock = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.cmsGuiItem = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.changeImageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmEditGuiItem = new System.Windows.Forms.ToolStripMenuItem();
			this.copyGuiItemToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmDeleteGuiItem = new System.Windows.Forms.ToolStripMenuItem();
			this.cmsThermostatClocks = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.cmsDeleteUnusedFunction = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.deleteFunctionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripContainer2.ContentPanel.SuspendLayout();
			this.toolStripContainer2.LeftToolStripPanel.SuspendLayout();
			this.toolStripContainer2.SuspendLayout();
			this.toolStripContainer1.ContentPanel.SuspendLayout();
			this.toolStripContainer1.SuspendLayout();
			this.tblMainPanel.SuspendLayout();
			this.pnlMain.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.spcGuisoft)).BeginInit();
			this.spcGuisoft.Panel1.SuspendLayout();
			this.spcGuisoft.Panel2.SuspendLayout();
			this.spcGuisoft.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.spcGuiRooms)).BeginInit();
			this.spcGuiRooms.Panel2.SuspendLayout();
			this.spcGuiRooms.SuspendLayout();
			this.tbcGUIItemTabs.SuspendLayout();
			this.tabFunctions.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
			this.splitContainer2.Panel1.SuspendLayout();
			this.splitContainer2.Panel2.SuspendLayout();
			this.splitContainer2.SuspendLayout();
			this.tabControls.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).BeginInit();
			this.splitContainer3.Panel1.SuspendLayout();
			this.splitContainer3.Panel2.SuspendLayout();
			this.splitContainer3.SuspendLayout();
			this.pnlGuiWithIconsRooms.SuspendLayout();
			this.pnlGuiIcons.SuspendLayout();
			this.pnlGuiScreen.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.spcTimesoft)).BeginInit();
			this.spcTimesoft.Panel1.SuspendLayout();
			this.spcTimesoft.Panel2.SuspendLayout();
			this.spcTimesoft.SuspendLayout();
			this.tableLayoutPanel1.SuspendLayout();
			this.tlpWeek.SuspendLayout();
			this.tableLayoutPanel2.SuspendLayout();
			this.grbClockList.SuspendLayout();
			this.grbViewTimesoft.SuspendLayout();
			this.tlpViewTimesoft.SuspendLayout();
			this.panel1.SuspendLayout();
			this.toolStrip1.SuspendLayout();
			this.ClokListtoolStripContainer.TopToolStripPanel.SuspendLayout();
			this.ClokListtoolStripContainer.SuspendLayout();
			this.RegimesToolStrip.SuspendLayout();
			this.tlpTimeSoftDate.SuspendLayout();
			this.panel2.SuspendLayout();
			this.tlpThermostatZone.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picLogo)).BeginInit();
			this.tblTopToolStripPanel.SuspendLayout();
			this.menuStrip1.SuspendLayout();
			this.flpModuleToolStripContainer.SuspendLayout();
			this.tstGeneral.SuspendLayout();
			this.tstMode.SuspendLayout();
			this.tstProsoft.SuspendLayout();
			this.tstVoice.SuspendLayout();
			this.tstGuisoft.SuspendLayout();
			this.tstGuiRaster.SuspendLayout();
			this.tstCentralUnit.SuspendLayout();
			this.tstTimesoft.SuspendLayout();
			this.cmsGuiItem.SuspendLayout();
			this.cmsDeleteUnusedFunction.SuspendLayout();
			this.SuspendLayout();
			// 
			// toolStripContainer2
			// 
			this.toolStripContainer2.BottomToolStripPanelVisible = false;
			resources.ApplyResources(this.toolStripContainer2, "toolStripContainer2");
			// 
			// toolStripContainer2.ContentPanel
			// 
			resources.ApplyResources(this.toolStripContainer2.ContentPanel, "toolStripContainer2.ContentPanel");
			this.toolStripContainer2.ContentPanel.Controls.Add(this.toolStripContainer1);
			// 
			// toolStripContainer2.LeftToolStripPanel
			// 
			this.toolStripContainer2.LeftToolStripPanel.Controls.Add(this.tstMode);
			this.toolStripContainer2.Name = "toolStripContainer2";
			this.toolStripContainer2.RightToolStripPanelVisible = false;
			this.toolStripContainer2.TopToolStripPanelVisible = false;
			// 
			// toolStripContainer1
			// 
			// 
			// toolStripContainer1.ContentPanel
			// 
			resources.ApplyResources(this.toolStripContainer1.ContentPanel, "toolStripContainer1.ContentPanel");
			this.toolStripContainer1.ContentPanel.Controls.Add(this.tblMainPanel);
			resources.ApplyResources(this.toolStripContainer1, "toolStripContainer1");
			this.toolStripContainer1.Name = "toolStripContainer1";
			this.toolStripContainer1.RightToolStripPanelVisible = false;
			// 
			// tblMainPanel
			// 
			resources.ApplyResources(this.tblMainPanel, "tblMainPanel");
			this.tblMainPanel.Controls.Add(this.pnlMain, 0, 1);
			this.tblMainPanel.Controls.Add(this.tblTopToolStripPanel, 0, 0);
			this.tblMainPanel.Name = "tblMainPanel";
			// 
			// pnlMain
			// 
			this.pnlMain.Controls.Add(this.ucDaliSoft);
			this.pnlMain.Controls.Add(this.userSoft);
			this.pnlMain.Controls.Add(this.spcGuisoft);
			this.pnlMain.Controls.Add(this.trvList);
			this.pnlMain.Controls.Add(this.pnlAlbeNor);
			this.pnlMain.Controls.Add(this.spcTimesoft);
			this.pnlMain.Controls.Add(this.picLogo);
			this.pnlMain.Controls.Add(this.pnlDiagnostics);
			this.pnlMain.Controls.Add(this.ucVoiceAssistance);
			this.pnlMain.Controls.Add(this.ucEnergySoft);
			resources.ApplyResources(this.pnlMain, "pnlMain");
			this.pnlMain.Name = "pnlMain";
			// 
			// ucDaliSoft
			// 
			this.ucDaliSoft.IsExecutingCriticalSection = false;
			resources.ApplyResources(this.ucDaliSoft, "ucDaliSoft");
			this.ucDaliSoft.Name = "ucDaliSoft";
			// 
			// userSoft
			// 
			resources.ApplyResources(this.userSoft, "userSoft");
			this.userSoft.Name = "userSoft";
			// 
			// spcGuisoft
			// 
			resources.ApplyResources(this.spcGuisoft, "spcGuisoft");
			this.spcGuisoft.Name = "spcGuisoft";
			// 
			// spcGuisoft.Panel1
			// 
			this.spcGuisoft.Panel1.Controls.Add(this.spcGuiRooms);
			// 
			// spcGuisoft.Panel2
			// 
			this.spcGuisoft.Panel2.Controls.Add(this.pnlGuiWithIconsRooms);
			this.spcGuisoft.Panel2.Controls.Add(this.hScrollBar1);
			this.spcGuisoft.Panel2.Controls.Add(this.vScrollBar1);
			// 
			// spcGuiRooms
			// 
			resources.ApplyResources(this.spcGuiRooms, "spcGuiRooms");
			this.spcGuiRooms.Name = "spcGuiRooms";
			// 
			// spcGuiRooms.Panel1
			// 
			resources.ApplyResources(this.spcGuiRooms.Panel1, "spcGuiRooms.Panel1");
			this.spcGuiRooms.Panel1Collapsed = true;
			// 
			// spcGuiRooms.Panel2
			// 
			this.spcGuiRooms.Panel2.Controls.Add(this.tbcGUIItemTabs);
			resources.ApplyResources(this.spcGuiRooms.Panel2, "spcGuiRooms.Panel2");
			// 
			// tbcGUIItemTabs
			// 
			this.tbcGUIItemTabs.Controls.Add(this.tabFunctions);
			this.tbcGUIItemTabs.Controls.Add(this.tabControls);
			resources.ApplyResources(this.tbcGUIItemTabs, "tbcGUIItemTabs");
			this.tbcGUIItemTabs.Name = "tbcGUIItemTabs";
			this.tbcGUIItemTabs.SelectedIndex = 0;
			// 
			// tabFunctions
			// 
			this.tabFunctions.Controls.Add(this.splitContainer1);
			resources.ApplyResources(this.tabFunctions, "tabFunctions");
			this.tabFunctions.Name = "tabFunctions";
			this.tabFunctions.UseVisualStyleBackColor = true;
			this.tabFunctions.Enter += new System.EventHandler(tabFunctions_Enter);
			// 
			// splitContainer1
			// 
			resources.ApplyResources(this.splitContainer1, "splitContainer1");
			this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
			this.splitContainer1.Name = "splitContainer1";
			// 
			// splitContainer1.Panel1
			// 
			this.splitContainer1.Panel1.Controls.Add(this.splitContainer2);
			// 
			// splitContainer1.Panel2
			// 
			this.splitContainer1.Panel2.Controls.Add(this.lsvGuiRoomItems);
			// 
			// splitContainer2
			// 
			resources.ApplyResources(this.splitContainer2, "splitContainer2");
			this.splitContainer2.Name = "splitContainer2";
			// 
			// splitContainer2.Panel1
			// 
			this.splitContainer2.Panel1.Controls.Add(this.lblSelectRoom);
			this.splitContainer2.Panel1.Controls.Add(this.cmbRooms);
			// 
			// splitContainer2.Panel2
			// 
			this.splitContainer2.Panel2.Controls.Add(this.lblSelectIcon);
			this.splitContainer2.Panel2.Controls.Add(this.cmbIcons);
			// 
			// lblSelectRoom
			// 
			resources.ApplyResources(this.lblSelectRoom, "lblSelectRoom");
			this.lblSelectRoom.Name = "lblSelectRoom";
			// 
			// cmbRooms
			// 
			resources.ApplyResources(this.cmbRooms, "cmbRooms");
			this.cmbRooms.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbRooms.FormattingEnabled = true;
			this.cmbRooms.Name = "cmbRooms";
			this.cmbRooms.SelectedIndexChanged += new System.EventHandler(this.cmbRooms_SelectedIndexChanged);
			// 
			// lblSelectIcon
			// 
			resources.ApplyResources(this.lblSelectIcon, "lblSelectIcon");
			this.lblSelectIcon.Name = "lblSelectIcon";
			// 
			// cmbIcons
			// 
			resources.ApplyResources(this.cmbIcons, "cmbIcons");
			this.cmbIcons.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbIcons.FormattingEnabled = true;
			this.cmbIcons.Name = "cmbIcons";
			this.cmbIcons.SelectedIndexChanged += new System.EventHandler(this.cmbIcons_SelectedIndexChanged);
			// 
			// lsvGuiRoomItems
			// 
			resources.ApplyResources(this.lsvGuiRoomItems, "lsvGuiRoomItems");
			this.lsvGuiRoomItems.HideSelection = false;
			this.lsvGuiRoomItems.Name = "lsvGuiRoomItems";
			this.lsvGuiRoomItems.SmallImageList = this.GuiItems16;
			this.lsvGuiRoomItems.UseCompatibleStateImageBehavior = false;
			this.lsvGuiRoomItems.View = System.Windows.Forms.View.List;
			this.lsvGuiRoomItems.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.lsvGuiRoomItems_ItemDrag);
			// 
			// GuiItems16
			// 
			this.GuiItems16.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
			resources.ApplyResources(this.GuiItems16, "GuiItems16");
			this.GuiItems16.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// tabControls
			// 
			this.tabControls.Controls.Add(this.splitContainer3);
			resources.ApplyResources(this.tabControls, "tabControls");
			this.tabControls.Name = "tabControls";
			this.tabControls.UseVisualStyleBackColor = true;
			this.tabControls.Enter += new System.EventHandler(this.tabControls_Enter);
			// 
			// splitContainer3
			// 
			resources.ApplyResources(this.splitContainer3, "splitContainer3");
			this.splitContainer3.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
			this.splitContainer3.Name = "splitContainer3";
			// 
			// splitContainer3.Panel1
			// 
			this.splitContainer3.Panel1.Controls.Add(this.lblIconLib);
			this.splitContainer3.Panel1.Controls.Add(this.cmbIconsLib);
			// 
			// splitContainer3.Panel2
			// 
			this.splitContainer3.Panel2.Controls.Add(this.lsvGuiIcons);
			// 
			// lblIconLib
			// 
			resources.ApplyResources(this.lblIconLib, "lblIconLib");
			this.lblIconLib.Name = "lblIconLib";
			// 
			// cmbIconsLib
			// 
			resources.ApplyResources(this.cmbIconsLib, "cmbIconsLib");
			this.cmbIconsLib.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbIconsLib.FormattingEnabled = true;
			this.cmbIconsLib.Name = "cmbIconsLib";
			this.cmbIconsLib.SelectedIndexChanged += new System.EventHandler(this.cmbIconsLib_SelectedIndexChanged);
			// 
			// lsvGuiIcons
			// 
			resources.ApplyResources(this.lsvGuiIcons, "lsvGuiIcons");
			this.lsvGuiIcons.HideSelection = false;
			this.lsvGuiIcons.Name = "lsvGuiIcons";
			this.lsvGuiIcons.UseCompatibleStateImageBehavior = false;
			this.lsvGuiIcons.View = System.Windows.Forms.View.Tile;
			this.lsvGuiIcons.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.lsvGuiIcons_ItemDrag);
			// 
			// pnlGuiWithIconsRooms
			// 
			this.pnlGuiWithIconsRooms.Controls.Add(this.pnlGuiIcons);
			this.pnlGuiWithIconsRooms.Controls.Add(this.pnlGuiScreen);
			this.pnlGuiWithIconsRooms.Controls.Add(this.btnRight);
			this.pnlGuiWithIconsRooms.Controls.Add(this.btnLeft);
			resources.ApplyResources(this.pnlGuiWithIconsRooms, "pnlGuiWithIconsRooms");
			this.pnlGuiWithIconsRooms.Name = "pnlGuiWithIconsRooms";
			// 
			// pnlGuiIcons
			// 
			resources.ApplyResources(this.pnlGuiIcons, "pnlGuiIcons");
			this.pnlGuiIcons.Controls.Add(this.rdbControl);
			this.pnlGuiIcons.Controls.Add(this.rdbThermostats);
			this.pnlGuiIcons.Controls.Add(this.rdbLight);
			this.pnlGuiIcons.Controls.Add(this.rdbDevice);
			this.pnlGuiIcons.Controls.Add(this.rdbMood);
			this.pnlGuiIcons.Controls.Add(this.rdbAll);
			this.pnlGuiIcons.Controls.Add(this.rdbMotor);
			this.pnlGuiIcons.Controls.Add(this.rdbCamera);
			this.pnlGuiIcons.Controls.Add(this.rdbSensors);
			this.pnlGuiIcons.Controls.Add(this.rdbAudio);
			this.pnlGuiIcons.Controls.Add(this.rdbVentilation);
			this.pnlGuiIcons.Name = "pnlGuiIcons";
			// 
			// rdbControl
			// 
			resources.ApplyResources(this.rdbControl, "rdbControl");
			this.rdbControl.Name = "rdbControl";
			this.rdbControl.UseVisualStyleBackColor = true;
			this.rdbControl.CheckedChanged += new System.EventHandler(this.rdbControl_CheckedChanged);
			// 
			// rdbThermostats
			// 
			resources.ApplyResources(this.rdbThermostats, "rdbThermostats");
			this.rdbThermostats.Name = "rdbThermostats";
			this.rdbThermostats.UseVisualStyleBackColor = true;
			this.rdbThermostats.CheckedChanged += new System.EventHandler(this.rdbThermostats_CheckedChanged);
			// 
			// rdbLight
			// 
			resources.ApplyResources(this.rdbLight, "rdbLight");
			this.rdbLight.FlatAppearance.BorderSize = 0;
			this.rdbLight.Name = "rdbLight";
			this.rdbLight.UseVisualStyleBackColor = true;
			this.rdbLight.CheckedChanged += new System.EventHandler(this.rdbLight_CheckedChanged);
			// 
			// rdbDevice
			// 
			resources.ApplyResources(this.rdbDevice, "rdbDevice");
			this.rdbDevice.Name = "rdbDevice";
			this.rdbDevice.UseVisualStyleBackColor = true;
			this.rdbDevice.CheckedChanged += new System.EventHandler(this.rdbDevice_CheckedChanged);
			// 
			// rdbMood
			// 
			resources.ApplyResources(this.rdbMood, "rdbMood");
			this.rdbMood.Name = "rdbMood";
			this.rdbMood.UseVisualStyleBackColor = true;
			this.rdbMood.CheckedChanged += new System.EventHandler(this.rdbMood_CheckedChanged);
			// 
			// rdbAll
			// 
			resources.ApplyResources(this.rdbAll, "rdbAll");
			this.rdbAll.Name = "rdbAll";
			this.rdbAll.UseVisualStyleBackColor = true;
			this.rdbAll.CheckedChanged += new System.EventHandler(this.rdbAll_CheckedChanged);
			// 
			// rdbMotor
			// 
			resources.ApplyResources(this.rdbMotor, "rdbMotor");
			this.rdbMotor.Name = "rdbMotor";
			this.rdbMotor.UseVisualStyleBackColor = true;
			this.rdbMotor.CheckedChanged += new System.EventHandler(this.rdbMotor_CheckedChanged);
			// 
			// rdbCamera
			// 
			resources.ApplyResources(this.rdbCamera, "rdbCamera");
			this.rdbCamera.Name = "rdbCamera";
			this.rdbCamera.UseVisualStyleBackColor = true;
			this.rdbCamera.CheckedChanged += new System.EventHandler(this.rdbCamera_CheckedChanged);
			// 
			// rdbSensors
			// 
			resources.ApplyResources(this.rdbSensors, "rdbSensors");
			this.rdbSensors.Name = "rdbSensors";
			this.rdbSensors.UseVisualStyleBackColor = true;
			this.rdbSensors.CheckedChanged += new System.EventHandler(this.rdbSensors_CheckedChanged);
			// 
			// rdbAudio
			// 
			resources.ApplyResources(this.rdbAudio, "rdbAudio");
			this.rdbAudio.Name = "rdbAudio";
			this.rdbAudio.UseVisualStyleBackColor = true;
			this.rdbAudio.CheckedChanged += new System.EventHandler(this.rdbAudio_CheckedChanged);
			// 
			// rdbVentilation
			// 
			resources.ApplyResources(this.rdbVentilation, "rdbVentilation");
			this.rdbVentilation.Name = "rdbVentilation";
			this.rdbVentilation.UseVisualStyleBackColor = true;
			this.rdbVentilation.CheckedChanged += new System.EventHandler(this.rdbVentilation_CheckedChanged);
			// 
			// pnlGuiScreen
			// 
			resources.ApplyResources(this.pnlGuiScreen, "pnlGuiScreen");
			this.pnlGuiScreen.Controls.Add(this.pnlGUI);
			this.pnlGuiScreen.Name = "pnlGuiScreen";
			// 
			// pnlGUI
			// 
			this.pnlGUI.AllowDrop = true;
			this.pnlGUI.Image = null;
			this.pnlGUI.Interval = 10;
			resources.ApplyResources(this.pnlGUI, "pnlGUI");
			this.pnlGUI.Name = "pnlGUI";
			this.pnlGUI.OffsetX = 0;
			this.pnlGUI.OffsetY = 0;
			this.pnlGUI.RasterVisible = false;
			this.pnlGUI.DragDrop += new System.Windows.Forms.DragEventHandler(this.panel_DragDrop);
			this.pnlGUI.DragEnter += new System.Windows.Forms.DragEventHandler(this.panel_DragEnter);
			this.pnlGUI.DragOver += new System.Windows.Forms.DragEventHandler(this.pnlGUI_DragOver);
			this.pnlGUI.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pnlGUI_MouseDown);
			this.pnlGUI.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pnlGUI_MouseMove);
			this.pnlGUI.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pnlGUI_MouseUp);
			// 
			// btnRight
			// 
			resources.ApplyResources(this.btnRight, "btnRight");
			this.btnRight.Name = "btnRight";
			this.btnRight.UseVisualStyleBackColor = true;
			// 
			// btnLeft
			// 
			resources.ApplyResources(this.btnLeft, "btnLeft");
			this.btnLeft.Name = "btnLeft";
			this.btnLeft.UseVisualStyleBackColor = true;
			// 
			// hScrollBar1
			// 
			resources.ApplyResources(this.hScrollBar1, "hScrollBar1");
			this.hScrollBar1.LargeChange = 445;
			this.hScrollBar1.Maximum = 1024;
			this.hScrollBar1.Name = "hScrollBar1";
			this.hScrollBar1.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar1_Scroll);
			// 
			// vScrollBar1
			// 
			resources.ApplyResources(this.vScrollBar1, "vScrollBar1");
			this.vScrollBar1.LargeChange = 417;
			this.vScrollBar1.Maximum = 768;
			this.vScrollBar1.Name = "vScrollBar1";
			this.vScrollBar1.Scroll += new System.Windows.Forms.ScrollEventHandler(this.vScrollBar1_Scroll);
			// 
			// trvList
			// 
			resources.ApplyResources(this.trvList, "trvList");
			this.trvList.Name = "trvList";
			this.trvList.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.trvList_NodeMouseClick);
			this.trvList.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.trvList_NodeMouseDoubleClick);
			// 
			// pnlAlbeNor
			// 
			resources.ApplyResources(this.pnlAlbeNor, "pnlAlbeNor");
			this.pnlAlbeNor.BackColor = System.Drawing.SystemColors.Control;
			this.pnlAlbeNor.DoipTableManager = null;
			this.pnlAlbeNor.Name = "pnlAlbeNor";
			this.pnlAlbeNor.AddInterfaceEvent += new be.cyladex.nbtbase.albenor.AddInterfaceHandler(this.pnlIRsoft_NewInterfaceEventListener);
			// 
			// spcTimesoft
			// 
			resources.ApplyResources(this.spcTimesoft, "spcTimesoft");
			this.spcTimesoft.Name = "spcTimesoft";
			// 
			// spcTimesoft.Panel1
			// 
			this.spcTimesoft.Panel1.BackColor = System.Drawing.SystemColors.Window;
			this.spcTimesoft.Panel1.Controls.Add(this.grbClockList);
			this.spcTimesoft.Panel1.Controls.Add(this.grbViewTimesoft);
			resources.ApplyResources(this.spcTimesoft.Panel1, "spcTimesoft.Panel1");
			// 
			// spcTimesoft.Panel2
			// 
			resources.ApplyResources(this.spcTimesoft.Panel2, "spcTimesoft.Panel2");
			this.spcTimesoft.Panel2.Controls.Add(this.tableLayoutPanel1);
			// 
			// tableLayoutPanel1
			// 
			resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel1.Controls.Add(this.tlpWeek, 1, 0);
			this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 0);
			this.tableLayoutPanel1.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.FixedSize;
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			// 
			// tlpWeek
			// 
			resources.ApplyResources(this.tlpWeek, "tlpWeek");
			this.tlpWeek.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tlpWeek.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 0F));
			this.tlpWeek.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tlpWeek.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 14.28571F));
			this.tlpWeek.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 14.28571F));
			this.tlpWeek.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 14.28571F));
			this.tlpWeek.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 14.28571F));
			this.tlpWeek.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 14.28571F));
			this.tlpWeek.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 14.28571F));
			this.tlpWeek.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 14.28571F));
			this.tlpWeek.Controls.Add(this.pnlMonday, 0, 1);
			this.tlpWeek.Controls.Add(this.pnlSunday, 0, 7);
			this.tlpWeek.Controls.Add(this.pnlTuesDay, 0, 2);
			this.tlpWeek.Controls.Add(this.pnlSaturDay, 0, 6);
			this.tlpWeek.Controls.Add(this.pnlWednesDay, 0, 3);
			this.tlpWeek.Controls.Add(this.pnlFriDay, 0, 5);
			this.tlpWeek.Controls.Add(this.pnlThursDay, 0, 4);
			this.tlpWeek.Name = "tlpWeek";
			this.tlpWeek.MouseClick += new System.Windows.Forms.MouseEventHandler(this.tlpWeek_MouseClick);
			this.tlpWeek.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.panel_MouseDoubleClick);
			this.tlpWeek.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel_MouseDown);
			this.tlpWeek.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panel_MouseMove);
			this.tlpWeek.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panel_MouseUp);
			this.tlpWeek.Resize += new System.EventHandler(this.tlpWeek_Resize);
			// 
			// pnlMonday
			// 
			resources.ApplyResources(this.pnlMonday, "pnlMonday");
			this.pnlMonday.Name = "pnlMonday";
			this.pnlMonday.TabStop = true;
			this.pnlMonday.Tag = "0";
			// 
			// pnlSunday
			// 
			resources.ApplyResources(this.pnlSunday, "pnlSunday");
			this.pnlSunday.Name = "pnlSunday";
			this.pnlSunday.TabStop = true;
			this.pnlSunday.Tag = "6";
			// 
			// pnlTuesDay
			// 
			resources.ApplyResources(this.pnlTuesDay, "pnlTuesDay");
			this.pnlTuesDay.Name = "pnlTuesDay";
			this.pnlTuesDay.TabStop = true;
			this.pnlTuesDay.Tag = "1";
			// 
			// pnlSaturDay
			// 
			resources.ApplyResources(this.pnlSaturDay, "pnlSaturDay");
			this.pnlSaturDay.Name = "pnlSaturDay";
			this.pnlSaturDay.TabStop = true;
			this.pnlSaturDay.Tag = "5";
			// 
			// pnlWednesDay
			// 
			resources.ApplyResources(this.pnlWednesDay, "pnlWednesDay");
			this.pnlWednesDay.Name = "pnlWednesDay";
			this.pnlWednesDay.TabStop = true;
			this.pnlWednesDay.Tag = "2";
			// 
			// pnlFriDay
			// 
			resources.ApplyResources(this.pnlFriDay, "pnlFriDay");
			this.pnlFriDay.Name = "pnlFriDay";
			this.pnlFriDay.TabStop = true;
			this.pnlFriDay.Tag = "4";
			// 
			// pnlThursDay
			// 
			resources.ApplyResources(this.pnlThursDay, "pnlThursDay");
			this.pnlThursDay.Name = "pnlThursDay";
			this.pnlThursDay.TabStop = true;
			this.pnlThursDay.Tag = "3";
			// 
			// tableLayoutPanel2
			// 
			resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 0F));
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 14.28571F));
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 14.28571F));
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 14.28571F));
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 14.28571F));
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 14.28571F));
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 14.28571F));
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 14.28571F));
			this.tableLayoutPanel2.Controls.Add(this.lblMonday, 0, 1);
			this.tableLayoutPanel2.Controls.Add(this.lblTuesday, 0, 2);
			this.tableLayoutPanel2.Controls.Add(this.lblWednesday, 0, 3);
			this.tableLayoutPanel2.Controls.Add(this.lblSunday, 0, 7);
			this.tableLayoutPanel2.Controls.Add(this.lblSaturday, 0, 6);
			this.tableLayoutPanel2.Controls.Add(this.lblFriday, 0, 5);
			this.tableLayoutPanel2.Controls.Add(this.lblThursday, 0, 4);
			this.tableLayoutPanel2.Name = "tableLayoutPanel2";
			// 
			// lblMonday
			// 
			resources.ApplyResources(this.lblMonday, "lblMonday");
			this.lblMonday.Name = "lblMonday";
			// 
			// lblTuesday
			// 
			resources.ApplyResources(this.lblTuesday, "lblTuesday");
			this.lblTuesday.Name = "lblTuesday";
			// 
			// lblWednesday
			// 
			resources.ApplyResources(this.lblWednesday, "lblWednesday");
			this.lblWednesday.Name = "lblWednesday";
			// 
			// lblSunday
			// 
			resources.ApplyResources(this.lblSunday, "lblSunday");
			this.lblSunday.Name = "lblSunday";
			// 
			// lblSaturday
			// 
			resources.ApplyResources(this.lblSaturday, "lblSaturday");
			this.lblSaturday.Name = "lblSaturday";
			// 
			// lblFriday
			// 
			resources.ApplyResources(this.lblFriday, "lblFriday");
			this.lblFriday.Name = "lblFriday";
			// 
			// lblThursday
			// 
			resources.ApplyResources(this.lblThursday, "lblThursday");
			this.lblThursday.Name = "lblThursday";
			// 
			// grbClockList
			// 
			resources.ApplyResources(this.grbClockList, "grbClockList");
			this.grbClockList.Controls.Add(this.trvClocks);
			this.grbClockList.Name = "grbClockList";
			this.grbClockList.TabStop = false;
			// 
			// trvClocks
			// 
			resources.ApplyResources(this.trvClocks, "trvClocks");
			this.trvClocks.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawAll;
			this.trvClocks.FullRowSelect = true;
			this.trvClocks.HideSelection = false;
			this.trvClocks.Name = "trvClocks";
			this.trvClocks.ShowLines = false;
			this.trvClocks.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.trvClocks_AfterSelect);
			this.trvClocks.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.trvClocks_NodeMouseClick);
			this.trvClocks.KeyDown += new System.Windows.Forms.KeyEventHandler(this.trvClocks_KeyDown);
			this.trvClocks.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.trvClocks_MouseDoubleClick);
			// 
			// grbViewTimesoft
			// 
			resources.ApplyResources(this.grbViewTimesoft, "grbViewTimesoft");
			this.grbViewTimesoft.Controls.Add(this.tlpViewTimesoft);
			this.grbViewTimesoft.Name = "grbViewTimesoft";
			this.grbViewTimesoft.TabStop = false;
			// 
			// tlpViewTimesoft
			// 
			resources.ApplyResources(this.tlpViewTimesoft, "tlpViewTimesoft");
			this.tlpViewTimesoft.Controls.Add(this.panel1, 0, 0);
			this.tlpViewTimesoft.Controls.Add(this.ClokListtoolStripContainer, 0, 3);
			this.tlpViewTimesoft.Controls.Add(this.tlpTimeSoftDate, 0, 2);
			this.tlpViewTimesoft.Controls.Add(this.panel2, 0, 1);
			this.tlpViewTimesoft.Name = "tlpViewTimesoft";
			// 
			// panel1
			// 
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.Controls.Add(this.toolStrip1);
			this.panel1.Name = "panel1";
			// 
			// toolStrip1
			// 
			resources.ApplyResources(this.toolStrip1, "toolStrip1");
			this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbAllClocks,
            this.tsbThermostat,
            this.tsbNonThermostat});
			this.toolStrip1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.Stretch = true;
			// 
			// tsbAllClocks
			// 
			resources.ApplyResources(this.tsbAllClocks, "tsbAllClocks");
			this.tsbAllClocks.CheckOnClick = true;
			this.tsbAllClocks.DisabledBackgroundImage = null;
			this.tsbAllClocks.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.None;
			this.tsbAllClocks.MouseOverBackgroundImage = ((System.Drawing.Image)(resources.GetObject("tsbAllClocks.MouseOverBackgroundImage")));
			this.tsbAllClocks.Name = "tsbAllClocks";
			this.tsbAllClocks.SelectedBackgroundImage = ((System.Drawing.Image)(resources.GetObject("tsbAllClocks.SelectedBackgroundImage")));
			this.tsbAllClocks.SelectedMouseOverBackgroundImage = ((System.Drawing.Image)(resources.GetObject("tsbAllClocks.SelectedMouseOverBackgroundImage")));
			this.tsbAllClocks.Click += new System.EventHandler(this.tsbAllClocks_Click);
			// 
			// tsbThermostat
			// 
			resources.ApplyResources(this.tsbThermostat, "tsbThermostat");
			this.tsbThermostat.DisabledBackgroundImage = ((System.Drawing.Image)(resources.GetObject("tsbThermostat.DisabledBackgroundImage")));
			this.tsbThermostat.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.None;
			this.tsbThermostat.MouseOverBackgroundImage = ((System.Drawing.Image)(resources.GetObject("tsbThermostat.MouseOverBackgroundImage")));
			this.tsbThermostat.Name = "tsbThermostat";
			this.tsbThermostat.SelectedBackgroundImage = ((System.Drawing.Image)(resources.GetObject("tsbThermostat.SelectedBackgroundImage")));
			this.tsbThermostat.SelectedMouseOverBackgroundImage = ((System.Drawing.Image)(resources.GetObject("tsbThermostat.SelectedMouseOverBackgroundImage")));
			this.tsbThermostat.Click += new System.EventHandler(this.tsbThermostat_Click);
			// 
			// tsbNonThermostat
			// 
			resources.ApplyResources(this.tsbNonThermostat, "tsbNonThermostat");
			this.tsbNonThermostat.CheckOnClick = true;
			this.tsbNonThermostat.DisabledBackgroundImage = null;
			this.tsbNonThermostat.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.None;
			this.tsbNonThermostat.MouseOverBackgroundImage = ((System.Drawing.Image)(resources.GetObject("tsbNonThermostat.MouseOverBackgroundImage")));
			this.tsbNonThermostat.Name = "tsbNonThermostat";
			this.tsbNonThermostat.SelectedBackgroundImage = ((System.Drawing.Image)(resources.GetObject("tsbNonThermostat.SelectedBackgroundImage")));
			this.tsbNonThermostat.SelectedMouseOverBackgroundImage = ((System.Drawing.Image)(resources.GetObject("tsbNonThermostat.SelectedMouseOverBackgroundImage")));
			this.tsbNonThermostat.Click += new System.EventHandler(this.tsbNonThermostat_Click);
			// 
			// ClokListtoolStripContainer
			// 
			this.ClokListtoolStripContainer.BottomToolStripPanelVisible = false;
			resources.ApplyResources(this.ClokListtoolStripContainer, "ClokListtoolStripContainer");
			// 
			// ClokListtoolStripContainer.ContentPanel
			// 
			resources.ApplyResources(this.ClokListtoolStripContainer.ContentPanel, "ClokListtoolStripContainer.ContentPanel");
			this.ClokListtoolStripContainer.LeftToolStripPanelVisible = false;
			this.ClokListtoolStripContainer.Name = "ClokListtoolStripContainer";
			this.ClokListtoolStripContainer.RightToolStripPanelVisible = false;
			// 
			// ClokListtoolStripContainer.TopToolStripPanel
			// 
			this.ClokListtoolStripContainer.TopToolStripPanel.Controls.Add(this.RegimesToolStrip);
			this.ClokListtoolStripContainer.TopToolStripPanel.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
			// 
			// RegimesToolStrip
			// 
			resources.ApplyResources(this.RegimesToolStrip, "RegimesToolStrip");
			this.RegimesToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.RegimesToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbShowCont,
            this.tsbShowWorkday,
            this.tsbShowWeekend,
            this.tsbShowPresence,
            this.tsbShowSpecial});
			this.RegimesToolStrip.Name = "RegimesToolStrip";
			this.RegimesToolStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
			this.RegimesToolStrip.Stretch = true;
			// 
			// tsbShowCont
			// 
			resources.ApplyResources(this.tsbShowCont, "tsbShowCont");
			this.tsbShowCont.Name = "tsbShowCont";
			this.tsbShowCont.Tag = "0";
			this.tsbShowCont.Click += new System.EventHandler(this.tsbShowtable_Click);
			this.tsbShowCont.MouseEnter += new System.EventHandler(this.tsbShowtable_MouseEnter);
			this.tsbShowCont.MouseLeave += new System.EventHandler(this.tsbShowtable_MouseLeave);
			// 
			// tsbShowWorkday
			// 
			resources.ApplyResources(this.tsbShowWorkday, "tsbShowWorkday");
			this.tsbShowWorkday.Name = "tsbShowWorkday";
			this.tsbShowWorkday.Tag = "1";
			this.tsbShowWorkday.Click += new System.EventHandler(this.tsbShowtable_Click);
			this.tsbShowWorkday.MouseEnter += new System.EventHandler(this.tsbShowtable_MouseEnter);
			this.tsbShowWorkday.MouseLeave += new System.EventHandler(this.tsbShowtable_MouseLeave);
			// 
			// tsbShowWeekend
			// 
			resources.ApplyResources(this.tsbShowWeekend, "tsbShowWeekend");
			this.tsbShowWeekend.Name = "tsbShowWeekend";
			this.tsbShowWeekend.Tag = "2";
			this.tsbShowWeekend.Click += new System.EventHandler(this.tsbShowtable_Click);
			this.tsbShowWeekend.MouseEnter += new System.EventHandler(this.tsbShowtable_MouseEnter);
			this.tsbShowWeekend.MouseLeave += new System.EventHandler(this.tsbShowtable_MouseLeave);
			// 
			// tsbShowPresence
			// 
			this.tsbShowPresence.BackColor = System.Drawing.SystemColors.Window;
			resources.ApplyResources(this.tsbShowPresence, "tsbShowPresence");
			this.tsbShowPresence.Name = "tsbShowPresence";
			this.tsbShowPresence.Tag = "3";
			this.tsbShowPresence.Click += new System.EventHandler(this.tsbShowtable_Click);
			this.tsbShowPresence.MouseEnter += new System.EventHandler(this.tsbShowtable_MouseEnter);
			this.tsbShowPresence.MouseLeave += new System.EventHandler(this.tsbShowtable_MouseLeave);
			// 
			// tsbShowSpecial
			// 
			resources.ApplyResources(this.tsbShowSpecial, "tsbShowSpecial");
			this.tsbShowSpecial.Name = "tsbShowSpecial";
			this.tsbShowSpecial.Tag = "4";
			this.tsbShowSpecial.Click += new System.EventHandler(this.tsbShowtable_Click);
			this.tsbShowSpecial.MouseEnter += new System.EventHandler(this.tsbShowtable_MouseEnter);
			this.tsbShowSpecial.MouseLeave += new System.EventHandler(this.tsbShowtable_MouseLeave);
			// 
			// tlpTimeSoftDate
			// 
			resources.ApplyResources(this.tlpTimeSoftDate, "tlpTimeSoftDate");
			this.tlpTimeSoftDate.Controls.Add(this.btnPrevWeek, 0, 1);
			this.tlpTimeSoftDate.Controls.Add(this.dateTimePicker1, 0, 0);
			this.tlpTimeSoftDate.Controls.Add(this.btnNextWeek, 1, 1);
			this.tlpTimeSoftDate.Name = "tlpTimeSoftDate";
			// 
			// btnPrevWeek
			// 
			resources.ApplyResources(this.btnPrevWeek, "btnPrevWeek");
			this.btnPrevWeek.Name = "btnPrevWeek";
			this.btnPrevWeek.UseVisualStyleBackColor = true;
			this.btnPrevWeek.Click += new System.EventHandler(this.btnPrevWeek_Click);
			// 
			// dateTimePicker1
			// 
			resources.ApplyResources(this.dateTimePicker1, "dateTimePicker1");
			this.tlpTimeSoftDate.SetColumnSpan(this.dateTimePicker1, 2);
			this.dateTimePicker1.Name = "dateTimePicker1";
			this.dateTimePicker1.ValueChanged += new System.EventHandler(this.dateTimePicker1_ValueChanged);
			// 
			// btnNextWeek
			// 
			resources.ApplyResources(this.btnNextWeek, "btnNextWeek");
			this.btnNextWeek.Name = "btnNextWeek";
			this.btnNextWeek.UseVisualStyleBackColor = true;
			this.btnNextWeek.Click += new System.EventHandler(this.btnNextWeek_Click);
			// 
			// panel2
			// 
			resources.ApplyResources(this.panel2, "panel2");
			this.panel2.Controls.Add(this.tlpThermostatZone);
			this.panel2.Name = "panel2";
			// 
			// tlpThermostatZone
			// 
			resources.ApplyResources(this.tlpThermostatZone, "tlpThermostatZone");
			this.tlpThermostatZone.Controls.Add(this.btnPreviousZone, 0, 1);
			this.tlpThermostatZone.Controls.Add(this.btnNextZone, 1, 1);
			this.tlpThermostatZone.Controls.Add(this.cmbThermostatZone, 0, 0);
			this.tlpThermostatZone.Name = "tlpThermostatZone";
			// 
			// btnPreviousZone
			// 
			resources.ApplyResources(this.btnPreviousZone, "btnPreviousZone");
			this.btnPreviousZone.Name = "btnPreviousZone";
			this.btnPreviousZone.UseVisualStyleBackColor = true;
			this.btnPreviousZone.Click += new System.EventHandler(this.btnPreviousZone_Click);
			// 
			// btnNextZone
			// 
			resources.ApplyResources(this.btnNextZone, "btnNextZone");
			this.btnNextZone.Name = "btnNextZone";
			this.btnNextZone.UseVisualStyleBackColor = true;
			this.btnNextZone.Click += new System.EventHandler(this.btnNextZone_Click);
			// 
			// cmbThermostatZone
			// 
			this.tlpThermostatZone.SetColumnSpan(this.cmbThermostatZone, 2);
			resources.ApplyResources(this.cmbThermostatZone, "cmbThermostatZone");
			this.cmbThermostatZone.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbThermostatZone.FormattingEnabled = true;
			this.cmbThermostatZone.Name = "cmbThermostatZone";
			this.cmbThermostatZone.SelectedItem = null;
			this.cmbThermostatZone.SelectedKey = -1;
			this.cmbThermostatZone.SelectedIndexChanged += new System.EventHandler(this.cmbThermoStatZone_SelectedIndexChanged);
			// 
			// picLogo
			// 
			this.picLogo.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.picLogo, "picLogo");
			this.picLogo.Name = "picLogo";
			this.picLogo.TabStop = false;
			// 
			// pnlDiagnostics
			// 
			resources.ApplyResources(this.pnlDiagnostics, "pnlDiagnostics");
			this.pnlDiagnostics.Name = "pnlDiagnostics";
			// 
			// ucVoiceAssistance
			// 
			resources.ApplyResources(this.ucVoiceAssistance, "ucVoiceAssistance");
			this.ucVoiceAssistance.mainForm = null;
			this.ucVoiceAssistance.Name = "ucVoiceAssistance";
			// 
			// ucEnergySoft
			// 
			this.ucEnergySoft.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.ucEnergySoft, "ucEnergySoft");
			this.ucEnergySoft.Name = "ucEnergySoft";
			// 
			// tblTopToolStripPanel
			// 
			resources.ApplyResources(this.tblTopToolStripPanel, "tblTopToolStripPanel");
			this.tblTopToolStripPanel.Controls.Add(this.menuStrip1, 0, 0);
			this.tblTopToolStripPanel.Controls.Add(this.flpModuleToolStripContainer, 0, 1);
			this.tblTopToolStripPanel.Controls.Add(this.pnlLogin, 1, 0);
			this.tblTopToolStripPanel.Name = "tblTopToolStripPanel";
			// 
			// menuStrip1
			// 
			resources.ApplyResources(this.menuStrip1, "menuStrip1");
			this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.editToolStripMenuItem,
            this.editClocksToolStripMenuItem,
            this.editCardsToolStripMenuItem,
            this.editGuiToolStripMenuItem1,
            this.viewToolStripMenuItem,
            this.communicationToolStripMenuItem1,
            this.extraToolStripMenuItem,
            this.helpToolStripMenuItem});
			this.menuStrip1.Name = "menuStrip1";
			// 
			// fileToolStripMenuItem
			// 
			this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newToolStripMenuItem,
            this.openToolStripMenuItem,
            this.openLocationToolstrip,
            this.openAutoSafeFile,
            this.openAsTemplate,
            this.importGUIImagesgifToolStripMenuItem,
            this.toolStripSeparator,
            this.saveToolStripMenuItem,
            this.saveAsToolStripMenuItem,
            this.toolStripSeparator1,
            this.printToolStripMenuItem,
            this.toolStripSeparator8,
            this.ExportLibrariestoolStripMenuItem,
            this.ImportLibrariestoolStripMenuItem,
            this.toolStripSeparator2,
            this.exitToolStripMenuItem});
			this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
			resources.ApplyResources(this.fileToolStripMenuItem, "fileToolStripMenuItem");
			// 
			// newToolStripMenuItem
			// 
			this.newToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dOIPToolStripMenuItem,
            this.pICOSToolStripMenuItem,
            this.hUGEPROJECTToolStripMenuItem});
			resources.ApplyResources(this.newToolStripMenuItem, "newToolStripMenuItem");
			this.newToolStripMenuItem.Name = "newToolStripMenuItem";
			// 
			// dOIPToolStripMenuItem
			// 
			this.dOIPToolStripMenuItem.Name = "dOIPToolStripMenuItem";
			resources.ApplyResources(this.dOIPToolStripMenuItem, "dOIPToolStripMenuItem");
			this.dOIPToolStripMenuItem.Click += new System.EventHandler(this.dOIPToolStripMenuItem_Click);
			// 
			// pICOSToolStripMenuItem
			// 
			this.pICOSToolStripMenuItem.Name = "pICOSToolStripMenuItem";
			resources.ApplyResources(this.pICOSToolStripMenuItem, "pICOSToolStripMenuItem");
			this.pICOSToolStripMenuItem.Click += new System.EventHandler(this.PicosToolStripMenuItem_Click);
			// 
			// hUGEPROJECTToolStripMenuItem
			// 
			this.hUGEPROJECTToolStripMenuItem.Name = "hUGEPROJECTToolStripMenuItem";
			resources.ApplyResources(this.hUGEPROJECTToolStripMenuItem, "hUGEPROJECTToolStripMenuItem");
			this.hUGEPROJECTToolStripMenuItem.Click += new System.EventHandler(this.HugeProjectToolStripMenuItem_Click);
			// 
			// openToolStripMenuItem
			// 
			resources.ApplyResources(this.openToolStripMenuItem, "openToolStripMenuItem");
			this.openToolStripMenuItem.Name = "openToolStripMenuItem";
			this.openToolStripMenuItem.Click += new System.EventHandler(this.openToolStripMenuItem_Click);
			// 
			// openLocationToolstrip
			// 
			resources.ApplyResources(this.openLocationToolstrip, "openLocationToolstrip");
			this.openLocationToolstrip.Image = global::be.cyladex.prosoft.Properties.Resources.Open_Location_V01;
			this.openLocationToolstrip.Name = "openLocationToolstrip";
			this.openLocationToolstrip.Click += new System.EventHandler(this.openLocationToolstrip_Click);
			// 
			// openAutoSafeFile
			// 
			this.openAutoSafeFile.Image = global::be.cyladex.prosoft.Properties.Resources.Restore_Projet_V01;
			this.openAutoSafeFile.Name = "openAutoSafeFile";
			resources.ApplyResources(this.openAutoSafeFile, "openAutoSafeFile");
			this.openAutoSafeFile.Click += new System.EventHandler(this.openAutoSaveFile_Click);
			// 
			// openAsTemplate
			// 
			this.openAsTemplate.Image = global::be.cyladex.prosoft.Properties.Resources.Open_As_Template_V01;
			this.openAsTemplate.Name = "openAsTemplate";
			resources.ApplyResources(this.openAsTemplate, "openAsTemplate");
			this.openAsTemplate.Click += new System.EventHandler(this.OpenAsTemplate_Click);
			// 
			// importGUIImagesgifToolStripMenuItem
			// 
			this.importGUIImagesgifToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lightsToolStripMenuItem,
            this.devicesToolStripMenuItem,
            this.moodsToolStripMenuItem,
            this.motorsToolStripMenuItem,
            this.sensorToolStripMenuItem,
            this.audioToolStripMenuItem,
            this.cameraURLToolStripMenuItem});
			this.importGUIImagesgifToolStripMenuItem.Name = "importGUIImagesgifToolStripMenuItem";
			resources.ApplyResources(this.importGUIImagesgifToolStripMenuItem, "importGUIImagesgifToolStripMenuItem");
			// 
			// lightsToolStripMenuItem
			// 
			this.lightsToolStripMenuItem.Name = "lightsToolStripMenuItem";
			resources.ApplyResources(this.lightsToolStripMenuItem, "lightsToolStripMenuItem");
			this.lightsToolStripMenuItem.Click += new System.EventHandler(this.lightsToolStripMenuItem_Click);
			// 
			// devicesToolStripMenuItem
			// 
			this.devicesToolStripMenuItem.Name = "devicesToolStripMenuItem";
			resources.ApplyResources(this.devicesToolStripMenuItem, "devicesToolStripMenuItem");
			this.devicesToolStripMenuItem.Click += new System.EventHandler(this.devicesToolStripMenuItem_Click);
			// 
			// moodsToolStripMenuItem
			// 
			this.moodsToolStripMenuItem.Name = "moodsToolStripMenuItem";
			resources.ApplyResources(this.moodsToolStripMenuItem, "moodsToolStripMenuItem");
			this.moodsToolStripMenuItem.Click += new System.EventHandler(this.moodsToolStripMenuItem_Click);
			// 
			// motorsToolStripMenuItem
			// 
			this.motorsToolStripMenuItem.Name = "motorsToolStripMenuItem";
			resources.ApplyResources(this.motorsToolStripMenuItem, "motorsToolStripMenuItem");
			this.motorsToolStripMenuItem.Click += new System.EventHandler(this.motorsToolStripMenuItem_Click);
			// 
			// sensorToolStripMenuItem
			// 
			this.sensorToolStripMenuItem.Name = "sensorToolStripMenuItem";
			resources.ApplyResources(this.sensorToolStripMenuItem, "sensorToolStripMenuItem");
			this.sensorToolStripMenuItem.Click += new System.EventHandler(this.sensorToolStripMenuItem_Click);
			// 
			// audioToolStripMenuItem
			// 
			this.audioToolStripMenuItem.Name = "audioToolStripMenuItem";
			resources.ApplyResources(this.audioToolStripMenuItem, "audioToolStripMenuItem");
			this.audioToolStripMenuItem.Click += new System.EventHandler(this.audioToolStripMenuItem_Click);
			// 
			// cameraURLToolStripMenuItem
			// 
			this.cameraURLToolStripMenuItem.Name = "cameraURLToolStripMenuItem";
			resources.ApplyResources(this.cameraURLToolStripMenuItem, "cameraURLToolStripMenuItem");
			this.cameraURLToolStripMenuItem.Click += new System.EventHandler(this.cameraURLToolStripMenuItem_Click);
			// 
			// toolStripSeparator
			// 
			this.toolStripSeparator.Name = "toolStripSeparator";
			resources.ApplyResources(this.toolStripSeparator, "toolStripSeparator");
			// 
			// saveToolStripMenuItem
			// 
			resources.ApplyResources(this.saveToolStripMenuItem, "saveToolStripMenuItem");
			this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
			this.saveToolStripMenuItem.Click += new System.EventHandler(this.saveToolStripMenuItem_Click);
			// 
			// saveAsToolStripMenuItem
			// 
			this.saveAsToolStripMenuItem.Name = "saveAsToolStripMenuItem";
			resources.ApplyResources(this.saveAsToolStripMenuItem, "saveAsToolStripMenuItem");
			this.saveAsToolStripMenuItem.Click += new System.EventHandler(this.saveAsToolStripMenuItem_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
			// 
			// printToolStripMenuItem
			// 
			resources.ApplyResources(this.printToolStripMenuItem, "printToolStripMenuItem");
			this.printToolStripMenuItem.Name = "printToolStripMenuItem";
			this.printToolStripMenuItem.Click += new System.EventHandler(this.printToolStripMenuItem_Click);
			// 
			// toolStripSeparator8
			// 
			this.toolStripSeparator8.Name = "toolStripSeparator8";
			resources.ApplyResources(this.toolStripSeparator8, "toolStripSeparator8");
			// 
			// ExportLibrariestoolStripMenuItem
			// 
			this.ExportLibrariestoolStripMenuItem.Name = "ExportLibrariestoolStripMenuItem";
			resources.ApplyResources(this.ExportLibrariestoolStripMenuItem, "ExportLibrariestoolStripMenuItem");
			this.ExportLibrariestoolStripMenuItem.Click += new System.EventHandler(this.ExportLibrariestoolStripMenuItem_Click);
			// 
			// ImportLibrariestoolStripMenuItem
			// 
			this.ImportLibrariestoolStripMenuItem.Name = "ImportLibrariestoolStripMenuItem";
			resources.ApplyResources(this.ImportLibrariestoolStripMenuItem, "ImportLibrariestoolStripMenuItem");
			this.ImportLibrariestoolStripMenuItem.Click += new System.EventHandler(this.ImportLibrariestoolStripMenuItem_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
			// 
			// exitToolStripMenuItem
			// 
			this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
			resources.ApplyResources(this.exitToolStripMenuItem, "exitToolStripMenuItem");
			this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
			// 
			// editToolStripMenuItem
			// 
			this.editToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.roomsToolStripMenuItem,
            this.outputsToolStripMenuItem,
            this.inputsOtherToolStripMenuItem,
            this.functionsToolStripMenuItem,
            this.importUsersMenuItem,
            this.exportUsersMenuItem,
            this.tsmEditIrdb});
			this.editToolStripMenuItem.Name = "editToolStripMenuItem";
			resources.ApplyResources(this.editToolStripMenuItem, "editToolStripMenuItem");
			// 
			// roomsToolStripMenuItem
			// 
			resources.ApplyResources(this.roomsToolStripMenuItem, "roomsToolStripMenuItem");
			this.roomsToolStripMenuItem.Name = "roomsToolStripMenuItem";
			this.roomsToolStripMenuItem.Click += new System.EventHandler(this.roomsToolStripMenuItem_Click);
			// 
			// outputsToolStripMenuItem
			// 
			resources.ApplyResources(this.outputsToolStripMenuItem, "outputsToolStripMenuItem");
			this.outputsToolStripMenuItem.Name = "outputsToolStripMenuItem";
			this.outputsToolStripMenuItem.Click += new System.EventHandler(this.outputsToolStripMenuItem_Click);
			// 
			// inputsOtherToolStripMenuItem
			// 
			resources.ApplyResources(this.inputsOtherToolStripMenuItem, "inputsOtherToolStripMenuItem");
			this.inputsOtherToolStripMenuItem.Name = "inputsOtherToolStripMenuItem";
			this.inputsOtherToolStripMenuItem.Click += new System.EventHandler(this.inputsandOthersToolStripMenuItem_Click);
			// 
			// functionsToolStripMenuItem
			// 
			resources.ApplyResources(this.functionsToolStripMenuItem, "functionsToolStripMenuItem");
			this.functionsToolStripMenuItem.Name = "functionsToolStripMenuItem";
			this.functionsToolStripMenuItem.Click += new System.EventHandler(this.functionsToolStripMenuItem_Click);
			// 
			// importUsersMenuItem
			// 
			this.importUsersMenuItem.Name = "importUsersMenuItem";
			resources.ApplyResources(this.importUsersMenuItem, "importUsersMenuItem");
			this.importUsersMenuItem.Click += new System.EventHandler(this.importUsersToolStripMenuItem_Click);
			// 
			// exportUsersMenuItem
			// 
			this.exportUsersMenuItem.Name = "exportUsersMenuItem";
			resources.ApplyResources(this.exportUsersMenuItem, "exportUsersMenuItem");
			this.exportUsersMenuItem.Click += new System.EventHandler(this.exportUsersToolStripMenuItem_Click);
			// 
			// tsmEditIrdb
			// 
			this.tsmEditIrdb.Name = "tsmEditIrdb";
			resources.ApplyResources(this.tsmEditIrdb, "tsmEditIrdb");
			this.tsmEditIrdb.Click += new System.EventHandler(this.tsmEditIrdb_Click);
			// 
			// editClocksToolStripMenuItem
			// 
			this.editClocksToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addContiniousClockToolStripMenuItem,
            this.addWorkdayClockToolStripMenuItem,
            this.addWeekendClockToolStripMenuItem,
            this.addPresSimulationClockToolStripMenuItem,
            this.addSpecialClockToolStripMenuItem,
            this.toolStripSeparator3,
            this.editClockToolStripMenuItem,
            this.deleteClockToolStripMenuItem});
			this.editClocksToolStripMenuItem.Name = "editClocksToolStripMenuItem";
			resources.ApplyResources(this.editClocksToolStripMenuItem, "editClocksToolStripMenuItem");
			this.editClocksToolStripMenuItem.DropDownOpened += new System.EventHandler(this.editClocksToolStripMenuItem_DropDownOpened);
			// 
			// addContiniousClockToolStripMenuItem
			// 
			resources.ApplyResources(this.addContiniousClockToolStripMenuItem, "addContiniousClockToolStripMenuItem");
			this.addContiniousClockToolStripMenuItem.Name = "addContiniousClockToolStripMenuItem";
			this.addContiniousClockToolStripMenuItem.Click += new System.EventHandler(this.newContClocktoolStripButton_Click);
			// 
			// addWorkdayClockToolStripMenuItem
			// 
			resources.ApplyResources(this.addWorkdayClockToolStripMenuItem, "addWorkdayClockToolStripMenuItem");
			this.addWorkdayClockToolStripMenuItem.Name = "addWorkdayClockToolStripMenuItem";
			this.addWorkdayClockToolStripMenuItem.Click += new System.EventHandler(this.newWorkClocktoolStripButton_Click);
			// 
			// addWeekendClockToolStripMenuItem
			// 
			resources.ApplyResources(this.addWeekendClockToolStripMenuItem, "addWeekendClockToolStripMenuItem");
			this.addWeekendClockToolStripMenuItem.Name = "addWeekendClockToolStripMenuItem";
			this.addWeekendClockToolStripMenuItem.Click += new System.EventHandler(this.newWkndClocktoolStripButton_Click);
			// 
			// addPresSimulationClockToolStripMenuItem
			// 
			resources.ApplyResources(this.addPresSimulationClockToolStripMenuItem, "addPresSimulationClockToolStripMenuItem");
			this.addPresSimulationClockToolStripMenuItem.Name = "addPresSimulationClockToolStripMenuItem";
			this.addPresSimulationClockToolStripMenuItem.Click += new System.EventHandler(this.newPresClocktoolStripButton_Click);
			// 
			// addSpecialClockToolStripMenuItem
			// 
			resources.ApplyResources(this.addSpecialClockToolStripMenuItem, "addSpecialClockToolStripMenuItem");
			this.addSpecialClockToolStripMenuItem.Name = "addSpecialClockToolStripMenuItem";
			this.addSpecialClockToolStripMenuItem.Click += new System.EventHandler(this.newSpecClocktoolStripButton_Click);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
			// 
			// editClockToolStripMenuItem
			// 
			resources.ApplyResources(this.editClockToolStripMenuItem, "editClockToolStripMenuItem");
			this.editClockToolStripMenuItem.Name = "editClockToolStripMenuItem";
			this.editClockToolStripMenuItem.Click += new System.EventHandler(this.EditClockToolStripButton_Click);
			// 
			// deleteClockToolStripMenuItem
			// 
			resources.ApplyResources(this.deleteClockToolStripMenuItem, "deleteClockToolStripMenuItem");
			this.deleteClockToolStripMenuItem.Name = "deleteClockToolStripMenuItem";
			this.deleteClockToolStripMenuItem.Click += new System.EventHandler(this.DeleteClockToolStripButton_Click);
			// 
			// editCardsToolStripMenuItem
			// 
			this.editCardsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newCardToolStripMenuItem,
            this.deleteCardToolStripMenuItem});
			this.editCardsToolStripMenuItem.Name = "editCardsToolStripMenuItem";
			resources.ApplyResources(this.editCardsToolStripMenuItem, "editCardsToolStripMenuItem");
			// 
			// newCardToolStripMenuItem
			// 
			resources.ApplyResources(this.newCardToolStripMenuItem, "newCardToolStripMenuItem");
			this.newCardToolStripMenuItem.Name = "newCardToolStripMenuItem";
			// 
			// deleteCardToolStripMenuItem
			// 
			resources.ApplyResources(this.deleteCardToolStripMenuItem, "deleteCardToolStripMenuItem");
			this.deleteCardToolStripMenuItem.Name = "deleteCardToolStripMenuItem";
			// 
			// editGuiToolStripMenuItem1
			// 
			this.editGuiToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newGUIToolStripMenuItem,
            this.toolStripSeparator6,
            this.selectActiveGUIToolStripMenuItem,
            this.toolStripSeparator4,
            this.EditGuiToolStripMenuItem,
            this.DeleteGuiToolStripMenuItem});
			this.editGuiToolStripMenuItem1.Name = "editGuiToolStripMenuItem1";
			resources.ApplyResources(this.editGuiToolStripMenuItem1, "editGuiToolStripMenuItem1");
			// 
			// newGUIToolStripMenuItem
			// 
			this.newGUIToolStripMenuItem.Name = "newGUIToolStripMenuItem";
			resources.ApplyResources(this.newGUIToolStripMenuItem, "newGUIToolStripMenuItem");
			this.newGUIToolStripMenuItem.Click += new System.EventHandler(this.newGUIToolStripMenuItem_Click);
			// 
			// toolStripSeparator6
			// 
			this.toolStripSeparator6.Name = "toolStripSeparator6";
			resources.ApplyResources(this.toolStripSeparator6, "toolStripSeparator6");
			// 
			// selectActiveGUIToolStripMenuItem
			// 
			this.selectActiveGUIToolStripMenuItem.Name = "selectActiveGUIToolStripMenuItem";
			resources.ApplyResources(this.selectActiveGUIToolStripMenuItem, "selectActiveGUIToolStripMenuItem");
			// 
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
			// 
			// EditGuiToolStripMenuItem
			// 
			this.EditGuiToolStripMenuItem.Name = "EditGuiToolStripMenuItem";
			resources.ApplyResources(this.EditGuiToolStripMenuItem, "EditGuiToolStripMenuItem");
			this.EditGuiToolStripMenuItem.Click += new System.EventHandler(this.EditGuiToolStripMenuItem_Click);
			// 
			// DeleteGuiToolStripMenuItem
			// 
			this.DeleteGuiToolStripMenuItem.Name = "DeleteGuiToolStripMenuItem";
			resources.ApplyResources(this.DeleteGuiToolStripMenuItem, "DeleteGuiToolStripMenuItem");
			this.DeleteGuiToolStripMenuItem.Click += new System.EventHandler(this.DeleteGuiToolStripMenuItem_Click);
			// 
			// viewToolStripMenuItem
			// 
			this.viewToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.showAllClocksToolStripMenuItem,
            this.showThermostatClocksToolStripMenuItem,
            this.showAllnoneThermostatClocksToolStripMenuItem,
            this.toolStripSeparator14,
            this.showContiniousClocksToolStripMenuItem,
            this.showWorkdayClocksToolStripMenuItem,
            this.showWeekendClocksToolStripMenuItem,
            this.showPrescenceSimulationTableToolStripMenuItem,
            this.showSpecialClockTableToolStripMenuItem});
			this.viewToolStripMenuItem.Name = "viewToolStripMenuItem";
			resources.ApplyResources(this.viewToolStripMenuItem, "viewToolStripMenuItem");
			// 
			// showAllClocksToolStripMenuItem
			// 
			resources.ApplyResources(this.showAllClocksToolStripMenuItem, "showAllClocksToolStripMenuItem");
			this.showAllClocksToolStripMenuItem.Name = "showAllClocksToolStripMenuItem";
			this.showAllClocksToolStripMenuItem.Click += new System.EventHandler(this.showAllClocksToolStripMenuItem_Click);
			// 
			// showThermostatClocksToolStripMenuItem
			// 
			resources.ApplyResources(this.showThermostatClocksToolStripMenuItem, "showThermostatClocksToolStripMenuItem");
			this.showThermostatClocksToolStripMenuItem.Name = "showThermostatClocksToolStripMenuItem";
			// 
			// showAllnoneThermostatClocksToolStripMenuItem
			// 
			resources.ApplyResources(this.showAllnoneThermostatClocksToolStripMenuItem, "showAllnoneThermostatClocksToolStripMenuItem");
			this.showAllnoneThermostatClocksToolStripMenuItem.Name = "showAllnoneThermostatClocksToolStripMenuItem";
			this.showAllnoneThermostatClocksToolStripMenuItem.Click += new System.EventHandler(this.showAllnoneThermostatClocksToolStripMenuItem_Click);
			// 
			// toolStripSeparator14
			// 
			this.toolStripSeparator14.Name = "toolStripSeparator14";
			resources.ApplyResources(this.toolStripSeparator14, "toolStripSeparator14");
			// 
			// showContiniousClocksToolStripMenuItem
			// 
			resources.ApplyResources(this.showContiniousClocksToolStripMenuItem, "showContiniousClocksToolStripMenuItem");
			this.showContiniousClocksToolStripMenuItem.Name = "showContiniousClocksToolStripMenuItem";
			this.showContiniousClocksToolStripMenuItem.Click += new System.EventHandler(this.showContiniousClocksToolStripMenuItem_Click);
			// 
			// showWorkdayClocksToolStripMenuItem
			// 
			resources.ApplyResources(this.showWorkdayClocksToolStripMenuItem, "showWorkdayClocksToolStripMenuItem");
			this.showWorkdayClocksToolStripMenuItem.Name = "showWorkdayClocksToolStripMenuItem";
			this.showWorkdayClocksToolStripMenuItem.Click += new System.EventHandler(this.showWorkdayClocksToolStripMenuItem_Click);
			// 
			// showWeekendClocksToolStripMenuItem
			// 
			resources.ApplyResources(this.showWeekendClocksToolStripMenuItem, "showWeekendClocksToolStripMenuItem");
			this.showWeekendClocksToolStripMenuItem.Name = "showWeekendClocksToolStripMenuItem";
			this.showWeekendClocksToolStripMenuItem.Click += new System.EventHandler(this.showWeekendClocksToolStripMenuItem_Click);
			// 
			// showPrescenceSimulationTableToolStripMenuItem
			// 
			resources.ApplyResources(this.showPrescenceSimulationTableToolStripMenuItem, "showPrescenceSimulationTableToolStripMenuItem");
			this.showPrescenceSimulationTableToolStripMenuItem.Name = "showPrescenceSimulationTableToolStripMenuItem";
			this.showPrescenceSimulationTableToolStripMenuItem.Click += new System.EventHandler(this.showPrescenceSimulationTableToolStripMenuItem_Click);
			// 
			// showSpecialClockTableToolStripMenuItem
			// 
			resources.ApplyResources(this.showSpecialClockTableToolStripMenuItem, "showSpecialClockTableToolStripMenuItem");
			this.showSpecialClockTableToolStripMenuItem.Name = "showSpecialClockTableToolStripMenuItem";
			this.showSpecialClockTableToolStripMenuItem.Click += new System.EventHandler(this.showSpecialClockTableToolStripMenuItem_Click);
			// 
			// communicationToolStripMenuItem1
			// 
			this.communicationToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.transmitToolStripMenuItem,
            this.receiveToolStripMenuItem,
            this.productionToolStripMenuItem,
            this.toolStripSeparator15,
            this.cloudToolStripMenuItem});
			this.communicationToolStripMenuItem1.Name = "communicationToolStripMenuItem1";
			resources.ApplyResources(this.communicationToolStripMenuItem1, "communicationToolStripMenuItem1");
			// 
			// transmitToolStripMenuItem
			// 
			resources.ApplyResources(this.transmitToolStripMenuItem, "transmitToolStripMenuItem");
			this.transmitToolStripMenuItem.Name = "transmitToolStripMenuItem";
			this.transmitToolStripMenuItem.Click += new System.EventHandler(this.transmitToolStripMenuItem_Click);
			// 
			// receiveToolStripMenuItem
			// 
			resources.ApplyResources(this.receiveToolStripMenuItem, "receiveToolStripMenuItem");
			this.receiveToolStripMenuItem.Name = "receiveToolStripMenuItem";
			this.receiveToolStripMenuItem.Click += new System.EventHandler(this.receiveToolStripMenuItem_Click);
			// 
			// productionToolStripMenuItem
			// 
			this.productionToolStripMenuItem.Name = "productionToolStripMenuItem";
			resources.ApplyResources(this.productionToolStripMenuItem, "productionToolStripMenuItem");
			this.productionToolStripMenuItem.Click += new System.EventHandler(this.productionToolStripMenuItem_Click);
			// 
			// toolStripSeparator15
			// 
			this.toolStripSeparator15.Name = "toolStripSeparator15";
			resources.ApplyResources(this.toolStripSeparator15, "toolStripSeparator15");
			// 
			// cloudToolStripMenuItem
			// 
			this.cloudToolStripMenuItem.Name = "cloudToolStripMenuItem";
			resources.ApplyResources(this.cloudToolStripMenuItem, "cloudToolStripMenuItem");
			this.cloudToolStripMenuItem.Click += new System.EventHandler(this.cloudToolStripMenuItem_Click);
			// 
			// extraToolStripMenuItem
			// 
			this.extraToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.optionsToolStripMenuItem,
            this.hierarchiclistToolStripMenuItem,
            this.LicensestoolStripMenuItem,
            this.tsmCentralUnits,
            this.iPCamerasToolStripMenuItem,
            this.technicalGUIToolStripMenuItem,
            this.monitorToolStripMenuItem});
			this.extraToolStripMenuItem.Name = "extraToolStripMenuItem";
			resources.ApplyResources(this.extraToolStripMenuItem, "extraToolStripMenuItem");
			// 
			// optionsToolStripMenuItem
			// 
			resources.ApplyResources(this.optionsToolStripMenuItem, "optionsToolStripMenuItem");
			this.optionsToolStripMenuItem.Name = "optionsToolStripMenuItem";
			this.optionsToolStripMenuItem.Click += new System.EventHandler(this.optionsToolStripMenuItem_Click);
			// 
			// hierarchiclistToolStripMenuItem
			// 
			this.hierarchiclistToolStripMenuItem.CheckOnClick = true;
			resources.ApplyResources(this.hierarchiclistToolStripMenuItem, "hierarchiclistToolStripMenuItem");
			this.hierarchiclistToolStripMenuItem.Name = "hierarchiclistToolStripMenuItem";
			this.hierarchiclistToolStripMenuItem.Click += new System.EventHandler(this.hierarchiclistToolStripMenuItem_Click);
			// 
			// LicensestoolStripMenuItem
			// 
			resources.ApplyResources(this.LicensestoolStripMenuItem, "LicensestoolStripMenuItem");
			this.LicensestoolStripMenuItem.Name = "LicensestoolStripMenuItem";
			this.LicensestoolStripMenuItem.Click += new System.EventHandler(this.GuiLicensestoolStripMenuItem_Click);
			// 
			// tsmCentralUnits
			// 
			resources.ApplyResources(this.tsmCentralUnits, "tsmCentralUnits");
			this.tsmCentralUnits.Name = "tsmCentralUnits";
			this.tsmCentralUnits.Click += new System.EventHandler(this.tsmCentralUnits_Click);
			// 
			// iPCamerasToolStripMenuItem
			// 
			resources.ApplyResources(this.iPCamerasToolStripMenuItem, "iPCamerasToolStripMenuItem");
			this.iPCamerasToolStripMenuItem.Name = "iPCamerasToolStripMenuItem";
			this.iPCamerasToolStripMenuItem.Click += new System.EventHandler(this.iPCamerasToolStripMenuItem_Click);
			// 
			// technicalGUIToolStripMenuItem
			// 
			this.technicalGUIToolStripMenuItem.Name = "technicalGUIToolStripMenuItem";
			resources.ApplyResources(this.technicalGUIToolStripMenuItem, "technicalGUIToolStripMenuItem");
			// 
			// monitorToolStripMenuItem
			// 
			resources.ApplyResources(this.monitorToolStripMenuItem, "monitorToolStripMenuItem");
			this.monitorToolStripMenuItem.Image = global::be.cyladex.prosoft.Properties.Resources.Monitor;
			this.monitorToolStripMenuItem.Name = "monitorToolStripMenuItem";
			this.monitorToolStripMenuItem.Click += new System.EventHandler(this.monitorToolStripMenuItem_Click);
			// 
			// helpToolStripMenuItem
			// 
			this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.documentationToolStripMenuItem,
            this.releaseNotesToolStripMenuItem1,
            this.aboutToolStripMenuItem,
            this.openLogToolStripMenuItem});
			this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
			resources.ApplyResources(this.helpToolStripMenuItem, "helpToolStripMenuItem");
			// 
			// documentationToolStripMenuItem
			// 
			this.documentationToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.technicalHandbookToolStripMenuItem,
            this.dataSheetsToolStripMenuItem,
            this.releaseNotesToolStripMenuItem});
			this.documentationToolStripMenuItem.Name = "documentationToolStripMenuItem";
			resources.ApplyResources(this.documentationToolStripMenuItem, "documentationToolStripMenuItem");
			// 
			// technicalHandbookToolStripMenuItem
			// 
			this.technicalHandbookToolStripMenuItem.Name = "technicalHandbookToolStripMenuItem";
			resources.ApplyResources(this.technicalHandbookToolStripMenuItem, "technicalHandbookToolStripMenuItem");
			this.technicalHandbookToolStripMenuItem.Click += new System.EventHandler(this.technicalHandbookToolStripMenuItem_Click);
			// 
			// dataSheetsToolStripMenuItem
			// 
			this.dataSheetsToolStripMenuItem.Name = "dataSheetsToolStripMenuItem";
			resources.ApplyResources(this.dataSheetsToolStripMenuItem, "dataSheetsToolStripMenuItem");
			this.dataSheetsToolStripMenuItem.Click += new System.EventHandler(this.dataSheetsToolStripMenuItem_Click);
			// 
			// releaseNotesToolStripMenuItem
			// 
			this.releaseNotesToolStripMenuItem.Name = "releaseNotesToolStripMenuItem";
			resources.ApplyResources(this.releaseNotesToolStripMenuItem, "releaseNotesToolStripMenuItem");
			this.releaseNotesToolStripMenuItem.Click += new System.EventHandler(this.SupportAndTroubleShootingStripMenuItem_Click);
			// 
			// releaseNotesToolStripMenuItem1
			// 
			this.releaseNotesToolStripMenuItem1.Name = "releaseNotesToolStripMenuItem1";
			resources.ApplyResources(this.releaseNotesToolStripMenuItem1, "releaseNotesToolStripMenuItem1");
			this.releaseNotesToolStripMenuItem1.Click += new System.EventHandler(this.releaseNotesToolStripMenuItem1_Click);
			// 
			// aboutToolStripMenuItem
			// 
			this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
			resources.ApplyResources(this.aboutToolStripMenuItem, "aboutToolStripMenuItem");
			this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
			// 
			// openLogToolStripMenuItem
			// 
			resources.ApplyResources(this.openLogToolStripMenuItem, "openLogToolStripMenuItem");
			this.openLogToolStripMenuItem.Name = "openLogToolStripMenuItem";
			this.openLogToolStripMenuItem.Click += new System.EventHandler(this.openLogToolStripMenuItem_Click);
			// 
			// flpModuleToolStripContainer
			// 
			this.flpModuleToolStripContainer.Controls.Add(this.tstGeneral);
			resources.ApplyResources(this.flpModuleToolStripContainer, "flpModuleToolStripContainer");
			this.flpModuleToolStripContainer.Name = "flpModuleToolStripContainer";
			// 
			// tstGeneral
			// 
			resources.ApplyResources(this.tstGeneral, "tstGeneral");
			this.tstGeneral.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.tstGeneral.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newToolStripButton,
            this.openToolStripButton,
            this.saveToolStripButton,
            this.printToolStripButton,
            this.toolStripSeparator9,
            this.Transmit});
			this.tstGeneral.Name = "tstGeneral";
			// 
			// newToolStripButton
			// 
			this.newToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(this.newToolStripButton, "newToolStripButton");
			this.newToolStripButton.Name = "newToolStripButton";
			this.newToolStripButton.Click += new System.EventHandler(this.newToolStripButton_Click);
			// 
			// openToolStripButton
			// 
			this.openToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(this.openToolStripButton, "openToolStripButton");
			this.openToolStripButton.Name = "openToolStripButton";
			this.openToolStripButton.Click += new System.EventHandler(this.openToolStripButton_Click);
			// 
			// saveToolStripButton
			// 
			this.saveToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(this.saveToolStripButton, "saveToolStripButton");
			this.saveToolStripButton.Name = "saveToolStripButton";
			this.saveToolStripButton.Click += new System.EventHandler(this.saveToolStripMenuItem_Click);
			// 
			// printToolStripButton
			// 
			this.printToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(this.printToolStripButton, "printToolStripButton");
			this.printToolStripButton.Name = "printToolStripButton";
			this.printToolStripButton.Click += new System.EventHandler(this.printToolStripMenuItem_Click);
			// 
			// toolStripSeparator9
			// 
			this.toolStripSeparator9.Name = "toolStripSeparator9";
			resources.ApplyResources(this.toolStripSeparator9, "toolStripSeparator9");
			// 
			// Transmit
			// 
			this.Transmit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(this.Transmit, "Transmit");
			this.Transmit.Name = "Transmit";
			this.Transmit.Click += new System.EventHandler(this.Transmit_Click);
			// 
			// pnlLogin
			// 
			resources.ApplyResources(this.pnlLogin, "pnlLogin");
			this.pnlLogin.Name = "pnlLogin";
			this.tblTopToolStripPanel.SetRowSpan(this.pnlLogin, 2);
			// 
			// tstMode
			// 
			resources.ApplyResources(this.tstMode, "tstMode");
			this.tstMode.BackColor = System.Drawing.SystemColors.Control;
			this.tstMode.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.tstMode.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton1,
            this.tsbProsoft,
            this.tsbTimesoft,
            this.tsbCardsoft,
            this.tsbGuisoft,
            this.tsbAlbeNor,
            this.tsbDaliSoft,
            this.tsbVoiceAssistance,
            this.tsbEnergySoft});
			this.tstMode.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.VerticalStackWithOverflow;
			this.tstMode.Name = "tstMode";
			this.tstMode.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
			this.tstMode.Stretch = true;
			// 
			// toolStripButton1
			// 
			resources.ApplyResources(this.toolStripButton1, "toolStripButton1");
			this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButton1.Name = "toolStripButton1";
			// 
			// tsbProsoft
			// 
			resources.ApplyResources(this.tsbProsoft, "tsbProsoft");
			this.tsbProsoft.BackColor = System.Drawing.SystemColors.Control;
			this.tsbProsoft.Margin = new System.Windows.Forms.Padding(5, 1, 0, 2);
			this.tsbProsoft.Name = "tsbProsoft";
			this.tsbProsoft.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
			this.tsbProsoft.Click += new System.EventHandler(this.tsbProsoft_Click);
			// 
			// tsbTimesoft
			// 
			resources.ApplyResources(this.tsbTimesoft, "tsbTimesoft");
			this.tsbTimesoft.BackColor = System.Drawing.SystemColors.Control;
			this.tsbTimesoft.Margin = new System.Windows.Forms.Padding(5, 1, 0, 2);
			this.tsbTimesoft.Name = "tsbTimesoft";
			this.tsbTimesoft.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
			this.tsbTimesoft.Click += new System.EventHandler(this.tsbTimesoft_Click);
			// 
			// tsbCardsoft
			// 
			resources.ApplyResources(this.tsbCardsoft, "tsbCardsoft");
			this.tsbCardsoft.BackColor = System.Drawing.SystemColors.Control;
			this.tsbCardsoft.Margin = new System.Windows.Forms.Padding(5, 1, 0, 2);
			this.tsbCardsoft.Name = "tsbCardsoft";
			this.tsbCardsoft.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
			this.tsbCardsoft.Click += new System.EventHandler(this.tsbCardsoft_Click);
			// 
			// tsbGuisoft
			// 
			resources.ApplyResources(this.tsbGuisoft, "tsbGuisoft");
			this.tsbGuisoft.BackColor = System.Drawing.SystemColors.Control;
			this.tsbGuisoft.Margin = new System.Windows.Forms.Padding(5, 1, 0, 2);
			this.tsbGuisoft.Name = "tsbGuisoft";
			this.tsbGuisoft.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
			this.tsbGuisoft.Click += new System.EventHandler(this.tsbGuisoft_Click);
			// 
			// tsbAlbeNor
			// 
			resources.ApplyResources(this.tsbAlbeNor, "tsbAlbeNor");
			this.tsbAlbeNor.BackColor = System.Drawing.SystemColors.Control;
			this.tsbAlbeNor.Margin = new System.Windows.Forms.Padding(5, 1, 0, 2);
			this.tsbAlbeNor.Name = "tsbAlbeNor";
			this.tsbAlbeNor.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
			this.tsbAlbeNor.Click += new System.EventHandler(this.tsbIRsoft_Click);
			// 
			// tsbDaliSoft
			// 
			resources.ApplyResources(this.tsbDaliSoft, "tsbDaliSoft");
			this.tsbDaliSoft.Margin = new System.Windows.Forms.Padding(5, 1, 0, 2);
			this.tsbDaliSoft.Name = "tsbDaliSoft";
			this.tsbDaliSoft.Click += new System.EventHandler(this.tsbDaliSoft_Click);
			// 
			// tsbVoiceAssistance
			// 
			resources.ApplyResources(this.tsbVoiceAssistance, "tsbVoiceAssistance");
			this.tsbVoiceAssistance.Name = "tsbVoiceAssistance";
			this.tsbVoiceAssistance.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
			this.tsbVoiceAssistance.Click += new System.EventHandler(this.tsbVoiceAssistance_click);
			// 
			// tsbEnergySoft
			// 
			this.tsbEnergySoft.Image = global::be.cyladex.prosoft.Properties.Resources.ENERGYSOFT;
			resources.ApplyResources(this.tsbEnergySoft, "tsbEnergySoft");
			this.tsbEnergySoft.Name = "tsbEnergySoft";
			this.tsbEnergySoft.Click += new System.EventHandler(this.tsbEnergySoft_Click);
			// 
			// logOutControl
			// 
			resources.ApplyResources(this.logOutControl, "logOutControl");
			this.logOutControl.Name = "logOutControl";
			// 
			// logInControl
			// 
			resources.ApplyResources(this.logInControl, "logInControl");
			this.logInControl.Name = "logInControl";
			// 
			// offlineControl
			// 
			resources.ApplyResources(this.offlineControl, "offlineControl");
			this.offlineControl.Name = "offlineControl";
			// 
			// tstProsoft
			// 
			resources.ApplyResources(this.tstProsoft, "tstProsoft");
			this.tstProsoft.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.tstProsoft.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Rooms,
            this.Outputs,
            this.Inputs,
            this.tsbFunctions,
            this.toolStripSeparator7,
            this.Options,
            this.HierarchicList,
            this.toolStripSeparator13,
            this.tsbDiagnostics1,
            this.tsbMonitor});
			this.tstProsoft.Name = "tstProsoft";
			// 
			// Rooms
			// 
			this.Rooms.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(this.Rooms, "Rooms");
			this.Rooms.Name = "Rooms";
			this.Rooms.Click += new System.EventHandler(this.Rooms_Click);
			// 
			// Outputs
			// 
			this.Outputs.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(this.Outputs, "Outputs");
			this.Outputs.Name = "Outputs";
			this.Outputs.Click += new System.EventHandler(this.Outputs_Click);
			// 
			// Inputs
			// 
			this.Inputs.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(this.Inputs, "Inputs");
			this.Inputs.Name = "Inputs";
			this.Inputs.Click += new System.EventHandler(this.Inputs_Click);
			// 
			// tsbFunctions
			// 
			this.tsbFunctions.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(this.tsbFunctions, "tsbFunctions");
			this.tsbFunctions.Name = "tsbFunctions";
			this.tsbFunctions.Click += new System.EventHandler(this.Functions_Click);
			// 
			// toolStripSeparator7
			// 
			this.toolStripSeparator7.Name = "toolStripSeparator7";
			resources.ApplyResources(this.toolStripSeparator7, "toolStripSeparator7");
			// 
			// Options
			// 
			this.Options.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(this.Options, "Options");
			this.Options.Name = "Options";
			this.Options.Click += new System.EventHandler(this.Options_Click);
			// 
			// HierarchicList
			// 
			this.HierarchicList.CheckOnClick = true;
			this.HierarchicList.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(this.HierarchicList, "HierarchicList");
			this.HierarchicList.Name = "HierarchicList";
			this.HierarchicList.Click += new System.EventHandler(this.HierarchicList_Click);
			// 
			// toolStripSeparator13
			// 
			this.toolStripSeparator13.Name = "toolStripSeparator13";
			resources.ApplyResources(this.toolStripSeparator13, "toolStripSeparator13");
			// 
			// tsbDiagnostics1
			// 
			this.tsbDiagnostics1.CheckOnClick = true;
			this.tsbDiagnostics1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(this.tsbDiagnostics1, "tsbDiagnostics1");
			this.tsbDiagnostics1.Name = "tsbDiagnostics1";
			this.tsbDiagnostics1.CheckedChanged += new System.EventHandler(this.tsbDiagnostics1_CheckedChanged);
			// 
			// tsbMonitor
			// 
			this.tsbMonitor.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(this.tsbMonitor, "tsbMonitor");
			this.tsbMonitor.Image = global::be.cyladex.prosoft.Properties.Resources.Monitor;
			this.tsbMonitor.Name = "tsbMonitor";
			this.tsbMonitor.Click += new System.EventHandler(this.tsbMonitor_Click);
			// 
			// tstVoice
			// 
			this.tstVoice.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.tstVoice.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.DeleteVoiceConfig,
            this.ExportVoiceConfig});
			resources.ApplyResources(this.tstVoice, "tstVoice");
			this.tstVoice.Name = "tstVoice";
			// 
			// DeleteVoiceConfig
			// 
			this.DeleteVoiceConfig.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.DeleteVoiceConfig.Name = "DeleteVoiceConfig";
			resources.ApplyResources(this.DeleteVoiceConfig, "DeleteVoiceConfig");
			this.DeleteVoiceConfig.Click += new System.EventHandler(this.DeleteVoiceConfig_Click);
			// 
			// ExportVoiceConfig
			// 
			this.ExportVoiceConfig.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.ExportVoiceConfig.Name = "ExportVoiceConfig";
			resources.ApplyResources(this.ExportVoiceConfig, "ExportVoiceConfig");
			this.ExportVoiceConfig.Click += new System.EventHandler(this.ExportVoiceConfig_Click);
			// 
			// tstGuisoft
			// 
			resources.ApplyResources(this.tstGuisoft, "tstGuisoft");
			this.tstGuisoft.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.tstGuisoft.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.NewGuitoolStripButton,
            this.ListGuitoolStripComboBox,
            this.GuiPropertiestoolStripButton,
            this.CopytoolStripButton2,
            this.DeleteGuitoolStripButton});
			this.tstGuisoft.Name = "tstGuisoft";
			// 
			// NewGuitoolStripButton
			// 
			this.NewGuitoolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			resources.ApplyResources(this.NewGuitoolStripButton, "NewGuitoolStripButton");
			this.NewGuitoolStripButton.Name = "NewGuitoolStripButton";
			this.NewGuitoolStripButton.Click += new System.EventHandler(this.NewGuitoolStripButton_Click);
			// 
			// ListGuitoolStripComboBox
			// 
			this.ListGuitoolStripComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.ListGuitoolStripComboBox, "ListGuitoolStripComboBox");
			this.ListGuitoolStripComboBox.Name = "ListGuitoolStripComboBox";
			this.ListGuitoolStripComboBox.SelectedIndexChanged += new System.EventHandler(this.ListGuitoolStripComboBox_SelectedIndexChanged);
			// 
			// GuiPropertiestoolStripButton
			// 
			this.GuiPropertiestoolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			resources.ApplyResources(this.GuiPropertiestoolStripButton, "GuiPropertiestoolStripButton");
			this.GuiPropertiestoolStripButton.Name = "GuiPropertiestoolStripButton";
			this.GuiPropertiestoolStripButton.Click += new System.EventHandler(this.GuiProperties_Click);
			// 
			// CopytoolStripButton2
			// 
			this.CopytoolStripButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			resources.ApplyResources(this.CopytoolStripButton2, "CopytoolStripButton2");
			this.CopytoolStripButton2.Name = "CopytoolStripButton2";
			this.CopytoolStripButton2.Click += new System.EventHandler(this.CopyGuitoolStripButton_Click);
			// 
			// DeleteGuitoolStripButton
			// 
			this.DeleteGuitoolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			resources.ApplyResources(this.DeleteGuitoolStripButton, "DeleteGuitoolStripButton");
			this.DeleteGuitoolStripButton.Name = "DeleteGuitoolStripButton";
			this.DeleteGuitoolStripButton.Click += new System.EventHandler(this.DeleteGuitoolStripButton_Click);
			// 
			// tstGuiRaster
			// 
			resources.ApplyResources(this.tstGuiRaster, "tstGuiRaster");
			this.tstGuiRaster.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.tstGuiRaster.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbShowRaster,
            this.toolStripSeparator10,
            this.tslInterval,
            this.tsnInterval,
            this.toolStripSeparator11,
            this.tslOffsetX,
            this.tsnOffsetX,
            this.toolStripSeparator12,
            this.tslOffsetY,
            this.tsnOffsetY});
			this.tstGuiRaster.Name = "tstGuiRaster";
			// 
			// tsbShowRaster
			// 
			this.tsbShowRaster.CheckOnClick = true;
			this.tsbShowRaster.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(this.tsbShowRaster, "tsbShowRaster");
			this.tsbShowRaster.Name = "tsbShowRaster";
			this.tsbShowRaster.Click += new System.EventHandler(this.tsbShowRaster_Click);
			// 
			// toolStripSeparator10
			// 
			this.toolStripSeparator10.Name = "toolStripSeparator10";
			resources.ApplyResources(this.toolStripSeparator10, "toolStripSeparator10");
			// 
			// tslInterval
			// 
			resources.ApplyResources(this.tslInterval, "tslInterval");
			this.tslInterval.Name = "tslInterval";
			// 
			// tsnInterval
			// 
			resources.ApplyResources(this.tsnInterval, "tsnInterval");
			this.tsnInterval.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
			this.tsnInterval.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            0});
			this.tsnInterval.Name = "tsnInterval";
			this.tsnInterval.Padding = new System.Windows.Forms.Padding(0, 0, 3, 0);
			this.tsnInterval.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
			this.tsnInterval.ValueChanged += new System.EventHandler(this.tsnInterval_ValueChanged);
			this.tsnInterval.Leave += new System.EventHandler(this.tsnInterval_Leave);
			// 
			// toolStripSeparator11
			// 
			this.toolStripSeparator11.Name = "toolStripSeparator11";
			resources.ApplyResources(this.toolStripSeparator11, "toolStripSeparator11");
			// 
			// tslOffsetX
			// 
			resources.ApplyResources(this.tslOffsetX, "tslOffsetX");
			this.tslOffsetX.Name = "tslOffsetX";
			// 
			// tsnOffsetX
			// 
			resources.ApplyResources(this.tsnOffsetX, "tsnOffsetX");
			this.tsnOffsetX.Maximum = new decimal(new int[] {
            49,
            0,
            0,
            0});
			this.tsnOffsetX.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.tsnOffsetX.Name = "tsnOffsetX";
			this.tsnOffsetX.Padding = new System.Windows.Forms.Padding(0, 0, 3, 0);
			this.tsnOffsetX.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
			this.tsnOffsetX.ValueChanged += new System.EventHandler(this.tsnOffsetX_ValueChanged);
			this.tsnOffsetX.Leave += new System.EventHandler(this.tsnOffsetX_Leave);
			// 
			// toolStripSeparator12
			// 
			this.toolStripSeparator12.Name = "toolStripSeparator12";
			resources.ApplyResources(this.toolStripSeparator12, "toolStripSeparator12");
			// 
			// tslOffsetY
			// 
			resources.ApplyResources(this.tslOffsetY, "tslOffsetY");
			this.tslOffsetY.Name = "tslOffsetY";
			// 
			// tsnOffsetY
			// 
			resources.ApplyResources(this.tsnOffsetY, "tsnOffsetY");
			this.tsnOffsetY.Maximum = new decimal(new int[] {
            49,
            0,
            0,
            0});
			this.tsnOffsetY.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.tsnOffsetY.Name = "tsnOffsetY";
			this.tsnOffsetY.Padding = new System.Windows.Forms.Padding(0, 0, 3, 0);
			this.tsnOffsetY.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
			this.tsnOffsetY.ValueChanged += new System.EventHandler(this.tsnOffsetY_ValueChanged);
			this.tsnOffsetY.Leave += new System.EventHandler(this.tsnOffsetY_Leave);
			// 
			// tstCardSoft
			// 
			resources.ApplyResources(this.tstCardSoft, "tstCardSoft");
			this.tstCardSoft.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.tstCardSoft.Name = "tstCardSoft";
			// 
			// tstCentralUnit
			// 
			resources.ApplyResources(this.tstCentralUnit, "tstCentralUnit");
			this.tstCentralUnit.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.tstCentralUnit.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ListCentralUnits});
			this.tstCentralUnit.Name = "tstCentralUnit";
			// 
			// ListCentralUnits
			// 
			this.ListCentralUnits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ListCentralUnits.Name = "ListCentralUnits";
			resources.ApplyResources(this.ListCentralUnits, "ListCentralUnits");
			this.ListCentralUnits.SelectedIndexChanged += new System.EventHandler(this.ListCentralUnits_SelectedIndexChanged);
			// 
			// tstTimesoft
			// 
			resources.ApplyResources(this.tstTimesoft, "tstTimesoft");
			this.tstTimesoft.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.tstTimesoft.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newContClocktoolStripButton,
            this.newWorkClocktoolStripButton,
            this.newWkndClocktoolStripButton,
            this.newPresClocktoolStripButton,
            this.newSpecClocktoolStripButton,
            this.toolStripSeparator5,
            this.EditClockToolStripButton,
            this.DeleteClockToolStripButton});
			this.tstTimesoft.Name = "tstTimesoft";
			// 
			// newContClocktoolStripButton
			// 
			this.newContClocktoolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(this.newContClocktoolStripButton, "newContClocktoolStripButton");
			this.newContClocktoolStripButton.Name = "newContClocktoolStripButton";
			this.newContClocktoolStripButton.Click += new System.EventHandler(this.newContClocktoolStripButton_Click);
			// 
			// newWorkClocktoolStripButton
			// 
			this.newWorkClocktoolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(this.newWorkClocktoolStripButton, "newWorkClocktoolStripButton");
			this.newWorkClocktoolStripButton.Name = "newWorkClocktoolStripButton";
			this.newWorkClocktoolStripButton.Click += new System.EventHandler(this.newWorkClocktoolStripButton_Click);
			// 
			// newWkndClocktoolStripButton
			// 
			this.newWkndClocktoolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(this.newWkndClocktoolStripButton, "newWkndClocktoolStripButton");
			this.newWkndClocktoolStripButton.Name = "newWkndClocktoolStripButton";
			this.newWkndClocktoolStripButton.Click += new System.EventHandler(this.newWkndClocktoolStripButton_Click);
			// 
			// newPresClocktoolStripButton
			// 
			this.newPresClocktoolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(this.newPresClocktoolStripButton, "newPresClocktoolStripButton");
			this.newPresClocktoolStripButton.Name = "newPresClocktoolStripButton";
			this.newPresClocktoolStripButton.Click += new System.EventHandler(this.newPresClocktoolStripButton_Click);
			// 
			// newSpecClocktoolStripButton
			// 
			this.newSpecClocktoolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(this.newSpecClocktoolStripButton, "newSpecClocktoolStripButton");
			this.newSpecClocktoolStripButton.Name = "newSpecClocktoolStripButton";
			this.newSpecClocktoolStripButton.Click += new System.EventHandler(this.newSpecClocktoolStripButton_Click);
			// 
			// toolStripSeparator5
			// 
			this.toolStripSeparator5.Name = "toolStripSeparator5";
			resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
			// 
			// EditClockToolStripButton
			// 
			this.EditClockToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(this.EditClockToolStripButton, "EditClockToolStripButton");
			this.EditClockToolStripButton.Name = "EditClockToolStripButton";
			this.EditClockToolStripButton.Click += new System.EventHandler(this.EditClockToolStripButton_Click);
			// 
			// DeleteClockToolStripButton
			// 
			this.DeleteClockToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(this.DeleteClockToolStripButton, "DeleteClockToolStripButton");
			this.DeleteClockToolStripButton.Name = "DeleteClockToolStripButton";
			this.DeleteClockToolStripButton.Click += new System.EventHandler(this.DeleteClockToolStripButton_Click);
			// 
			// addContiniousClockToolStripMenuItem1
			// 
			resources.ApplyResources(this.addContiniousClockToolStripMenuItem1, "addContiniousClockToolStripMenuItem1");
			this.addContiniousClockToolStripMenuItem1.Name = "addContiniousClockToolStripMenuItem1";
			this.addContiniousClockToolStripMenuItem1.Click += new System.EventHandler(this.newContClocktoolStripButton_Click);
			// 
			// addWorkdayClockToolStripMenuItem1
			// 
			resources.ApplyResources(this.addWorkdayClockToolStripMenuItem1, "addWorkdayClockToolStripMenuItem1");
			this.addWorkdayClockToolStripMenuItem1.Name = "addWorkdayClockToolStripMenuItem1";
			this.addWorkdayClockToolStripMenuItem1.Click += new System.EventHandler(this.newWorkClocktoolStripButton_Click);
			// 
			// addWeekendClockToolStripMenuItem1
			// 
			resources.ApplyResources(this.addWeekendClockToolStripMenuItem1, "addWeekendClockToolStripMenuItem1");
			this.addWeekendClockToolStripMenuItem1.Name = "addWeekendClockToolStripMenuItem1";
			this.addWeekendClockToolStripMenuItem1.Click += new System.EventHandler(this.newWkndClocktoolStripButton_Click);
			// 
			// addPresSimulationClockToolStripMenuItem1
			// 
			resources.ApplyResources(this.addPresSimulationClockToolStripMenuItem1, "addPresSimulationClockToolStripMenuItem1");
			this.addPresSimulationClockToolStripMenuItem1.Name = "addPresSimulationClockToolStripMenuItem1";
			this.addPresSimulationClockToolStripMenuItem1.Click += new System.EventHandler(this.newPresClocktoolStripButton_Click);
			// 
			// addSpecialClockToolStripMenuItem1
			// 
			resources.ApplyResources(this.addSpecialClockToolStripMenuItem1, "addSpecialClockToolStripMenuItem1");
			this.addSpecialClockToolStripMenuItem1.Name = "addSpecialClockToolStripMenuItem1";
			this.addSpecialClockToolStripMenuItem1.Click += new System.EventHandler(this.newSpecClocktoolStripButton_Click);
			// 
			// cmsSelectClock
			// 
			this.cmsSelectClock.Name = "cmsSelectClock";
			this.cmsSelectClock.ShowImageMargin = false;
			resources.ApplyResources(this.cmsSelectClock, "cmsSelectClock");
			this.cmsSelectClock.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.cmsSelectClock_ItemClicked);
			// 
			// cmsGuiItem
			// 
			this.cmsGuiItem.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.changeImageToolStripMenuItem,
            this.tsmEditGuiItem,
            this.copyGuiItemToolStripMenuItem,
            this.tsmDeleteGuiItem});
			this.cmsGuiItem.Name = "cmsGuiItem";
			resources.ApplyResources(this.cmsGuiItem, "cmsGuiItem");
			// 
			// changeImageToolStripMenuItem
			// 
			this.changeImageToolStripMenuItem.Name = "changeImageToolStripMenuItem";
			resources.ApplyResources(this.changeImageToolStripMenuItem, "changeImageToolStripMenuItem");
			this.changeImageToolStripMenuItem.Click += new System.EventHandler(this.changeImageToolStripMenuItem_Click);
			// 
			// tsmEditGuiItem
			// 
			this.tsmEditGuiItem.Name = "tsmEditGuiItem";
			resources.ApplyResources(this.tsmEditGuiItem, "tsmEditGuiItem");
			this.tsmEditGuiItem.Click += new System.EventHandler(this.tsmEditGuiItem_Click);
			// 
			// copyGuiItemToolStripMenuItem
			// 
			this.copyGuiItemToolStripMenuItem.Name = "copyGuiItemToolStripMenuItem";
			resources.ApplyResources(this.copyGuiItemToolStripMenuItem, "copyGuiItemToolStripMenuItem");
			this.copyGuiItemToolStripMenuItem.Click += new System.EventHandler(this.copyGuiItemToolStripMenuItem_Click);
			// 
			// tsmDeleteGuiItem
			// 
			this.tsmDeleteGuiItem.Name = "tsmDeleteGuiItem";
			resources.ApplyResources(this.tsmDeleteGuiItem, "tsmDeleteGuiItem");
			this.tsmDeleteGuiItem.Click += new System.EventHandler(this.tsmDeleteGuiItem_Click);
			// 
			// cmsThermostatClocks
			// 
			this.cmsThermostatClocks.Name = "cmsThermostatClocks";
			resources.ApplyResources(this.cmsThermostatClocks, "cmsThermostatClocks");
			// 
			// cmsDeleteUnusedFunction
			// 
			this.cmsDeleteUnusedFunction.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.deleteFunctionToolStripMenuItem});
			this.cmsDeleteUnusedFunction.Name = "cmsDeleteUnusedFunction";
			resources.ApplyResources(this.cmsDeleteUnusedFunction, "cmsDeleteUnusedFunction");
			// 
			// deleteFunctionToolStripMenuItem
			// 
			this.deleteFunctionToolStripMenuItem.Name = "deleteFunctionToolStripMenuItem";
			resources.ApplyResources(this.deleteFunctionToolStripMenuItem, "deleteFunctionToolStripMenuItem");
			this.deleteFunctionToolStripMenuItem.Click += new System.EventHandler(this.deleteFunctionToolStripMenuItem_Click);
			// 
			// FormMain
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.toolStripContainer2);
			this.DoubleBuffered = true;
			this.Name = "FormMain";
			this.Activated += new System.EventHandler(this.FormMain_Activated);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMain_FormClosing);
			this.ResizeBegin += new System.EventHandler(this.FormMain_ResizeBegin);
			this.ResizeEnd += new System.EventHandler(this.FormMain_ResizeEnd);
			this.SizeChanged += new System.EventHandler(this.FormMain_SizeChanged);
			this.toolStripContainer2.ContentPanel.ResumeLayout(false);
			this.toolStripContainer2.LeftToolStripPanel.ResumeLayout(false);
			this.toolStripContainer2.LeftToolStripPanel.PerformLayout();
			this.toolStripContainer2.ResumeLayout(false);
			this.toolStripContainer2.PerformLayout();
			this.toolStripContainer1.ContentPanel.ResumeLayout(false);
			this.toolStripContainer1.ResumeLayout(false);
			this.toolStripContainer1.PerformLayout();
			this.tblMainPanel.ResumeLayout(false);
			this.pnlMain.ResumeLayout(false);
			this.pnlMain.PerformLayout();
			this.spcGuisoft.Panel1.ResumeLayout(false);
			this.spcGuisoft.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.spcGuisoft)).EndInit();
			this.spcGuisoft.ResumeLayout(false);
			this.spcGuiRooms.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.spcGuiRooms)).EndInit();
			this.spcGuiRooms.ResumeLayout(false);
			this.tbcGUIItemTabs.ResumeLayout(false);
			this.tabFunctions.ResumeLayout(false);
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
			this.splitContainer1.ResumeLayout(false);
			this.splitContainer2.Panel1.ResumeLayout(false);
			this.splitContainer2.Panel1.PerformLayout();
			this.splitContainer2.Panel2.ResumeLayout(false);
			this.splitContainer2.Panel2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
			this.splitContainer2.ResumeLayout(false);
			this.tabControls.ResumeLayout(false);
			this.splitContainer3.Panel1.ResumeLayout(false);
			this.splitContainer3.Panel1.PerformLayout();
			this.splitContainer3.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).EndInit();
			this.splitContainer3.ResumeLayout(false);
			this.pnlGuiWithIconsRooms.ResumeLayout(false);
			this.pnlGuiIcons.ResumeLayout(false);
			this.pnlGuiScreen.ResumeLayout(false);
			this.spcTimesoft.Panel1.ResumeLayout(false);
			this.spcTimesoft.Panel1.PerformLayout();
			this.spcTimesoft.Panel2.ResumeLayout(false);
			this.spcTimesoft.Panel2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.spcTimesoft)).EndInit();
			this.spcTimesoft.ResumeLayout(false);
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tlpWeek.ResumeLayout(false);
			this.tableLayoutPanel2.ResumeLayout(false);
			this.tableLayoutPanel2.PerformLayout();
			this.grbClockList.ResumeLayout(false);
			this.grbViewTimesoft.ResumeLayout(false);
			this.grbViewTimesoft.PerformLayout();
			this.tlpViewTimesoft.ResumeLayout(false);
			this.tlpViewTimesoft.PerformLayout();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.ClokListtoolStripContainer.TopToolStripPanel.ResumeLayout(false);
			this.ClokListtoolStripContainer.TopToolStripPanel.PerformLayout();
			this.ClokListtoolStripContainer.ResumeLayout(false);
			this.ClokListtoolStripContainer.PerformLayout();
			this.RegimesToolStrip.ResumeLayout(false);
			this.RegimesToolStrip.PerformLayout();
			this.tlpTimeSoftDate.ResumeLayout(false);
			this.tlpTimeSoftDate.PerformLayout();
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			this.tlpThermostatZone.ResumeLayout(false);
			this.tlpThermostatZone.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.picLogo)).EndInit();
			this.tblTopToolStripPanel.ResumeLayout(false);
			this.tblTopToolStripPanel.PerformLayout();
			this.menuStrip1.ResumeLayout(false);
			this.menuStrip1.PerformLayout();
			this.flpModuleToolStripContainer.ResumeLayout(false);
			this.flpModuleToolStripContainer.PerformLayout();
			this.tstGeneral.ResumeLayout(false);
			this.tstGeneral.PerformLayout();
			this.tstMode.ResumeLayout(false);
			this.tstMode.PerformLayout();
			this.tstProsoft.ResumeLayout(false);
			this.tstProsoft.PerformLayout();
			this.tstVoice.ResumeLayout(false);
			this.tstVoice.PerformLayout();
			this.tstGuisoft.ResumeLayout(false);
			this.tstGuisoft.PerformLayout();
			this.tstGuiRaster.ResumeLayout(false);
			this.tstGuiRaster.PerformLayout();
			this.tstCentralUnit.ResumeLayout(false);
			this.tstCentralUnit.PerformLayout();
			this.tstTimesoft.ResumeLayout(false);
			this.tstTimesoft.PerformLayout();
			this.cmsGuiItem.ResumeLayout(false);
			this.cmsDeleteUnusedFunction.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion
	}
}
