/*
 * Builds and wires up the main window at startup, and fills the function tree from the loaded
 * table. The constructor subscribes to workspace-context broadcasts, creates resource managers and
 * global parameters, and calls InitializeComponent. It then sets up controls, fonts, images, day
 * panels and date limits, and starts background threads for GUI icons and OLED setup. The login
 * panel follows the credential manager and cloud backend state through SyncLoginControls, which
 * swaps one of three controls into pnlLogin on the UI thread. ShowForm shows the window and runs
 * the message loop, and FillHList rebuilds trvList for the active central unit while collecting
 * unused functions across all central units.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using be.cyladex.communication;
using be.cyladex.connection;
using be.cyladex.connection.Interfaces;
using be.cyladex.guitable.guilibrary;
using be.cyladex.guitable.guitable;
using be.cyladex.irtable.irtable;
using be.cyladex.nbtbase.albenor;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.doip;
using be.cyladex.nbtbase.EventArg;
using be.cyladex.nbtbase.forms.diagnostics;
using be.cyladex.nbtbase.forms.gui;
using be.cyladex.nbtbase.interfaces;
using be.cyladex.nbtbase.usercontrols;
using be.cyladex.nbtbase.WorkspaceContext;
using be.cyladex.nbtfile.doip;
using be.cyladex.oledtable.oledtable;
using be.cyladex.prosoft;
using be.cyladex.resources.Resources;

namespace be.cyladex.nbtbase.forms
{
    using Properties = be.cyladex.prosoft.Properties;

	public partial class FormMain : Form
    {
        /// <summary>
        /// Starts as Disposable.Empty, a no-op disposable, so the field can be disposed before any
        /// real subscription is assigned to it.
        /// </summary>
        private IDisposable _upgradeStreamSubscription = Disposable.Empty;

        public FormMain()
        {
            logDevice = new TTLogDevice(TTLogDevice.LogType.REAL_TIME);
            // Subscribes first, then calls the handler once by hand with the current context as
            // the new value and null as the old one. This applies the context that already exists
            // instead of waiting for a later change.
            DoipEventBroadCast.PreviewPropertyChanged += DoipEventBroadCast_PreviewPropertyChanged;
            DoipEventBroadCast_PreviewPropertyChanged(this,
                new PreviewPropertyChangedEventArgs("WorkspaceContext", null,
                    ProsoftWorkspaceContext.Current));


            // Each resource manager reads embedded resources from the assembly that holds
            // ProsoftNames. They must exist before the image and text lookups further down, such
            // as RsmPic at the toolbar images.
            RsmPic = new System.Resources.ResourceManager("be.cyladex.resources.Resources.Pictures",
                typeof(ProsoftNames).Assembly);

            RsmText = new System.Resources.ResourceManager("be.cyladex.resources.Resources.MainForm",
                typeof(ProsoftNames).Assembly);

            RsmPro = new System.Resources.ResourceManager("be.cyladex.resources.Resources.ProsoftNames",
                typeof(ProsoftNames).Assembly);

            RsmGui = new System.Resources.ResourceManager("be.cyladex.resources.Resources.GuiRes",
                typeof(ProsoftNames).Assembly);

            RsmSsh = new System.Resources.ResourceManager("be.cyladex.resources.Resources.SshComForm",
                typeof(ProsoftNames).Assembly);

            RsmPS = new System.Resources.ResourceManager("be.cyladex.resources.NBTRes.ProSoftRes",
                typeof(ProsoftNames).Assembly);

            RmIR = new System.Resources.ResourceManager("be.cyladex.resources.Resources.IRSoftRes", 
                typeof(ProsoftNames).Assembly);

            RsmList = new System.Resources.ResourceManager("be.cyladex.resources.Resources.ListForm",
                typeof(ProsoftNames).Assembly);

            RsmInt = new System.Resources.ResourceManager("be.cyladex.resources.Resources.InputDefForm",
                typeof(ProsoftNames).Assembly);

            RsmSer = new System.Resources.ResourceManager("be.cyladex.resources.Resources.Servus",
                typeof(ProsoftNames).Assembly);

            try
            {
                // If ClsGlb cannot be created, the message is shown and construction carries on,
                // so Glb may be left unset.
                Glb = new ClsGlb();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR Creating Global parameters; please check security settings");
            }

            // Creates the designer controls; every statement after this touches them, so it must
            // stay after the resource setup and before any control access.
            InitializeComponent();

            ucVoiceAssistance.mainForm = this;
            logOutControl.LoggedOut += LogOutControl_LoggedOut;

            DoubleBuffered = true;

            // The function selector and the AlbeNor panel share the table manager and translation
            // service of the current workspace context rather than owning their own.
            FncSelector.DoipTableManager = ProsoftWorkspaceContext.Current.DoipTableManager;
            FncSelector.TranslationResourceService = ProsoftWorkspaceContext.Current.TranslationResourceService;

            this.pnlAlbeNor.DoipTableManager = ProsoftWorkspaceContext.Current.DoipTableManager;
            DoipEventBroadCast.PropertyChanged += DoipEventBroadCast_PropertyChanged;

            technicalGUIToolStripMenuItem.Image = (Image)RsmPic.GetObject("diagnostics v07");
            tsbDiagnostics1.Image = (Image)RsmPic.GetObject("diagnostics v07");

            tstCentralUnit.AutoSize = false;
            // With AutoSize off the widths stay fixed; the central-unit list is kept 16 pixels
            // narrower than the tstCentralUnit item.
            ListCentralUnits.AutoSize = false; ListCentralUnits.Width = this.tstCentralUnit.Width - 16;

            spcGuisoft.Dock = DockStyle.Fill;
            spcTimesoft.Dock = DockStyle.Fill;
            trvList.Dock = DockStyle.Fill;
            spcTimesoft.SplitterDistance = 280;
            picLogo.Dock = DockStyle.Fill;
            pnlDiagnostics.Dock = DockStyle.Fill;
            ucDaliSoft.Dock = DockStyle.Fill;
            ucVoiceAssistance.Dock = DockStyle.Fill;
            ucEnergySoft.Dock = DockStyle.Fill;
            userSoft.Dock = DockStyle.Fill;
            // This Graphics object is only used to measure the "CARDSOFT" label and is disposed
            // after the font-fitting loop.
            Graphics grd = this.CreateGraphics();
            SizeF sizef = grd.MeasureString("CARDSOFT", tsbCardsoft.Font);
            tsbCardsoft.Image = Properties.Resources.USERSOFT_02;
            tsbProsoft.Image = Properties.Resources.PROSOFT_02;
            tsbTimesoft.Image = Properties.Resources.TIMESOFT_02;
            tsbGuisoft.Image = Properties.Resources.GUISOFT_02;
            tsbAlbeNor.Image = Properties.Resources.ALBENOR_02;
            tsbDaliSoft.Image = Properties.Resources.DALISOFT_02;
            tsbVoiceAssistance.Image = Properties.Resources.VOICESOFT_02;
            tsbEnergySoft.Image = Properties.Resources.ENERGYSOFT;
            int confbtn1 = this.tsbCardsoft.Width;
            int confbtn2 = this.tsbCardsoft.Image.Width;
            // Spare room is the button width minus the image width minus the text width. For
            // example, 120 - 48 - 70 = 2, which is under 5, so the loop below shrinks the font.
            float confbtn3 = confbtn1 - confbtn2 - sizef.Width;
            Font initialFont = this.tsbCardsoft.Font;
            // Each pass makes the font 0.25 point smaller and bold, then measures again, until at
            // least 5 pixels of spare room remain.
            while (confbtn3 < 5)
            {
                Font previousFont = this.tsbCardsoft.Font;
                this.tsbCardsoft.Font = new Font(this.tsbCardsoft.Font.FontFamily, this.tsbCardsoft.Font.Size - 0.25f, FontStyle.Bold);
                // Fonts created by earlier passes are disposed once replaced, but the initial font
                // is not.
                if (previousFont != initialFont)
                    previousFont.Dispose();
                sizef = grd.MeasureString("CARDSOFT", this.tsbCardsoft.Font);
                confbtn1 = this.tsbCardsoft.Width;
                confbtn2 = this.tsbCardsoft.Image.Width;
                confbtn3 = confbtn1 - confbtn2 - sizef.Width;
            } // Einde LOOP
            grd.Dispose();

            // Four other mode buttons reuse the fitted Cardsoft font; DaliSoft, VoiceAssistance
            // and EnergySoft keep their own fonts.
            this.tsbTimesoft.Font = this.tsbCardsoft.Font;
            this.tsbProsoft.Font = this.tsbCardsoft.Font;
            this.tsbGuisoft.Font = this.tsbCardsoft.Font;
            this.tsbAlbeNor.Font = this.tsbCardsoft.Font;

            picLogo.Image = Properties.Resources.Background_5_0;
            picLogo.SizeMode = PictureBoxSizeMode.Zoom;
            tstMode.BackgroundImage = Properties.Resources.ProsoftSuiteBackground_5_V02;
            tstMode.BackgroundImageLayout = ImageLayout.Stretch;
            tstMode.Padding = new Padding(0);
            tstMode.Margin = new Padding(0);
            DeleteVoiceConfig.Image = (Image)RsmPic.GetObject("Delete");
            ExportVoiceConfig.Image = (Image)RsmPic.GetObject("clipboard");
            // Makes the button 15 pixels taller than its designer height, keeping the designer
            // width.
            toolStripButton1.Size = new Size(
                toolStripButton1.Size.Width,
                toolStripButton1.Size.Height + 15
            );
            toolStripButton1.Margin = new Padding(0);
            toolStripButton1.BackgroundImage = Properties.Resources.ProsoftSuite_5;

            // Ten images are added, and the first two are the same spotlight image. The SetKeyName
            // calls below use the same index order, so key i names image i.
            GuiItems16.Images.Add((Image)RsmPic.GetObject("SpotLight001-S-on"));
            GuiItems16.Images.Add((Image)RsmPic.GetObject("SpotLight001-S-on"));
            GuiItems16.Images.Add((Image)RsmPic.GetObject("WallSocket001-L-on"));
            GuiItems16.Images.Add((Image)RsmPic.GetObject("Mood001-L-on"));
            GuiItems16.Images.Add((Image)RsmPic.GetObject("SunShade001-L-opening"));
            GuiItems16.Images.Add((Image)RsmPic.GetObject("Thermostat008-S-on"));
            GuiItems16.Images.Add((Image)RsmPic.GetObject("Speaker007-L-on"));
            GuiItems16.Images.Add((Image)RsmPic.GetObject("Camera001-L-on"));
            GuiItems16.Images.Add((Image)RsmPic.GetObject("Motor001-S-on"));
            GuiItems16.Images.Add((Image)RsmPic.GetObject("Camera002-L-on"));

            GuiItems16.Images.SetKeyName(0, "SpotLight001-S-on.gif");
            GuiItems16.Images.SetKeyName(1, "SpotLight001-S-on.gif");
            GuiItems16.Images.SetKeyName(2, "WallSocket001-L-on.gif");
            GuiItems16.Images.SetKeyName(3, "Mood001-L-on.gif");
            GuiItems16.Images.SetKeyName(4, "SunShade001-L-opening.gif");
            GuiItems16.Images.SetKeyName(5, "Thermostat008-S-on.gif");
            GuiItems16.Images.SetKeyName(6, "Speaker007-L-on.gif");
            GuiItems16.Images.SetKeyName(7, "Camera001-L-on.gif");
            GuiItems16.Images.SetKeyName(8, "Motor001-S-on.gif");
            GuiItems16.Images.SetKeyName(9, "Camera002-L-on.gif");
   

            // Menu item texts are copied from the toolbar button tooltips, so each menu entry
            // matches the label of its button.
            this.showAllClocksToolStripMenuItem.Text = this.tsbAllClocks.ToolTipText;
            this.showAllnoneThermostatClocksToolStripMenuItem.Text = this.tsbNonThermostat.ToolTipText;
            this.showThermostatClocksToolStripMenuItem.Text = this.tsbThermostat.ToolTipText;
            this.showContiniousClocksToolStripMenuItem.Text = this.tsbShowCont.ToolTipText;
            this.showWorkdayClocksToolStripMenuItem.Text = this.tsbShowWorkday.ToolTipText;
            this.showWeekendClocksToolStripMenuItem.Text = this.tsbShowWeekend.ToolTipText;
            this.showSpecialClockTableToolStripMenuItem.Text = this.tsbShowSpecial.ToolTipText;
            this.showPrescenceSimulationTableToolStripMenuItem.Text = this.tsbShowPresence.ToolTipText;

            DiagnosticIsDisabled = true;
            // Goes through the TDSSystem setter, which also pushes the value into the DOIP table
            // when one is loaded. The Prosoft click handler is then called directly to select that
            // view.
            TDSSystem = 7;
            tsbProsoft_Click(this, new EventArgs());
            cloudToolStripMenuItem.Enabled = true;

            this.Text = Application.ProductName;
            // Index 0 is Monday and index 6 is Sunday.
            mDayPanels[0] = this.pnlMonday;
            mDayPanels[1] = this.pnlTuesDay;
            mDayPanels[2] = this.pnlWednesDay;
            mDayPanels[3] = this.pnlThursDay;
            mDayPanels[4] = this.pnlFriDay;
            mDayPanels[5] = this.pnlSaturDay;
            mDayPanels[6] = this.pnlSunday;

            // Each day panel gets a back-reference to this form and has its mouse input forwarded
            // to the week view.
            foreach (TIMESOFT_Day_Panel pnl in mDayPanels) {
                pnl.setFormMain(this);
                ForwardMouseToWeek(pnl);
            }

            // With OwnerDrawAll, trvClocks_DrawNode is responsible for drawing every node.
            trvClocks.DrawMode = TreeViewDrawMode.OwnerDrawAll;
            trvClocks.DrawNode += new DrawTreeNodeEventHandler(trvClocks_DrawNode);

            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);

            ToolTip tt = new ToolTip();
            tt.SetToolTip(this.btnNextWeek, RsmText.GetString("NEXT_WEEK"));
            ToolTip tt2 = new ToolTip();
            tt2.SetToolTip(this.btnPrevWeek, RsmText.GetString("PREV_WEEK"));


            DateTime dtMin;
            dtMin = DateTime.Now.Date;

            // This computes the Monday of the current week. DayOfWeek is 0 on Sunday, so Sunday
            // goes back 6 days, and any other day goes back DayOfWeek - 1 days.
            if (dtMin.DayOfWeek == 0)
            {
                dtMin = dtMin.AddDays(-6);
            }
            else
            {
                dtMin = dtMin.AddDays(-1 * (int)dtMin.DayOfWeek + 1);
            }
            // MinDate becomes the first day of the month that contains that Monday. For example, a
            // Wednesday the 17th gives Monday the 15th, and 15 - (15 - 1) gives the 1st. If the
            // Monday falls in the previous month, the limit is the 1st of that previous month.
            dateTimePicker1.MinDate = dtMin.AddDays(-1 * (dtMin.Day - 1));
            dateTimePicker1.MaxDate = new DateTime(2099, 12, 31, 23, 59, 59);

            // The drag button is shown once while hidden and zero-sized, so its window is created
            // up front without appearing.
            FrmDrag = new GuiDragButton(this, pnlGUI);
            FrmDrag.Visible = false;
            FrmDrag.Size = new Size(0, 0);
            FrmDrag.Show();
            FrmDrag.Visible = false;

            // GuiInit runs on its own thread. Any exception from setting the thread name is
            // ignored, so the thread is still started.
            GuiThread = new Thread(this.GuiInit);
            try
            {
                GuiThread.Name = "GUI Init";
            }
            catch (Exception)
            { }
            GuiThread.Start();


            OLEDLibrary oLEDLibrary = new OLEDLibrary();

            // OLED setup runs on a separate thread that receives the startup path. Neither thread
            // is joined here, so the constructor continues while both run.
            OLEDThread = new Thread(oLEDLibrary.OLEDInit);
            OLEDThread.Start(Application.StartupPath);


            // The IR part is initialised before its SaveNeeded event is hooked, and userSoft
            // likewise gets Init before its subscription.
            pnlAlbeNor.InitIRsoft();
            pnlAlbeNor.SaveNeeded += new SaveNeededHandler(pnlAlbeNor_SaveNeeded);
            userSoft.Init(this);
            userSoft.SaveNeeded += new SaveNeededHandler(userSoft_SaveNeeded);

            // Sets the initial enabled state from current cloud availability;
            // CloudAvailabilityService_PropertyChanged keeps it in sync afterwards.
            openLocationToolstrip.Enabled = ProsoftWorkspaceContext.Current.CloudAvailabilityService.IsAvailable;
            ProsoftWorkspaceContext.Current.CloudAvailabilityService.PropertyChanged +=
                CloudAvailabilityService_PropertyChanged;
            // These tooltips come through the translation service's MainForm resource manager
            // rather than through RsmText.
            DeleteVoiceConfig.ToolTipText =
                ProsoftWorkspaceContext.Current.TranslationResourceService
                    .GetResourceManager("be.cyladex.resources.Resources.MainForm").GetString("msbText113");
            ExportVoiceConfig.ToolTipText =
                ProsoftWorkspaceContext.Current.TranslationResourceService
                    .GetResourceManager("be.cyladex.resources.Resources.MainForm").GetString("msbText114");

            ProsoftWorkspaceContext.Current.CredentialManager.PropertyChanged +=
                CredentialManager_PropertyChanged;
            // Calls the handler once by hand so the login panel matches the current credential
            // state before any change event arrives.
            CredentialManager_PropertyChanged(this, new PropertyChangedEventArgs("Device"));

            // Fire-and-forget: the constructor does not wait for the download, and the task's
            // result and any exception are not observed here.
            Task.Run(async () => {
                return await FormComFactoryReset.GetImagesFromS3();
            });
        }

        /// <summary>
        /// Any property change on the credential manager triggers a full resync of the login panel,
        /// whatever the property name.
        /// </summary>
        private void CredentialManager_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            SyncLoginControls();
        }

        private void LogOutControl_LoggedOut(object sender, LogOutEventArg e)
        {
            // Disconnects only when the logout happened in cloud (workspace) mode with an installation
            // attached.
            if(e.WorkspaceConnectionModeOnLogOut == ConnectionMode.Cloud && e.Installation != null)
            {
                this.DisconnectFromWorkspace();
            }
        }

        private void CloudAvailabilityService_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Ignores every property except the one nameof resolves to, "IsAvailable".
            if (e.PropertyName != nameof(ProsoftWorkspaceContext.Current.CloudAvailabilityService.IsAvailable))
                return;
            // The event may be raised off the UI thread. BeginInvoke then queues the update on the
            // UI thread without waiting for it.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action(() =>
                {
                    this.openLocationToolstrip.Enabled = ProsoftWorkspaceContext.Current.CloudAvailabilityService.IsAvailable;
                }));
            }
            else
                this.openLocationToolstrip.Enabled = ProsoftWorkspaceContext.Current.CloudAvailabilityService.IsAvailable;
        }

        /// <summary>
        /// Checks run in order of precedence. An unavailable cloud backend shows the offline
        /// control whatever the login state; otherwise a null device shows the login control, and
        /// any device shows the logout control.
        /// </summary>
        private void SyncLoginControls()
        {
            if (ProsoftWorkspaceContext.Current.IsCloudBackendAvailable == false)
            {
                if (this.pnlLogin.InvokeRequired)
                {
                    this.pnlLogin.BeginInvoke(new Action(this.ShowOfflineControl));
                }
                else
                {
                    this.ShowOfflineControl();
                }
                return;
            }
            if (ProsoftWorkspaceContext.Current.CredentialManager.Device == null)
            {
                if(this.pnlLogin.InvokeRequired)
                {
                    this.pnlLogin.BeginInvoke(new Action(this.ShowLogInControl));
                }
                else
                {
                    this.ShowLogInControl();
                }
            }
            else
            {
                if (this.pnlLogin.InvokeRequired)
                {
                    this.pnlLogin.BeginInvoke(new Action(this.ShowLogOutControl));
                }
                else
                {
                    this.ShowLogOutControl();
                }
            }
        }

        /// <summary>
        /// Clearing first keeps exactly one control in pnlLogin. The three controls are existing
        /// fields that get reused, not created again.
        /// </summary>
        private void ShowLogOutControl()
        {
            this.pnlLogin.Controls.Clear();
            this.pnlLogin.Controls.Add(this.logOutControl);
        }

        private void ShowLogInControl()
        {
            this.pnlLogin.Controls.Clear();
            this.pnlLogin.Controls.Add(this.logInControl);
        }

        private void ShowOfflineControl()
        {
            this.pnlLogin.Controls.Clear();
            this.pnlLogin.Controls.Add(this.offlineControl);
        }

        /// <summary>
        /// Runs on GuiThread. Icon reading and image-list filling happen off the UI thread, and
        /// only attaching the lists and hooking the arrow buttons is posted back with BeginInvoke.
        /// </summary>
        private void GuiInit()
        {
            ReadGuiIcons();
            fillGuiIconImageLists();

            this.BeginInvoke(new Action(() =>
            {
                lsvGuiIcons.View = View.Tile;
                lsvGuiIcons.LargeImageList = mImg32;
                lsvGuiIcons.SmallImageList = mImg32;

                btnLeft.Click += new EventHandler(btnLeft_Click);
                btnRight.Click += new EventHandler(btnRight_Click);
            }));
        }

        /// <summary>
        /// The main window is shown first so it sits behind the modal start form. startform is
        /// cleared once the dialog closes.
        /// </summary>
        public void ShowStartScreen()
        {
            startform = new FormOpen(this);
            base.Show();
            startform.ShowDialog();
            startform = null;
        }

        public void ShowForm(string[] args)
        {
            // The synchronization context is captured only on the first call, from the thread that
            // calls ShowForm.
            if (UISynchronisationContext == null)
                UISynchronisationContext = SynchronizationContext.Current;

            tsbProsoft_Click(this, new EventArgs());
            int[] version = new int[4] { 5, 0, 0, 0 };
            try
            {
                String[] verArr = Application.ProductVersion.Split(new char[] { '.' });
                for (int i = 0; i < verArr.Length && i < 4; i++)
                {
                    version[i] = int.Parse(verArr[i]);
                }
            }
            catch (Exception) { }
            if (version[3] != 0)
            {
                TTMessageBox.Show(
                    "Attention: This is a BETA version of PROSOFT SUITE " + version[0] + "." + version[1] + "." + version[2] + "." + version[3],
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Exclamation);
            }

            // With no arguments the start screen is shown. Otherwise only the first argument is
            // kept, as initFile, and the window is shown directly.
            if (args.Length == 0)
            {
                ShowStartScreen();
            }
            else
            {
                initFile = args[0];
                base.Show();
            }
            // Blocks in the message loop until this form closes.
            Application.Run(this);
        }

        /// <summary>
        /// Get or set the active automation system
        /// </summary>
        public int TDSSystem
        {
            // Stores the full int in mSystem. When a DOIP table is loaded, it also copies the
            // value as a byte, which keeps only the low 8 bits in an unchecked context, so 7 stays
            // 7 but 256 becomes 0.
            set
            {
                mSystem = value;
                if (ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable != null)
                {
                    ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.mSystem = (byte)value;
                }
            }
            get
            {
                return this.mSystem;
            }
        }
        /// <summary>
        /// Vult de Guiprogrammatie treeview
        /// </summary>
        public void FillHList()
        {
            // Shared by every FillHList call below, so entries from all central units end up in
            // one map that AddFncToNotUsedNode also receives.
            Dictionary<TTAdres, TreeNode> guieditorList = new Dictionary<TTAdres, TreeNode>();

            // Any exception in this block ends the fill with an error message, and whatever was
            // built so far stays in the tree.
            try
            {
                SortedList<int, List<int>> fncsWithNoDatapoints = new SortedList<int, List<int>>();
                SortedList<int, List<int>> fncsNoMood = new SortedList<int, List<int>>();
                // fncsNoMood is filled here before the tree walk, and both sorted lists then
                // collect entries across all central units.
                FillNoOutpustList(fncsNoMood);

                // Layout is suspended during the rebuild and resumed on both the success and the
                // error path.
                trvList.SuspendLayout();
                trvList.Nodes.Clear();
                foreach (InputInterface doipFunction in ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.InputInterfaces.Values)
                {
                    // This is an exact type match, so subclasses of AURUS_TFT_Interface are
                    // skipped. Screen tables are fetched before the GUI tables are checked below.
                    if (doipFunction.GetType() == typeof(be.cyladex.nbtfile.doip.interfaces.AURUS_TFT_Interface))
                    {
                        ((be.cyladex.nbtfile.doip.interfaces.AURUS_TFT_Interface)doipFunction).GetScreenTable(ProsoftWorkspaceContext.Current.DoipTableManager);
                    }
                }


                foreach (DoipGuiTable doipGuiTable in ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Guis.Values)
                {
                    if (doipGuiTable.TDS == 15101 || doipGuiTable.TDS == 15102)
                        if (doipGuiTable.AutoGenerated)
                            new screentables.ScreenBuilder().CheckScreenTable(doipGuiTable, ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable);
                }
                
                // The flag is reset before filling and read after every central unit has been
                // processed.
                mOverFlowError = false;
                // Only the active central unit is filled into the visible trvList.
                FillHList(ProsoftWorkspaceContext.Current.ActiveCentralUnit.Nr, trvList, fncsWithNoDatapoints, fncsNoMood, guieditorList);

                foreach (CentralUnit centr in ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Centrales.Values)
                {
                    if (centr != ProsoftWorkspaceContext.Current.ActiveCentralUnit)
                    {
                        // Other central units are filled into a throwaway tree with seven
                        // placeholder top-level nodes, indexes 0 to 6. Their results reach only
                        // the shared lists and guieditorList, and the tree itself is dropped.
                        TreeView treeviewTmp = new TreeView();
                        for (int i = 0; i <= 6; i++)
                        {
                            treeviewTmp.Nodes.Add("node " + i);
                        }
                        FillHList(centr.Nr, treeviewTmp, fncsWithNoDatapoints, fncsNoMood, guieditorList);
                    }

                }

                if (fncsWithNoDatapoints.Count > 0)
                {
                    bool is_doip = false;
                    // The not-used node gets a different caption when any license has type
                    // "TDS15132".
                    foreach (TTLicense l in ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Licenties)
                    {

                        if (l.GetLicType() == "TDS15132")
                        {
                            is_doip = true;
                            break;
                        }
                    }
                    if (is_doip)
                    {
                        nodeNotUsed = new TreeNode(RsmText.GetString("HLIST_NOT_USED_EXCEPT_DOIP"));
                    }
                    else
                    {
                        nodeNotUsed = new TreeNode(RsmText.GetString("HLIST_NOT_USED"));
                    }

                    foreach (KeyValuePair<int, List<int>> fncSet in fncsWithNoDatapoints)
                    {
                        AddFncToNotUsedNode(fncSet.Key, fncSet.Value, nodeNotUsed, false, guieditorList);
                    }

                    trvList.Nodes.Add(nodeNotUsed);
                }
                if (fncsNoMood.Count > 0)
                {
                    // The no-outputs node is created lazily for the first non-empty list, and it
                    // is added to the tree only if it ends up with children.
                    nodeNoOutputs = null;

                    foreach (KeyValuePair<int, List<int>> fncSet in fncsNoMood)
                    {
                        if (fncSet.Value.Count > 0)
                        {
                            if (nodeNoOutputs == null)
                                nodeNoOutputs = new TreeNode(RsmText.GetString("HLIST_NO_OUTPUTS"));
                            AddFncToNotUsedNode(fncSet.Key, fncSet.Value, nodeNoOutputs, true, guieditorList);
                        }
                    }

                    if (nodeNoOutputs != null && nodeNoOutputs.Nodes.Count > 0)
                        trvList.Nodes.Add(nodeNoOutputs);

                }

                BuildUnsuedRoomsNode();

                // Only the direct children of each top-level node are sorted, by Text using
                // string.CompareTo. The order of the top-level nodes and of deeper levels is left
                // as built.
                foreach (TreeNode tn in trvList.Nodes)
                {
                    var list = tn.Nodes.Cast<TreeNode>().ToList();
                    list.Sort((TreeNode x, TreeNode y) => x.Text.CompareTo(y.Text));
                    tn.Nodes.Clear();
                    tn.Nodes.AddRange(list.ToArray());
                }

                trvList.ResumeLayout();

                // The overflow warning comes after layout has resumed, so the tree is already
                // visible when the message box shows.
                if (mOverFlowError)
                {
                    MessageBox.Show(
                        "Some Functions are programmed to deep, this may cause problems for the central unit.\n " +
                        "If you are having problems with these functions, please change your programming.\n " +
                        "The functions that may cause problems are shown in red.",
                        "CYLADEX " + RsmPro.GetString("Domotic_System"),
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);
                }
            }
            catch (Exception ex)
            {
                // Layout is resumed here too, so an exception does not leave trvList suspended.
                trvList.ResumeLayout();
                MessageBox.Show(ex.Message,
                    "CYLADEX " + RsmPro.GetString("Domotic_System"),
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Removes children of the unused-rooms node whose Tag is a TTRoom that matches no value in
        /// the table's Rooms under ==. Nodes with any other Tag are kept, and nothing happens when
        /// the node does not exist.
        /// </summary>
        private void RemoveUnreferencedUnusedRooms()
        {
            if(this.nodeRoomNotUsed == null)
                return;

            // The matches are copied with ToList before removal, so the node collection is not
            // changed while it is being enumerated.
            foreach (TreeNode roomTreeNode in this.nodeRoomNotUsed.Nodes.Cast<TreeNode>().Select(treeNode => new {treeNode, room = treeNode.Tag as TTRoom}).Where(a => a.room != null).Where(a=> !ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Rooms.Any(kvp => kvp.Value == a.room)).Select(a => a.treeNode).ToList())
            {
                this.nodeRoomNotUsed.Nodes.Remove(roomTreeNode);
            }
        }
    }
}
