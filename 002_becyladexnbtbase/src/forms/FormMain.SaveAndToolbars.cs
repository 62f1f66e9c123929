/*
 * Saves the project to .nbt5 files, imports and exports library archives, settles serial types and
 * OLED icons found twice during an import, opens help and documentation windows, and switches the
 * main window between module toolbars. Save and Save As both end in SaveNBT, which writes through
 * ProsoftWorkspaceContext and reports success. Only a successful write updates Filename, the title
 * and the Saved property, whose setter toggles the save controls and refreshes or defers the
 * hierarchical list. The Prosoft button calls one Set*Controls method per module, then SetToolBars
 * rebuilds the toolbar panel and SetCentralUnitToolStrip decides whether the central unit strip is
 * shown. Setters that touch the UI re-post themselves to the UI thread with BeginInvoke when
 * called from another thread.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Resources;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using be.cyladex.guitable.guitable;
using be.cyladex.irtable.irtable;
using be.cyladex.irtable.irtable.serialtype;
using be.cyladex.nbtbase.albenor;
using be.cyladex.nbtbase.Classes;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.Extensions;
using be.cyladex.nbtbase.usercontrols;
using be.cyladex.nbtbase.WorkspaceContext;
using be.cyladex.nbtfile;
using be.cyladex.nbtfile.doip;
using be.cyladex.nbtfile.doip.interfaces;
using be.cyladex.resources.Resources;
using be.cyladex.NbtSerializers.Exceptions;
using be.cyladex.oledtable.oledtable;
using Task = System.Threading.Tasks.Task;
using Form = System.Windows.Forms.Form;
using Color = System.Drawing.Color;

namespace be.cyladex.nbtbase.forms
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// A suffix is taken only from TaggedEventArgs whose metadata is "suffix", and it is
        /// inserted before the extension of the proposed name. Because this method is async void,
        /// callers cannot await it and get control back at its first incomplete await, so the write
        /// may still be running when they continue.
        /// </summary>
        private async void saveAsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string suffix = null;
            if (e is TaggedEventArgs<string, string> && ((TaggedEventArgs<string, string>)e).TagMetaData == "suffix")
            {
                suffix = ((TaggedEventArgs<string, string>)e).Tag;
            }
            string AllFilesString = "PROSOFT 5 " + RsmPro.GetString("files");
            DlgSave.Filter = AllFilesString + "(*.nbt5)|*.nbt5";
            DlgSave.FileName = Filename;
            string filename = null;
            if (suffix != null)
            {
                // Every ".nbt5" in the current name is removed and then the suffix and extension
                // are appended; for example "house.nbt5" with suffix "A" becomes "house_A.nbt5".
                filename = string.Format("{0}_{1}.nbt5", DlgSave.FileName.Replace(".nbt5", ""), suffix);
                DlgSave.FileName = filename;
            }
            // If the dialog is cancelled while the event args are exactly FormClosingEventArgs,
            // the form's closing is cancelled, so aborting Save As during a close keeps the window
            // open.
            DialogResult result = DlgSave.ShowDialog();
            if (result == DialogResult.OK)
            {
                filename = DlgSave.FileName;
                // A name typed without the extension gets ".nbt5" appended, so "plan" is saved as
                // "plan.nbt5".
                if (!filename.EndsWith(".nbt5"))
                {
                    filename = filename + ".nbt5";
                }
                // Filename, the window title and the saved flags are updated only after the save
                // has been awaited, and only when SaveNBT wrote the file.
                if (await SaveNBT(filename))
                {
                    Filename = filename;
                    this.Text = Application.ProductName + " - " + Filename;
                    Saved = true;
                    ForceSaveOnTransmit = false;
                }
            }
            else if (result == DialogResult.Cancel && e != null && e.GetType() == new FormClosingEventArgs(CloseReason.None, false).GetType())
            {
                ((System.ComponentModel.CancelEventArgs)e).Cancel = true;
            }
        }

        /// <summary>
        /// Asks whether to save, with a different prompt when ForceSaveOnTransmit and Saved are
        /// both set. On Yes it runs Save As with the current date in yyyyMMdd form as the suffix,
        /// so the dialog proposes "house_&lt;yyyyMMdd&gt;.nbt5" for "house.nbt5".
        /// </summary>
        public void SaveCurrentConfiguration()
        {
            TaggedEventArgs<string, string> suffixArg = new TaggedEventArgs<string, string>(DateTime.Now.ToString("yyyyMMdd"), "suffix");
            string msgString = null;
            if (ForceSaveOnTransmit && Saved)
            {
                msgString = RsmText.GetString("msbText95");
            }
            else
            {
                msgString = RsmText.GetString("msbText2");
            }
            if (TTMessageBox.Show(msgString, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
            {
                // Passing these tagged args is what makes Save As insert the suffix; the call is
                // not awaited, so this method returns before the save finishes.
                saveAsToolStripMenuItem_Click(this, suffixArg);
            }
        }


        /// <summary>
        /// New files and files flagged mHalfOldFile or mReceivedFile go to Save As, mOldFile asks
        /// first with OK/Cancel, and only a file with none of these flags is written straight to
        /// Filename. A direct save leaves the title unchanged; SaveNBT itself sets Saved on
        /// success.
        /// </summary>
        public async void saveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (mNew)
            {
                saveAsToolStripMenuItem_Click(sender, e);
            }
            else if (mOldFile)
            {
                if (TTMessageBox.Show(RsmText.GetString("msbText5"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.OK)
                {
                    saveAsToolStripMenuItem_Click(sender, e);
                }
            }
            else if (mHalfOldFile)
            {
                saveAsToolStripMenuItem_Click(sender, e);
            }
            else if (mReceivedFile)
            {
                saveAsToolStripMenuItem_Click(sender, e);
            }
            else
            {
                await SaveNBT(Filename);
            }
        }
        /// <summary>
        /// Every failure is handled here and never rethrown; the result tells whether the file was
        /// written.
        /// </summary>
        private async Task<bool> SaveNBT(string filename)
        {
            try
            {
                // The password is copied into the workspace context before the write so the
                // project is saved with it. UnauthorizedAccessException shows msbText10 only,
                // NbtWriteException is logged without a message box, and any other exception is
                // logged and shows msbText11. DoEvents lets pending window messages run before
                // each modal box.
                ProsoftWorkspaceContext.Current.CustomPassword = mPassWord;
                await ProsoftWorkspaceContext.Current.SaveCurrentProjectToFile(filename);
                Saved = true;
                return true;
            }
            catch (UnauthorizedAccessException)
            {
                Application.DoEvents();
                MessageBox.Show(RsmText.GetString("msbText10"), "CYLADEX " + RsmPro.GetString("Domotic_System"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (NbtWriteException ex)
            {
                ProsoftWorkspaceContext.Current.WriteLog(new LogEntry(Origin.Prosoft, "Save Nbt", nameof(FormMain), "Save cancelled due to issues in file. " + ex.Message, ex.StackTrace, LogLevel.Error));
            }
            catch (Exception ex)
            {
                ProsoftWorkspaceContext.Current.WriteLog(new LogEntry(Origin.Prosoft, "Save Nbt", nameof(FormMain), "Unable to save file. " + ex.Message, ex.StackTrace, LogLevel.Error));
                Application.DoEvents();
                MessageBox.Show(RsmText.GetString("msbText11"), "CYLADEX " + RsmPro.GetString("Domotic_System"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            return false;
        }

        /// <summary>
        /// If a FormCom is already open, it is asked to transmit and the method returns. Otherwise
        /// the technical GUI is hidden and a new FormCom is shown modally, blocking until it
        /// closes.
        /// </summary>
        public async Task AutoTransmitFileToCentralUnit()
        {
            if (mFrmSsh != null)
            {
                await mFrmSsh.TransmiteFile();
                return;
            }
            SetTechGuiInvisible();
            mFrmSsh = new FormCom(this, true, true);
            // Exceptions from the dialog are discarded, so mFrmSsh is reset to null afterwards in
            // every case and the next call creates a new window.
            try
            {
                mFrmSsh.ShowDialog(this);
            }
            catch (Exception)
            {

            }
            mFrmSsh = null;
        }
        /// <summary>
        /// Callable from any thread: off the UI thread it re-posts itself with BeginInvoke and
        /// returns at once, so the change happens later on the UI thread. Marking saved also clears
        /// ForceSaveOnTransmit; marking unsaved leaves that flag unchanged.
        /// </summary>
        public void SetSaved(bool saved)
        {
            if (InvokeRequired)
            {
                SaveEventHandler ev = new SaveEventHandler(SetSaved);
                BeginInvoke(ev, new object[] { saved });
                return;
            }
            Saved = saved;
            if (saved)
            {
                ForceSaveOnTransmit = false;
            }
        }

        /// <summary>
        /// The setter keeps the save button and menu item in step with the flag. Setting true also
        /// clears mNew, so later Save calls write directly unless other file flags apply. The
        /// hierarchical list refreshes at once when shown, except on unsaved with the form
        /// unfocused; then mUpdateList defers the refresh to FormMain_Activated.
        /// </summary>
        public bool Saved
        {
            get
            {
                return mSaved;
            }
            private set
            {
                mSaved = value;
                if (mSaved)
                {
                    saveToolStripButton.Enabled = false;
                    saveToolStripMenuItem.Enabled = false;
                    mNew = false;
                    if (HList)
                    {
                        FillHList();
                    }
                }
                else
                {
                    saveToolStripMenuItem.Enabled = true;
                    saveToolStripButton.Enabled = true;
                    if (HList && Focused)
                    {
                        FillHList();
                    }
                    else if (HList)
                    {
                        mUpdateList = true;
                    }
                }
            }
        }

        /// <summary>
        /// Shows an information message, then for an unsaved project asks Yes/No/Cancel: Yes starts
        /// a save, No continues without saving, Cancel stops. The save goes through the async Save
        /// handler and is not awaited before the open dialog appears.
        /// </summary>
        private void ImportLibrariestoolStripMenuItem_Click(object sender, EventArgs e)
        {

            MessageBox.Show(RsmText.GetString("msbText67"), "CYLADEX " + RsmPro.GetString("Domotic_System"));

            if (!Saved)
            {
                DialogResult result = MessageBox.Show(Filename + "\n" + RsmText.GetString("msbText2"), "CYLADEX " + RsmPro.GetString("Domotic_System"), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);

                if (result == DialogResult.Yes)
                {
                    saveToolStripMenuItem_Click(sender, e);
                }
                else if (result == DialogResult.Cancel)
                {
                    return;
                }
            }

            DlgOpen.Filter = "ZIP " + RsmPro.GetString("files") + "(*.zip)|*.zip";
            if (DlgOpen.ShowDialog() == DialogResult.OK)
            {
                // The reader works from the system temp path. Both duplicate handlers are attached
                // before ImportSettings runs, the import goes into the current project's
                // DoipTable, and the main form is closed once it returns.
                IniReader mDesktopV1 = new IniReader(new DirectoryInfo(Path.GetTempPath()).FullName);
                mDesktopV1.IRDB_Duplicates_Read += File_IRDB_Duplicates_Read;
                mDesktopV1.OLED_Duplicates_Read += File_OLED_Duplicates_Read;
                mDesktopV1.ImportSettings(DlgOpen.FileName, ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable);

                Close();
            }
        }

        /// <summary>
        /// Exports library settings to a .zip, appending the extension when it is missing. The
        /// writer's folder is "temp" resolved against the current working directory, not the system
        /// temp path used by the import.
        /// </summary>
        private void ExportLibrariestoolStripMenuItem_Click(object sender, EventArgs e)
        {
            DlgSave.Filter = "ZIP " + RsmPro.GetString("files") + "(*.zip)|*.zip";
            DlgSave.FileName = "PROSOFT LIBRARY";
            if (DlgSave.ShowDialog() == DialogResult.OK)
            {
                string filename = DlgSave.FileName;

                if (!filename.EndsWith(".zip"))
                {
                    filename = filename + ".zip";
                }

                IniWriter ini = new IniWriter(new DirectoryInfo("temp").FullName);
                ini.ExportSettings(filename);
            }
        }

        /// <summary>
        /// Each duplicated type of each duplicated brand goes to FormDuplicateSerialType for a
        /// decision. Library lookups index by brand and type name, so every duplicate must already
        /// exist in SerialLibrary or a KeyNotFoundException follows. Not keeping the file leaves
        /// the library unchanged; keeping it without a copy replaces the library entry under the
        /// same name.
        /// </summary>
        private void File_IRDB_Duplicates_Read(SortedList<string, SerialBrand> duplicates, DoipTable doipTable)
        {
            foreach (SerialBrand sb_local in duplicates.Values)
            {
                foreach (SerialType st_local in sb_local.mTypes.Values)
                {
                    FormDuplicateSerialType fds = new FormDuplicateSerialType(st_local, SerialLibrary.mSerialBrands[sb_local.mName].mTypes[st_local.mName], sb_local.mName);
                    fds.ShowDialog(this);
                    if (fds.getKeepFile())
                    {
                        // Keeping both: a library type with mCyladex set keeps its name and the
                        // import is renamed; any other library type is moved to a back-up name and
                        // the import takes the original name.
                        if (fds.getKeepCopy())
                        {
                            SerialType stDb = SerialLibrary.mSerialBrands[sb_local.mName].mTypes[st_local.mName];
                            if (stDb.mCyladex)
                            {
                                // Example: importing "TV" first tries "TV User Version"; if that
                                // name holds a different type, "TV User Version 2", then 3 and so
                                // on are tried until a name is free or holds an equal type.
                                string localTypeName = st_local.mName + " User Version";
                                st_local.mName = localTypeName;

                                // An equal type already stored under the new name is reused
                                // instead of being added again.
                                if (SerialLibrary.mSerialBrands[sb_local.mName].mTypes.ContainsKey(localTypeName))
                                {
                                    if (!SerialLibrary.mSerialBrands[sb_local.mName].mTypes[localTypeName].Equals(st_local))
                                    {
                                        int i = 2;
                                        st_local.mName = stDb.mName + " User Version " + i.ToString();

                                        while (SerialLibrary.mSerialBrands[sb_local.mName].mTypes.ContainsKey(st_local.mName) && !SerialLibrary.mSerialBrands[sb_local.mName].mTypes[st_local.mName].Equals(st_local))
                                        {
                                            i++;
                                            st_local.mName = stDb.mName + " User Version " + i.ToString();
                                        }
                                        // Add runs only when the loop stopped at a free name;
                                        // stopping at an equal type adds nothing.
                                        if (!SerialLibrary.mSerialBrands[sb_local.mName].mTypes.ContainsKey(st_local.mName))
                                        {
                                            SerialLibrary.mSerialBrands[sb_local.mName].mTypes.Add(st_local.mName, st_local);
                                        }
                                    }
                                }
                                else
                                {
                                    SerialLibrary.mSerialBrands[sb_local.mName].mTypes.Add(st_local.mName, st_local);
                                }

                                // Devices in AlbeNor input interfaces that used this brand and the
                                // original type name are pointed at the renamed import, so the
                                // project uses the user version while the library keeps its own.
                                foreach (InputInterface input in doipTable.InputInterfaces.Values)
                                {
                                    if (input.IsAlbeNorInterface() && input.IRtable != null)
                                    {
                                        foreach (SerialOutput so in input.IRtable.mOutputs)
                                        {
                                            foreach (TTSerialDevice dev in so.mDevices)
                                            {
                                                if (dev.mBrand == sb_local.mName && dev.mType == stDb.mName)
                                                {
                                                    dev.mType = st_local.mName;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // The library type is removed under its original name so the
                                // import can take that key. Its new key is "<name> Back-up " plus
                                // the short date; if taken, " (2)", " (3)" and on are tried until
                                // one is free. Project devices are not remapped here, so they now
                                // resolve to the imported type.
                                SerialLibrary.mSerialBrands[sb_local.mName].mTypes.Remove(st_local.mName);

                                string backupName = stDb.mName + " Back-up " + DateTime.Now.ToShortDateString();

                                if (SerialLibrary.mSerialBrands[sb_local.mName].mTypes.ContainsKey(backupName))
                                {
                                    int n = 2;
                                    while (SerialLibrary.mSerialBrands[sb_local.mName].mTypes.ContainsKey(backupName + " (" + n.ToString() + ")"))
                                    {
                                        n++;
                                    }
                                    backupName = backupName + " (" + n.ToString() + ")";
                                }
                                stDb.mName = backupName;
                                SerialLibrary.mSerialBrands[sb_local.mName].mTypes.Add(backupName, stDb);
                                SerialLibrary.mSerialBrands[sb_local.mName].mTypes.Add(st_local.mName, st_local);
                            }
                        }
                        else
                        {
                            SerialLibrary.mSerialBrands[sb_local.mName].mTypes[st_local.mName] = st_local;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Asks once for the whole set of duplicate icons. KEEP_FILE overwrites each library icon
        /// by name and saves it; KEEP_BOTH stores each import under the first free "&lt;name&gt;_N"
        /// from 1 and remaps project buttons; any other result leaves the library as it is.
        /// </summary>
        private void File_OLED_Duplicates_Read(SortedList<string, OLEDIcon> duplicates, DoipTable doipTable)
        {
            FormReplaceOLEDIcons FORM = new FormReplaceOLEDIcons(duplicates);
            FORM.ShowDialog();
            if (FORM.mResult == FormReplaceOLEDIcons.KEEP_FILE)
            {
                foreach (string filename in duplicates.Keys)
                {
                    OLEDIcon oledicon = duplicates[filename];
                    OLEDLibrary.mOledIcons[filename] = oledicon;
                    oledicon.Save();
                }
            }
            if (FORM.mResult == FormReplaceOLEDIcons.KEEP_BOTH)
            {
                SortedList<string, string> renamed = new SortedList<string, string>();
                foreach (string wrongfilename in duplicates.Keys)
                {
                    // Example: "lamp" with "lamp_1" already present becomes "lamp_2"; the
                    // old-to-new pair is recorded for the button pass below.
                    var filenumber = 1;
                    while (true)
                    {
                        string filename = wrongfilename + "_" + filenumber;
                        if (!OLEDLibrary.mOledIcons.ContainsKey(filename))
                        {
                            renamed.Add(wrongfilename, filename);
                            OLEDIcon oledicon = duplicates[wrongfilename];
                            oledicon.mName = filename;
                            OLEDLibrary.mOledIcons.Add(filename, oledicon);
                            oledicon.Save();
                            break;
                        }
                        filenumber++;
                    }
                }
                // Uses the current project's table, not the doipTable argument. In each AURUS OLED
                // interface, every button whose ImageName matches a renamed icon gets the new
                // name; an interface without an OLED table is given a new empty one instead.
                foreach (InputInterface inputinterface in ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.InputInterfaces.Values)

                {
                    if (inputinterface is AURUS_OLED_Interface)
                    {
                        if (((AURUS_OLED_Interface)inputinterface).mOledTable != null)
                        {
                            for (int i = 0; i < ((AURUS_OLED_Interface)inputinterface).mOledTable.mPages.Length; i++)
                            {
                                OLEDPage oledpage = ((AURUS_OLED_Interface)inputinterface).mOledTable.mPages[i];
                                for (int j = 0; j < oledpage.mButtons.Length; j++)
                                {
                                    // Buttons with no image are skipped before the lookup because
                                    // a null key passed to SortedList.ContainsKey throws.
                                    if (oledpage.mButtons[j].ImageName != null)
                                    {
                                        if (renamed.ContainsKey(oledpage.mButtons[j].ImageName))
                                        {
                                            oledpage.mButtons[j].ImageName = renamed[oledpage.mButtons[j].ImageName];
                                        }
                                    }
                                }
                            }
                        } else
                        {
                            ((AURUS_OLED_Interface)inputinterface).mOledTable = new OLEDTable(); 
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Passes each GUI button read during import to the pop-up size check for the given skin.
        /// </summary>
        private void nbtl_GUI_Button_V1_Read(int skin, GuiButton gb, DoipTable tabel)
        {
            CheckGuiButtonPopUpSize(skin, gb, tabel);
        }

        /// <summary>
        /// Records each duplicate GUI image with its folder, name, motor flag, icon and button in
        /// mDuplicateGuiIcons.
        /// </summary>
        private void nbtl_GUI_Duplicate_Image_Read(GuiButton gb, string dir, string name, bool motor, string ImageIcon)
        {
            mDuplicateGuiIcons.AddDuplicateImage(dir, name, motor, ImageIcon, gb);
        }


        /// <summary>
        /// Runs the hierarchical list refresh that the Saved setter deferred while the form lacked
        /// focus; the flag is cleared first so the refresh happens once.
        /// </summary>
        private void FormMain_Activated(object sender, EventArgs e)
        {
            if (HList)
            {
                if (mUpdateList)
                {
                    mUpdateList = false;
                    FillHList();
                }
            }
        }
        /// <summary>
        /// While Timesoft is active, mResizeBusy marks a drag resize in progress; ResizeEnd clears
        /// it and runs the week layout resize handler once with null arguments.
        /// </summary>
        private void FormMain_ResizeBegin(object sender, EventArgs e)
        {
            if (tsbTimesoft.Checked)
            {
                mResizeBusy = true;
            }
        }

        private void FormMain_ResizeEnd(object sender, EventArgs e)
        {
            if (tsbTimesoft.Checked)
            {
                mResizeBusy = false;
                tlpWeek_Resize(null, null);
            }
            if (tsbGuisoft.Checked)
            {
                RecalculateScrollbars();
            }
        }


        /// <summary>
        /// Guisoft also recalculates scrollbars on every size change, since maximize and restore
        /// change the size without raising ResizeBegin or ResizeEnd.
        /// </summary>
        private void FormMain_SizeChanged(object sender, EventArgs e)
        {
            if (tsbGuisoft.Checked)
            {
                RecalculateScrollbars();
            }
        }

        private void printToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The technical GUI is hidden before the print dialog opens modally; the About box
            // below follows the same order.
            SetTechGuiInvisible();
            FormPrint fp = new FormPrint(this);
            fp.ShowDialog();
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SetTechGuiInvisible();
            AboutBox ab = new AboutBox();
            ab.ShowDialog();
        }

        private void technicalHandbookToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the technical handbook address in the browser through WebLink.
            WebLink.Open("https://professional.example/");
        }

        private void dataSheetsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The documentation window runs its own message loop on a separate STA thread; as a
            // background thread it does not keep the process alive after the main window exits.
            // Under Mono it is shown by the main window's loop instead: Mono's X11 driver shares
            // one display connection among the loops of all threads, and a folder scrolling open
            // waits for an expose event that the main loop may take first, which froze the program.
            if (Type.GetType("Mono.Runtime") != null)
            {
                new FormDocumentation(1, new ResourceManager("be.cyladex.resources.NBTRes.Docs", typeof(ProsoftNames).Assembly).GetString("Data_Sheets")).Show();
                return;
            }
            Thread t = new Thread(() =>
            {
                ResourceManager docRM = new ResourceManager("be.cyladex.resources.NBTRes.Docs", typeof(ProsoftNames).Assembly);
                Application.Run(new FormDocumentation(1, docRM.GetString("Data_Sheets")));
            });
            // SetApartmentState has to be called before Start, and Windows Forms needs an STA
            // thread for its message loop and dialogs.
            t.SetApartmentState(ApartmentState.STA);
            t.IsBackground = true;
            t.Start();
        }

        private void SupportAndTroubleShootingStripMenuItem_Click(object sender, EventArgs e)
        {
            WebLink.Open("https://professional.example/file20");
        }

        private void releaseNotesToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // As the data sheets; under Mono a second loop also shares the driver's mouse-hover
            // timer, and both loops stopping it at once ended the program.
            if (Type.GetType("Mono.Runtime") != null)
            {
                new FormDocumentation(4, "Release notes.pdf").Show();
                return;
            }
            Thread t = new Thread(() =>
            {
                Application.Run(new FormDocumentation(4, "Release notes.pdf"));
            });
            t.SetApartmentState(ApartmentState.STA);
            t.IsBackground = true;
            t.Start();
        }

        /// <summary>
        /// Rebuilds the module toolbar panel for a mode name. tstGeneral is kept in every listed
        /// mode; all other strips are removed, and the mode's own strips are added if absent, so
        /// repeated calls add no duplicates. irsoft, dalisoft and energysoft keep only tstGeneral;
        /// an unknown name leaves the panel as it is. Layout is suspended so all changes lay out
        /// once.
        /// </summary>
        private void SetToolBars(string mode)
        {
            SuspendLayout();
            if (mode.Equals("prosoft"))
            {
                // ToList copies the matches first, because removing from Controls while
                // enumerating it would change the collection during the loop.
                foreach (Control cntrl in flpModuleToolStripContainer.Controls.OfType<Control>().Where(x => (x != tstGeneral) && (x != tstProsoft)).ToList())
                {
                    flpModuleToolStripContainer.Controls.Remove(cntrl);
                }
                tstProsoft.Visible = true;

                if (!flpModuleToolStripContainer.Controls.OfType<Control>().Any(x => x == tstProsoft))
                {
                    flpModuleToolStripContainer.Controls.Add(tstProsoft);
                }

            }
            else if (mode.Equals("timesoft"))
            {
                foreach (Control cntrl in flpModuleToolStripContainer.Controls.OfType<Control>().Where(x => (x != tstGeneral) && (x != tstTimesoft)).ToList())
                {
                    flpModuleToolStripContainer.Controls.Remove(cntrl);
                }
                tstTimesoft.Visible = true;

                if (!flpModuleToolStripContainer.Controls.OfType<Control>().Any(x => x == tstTimesoft))
                {
                    flpModuleToolStripContainer.Controls.Add(tstTimesoft);
                }
            }
            else if (mode.Equals("guisoft"))
            {
                foreach (Control cntrl in flpModuleToolStripContainer.Controls.OfType<Control>().Where(x => (x != tstGeneral) && (x != tstGuisoft) && (x != tstGuiRaster)).ToList())
                {
                    flpModuleToolStripContainer.Controls.Remove(cntrl);
                }
                tstGuisoft.Visible = true;
                tstGuiRaster.Visible = true;

                if (!flpModuleToolStripContainer.Controls.OfType<Control>().Any(x => x == tstGuisoft))
                {
                    flpModuleToolStripContainer.Controls.Add(tstGuisoft);
                }
                if (!flpModuleToolStripContainer.Controls.OfType<Control>().Any(x => x == tstGuiRaster))
                {
                    flpModuleToolStripContainer.Controls.Add(tstGuiRaster);
                }
            }
            else if (mode.Equals("irsoft") || mode.Equals("dalisoft"))
            {
                foreach (Control cntrl in flpModuleToolStripContainer.Controls.OfType<Control>().Where(x => (x != tstGeneral)).ToList())
                {
                    flpModuleToolStripContainer.Controls.Remove(cntrl);
                }
            }
            else if (mode.Equals("voicesoft"))
            {

                foreach (Control cntrl in flpModuleToolStripContainer.Controls.OfType<Control>().Where(x => (x != tstVoice) && x != tstGeneral).ToList())
                {
                    flpModuleToolStripContainer.Controls.Remove(cntrl);
                }
                if (!flpModuleToolStripContainer.Controls.OfType<Control>().Any(x => x == tstVoice))
                {
                    flpModuleToolStripContainer.Controls.Add(tstVoice);
                }

            }
            else if (mode.Equals("energysoft"))
            {
                foreach (Control cntrl in flpModuleToolStripContainer.Controls.OfType<Control>().Where(x => (x != tstGeneral)).ToList())
                {
                    flpModuleToolStripContainer.Controls.Remove(cntrl);
                }
            }
            // Runs for every mode, unknown ones included, so the central unit strip is
            // re-evaluated after each rebuild.
            SetCentralUnitToolStrip();
            ResumeLayout();
        }

        /// <summary>
        /// When a DoipTable exists, the central unit selector is refilled with the active unit's
        /// number, or -1 when none is active. The strip stays only in ProSoft, TimeSoft or no
        /// module, with more than one central unit: two units in TimeSoft show it, one unit or
        /// GuiSoft removes it. Remove does nothing if the strip is absent.
        /// </summary>
        private void SetCentralUnitToolStrip()
        {
            if (InvokeRequired)
            {
                BeginInvoke(new Action(() => { SetCentralUnitToolStrip(); }));
                return;
            }

            if (ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable != null)
            {
                if (ProsoftWorkspaceContext.Current.ActiveCentralUnit == null)
                {
                    FillCentralUnits(-1);
                }
                else
                {
                    FillCentralUnits(ProsoftWorkspaceContext.Current.ActiveCentralUnit.Nr);
                }
            }
            Modules md = GetActiveModule();
            if (md == Modules.ProSoft || md == Modules.TimeSoft || md == Modules.None)
            {
                if (ProsoftWorkspaceContext.Current.DoipTableManager != null && ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable != null && ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Centrales.Count > 1)
                {
                    if (!flpModuleToolStripContainer.Controls.OfType<Control>().Any(x => x == tstCentralUnit))
                    {
                        flpModuleToolStripContainer.Controls.Add(tstCentralUnit);
                    }
                    return;
                }
            }
            flpModuleToolStripContainer.Controls.Remove(tstCentralUnit);
        }

        /// <summary>
        /// Does nothing while DaliSoft runs a critical section. Otherwise every module's
        /// Set*Controls is called with only Prosoft active, the logo is cleared to white, transmit
        /// is shown and enabled, and the toolbars are rebuilt for "prosoft".
        /// </summary>
        private void tsbProsoft_Click(object sender, EventArgs e)
        {
            if (!CanChangeMode())
            {
                return;
            }

            SetTechGuiInvisible();
            ClearModeButtonsBackground();
            tsbProsoft.BackgroundImage = RsmPic.GetObject("ProsoftSuiteButtonOn") as Image;

            SetProSoftControls(true);
            SetTimeSoftControls(false);
            SetCardSoftControls(false);
            SetGuiSoftControls(false);
            SetAlbeNorControls(false);
            SetDaliSoftControls(false);
            SetVoiceAssistanceControls(false);
            SetEnergySoftControls(false);

            picLogo.BackgroundImage = null;
            picLogo.BackColor = Color.White;

            // The production and huge-project menus are shown only when ClsGlb.AT_CYLADEX is set.
            if (ClsGlb.AT_CYLADEX)
            {
                productionToolStripMenuItem.Visible = true;
                hUGEPROJECTToolStripMenuItem.Visible = true;
            }
            else
            {
                productionToolStripMenuItem.Visible = false;
                hUGEPROJECTToolStripMenuItem.Visible = false;
            }

            ShowAndEnableTransmit(true, true);

            SetToolBars("prosoft");
        }

        /// <summary>
        /// Besides toggling the Prosoft menus, it always unchecks the hierarchical list, hides the
        /// monitor and tree and clears HList, whether active or not; with HList false the Saved
        /// setter stops refreshing the list. Voice assistance is closed first if visible, as in the
        /// time, card, GUI, AlbeNor and DaliSoft setters.
        /// </summary>
        private void SetProSoftControls(bool active)
        {
            if (ucVoiceAssistance.Visible)
            {
                ucVoiceAssistance.OnClose();
            }
            tsbProsoft.Checked = active;
            editToolStripMenuItem.Visible = active;
            inputsOtherToolStripMenuItem.Visible = active;
            roomsToolStripMenuItem.Visible = active;
            outputsToolStripMenuItem.Visible = active;
            functionsToolStripMenuItem.Visible = active;
            technicalGUIToolStripMenuItem.Visible = active;
            picLogo.Visible = active;
            hierarchiclistToolStripMenuItem.Visible = active;
            LicensestoolStripMenuItem.Visible = active;
            iPCamerasToolStripMenuItem.Visible = active;
            HierarchicList.Checked = false;
            monitorToolStripMenuItem.Visible = false;
            tsbMonitor.Visible = false;
            trvList.Visible = false;
            HList = false;
        }

        private void SetTimeSoftControls(bool active)
        {
            if (ucVoiceAssistance.Visible)
            {
                ucVoiceAssistance.OnClose();
            }
            tsbTimesoft.Checked = active;
            editClocksToolStripMenuItem.Visible = active;
            viewToolStripMenuItem.Visible = active;
            spcTimesoft.Visible = active;
        }

        private void SetCardSoftControls(bool active)
        {
            if (ucVoiceAssistance.Visible)
            {
                ucVoiceAssistance.OnClose();
            }
            // The card edit menu is hidden in both states; only import, export and the user
            // control follow the flag.
            tsbCardsoft.Checked = active;
            importUsersMenuItem.Visible = active;
            exportUsersMenuItem.Visible = active;
            editCardsToolStripMenuItem.Visible = false;
            userSoft.Visible = active;
        }

        private void SetGuiSoftControls(bool active)
        {
            if (ucVoiceAssistance.Visible)
            {
                ucVoiceAssistance.OnClose();
            }

            tsbGuisoft.Checked = active;
            editGuiToolStripMenuItem1.Visible = active;
            spcGuisoft.Visible = active;
            importGUIImagesgifToolStripMenuItem.Visible = active;

        }



        private void SetAlbeNorControls(bool active)
        {
            if (ucVoiceAssistance.Visible)
            {
                ucVoiceAssistance.OnClose();
            }

            tsbAlbeNor.Checked = active;
            tsmEditIrdb.Visible = active;

            pnlAlbeNor.Visible = active;
            // Leaving AlbeNor also clears the panel's controls, so they are built again on the
            // next activation.
            if (!active)
            {
                pnlAlbeNor.ClearControls();
            }

        }

        private void SetDaliSoftControls(bool active)
        {
            if (ucVoiceAssistance.Visible)
            {
                ucVoiceAssistance.OnClose();
            }

            tsbDaliSoft.Checked = active;
            // The extra menu is inverted: hidden while DaliSoft is active and shown otherwise.
            extraToolStripMenuItem.Visible = !active;
            ucDaliSoft.Visible = active;

        }

        /// <summary>
        /// The voice and energy setters only toggle the button check and control visibility and do
        /// not call OnClose.
        /// </summary>
        private void SetVoiceAssistanceControls(bool active)
        {
            tsbVoiceAssistance.Checked = active;
            ucVoiceAssistance.Visible = active;
        }

        private void SetEnergySoftControls(bool active)
        {
            tsbEnergySoft.Checked = active;
            ucEnergySoft.Visible = active;
        }

        /// <summary>
        /// A mode change is refused while the DaliSoft control reports a critical section in
        /// progress.
        /// </summary>
        private bool CanChangeMode()
        {
            return !ucDaliSoft.IsExecutingCriticalSection;
        }
    }
}
