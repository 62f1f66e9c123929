/*
 * Switches the main window between its modules and handles the toolbar and menu actions tied to
 * that switching. Each mode button handler follows the same sequence. It sets mViewMode to 255,
 * asks CanChangeMode, and hides the tech GUI. It then clears every mode button's highlight and
 * highlights its own button. Next it turns its own control set on and all others off, hides the
 * transmit controls, and picks the toolbar set by a key string. GetActiveModule reads the result
 * back from whichever module control is visible. The rest covers central unit selection, the
 * hardware and locations dialogs, monitor state, creating uniquely named input interfaces, opening
 * a project as a template, and the startup load.
 */
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.forms.cloud;
using be.cyladex.nbtbase.interfaces;
using be.cyladex.prosoft.forms;
using be.cyladex.nbtbase.Classes;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Resources;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using be.cyladex.nbtbase.extensions;
using be.cyladex.nbtbase.usercontrols;
using be.cyladex.nbtfile.doip;
using be.cyladex.nbtfile.doip.Extensions;
using be.cyladex.nbtfile.doip.interfaces;
using be.cyladex.nbtbase.Properties;
using be.cyladex.prosoft.usercontrols;
using be.cyladex.guitable.guitable;
using guitable = be.cyladex.guitable.guitable;
using Interface = be.cyladex.nbtfile.doip.Interface;
using be.cyladex.nbtbase.WorkspaceContext;
using be.cyladex.nbtbase.Classes.Extensions;
using VoiceTable;

namespace be.cyladex.nbtbase.forms
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// Resets all eight mode buttons so that only the button set right after this call shows
        /// the highlight image; a mode button left out here would keep its highlight after another
        /// mode is chosen.
        /// </summary>
        private void ClearModeButtonsBackground()
        {
            tsbProsoft.BackgroundImage = null;
            tsbTimesoft.BackgroundImage = null;
            tsbCardsoft.BackgroundImage = null;
            tsbGuisoft.BackgroundImage = null;
            tsbAlbeNor.BackgroundImage = null;
            tsbDaliSoft.BackgroundImage = null;
            tsbVoiceAssistance.BackgroundImage = null;
            tsbEnergySoft.BackgroundImage = null;
        }

        private void tsbTimesoft_Click(object sender, EventArgs e)
        {
            // mViewMode is set before the CanChangeMode check, so it holds 255 even when the
            // switch is refused; further down it is passed to SetViewMode.
            mViewMode = 255;
            if (!CanChangeMode())
                return;
            SetTechGuiInvisible();
            ClearModeButtonsBackground();
            tsbTimesoft.BackgroundImage = (Image)this.RsmPic.GetObject("ProsoftSuiteButtonOn");
            tsbTimesoft.BackgroundImageLayout = ImageLayout.Stretch;
            // The picker is set to today's date with the time part stripped, and WeekChanged then
            // runs against that date, so Timesoft opens on the current week.
            dateTimePicker1.Value = DateTime.Now.Date;
            WeekChanged();
            SetProSoftControls(false);
            SetTimeSoftControls(true);
            SetCardSoftControls(false);
            SetGuiSoftControls(false);
            SetAlbeNorControls(false);
            SetDaliSoftControls(false);
            SetVoiceAssistanceControls(false);
            SetEnergySoftControls(false);

            // mInitTimeSoft is true only while SetTimeSoftOptions runs and ClockLines is ensured;
            // it is cleared before SetViewMode.
            mInitTimeSoft = true;
            this.Cursor = Cursors.WaitCursor;
            SetTimeSoftOptions();
            // A null ClockLines is replaced by an empty list, so the code after this point sees a
            // list instead of null.
            if (ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.ClockLines == null) ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.ClockLines = new TTDeviceList<int, TTClockLine>();
            mInitTimeSoft = false;

            // Receives the 255 set at the start of the handler.
            SetViewMode(mViewMode);

            this.Cursor = Cursors.Default;
            ShowAndEnableTransmit(false, false);
            SetToolBars("timesoft");
        }

        /// <summary>
        /// Besides the usual switch, Cardsoft shows the edit menu, runs InitCardSoft, and reloads
        /// users, groups, permissions and access control into userSoft before the toolbar is
        /// chosen.
        /// </summary>
        private void tsbCardsoft_Click(object sender, EventArgs e)
        {
            mViewMode = 255;

            if (!CanChangeMode())
                return;
            SetTechGuiInvisible();
            ClearModeButtonsBackground();
            tsbCardsoft.BackgroundImage = (Image)this.RsmPic.GetObject("ProsoftSuiteButtonOn");
            SetProSoftControls(false);
            SetTimeSoftControls(false);
            SetCardSoftControls(true);
            editToolStripMenuItem.Visible = true;
            SetGuiSoftControls(false);
            SetAlbeNorControls(false);
            SetDaliSoftControls(false);
            SetVoiceAssistanceControls(false);
            SetEnergySoftControls(false);
            InitCardSoft();
            userSoft.RefreshUsersGroupsAndPermissionsAndAccesControl();
            ShowAndEnableTransmit(false, false);
            SetToolBars("cardsoft");
        }

        /// <summary>
        /// Guisoft needs GuiThread finished and at least one GUI in the table. If the user declines
        /// to create a GUI, or creation leaves the list empty, the handler returns before any
        /// button or panel changes. SetTechGuiInvisible has already run by then.
        /// </summary>
        private void tsbGuisoft_Click(object sender, EventArgs e)
        {
            mViewMode = 255;
            if (!CanChangeMode())
                return;
            SetTechGuiInvisible();
            if (GuiThread.IsAlive)
            {
                this.Cursor = Cursors.WaitCursor;
            }
            // Join blocks the UI thread until GuiThread ends and returns at once if it has already
            // finished; the wait cursor is shown only in the first case and reset afterwards.
            GuiThread.Join();
            this.Cursor = Cursors.Default;
            bool newGui = false;
            // A null Guis list becomes an empty SortedList, so the Count checks below never see
            // null.
            if (ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Guis == null) ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Guis = new SortedList<int, DoipGuiTable>();
            if (ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Guis.Count == 0)
            {
                // OK marks that a new GUI must be created; Cancel leaves the handler with the
                // current mode untouched.
                if (MessageBox.Show(RsmText.GetString("msbText17"), "CYLADEX " + RsmPro.GetString("Domotic_System"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.OK)
                {
                    newGui = true;
                }
                else
                {
                    return;
                }
            }
            if (newGui)
            {
                // The same sender and event args are forwarded to the new GUI handler.
                NewGuitoolStripButton_Click(sender, e);
            }

            // Checked again because the new GUI handler may finish without adding a GUI; switching
            // to Guisoft with no GUI is not allowed.
            if (ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Guis.Count == 0)
                return;

            ClearModeButtonsBackground();
            tsbGuisoft.BackgroundImage = (Image)this.RsmPic.GetObject("ProsoftSuiteButtonOn");

            SetProSoftControls(false);
            SetTimeSoftControls(false);
            SetCardSoftControls(false);
            SetGuiSoftControls(true);
            SetAlbeNorControls(false);
            SetDaliSoftControls(false);
            SetVoiceAssistanceControls(false);
            SetEnergySoftControls(false);

            // Only this handler makes the IP cameras and licenses menu items visible.
            iPCamerasToolStripMenuItem.Visible = true;
            LicensestoolStripMenuItem.Visible = true;

            InitGui();
            ShowAndEnableTransmit(false, false);
            SetToolBars("guisoft");
            
        }

        /// <summary>
        /// Highlights tsbAlbeNor, not a separate IRsoft button. GotoAlbeNor calls this handler with
        /// a null sender.
        /// </summary>
        private void tsbIRsoft_Click(object sender, EventArgs e)
        {
            mViewMode = 255;

            if (!CanChangeMode())
                return;

            SetTechGuiInvisible();
            ClearModeButtonsBackground();            
            tsbAlbeNor.BackgroundImage = (Image)this.RsmPic.GetObject("ProsoftSuiteButtonOn");
            SetProSoftControls(false);
            SetTimeSoftControls(false);
            SetCardSoftControls(false);
            SetGuiSoftControls(false);
            editToolStripMenuItem.Visible = true;
            SetAlbeNorControls(true);
            SetDaliSoftControls(false);
            SetVoiceAssistanceControls(false);
            SetEnergySoftControls(false);
            ShowAndEnableTransmit(false, false);

            // A null sender means GotoAlbeNor is the caller and activates IRsoft itself with a
            // chosen interface, so it is not activated twice. ToDictionary throws if two central
            // units share the same Nr.
            if (sender != null)
                pnlAlbeNor.ActivateIRsoft(null, ProsoftWorkspaceContext.Current.GetCentralConnectionServices().Select(x=>(x.CentralUnit.Nr,x.TdsCentralUnitService)).ToDictionary(x=>x.Nr, x=>x.TdsCentralUnitService));
            SetToolBars("irsoft");
        }

        /// <summary>
        /// Public like tsbVoiceAssistance_click. After switching, ucEnergySoft is moved to the top
        /// of the z-order so it covers the controls that share its area.
        /// </summary>
        public void tsbEnergySoft_Click(object sender, EventArgs e)
        {
            mViewMode = 255;

            if (!CanChangeMode())
                return;

            SetTechGuiInvisible();
            ClearModeButtonsBackground();
            tsbEnergySoft.BackgroundImage = (Image)this.RsmPic.GetObject("ProsoftSuiteButtonOn");
            SetProSoftControls(false);
            SetTimeSoftControls(false);
            SetCardSoftControls(false);
            SetGuiSoftControls(false);
            SetAlbeNorControls(false);
            SetDaliSoftControls(false);
            SetVoiceAssistanceControls(false);
            SetEnergySoftControls(true);
            ShowAndEnableTransmit(false, false);
            SetToolBars("energysoft");

            ucEnergySoft.BringToFront();
        }
        
        /// <summary>
        /// Before showing the voice control, the handler ensures one voice interface exists. It
        /// builds that interface's rooms table and hands the rooms to ucVoiceAssistance as
        /// selection items.
        /// </summary>
        public void tsbVoiceAssistance_click(object sender, EventArgs e)
        {
            mViewMode = 255;

            if (!CanChangeMode())
                return;

            SetTechGuiInvisible();
            ClearModeButtonsBackground();
            tsbVoiceAssistance.BackgroundImage = (Image)this.RsmPic.GetObject("ProsoftSuiteButtonOn");
            SetProSoftControls(false);
            SetTimeSoftControls(false);
            SetCardSoftControls(false);
            SetGuiSoftControls(false);
            SetAlbeNorControls(false);
            SetDaliSoftControls(false);
            SetVoiceAssistanceControls(true);
            SetEnergySoftControls(false);     
            ShowAndEnableTransmit(false, false);

            // ToList takes a snapshot of the input interfaces. FirstOrDefault means only the first
            // voice interface is used when there are several, and null when there are none.
            var mIInterface = ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.InputInterfaces.ToList()
                .Select(x => x.Value).OfType<VoiceInterface<VoiceTable.VoiceTable>>().FirstOrDefault();

            if (mIInterface == null)
            {
                // When none exists, one is created with type code 261 for the active central unit
                // and added to the table. The direct cast throws InvalidCastException if the
                // created interface is not a VoiceInterface<VoiceTable>.
                mIInterface = (VoiceInterface<VoiceTable.VoiceTable>)ProsoftWorkspaceContext.Current.DoipTableManager.CreateInputInterface(261, ProsoftWorkspaceContext.Current.ActiveCentralUnit);
                ProsoftWorkspaceContext.Current.DoipTableManager.AddInputInterface(mIInterface);
            }

            // The name lambda reads mIInterface.Name when GetTable calls it, not when the lambda
            // is built.
            var roomsTable = ProsoftWorkspaceContext.Current.DoipTableManager.GetTable(mIInterface, VoiceTable.Generator.ArtifactGeneratorFactory.CreateTableGenerater(), () => mIInterface.Name);

            var rooms = roomsTable.ToRoomSelectionItem(ProsoftWorkspaceContext.Current.DoipTableManager, ProsoftWorkspaceContext.Current.TranslationResourceService);
            ucVoiceAssistance.SetRoomItems(rooms);
            SetToolBars("voicesoft");

            // Brought to the front last so it sits above overlapping controls.
            ucVoiceAssistance.BringToFront();
        }

        /// <summary>
        /// Plain mode switch with no module initialisation; Dalisoft controls and the "dalisoft"
        /// toolbar only.
        /// </summary>
        private void tsbDaliSoft_Click(object sender, EventArgs e)
        {
            mViewMode = 255;

            if (!CanChangeMode())
                return;
            SetTechGuiInvisible();
            ClearModeButtonsBackground();
            tsbDaliSoft.BackgroundImage = (Image)this.RsmPic.GetObject("ProsoftSuiteButtonOn");
            SetProSoftControls(false);
            SetTimeSoftControls(false);
            SetCardSoftControls(false);
            SetGuiSoftControls(false);
            SetAlbeNorControls(false);
            SetDaliSoftControls(true);
            SetVoiceAssistanceControls(false);
            SetEnergySoftControls(false);
            ShowAndEnableTransmit(false, false);

            SetToolBars("dalisoft");
        }

        /// <summary>
        /// Layout is suspended around the switch so the panel changes are laid out once. The null
        /// sender makes tsbIRsoft_Click skip its own ActivateIRsoft call, so IRsoft is activated
        /// only here, with the given interface. This call runs whether or not the switch inside the
        /// handler went ahead.
        /// </summary>
        internal void GotoAlbeNor(InputInterface mIInterface)
        {
            this.SuspendLayout();

            tsbIRsoft_Click(null, null);
            // Maps each central unit Nr to its TdsCentralUnitService, built the same way as in
            // tsbIRsoft_Click.
            pnlAlbeNor.ActivateIRsoft(mIInterface, ProsoftWorkspaceContext.Current.GetCentralConnectionServices().Select(x => (x.CentralUnit.Nr, x.TdsCentralUnitService)).ToDictionary(x => x.Nr, x => x.TdsCentralUnitService));

            this.ResumeLayout();
        }

        /// <summary>
        /// With both flags false, the communication menu and the Transmit button are hidden.
        /// Otherwise both are shown and enabled, and the receive item follows showReceive. For
        /// example, (true, false) shows transmit without receive, and (false, true) shows transmit
        /// as well as receive. The mode handlers all pass (false, false).
        /// </summary>
        private void ShowAndEnableTransmit(bool showTransmit, bool showReceive)
        {
            if (!showTransmit && !showReceive)
            {
                communicationToolStripMenuItem1.Visible = false;
                Transmit.Visible = false;
            }
            else
            {
                communicationToolStripMenuItem1.Visible = true;
                transmitToolStripMenuItem.Visible = true;
                receiveToolStripMenuItem.Visible = showReceive;
                Transmit.Visible = true;
                transmitToolStripMenuItem.Enabled = true;
                Transmit.Enabled = true;
            }
        }

        /// <summary>
        /// The selected CmbObject.Index picks the unit from Centrales. It becomes the active unit,
        /// and its Nr goes into FncSelector.mCentrale. The handler then refills the thermostat menu
        /// and refreshes Timesoft (view 255) or the HList. Connection status listening is switched
        /// to the new unit last. With no selection, only the tech GUI is hidden.
        /// </summary>
        private void ListCentralUnits_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetTechGuiInvisible();
            if (ListCentralUnits.SelectedItem != null)
            {
                int index = ((CmbObject)ListCentralUnits.SelectedItem).Index;
                ProsoftWorkspaceContext.Current.ActiveCentralUnit = ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Centrales[index];
                FncSelector.mCentrale = ProsoftWorkspaceContext.Current.ActiveCentralUnit.Nr;
                FillThermostatViewMenu();
                if (tsbTimesoft.Checked)
                    SetViewMode(255);
                else if (HList)
                    FillHList();

                ListenToCentralUnitConnectionStatusUpdatesForActiveCentralUnit();
            }
        }

        private void tsmCentralUnits_Click(object sender, EventArgs e)
        {
            SetTechGuiInvisible();

            // The active unit's Nr is read before the dialog so FillCentralUnits can select that
            // unit again after the hardware edits.
            int activeCentraleUnitNr = ProsoftWorkspaceContext.Current.ActiveCentralUnit.Nr;
            // The using block disposes the hardware form once the modal dialog closes.
            using (var formHardware = new FormHardware(this))
            formHardware.ShowDialog();

            Cursor = Cursors.WaitCursor;

            FillCentralUnits(activeCentraleUnitNr);
            // The project is marked unsaved after the dialog, whatever was done in it.
            Saved = false;

            Cursor = Cursors.Default;
        }

        /// <summary>
        /// As an async void handler, an exception from ChangeTechGuiVisible is raised on the UI
        /// synchronization context instead of reaching the caller.
        /// </summary>
        private async void tsbDiagnostics1_CheckedChanged(object sender, EventArgs e)
        {
            await ChangeTechGuiVisible();
        }

        /// <summary>
        /// The toolbar button and the menu item are checked together, and MonitorClosed unchecks
        /// both, so the two stay in step.
        /// </summary>
        private void tsbMonitor_Click(object sender, EventArgs e)
        {
            monitorToolStripMenuItem.Checked = true;
            tsbMonitor.Checked = true;
        }

        private void monitorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            tsbMonitor_Click(sender, e);
        }

        public void MonitorClosed()
        {
            tsbMonitor.Checked = false;
            monitorToolStripMenuItem.Checked = false;
        }

        private void tsmEditIrdb_Click(object sender, EventArgs e)
        {
            pnlAlbeNor.tsmEditIrdb_Click();
        }

        /// <summary>
        /// Raised by the IRsoft panel when its data changed; the project becomes unsaved.
        /// </summary>
        private void pnlAlbeNor_SaveNeeded()
        {
            Saved = false;
        }

        /// <summary>
        /// Raised by the Cardsoft user control when its data changed; the project becomes unsaved.
        /// </summary>
        private void userSoft_SaveNeeded()
        {
            Saved = false;
        }

        /// <summary>
        /// OpenLocationsForm
        /// </summary>
        public void OpenLocationsForm()
        {
            ShowInstallationsForm();
        }

        /// <summary>
        /// Any exception from building or showing the installations form is shown as an error
        /// message box and not rethrown.
        /// </summary>
        private void ShowInstallationsForm()
        {
            try
            {
                var cloudLocationsForm = new FormInstallationsOfIntegrator(ProsoftWorkspaceContext.Current.CloudService, this);
                cloudLocationsForm.ShowDialog();
            }
            #region Catch

            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "CYLADEX " + RsmPro.GetString("Domotic_System"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            #endregion Catch
        }

        private void openLocationToolstrip_Click(object sender, EventArgs e)
        {
            // Unsaved changes are saved before the locations form opens.
            if (!Saved)
                SaveCurrentConfiguration();

            OpenLocationsForm();
        }

        /// <summary>
        /// Returns null when ShowFormSelectInterface gives -1. Otherwise it creates the chosen type
        /// for the active unit and numbers its name when interfaces of the same class already
        /// exist. It adds the interface to the table and returns it.
        /// </summary>
        private InputInterface pnlIRsoft_NewInterfaceEventListener(List<InterfaceGroup> interfaces)
        {
            int interfaceType = ShowFormSelectInterface(interfaces, 200, false, RsmList.GetString("msbText1"));

            if (interfaceType == -1)
                return null;

            InputInterface interf = ProsoftWorkspaceContext.Current.DoipTableManager.CreateInputInterface(interfaceType, ProsoftWorkspaceContext.Current.ActiveCentralUnit);
            var count = ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.InputInterfaces.Where(x => x.Value.GetType() == interf.GetType()).Count();
            if (count > 0)
            {
                // Numbering starts at count + 1 and goes up while any name starts with the
                // candidate. For example, with "IR" and "IR 2" present, count is 2 and "IR 3" is
                // tried. Because the test uses StartsWith, an existing "IR 30" also rejects "IR
                // 3".
                int i = count + 1;
                string newName = interf.Name + " " + i;
                while (ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.InputInterfaces.Any(x => x.Value.Name.StartsWith(newName)))
                {
                    i++;
                    newName = interf.Name + " " + i;
                }
                interf.Name = newName;
            }
            ProsoftWorkspaceContext.Current.DoipTableManager.AddInputInterface(interf);
            return interf;
        }

        /// <summary>
        /// Returns the chosen interface type, or -1 in three cases. The first is when the active
        /// unit has no free slot for the direction, and errorMessage is shown. The second is when
        /// the dialog is not confirmed with OK. The third is when the unit's Type is 17, an output
        /// is asked for, and PicosOutputFree is false for the chosen type, and MaxOutputDomus is
        /// shown.
        /// </summary>
        internal int ShowFormSelectInterface(List<InterfaceGroup> list, int height, bool output, string errorMessage)
        {
            if (!ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.InterfaceFree(ProsoftWorkspaceContext.Current.ActiveCentralUnit, output))
            {
                MessageBox.Show(errorMessage, "CYLADEX " + RsmPro.GetString("Domotic_System"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return -1;
            }
            // The using statement has no braces, so the if below is its body and the dialog is
            // disposed after every path through it.
            using (FormSelectInterface f = new FormSelectInterface(list, RsmList.GetString("SelectInterface"), RsmList.GetString("InterfaceTypes"), height))

            if ((f.ShowDialog() == DialogResult.OK))
            {
                if (ProsoftWorkspaceContext.Current.ActiveCentralUnit.Type == 17 && output && !ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.PicosOutputFree(ProsoftWorkspaceContext.Current.ActiveCentralUnit.Nr, f.GetInterfaceType()))
                {
                    MessageBox.Show(RsmList.GetString("MaxOutputDomus"), "CYLADEX " + RsmPro.GetString("Domotic_System"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return -1;
                }
                return f.GetInterfaceType();
            }
            return -1;
        }


        /// <summary>
        /// Checks module controls in a fixed order and returns the first visible one; a visible
        /// logo means ProSoft, and nothing visible gives Modules.None.
        /// </summary>
        private Modules GetActiveModule()
        {
            if (picLogo.Visible)
            {
                return Modules.ProSoft;
            }
            else if (spcTimesoft.Visible)
            {
                return Modules.TimeSoft;
            }
            else if (pnlAlbeNor.Visible)
            {
                return Modules.AlbeNor;
            }
            else if (spcGuisoft.Visible)
            {
                return Modules.GuiSoft;
            }
            else if (userSoft.Visible)
            {
                return Modules.CardSoft;
            }
            else if (ucDaliSoft.Visible)
            {
                return Modules.DaliSoft;
            }
            else if (ucVoiceAssistance.Visible)
            {
                return Modules.VoiceSoft;
            }
            else if (ucEnergySoft.Visible)
            {
                return Modules.EnergySoft;
            }
            else
            {
                return Modules.None;
            }
        }
        
        /// <summary>
        /// OpeningProjectAsTemplate is true for the whole operation and reset in finally, even when
        /// opening or disconnecting throws. After the file opens, the workspace is disconnected and
        /// logging turned off. TDSSystem is taken from the loaded table, project-specific data is
        /// cleared, and the title shows a fixed default file name.
        /// </summary>
        public async Task OpenAsTemplate()
        {
            try
            {
                ((ProsoftWorkspaceContext)ProsoftWorkspaceContext.Current).OpeningProjectAsTemplate = true;

                Activate();
                await OpenNBT(null, true); 
                await ProsoftWorkspaceContext.Current.Disconnect();
                ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GlbVar.EnableLogging = false;
                TDSSystem = ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.mSystem;

                // Replaces the opened file's name with a fixed default, which the title shows
                // right after.
                Filename = "NewCYLADEXProject.nbt5";

                ProsoftWorkspaceContext.Current.DoipTableManager.CleanProjectSpecificData();
                SetTitle(Application.ProductName + " - " + Filename);
            }
            finally
            {
                ((ProsoftWorkspaceContext)ProsoftWorkspaceContext.Current).OpeningProjectAsTemplate = false;
            }
        }

        /// <summary>
        /// An async void handler; exceptions from OpenAsTemplate are raised on the UI
        /// synchronization context.
        /// </summary>
        private async void OpenAsTemplate_Click(object sender, EventArgs e)
        {
            await OpenAsTemplate();
        }

        protected override async void OnLoad(EventArgs e)
        {
            // Captured before anything else. On the UI thread during OnLoad this is the Windows
            // Forms synchronization context, kept in UISynchronisationContext.
            UISynchronisationContext = SynchronizationContext.Current;

            base.OnLoad(e);

            OnProsoftWorkspaceContextChanged();

            // OnLoad returns at the first incomplete await, so the form can be shown while
            // initFile is still opening. The cursor is reset only when OpenFile completes without
            // throwing.
            if (initFile != null)
            {
                this.Cursor = Cursors.WaitCursor;
                await OpenFile(initFile, true);
                this.Cursor = Cursors.Default;
            }
        }
    }
}
