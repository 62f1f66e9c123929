/*
 * Handles the main window's file, connection, cloud, options and tree-list menu actions, and the
 * creation, opening and closing of projects. Many handlers hide the technical view first and then
 * show a modal dialog; some keep that dialog in a form field (mFrmSsh, mFrmProd, mOptionForm) only
 * while it is open. Opening or creating a project goes through ReadyToOpen, which offers to save
 * unsaved work, and then through OpenNBT or NewNBT, which replace the workspace's table and reset
 * the window state. Table data is always read through the current workspace context's table
 * manager, so each handler acts on whichever table is loaded when it is clicked. Closing the
 * window repeats the save prompt and then disposes the workspace.
 */
using be.cyladex.cloud;
using be.cyladex.cloud.Models;
using be.cyladex.communication;
using be.cyladex.connection;
using be.cyladex.connection.Interfaces;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.Classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.csv;
using be.cyladex.nbtbase.extensions;
using be.cyladex.nbtbase.Extensions;
using be.cyladex.nbtbase.forms.cloud;
using be.cyladex.nbtbase.forms.CustomEventArgs;
using be.cyladex.nbtbase.forms.gui;
using be.cyladex.nbtbase.Properties;
using be.cyladex.nbtbase.usercontrols;
using be.cyladex.nbtbase.WorkspaceContext;
using be.cyladex.nbtfile;
using be.cyladex.nbtfile.csv;
using be.cyladex.nbtfile.csv.extensions;
using be.cyladex.nbtfile.doip;
using be.cyladex.nbtfile.interfaces;
using be.cyladex.NbtSerializers.Exceptions;
using be.cyladex.NbtSerializers.NbtReader.Query;
using be.cyladex.prosoft;
using be.cyladex.prosoft.forms;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Reactive.Concurrency;
using System.Reactive.Linq;
using System.Resources;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace be.cyladex.nbtbase.forms
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// Exports the loaded table's users to a CSV file chosen by the user; nothing is written if
        /// the dialog is cancelled.
        /// </summary>
        private void exportUsersToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var dialog = new SaveFileDialog { Filter = "CSV UTF-8 (separator: semicolon) (*.csv)|*.csv|All files (*.*)|*.*" };

            if (dialog.ShowDialog() == DialogResult.OK)
            {
                var fileName = dialog.FileName;
                var pc = new ExportCsv();
                // Users whose address field mNr is 0 are left out; each remaining user has its
                // porta items sorted and is then converted to a UserCsv row.
                var convertedUsers = WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.UserTable.Users.Values
                    .Where(x => x.Address.mNr != 0)
                    .Select(x => x
                        .SortPortaItems()
                        .ConvertTo<UserCsv, be.cyladex.nbtfile.users.User>()).ToList();
                // The checker's returned list replaces the converted one, so whatever it changes
                // or removes is exactly what gets written.
                convertedUsers = UserTableExportChecker.ValidateUserData(convertedUsers);

                pc.ExportToCsv(convertedUsers, fileName);
            }
        }
        /// <summary>
        /// Forwards to the menu handler so that the button and the menu item share one code path.
        /// </summary>
        private void Functions_Click(object sender, EventArgs e)
        {
            functionsToolStripMenuItem_Click(sender, e);
        }

        /// <summary>
        /// The dialog gets this window as its owner, which is what lets CenterParent centre it over
        /// the main window. An exception thrown while it runs is caught and shown only as a generic
        /// message.
        /// </summary>
        public void ShowRemoteConnectionForm(InstallationInfo installation, List<int> validCentralUnits)
        {
            SetTechGuiInvisible();
            FormRemoteConnection form = new FormRemoteConnection(installation, validCentralUnits);
            try
            {
                form.StartPosition = FormStartPosition.CenterParent;
                form.ShowDialog(this);
            }
            catch (Exception)
            {
                MessageBox.Show("An error occurred while communicating with the central unit, please try again");
            }
        }

        /// <summary>
        /// mFrmSsh points at the communication form only while it is shown. The catch does not
        /// rethrow, so the field is reset to null even when the dialog fails.
        /// </summary>
        private void Transmit_Click(object sender, EventArgs e)
        {
            SetTechGuiInvisible();
            // Only the owner is passed here, while the receive path builds the same form with two
            // extra false flags.
            FormCom formCom = new FormCom(this);
            mFrmSsh = formCom;
            try
            {
                formCom.ShowDialog();
            }
            catch (Exception)
            {
                MessageBox.Show("An error occurred while communicating with the central unit, please try again");
            }
            mFrmSsh = null;
        }

        private void transmitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Transmit_Click(sender, e);
        }
        private void productionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormProduction formProduction = new FormProduction(this);
            // mFrmProd holds the production form only while it is open modally, and is reset to
            // null once ShowDialog returns.
            mFrmProd = formProduction;
            formProduction.ShowDialog();
            mFrmProd = null;
        }
        private void Receive_Click(object sender, EventArgs e)
        {
            CreateAndShowReceiveFrom(false, null);
        }
        /// <summary>
        /// Opens the communication form with both flags false, the setup the receive path uses. It
        /// keeps the form in mFrmSsh while it is shown and turns any failure into a message, as
        /// Transmit_Click does.
        /// </summary>
        private void CreateAndShowReceiveFrom(bool startReceive, ICentraleConnectionManager connection)
        {
            SetTechGuiInvisible();

            FormCom formCom = new FormCom(this, false, false);
            mFrmSsh = formCom;
            try
            {
                formCom.ShowDialog();
            }
            catch (Exception)
            {
                MessageBox.Show("An error occurred while communicating with the central unit, please try again");
            }
            mFrmSsh = null;
        }

        private void receiveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Receive_Click(sender, e);
        }

        private void loginToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowLoginForm();
        }

        private void cloudToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Without a central unit connection only a message is shown. "D9" pads the ID to nine
            // digits, so 12345 shows as 000012345.
            if (LatestConnectionStatus == ConnectionStatus.NOT_CONNECTED || LatestConnectionStatus == ConnectionStatus.FAILED_TO_CONNECT)
            {
                // An identifier of 0 means no cloud installation is linked to this table yet, so
                // the message asks to set one up rather than quoting an ID.
                long cloudIdentifier = WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.NbtMetaData.CloudIdentifier;
                if (cloudIdentifier == 0L)
                {
                    TTMessageBox.Show("You have to be connected to the central unit(s) to setup a Cloud installation");
                    return;
                }
                TTMessageBox.Show("You have to be connected to the central unit(s) to configure the Cloud installation with ID: " + cloudIdentifier.ToString("D9"));
            }
            else if (WorkspaceContext.ProsoftWorkspaceContext.Current.CredentialManager.Device != null)
            {
                // A logged-in device is already present, so the installation form opens directly.
                ShowFormInstallation(WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable);
            }
            else
            {
                // No device is logged in, so login comes first, and the installation form follows
                // only if login succeeds.
                ShowLoginFormAndCreateInstallation();
            }
        }

        /// <summary>
        /// The login dialog is modal, so Device is checked only after it closes. A cancelled or
        /// failed login leaves Device null, and the method returns without opening the installation
        /// form.
        /// </summary>
        private void ShowLoginFormAndCreateInstallation()
        {
            ShowLoginForm();
            if (WorkspaceContext.ProsoftWorkspaceContext.Current.CredentialManager.Device == null)
            {
                return;
            }
            ShowFormInstallation(WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable);
        }

        private void ShowFormInstallation(DoipTable doipTable)
        {
            FormInstallation formInstallation = new FormInstallation(this);
            formInstallation.ShowDialog();
        }

        /// <summary>
        /// Every call in this file uses the default, which hides the work-offline option.
        /// </summary>
        private void ShowLoginForm(bool showWorkOffline = false)
        {
            new FormLogin(WorkspaceContext.ProsoftWorkspaceContext.Current.CloudService, WorkspaceContext.ProsoftWorkspaceContext.Current.CredentialManager)
            {
                WorkOfflineVisible = showWorkOffline
            }.ShowDialog();
        }

        private void optionsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Options_Click(sender, e);
        }
        /// <summary>
        /// InitCardSoft runs after the dialog closes so that changed options take effect.
        /// mOptionForm is non-null only while the dialog is open.
        /// </summary>
        private void Options_Click(object sender, EventArgs e)
        {
            SetTechGuiInvisible();
            mOptionForm = new FormOption(this);
            mOptionForm.ShowDialog();
            mOptionForm = null;
            InitCardSoft();
        }

        private void iPCamerasToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SetTechGuiInvisible();
            FormList formList = new FormList(this, 218);
            formList.ShowDialog();
        }

        /// <summary>
        /// The Checked state decides the view. When checked, the tree is rebuilt from the current
        /// table by FillHList and shown in place of the logo. When unchecked, the tree is only
        /// hidden and its nodes are left as they are. The wait cursor covers the rebuild.
        /// </summary>
        private void HierarchicList_Click(object sender, EventArgs e)
        {
            SetTechGuiInvisible();
            this.Cursor = Cursors.WaitCursor;
            if (HierarchicList.Checked)
            {
                HList = true;
                FillHList();
                trvList.Visible = true;
                picLogo.Visible = false;
            }
            else
            {
                HList = false;
                trvList.Visible = false;
                picLogo.Visible = true;
            }
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// The menu item flips the toolbar item's Checked state itself and then reuses its click
        /// handler, so the menu and the toolbar item always show the same state.
        /// </summary>
        private void hierarchiclistToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            if (HierarchicList.Checked)
            {
                HierarchicList.Checked = false;
            }
            else
            {
                HierarchicList.Checked = true;
            }
            HierarchicList_Click(sender, e);
        }

        /// <summary>
        /// Function nodes carry an int array tag of function, load and an optional central unit,
        /// and room nodes carry a TTRoom. Nodes with no tag or no selection are ignored.
        /// </summary>
        private void trvList_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (trvList.SelectedNode == null)
            {
                return;
            }
            if (trvList.SelectedNode.Tag == null)
            {
                return;
            }

            if (!(trvList.SelectedNode.Tag is TTRoom))
            {
                // The values are narrowed with casts, so out-of-range numbers wrap: a tag {5, 12}
                // gives function 5, load 12 and central unit 0, and a function value of 300 would
                // become 44.
                int[] array = (int[])trvList.SelectedNode.Tag;
                byte fnc = (byte)array[0];
                short ld = (short)array[1];
                byte cen = 0;
                if (array.Length > 2)
                {
                    cen = (byte)array[2];
                }
                try
                {
                    // The shared edit handler is tried first. A NotSupportedException means it has
                    // no editor for this function, and the local fallback switch handles it
                    // instead.
                    FunctionSelectorButtonHandler.Handle_Edit_Press(WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable, this, fnc, ld, cen, 206);
                }
                catch (NotSupportedException)
                {
                    HandleTrvList_DoubleClick(fnc, ld, cen);
                }
            }
            else
            {
                // Room nodes open the rooms editor, with the room object passed through the event
                // args.
                roomsToolStripMenuItem_Click(this, new PassThroughEventArgs(trvList.SelectedNode.Tag));
            }
        }

        /// <summary>
        /// Only a right-click on a node changes anything. The node becomes the selection first,
        /// because the delete handler reads SelectedNode. The context menu then appears only for
        /// tagged level-2 nodes whose grandparent is the not-used or no-outputs root.
        /// </summary>
        private void trvList_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (e.Button != MouseButtons.Right)
            {
                return;
            }
            if (e.Node == null)
            {
                return;
            }

            ((TreeView)sender).SelectedNode = e.Node;

            if (e.Node.Tag == null)
            {
                return;
            }

            if (e.Node.Level != 2)
            {
                return;
            }

            if (e.Node.Parent.Parent == nodeNotUsed || e.Node.Parent.Parent == nodeNoOutputs)
            {
                cmsDeleteUnusedFunction.Show((TreeView)sender, e.X, e.Y);
            }

        }

        /// <summary>
        /// Reads the selected node's tag the same way as the double-click handler; the context menu
        /// that leads here is only offered for such function nodes.
        /// </summary>
        private void deleteFunctionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (trvList.SelectedNode == null || trvList.SelectedNode.Tag == null)
            {
                return;
            }

            int[] array = (int[])trvList.SelectedNode.Tag;
            byte fnc = (byte)array[0];
            short ld = (short)array[1];
            byte cen = 0;
            if (array.Length > 2)
            {
                cen = (byte)array[2];
            }
            // The address order here is central unit, function, load, which differs from the order
            // of the tag array.
            TTAdres adres = new TTAdres(cen, fnc, ld);
            try
            {
                WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.RemoveDevice(adres);
            }
            catch (Exception)
            {
                MessageBox.Show("An error occurred while removing the function");
            }
            // The tree is refilled whether or not the removal failed, so it always reflects the
            // table as it is afterwards.
            FillHList();
        }



        /// <summary>
        /// Fallback for functions that have no shared editor; any function code without a case here
        /// does nothing.
        /// </summary>
        private void HandleTrvList_DoubleClick(int fnc, int ld, int cen)
        {
            switch (fnc)
            {
                case 69:
                    {
                        FormClock formClock = new FormClock(ld, ClockTableTypes.LST_CONT, this);
                        formClock.ShowDialog();
                        break;
                    }
                case 53:
                    {
                        FormOption formOption = new FormOption(this);
                        formOption.ShowDialog();
                        break;
                    }
                case 100:
                    {
                        // Picks the first input interface whose range InpStart to InpStart +
                        // InpCount - 1 contains the load and whose central unit matches. For
                        // example, InpStart 16 and InpCount 8 cover loads 16 to 23, and load 20
                        // opens input 4.
                        foreach (InputInterface inputInterface in WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.InputInterfaces.Values)
                        {
                            if (ld < inputInterface.InpStart || ld >= inputInterface.InpStart + inputInterface.InpCount || cen != -1 && cen != inputInterface.BusAddress.CentralUnit)
                            {
                                continue;
                            }

                            // The input form is keyed by the hash code of the interface address,
                            // and the method returns after the first match.
                            FormInputDef formInputDef = new FormInputDef(inputInterface.Address.GetHashCode(), this);
                            formInputDef.SetActiveInput(ld - inputInterface.InpStart, DefForm.interfaces);
                            formInputDef.ShowDialog();
                            return;
                        }
                        break;
                    }
                case 20:
                    {
                        TTSortedList<int, InputInterface> inputInterfaces2 = WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.InputInterfaces;
                        // Only interfaces whose list group contains 2 are searched, for the first
                        // sensor whose load and central unit equal the clicked node's values.
                        for (int i = 0; i < inputInterfaces2.Count; i++)
                        {
                            List<int> listGroup2 = ProsoftClass.GetListGroup(inputInterfaces2.Values[i].GetKind());
                            if (!listGroup2.Contains(2))
                            {
                                continue;
                            }

                            for (int j = 0; j < inputInterfaces2.Values[i].Sensors.Count; j++)
                            {
                                if (!inputInterfaces2.Values[i].Sensors.Values.Any((TTSensor x) => x.Load == ld && x.Centrale == cen))
                                {
                                    continue;
                                }

                                TTSensor tTSensor = inputInterfaces2.Values[i].Sensors.Values.First((TTSensor x) => x.Load == ld && x.Centrale == cen);
                                FormInputDef formInputDef2 = new FormInputDef(inputInterfaces2.Keys[i], this);
                                // For kind 68 the active input is the sensor's external zone
                                // number in interface mode; for every other kind it is the
                                // sensor's master index in VFI mode.
                                if (inputInterfaces2.Values[i].GetKind() == 68)
                                {
                                    formInputDef2.SetActiveInput(tTSensor.ExternalZoneNr, DefForm.interfaces);
                                }
                                else
                                {
                                    formInputDef2.SetActiveInput(tTSensor.MasterIndexOnInterface, DefForm.VFI);
                                }
                                formInputDef2.ShowDialog();
                                return;
                            }
                        }
                        break;
                    }
            }
        }

        /// <summary>
        /// The project is marked unsaved whenever the dialog closes, so the save prompt appears
        /// later even if nothing changed.
        /// </summary>
        private void GuiLicensestoolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormLicentie form = new FormLicentie(this);
            form.ShowDialog();
            Saved = false;
        }

        /// <summary>
        /// Builds a large test table: a new NANOS table with flags 1 to 1001, and one local mood
        /// for each run of nine flags, which makes 112 moods.
        /// </summary>
        private void HugeProjectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (ReadyToOpen())
            {
                NewNBT(SystemType.NANOS);

                TTLocalMood ttlocalMood = null;
                for (short num = 0; num < 1001; num += 1)
                {
                    // Every ninth step starts a new mood numbered num / 9 + 1. At num 9, mood 2 is
                    // created and mood 1's output 9 is set to toggle load 2 under function 8, so
                    // each mood links to the next one.
                    if (num % 9 == 0)
                    {
                        short num2 = (short)(num / 9 + 1);
                        if (ttlocalMood != null)
                        {
                            ttlocalMood.mOutput[9] = new TTFncSet(new TTAdres(0, 8, num2), Actions.toggle, byte.MaxValue, 0);
                        }
                        ttlocalMood = new TTLocalMood("LMD " + num2.ToString(), num2, 0, 8) { Room = 2 };

                        WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Localmoods.Add(num2, ttlocalMood);
                    }
                    TTFlag ttflag = new TTFlag("Flag " + (num + 1).ToString(), 0, (short)(num + 1));
                    WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Flags.Add(num + 1, ttflag);
                    if (ttlocalMood != null)
                    {
                        // Flags go to outputs 0 to 8 of the current mood. At num 999 mood 112
                        // starts, so flags 1000 and 1001 fill its outputs 0 and 1, and the last
                        // mood never gets an output 9.
                        ttlocalMood.mOutput[num % 9] = new TTFncSet(ttflag.Address, Actions.toggle, byte.MaxValue, 0);
                    }
                }
                FillCentralUnits(-1);
                SetCentralUnitToolStrip();
                this.Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// async void handler, so a failure while opening cannot reach the caller; it is only
        /// written to the workspace log.
        /// </summary>
        private async void openToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (ReadyToOpen())
                {
                    await OpenNBT();
                }
            }
            catch (Exception exception)
            {
                WorkspaceContext.ProsoftWorkspaceContext.Current.WriteLog(new LogEntry(Origin.File, "open file", "FormMain", "Failed to open nbt file " + exception.Message, exception.StackTrace, LogLevel.ERROR));
            }
        }
        private async void openAutoSaveFile_Click(object sender, EventArgs e)
        {
            try
            {
                if (ReadyToOpen())
                {
                    // The open dialog starts in the workspace's auto-save directory.
                    await OpenNBT(((ProsoftWorkspaceContext)WorkspaceContext.ProsoftWorkspaceContext.Current).AutoSaveDirectory.FullName);
                }
            }
            catch (Exception exception)
            {
                WorkspaceContext.ProsoftWorkspaceContext.Current.WriteLog(new LogEntry(Origin.File, "open file", "FormMain", "Failed to open nbt file " + exception.Message, exception.StackTrace, LogLevel.ERROR));
            }
        }

        /// <summary>
        /// Defer postpones reading the file until the viewer subscribes, and SubscribeOn moves the
        /// reading and parsing onto the default scheduler rather than the UI thread.
        /// </summary>
        private void openLogToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DlgOpen.Filter = "DOIP Log (*.log)|*.log|All files (*.*)|*.*";
            if (DlgOpen.ShowDialog() == DialogResult.OK)
            {
                FormLogViewer logViewer = new FormLogViewer();
                var observable = Observable
                    .Defer(() => GetLogStream(logViewer, DlgOpen.FileName))
                    .SubscribeOn(Scheduler.Default);
                logViewer.Text = DlgOpen.FileName;
                logViewer.LogStream = observable;
                logViewer.Show(this);
            }
        }

        /// <summary>
        /// Lines are parsed in parallel, and AsOrdered keeps them in file order. Lines that
        /// ToLogLine rejects, or that fail to convert, are dropped. The viewer gets the first
        /// entry's time and the total count before the entries are replayed.
        /// </summary>
        private IObservable<LogEntry> GetLogStream(FormLogViewer logViewer, string fileName)
        {
            var logEntries = File.ReadAllLines(fileName)
                .AsParallel().AsOrdered()
                .Select(x => ToLogLine(x))
                .Where(x => x != null)
                .Select(x => x.ToLogEntry())
                .Where(x => x != null)
                .ToList();

            if (logEntries.Any())
            {
                logViewer.SetStartTime(logEntries[0].CreatedOn);
            }
            logViewer.SetNrOfLogLines(logEntries.Count());
            return logEntries.ToObservable();
        }

        private static string ToLogLine(string logline)
        {
            // Lines starting with "timestamp:" pass unchanged. Lines containing " cyladex " lose
            // their first 52 characters. Every other line returns null and is skipped by the
            // caller.
            if (logline.StartsWith("timestamp:"))
            {
                return logline;
            }
            if (logline.Contains(" cyladex "))
            {
                return logline.Substring(52);
            }
            return null;
        }

        /// <summary>
        /// Toolbar Open, with the same save prompt, open and log-on-failure flow as the menu item.
        /// </summary>
        public async void openToolStripButton_Click(object sender, EventArgs e)
        {
            try
            {
                if (ReadyToOpen())
                {
                    await OpenNBT();
                }
            }
            catch (Exception exception)
            {
                WorkspaceContext.ProsoftWorkspaceContext.Current.WriteLog(new LogEntry(Origin.File, "open file", "FormMain", "Failed to open nbt file " + exception.Message, exception.StackTrace, LogLevel.ERROR));
            }
        }
        /// <summary>
        /// The new project uses the current system type.
        /// </summary>
        private void newToolStripButton_Click(object sender, EventArgs e)
        {
            if (ReadyToOpen())
            {
                NewNBT((SystemType)TDSSystem);
            }
        }

        /// <summary>
        /// The prompt text is the current file name followed by the localised save question.
        /// </summary>
        internal bool ReadyToOpen()
        {
            return ReadyToOpen(Filename + "\n" + RsmText.GetString("msbText2"));
        }

        /// <summary>
        /// Returns false only when the user cancels. Yes saves first and then proceeds, No proceeds
        /// without saving, and an already saved project proceeds with no prompt.
        /// </summary>
        internal bool ReadyToOpen(string messageForSaveNeeded)
        {
            if (!Saved)
            {
                DialogResult dialogResult = TTMessageBox.Show(messageForSaveNeeded, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                if (dialogResult == DialogResult.Yes)
                {
                    saveToolStripMenuItem_Click(null, null);
                    return true;
                }
                if (dialogResult == DialogResult.Cancel)
                {
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// Shows the open dialog, loads the chosen file into the workspace, and makes sure a table
        /// and a project name exist afterwards.
        /// </summary>
        public async Task OpenNBT(string mainPath = null, bool askForProjectName = false)
        {
            string text = "PROSOFT 5 " + RsmPro.GetString("files");
            string text2 = "PROSOFT 4 " + RsmPro.GetString("files");
            DlgOpen.Filter = text + "(*.nbt5)|*.nbt5|" + text2 + "(*.nbt)|*.nbt|" + RsmPro.GetString("All_files") + " (*.*)|*.*";

            // When a start folder is given, the file name is cleared so the dialog does not
            // preselect the previous file.
            if (mainPath != null)
            {
                DlgOpen.InitialDirectory = mainPath;
                DlgOpen.FileName = string.Empty;
            }

            if (DlgOpen.ShowDialog() == DialogResult.OK)
            {
                this.Cursor = Cursors.WaitCursor;
                // The connection mode is switched to file mode before the load, and the previous
                // name is kept so it can be restored if the load fails.
                WorkspaceContext.ProsoftWorkspaceContext.Current.ChangeConnectionMode(ConnectionMode.NbtFile);
                mOldFileName = Filename;
                Filename = DlgOpen.FileName;

                try
                {
                    // The window stays disabled during the awaited load, so the user cannot act on
                    // a table that is only half loaded.
                    this.Enabled = false;

                    await OpenFile(Filename, true);
                }
                catch (NbtFileLockedException)
                {
                    // After a locked-file error the code waits 60000 ms, one minute, before the
                    // finally block runs, so the window stays disabled and the wait cursor stays
                    // up for that minute.
                    TTMessageBox.Show("Too many failed attempts, please wait one minute");
                    await Task.Delay(60000);
                }
                catch (Exception)
                {
                    Filename = mOldFileName;
                    MessageBox.Show("An error occurred while opening the file");
                }
                finally
                {
                    this.Cursor = Cursors.Default;
                    this.Enabled = true;
                    DlgOpen.InitialDirectory = null;
                }
            }
            // If no table exists after the dialog, for example because the first open was
            // cancelled, a new table of the current system is created, which also asks for a
            // project name.
            if (WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable == null)
            {
                NewNBT((SystemType)TDSSystem);
            }

            // Both conditions are always evaluated. The name dialog opens when the name is blank
            // or a name is requested, and it suggests the file name without its extension, so
            // site.nbt5 gives site.
            if (string.IsNullOrWhiteSpace(WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GlbVar.nameKl) | askForProjectName)
            {
                var projectName = Path.GetFileNameWithoutExtension(DlgOpen.FileName);
                var messageBoxProjectname = new MessageBoxProjectname { ProjectName = projectName };
                messageBoxProjectname.ShowDialog(this);
                WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GlbVar.nameKl = messageBoxProjectname.ProjectName;
            }

            SetTimeSoftOptions();
        }

        /// <summary>
        /// Switches to the main view, turns off the hierarchic list and clears the duplicate-icon
        /// list so a new table starts from a clean state.
        /// </summary>
        public void InitializeProsoftForNewTable()
        {
            tsbProsoft_Click(this, new EventArgs());
            HierarchicList.Checked = false;
            HList = false;
            mDuplicateGuiIcons.Clear();
        }
        public DoipTable TableFromCu()
        {
            return null;
        }

        public async Task<DoipTable> TableFromFile(string filename)
        {
            // Each read gets a fresh cancellation source, kept in a field so that askForPassword
            // can cancel this read.
            readCancellationSource = new CancellationTokenSource();
            return await WorkspaceContext.ProsoftWorkspaceContext.Current.TableFromFile(filename, readCancellationSource.Token);
        }
        /// <summary>
        /// Files saved with the default password are answered without a prompt. Otherwise, OK
        /// supplies the typed password and Cancel cancels the read started by TableFromFile; any
        /// other dialog result does neither.
        /// </summary>
        private void askForPassword(RequestPassword password)
        {
            if (password.DefaultPassword)
            {
                // The default password the workspace saves files with (GetCustomPasswordSupplier).
                password.SetUserPassword("<default-file-password>");
            }
            else
            {
                CredentialDialog dialog = new CredentialDialog();
                var dialogResult = dialog.ShowDialog(this);
                if (dialogResult == DialogResult.OK)
                {
                    password.SetUserPassword(dialog.Password);
                }
                else if (dialogResult == DialogResult.Cancel)
                {
                    readCancellationSource.Cancel();
                }
            }
        }

        /// <summary>
        /// Each failed configuration is reduced to the text after its last slash and listed as one
        /// line, so a/b/c shows as "- c". The format receives a newline, the configuration type and
        /// this list.
        /// </summary>
        private void ShowIncompleteConfigurations(NotifyIncompleteConfigurations notification)
        {
            string message = string.Join<string>(Environment.NewLine, from x in notification.FailedConfigurations
                                                                      select "- " + x.Split(new char[] { '/' }).Last<string>());
            TTMessageBox.Show(string.Format(RsmText.GetString("msbIncompleteReceive"), Environment.NewLine, notification.ConfigurationType, message), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }
        public void SetTitle(string title)
        {
            Text = title;
        }
        /// <summary>
        /// An empty project name first opens the name dialog. The workspace is cleaned before any
        /// state is reset, and the view is switched before the new table is created.
        /// </summary>
        public void NewNBT(SystemType system, string projectName = "")
        {
            if (projectName.Equals(""))
            {
                MessageBoxProjectname messageBoxProjectname = new MessageBoxProjectname();
                messageBoxProjectname.ShowDialog();
                projectName = messageBoxProjectname.ProjectName;
            }
            WorkspaceContext.ProsoftWorkspaceContext.Current.CleanWorkspace();
            ReadingFiles = true;
            mPassWord = "";
            SetTechGuiInvisible();
            tsbProsoft_Click(this, new EventArgs());
            // DoEvents lets the window handle pending messages after the view switch and before
            // the table is built.
            Application.DoEvents();
            TDSSystem = (int)system;
            // The file name is the project name plus .nbt5, so Home becomes Home.nbt5.
            Filename = projectName + ".nbt5";

            // The mode is set to file before the table manager creates the table for the chosen
            // system.
            WorkspaceContext.ProsoftWorkspaceContext.Current.ChangeConnectionMode(ConnectionMode.NbtFile);
            WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.CreateDoipTable(system, projectName);

            mOldFile = false;
            SetTimeSoftOptions();
            ReadingFiles = false;
            FillCentralUnits(-1);
            Text = Application.ProductName + " - " + Filename;
            // A fresh project counts as saved, and the save buttons are disabled, so no save
            // prompt appears until something changes.
            Saved = true;
            ForceSaveOnTransmit = false;
            mNew = true;
            saveToolStripButton.Enabled = false;
            saveToolStripMenuItem.Enabled = false;
            // One specific test project name opens the receive form right after creation.
            if (projectName.Equals("PALAS-TestFile"))
            {
                CreateAndShowReceiveFrom(false, null);
            }
        }

        private void dOIPToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (ReadyToOpen())
            {
                NewNBT(SystemType.NANOS);
            }
        }

        private void PicosToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (ReadyToOpen())
            {
                NewNBT(SystemType.PICOS);
            }
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Yes saves before closing, No closes without saving, and Cancel stops the close and skips
        /// every shutdown step below.
        /// </summary>
        private void FormMain_FormClosing(object sender, CancelEventArgs e)
        {
            if (!Saved)
            {
                DialogResult dialogResult = MessageBox.Show(Filename + "\n" + RsmText.GetString("msbText2"), "CYLADEX " + RsmPro.GetString("Domotic_System"), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                if (dialogResult == DialogResult.Yes)
                {
                    saveToolStripMenuItem_Click(sender, e);
                }
                else if (dialogResult == DialogResult.Cancel)
                {
                    e.Cancel = true;
                }
            }
            if (e.Cancel)
            {
                return;
            }
            try
            {
                // Hiding the window is wrapped so that a failure here cannot stop the shutdown
                // steps that follow.
                base.Visible = false;
            }
            catch (Exception)
            {
            }
            // The technical view is closed before the workspace, as before the other jobs: its
            // search streams end, and its teardown (with DoEvents) runs now, not after the quit.
            SetTechGuiInvisible();
            ((ProsoftWorkspaceContext)ProsoftWorkspaceContext.Current).Dispose();
        }
    }
}
