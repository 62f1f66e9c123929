/*
 * Prepares the GUI editor part of the main form: it fills the icon-category combo boxes, builds a
 * per-room list of candidate buttons, lays out the category radio buttons and context menu for the
 * selected GUI, and loads icon images from disk. InitGui is the entry point; it calls
 * BuildGuiRoomList, then InitGuiLayOut for the first GUI, and finally sets the cmbIcons selection.
 * ReadGuiIcons scans the built-in and library folders through readGuiIconsFolder and
 * readGuiIconsStates into mGuiIcons, keyed by full file path, and then fills the imgDefaultIcons
 * slots from it. BuildGuiRoomList and AddToGuiRoom read both mGuiIcons and imgDefaultIcons, so
 * ReadGuiIcons has to have run before them. The mIconChanging field is raised around several
 * programmatic selection changes of the icon combos.
 */
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using be.cyladex.nbtbase.classes;
using System;
using be.cyladex.nbtbase.screentables;
using System.Drawing.Imaging;
using be.cyladex.nbtbase.constants;
using be.cyladex.guitable.guitable;
using be.cyladex.guitable.guilibrary;
using be.cyladex.nbtbase.WorkspaceContext;
using System.Resources;
using be.cyladex.nbtbase.interfaces;

namespace be.cyladex.nbtbase.forms
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// Resets and refills the editor controls, then sets enabled states from the GUI list of
        /// the current workspace. Every list it fills is cleared first, so calling it again
        /// rebuilds the controls instead of appending to them.
        /// </summary>
        private void InitGui()
        {
            // Tooltips are shown even while the form is not the active window.
            this.toolTip1.ShowAlways = true;
            ListGuitoolStripComboBox.Items.Clear();
            cmbRooms.Items.Clear();
            lsvGuiRoomItems.Items.Clear();
            cmbIconsLib.Items.Clear();
            cmbIcons.Items.Clear();

            // Nine entries in a fixed order; later code picks entries by position, so index 8
            // (Count - 1) is the ICON_All entry until InitGuiLayOut rebuilds this list.
            this.cmbIcons.Items.Add(RsmPro.GetString("ICON_Light"));
            this.cmbIcons.Items.Add(RsmPro.GetString("ICON_Device"));
            this.cmbIcons.Items.Add(RsmPro.GetString("ICON_Mood"));
            this.cmbIcons.Items.Add(RsmPro.GetString("ICON_Motor"));
            this.cmbIcons.Items.Add(RsmPro.GetString("ICON_SENSOR"));
            this.cmbIcons.Items.Add(RsmPro.GetString("ICON_AUDIO"));
            this.cmbIcons.Items.Add(RsmPro.GetString("ICON_Url"));
            this.cmbIcons.Items.Add(RsmPro.GetString("ICON_VENTILATION"));
            this.cmbIcons.Items.Add(RsmPro.GetString("ICON_All"));

            // The library combo gets the same nine entries; InitGuiLayOut does not rebuild it, so
            // its Count - 1 stays 8.
            this.cmbIconsLib.Items.Add(RsmPro.GetString("ICON_Light"));
            this.cmbIconsLib.Items.Add(RsmPro.GetString("ICON_Device"));
            this.cmbIconsLib.Items.Add(RsmPro.GetString("ICON_Mood"));
            this.cmbIconsLib.Items.Add(RsmPro.GetString("ICON_Motor"));
            this.cmbIconsLib.Items.Add(RsmPro.GetString("ICON_SENSOR"));
            this.cmbIconsLib.Items.Add(RsmPro.GetString("ICON_AUDIO"));
            this.cmbIconsLib.Items.Add(RsmPro.GetString("ICON_Url"));
            this.cmbIconsLib.Items.Add(RsmPro.GetString("ICON_VENTILATION"));
            this.cmbIconsLib.Items.Add(RsmPro.GetString("ICON_All"));

            // Runs after the GUI combo was cleared above, so the selected-GUI check inside
            // BuildGuiRoomList finds no selection on this call.
            BuildGuiRoomList();
            this.fillGuiIconList();
            // Selects the last library entry, ICON_All, with mIconChanging raised for the duration
            // of the change.
            this.mIconChanging = true;
            this.cmbIconsLib.SelectedIndex = this.cmbIconsLib.Items.Count - 1;
            this.mIconChanging = false;
            
            // With no GUIs in the table, the properties, delete, GUI list and editor controls are
            // disabled and no layout is built.
            if (WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Guis.Count == 0)
            {
                this.GuiPropertiestoolStripButton.Enabled = false;
                this.DeleteGuitoolStripButton.Enabled = false;
                this.ListGuitoolStripComboBox.Enabled = false;
                this.spcGuisoft.Enabled = false;
            }
            else
            {
                this.fillGuiList();
                // Index 0 has to be selected here: InitGuiLayOut casts SelectedItem to CmbObject
                // without a null check.
                this.ListGuitoolStripComboBox.SelectedIndex = 0;
                this.InitGuiLayOut();
                DoipGuiTable selectedGui = null;
                CmbObject selectedItem = this.ListGuitoolStripComboBox.SelectedItem as CmbObject;
                if (selectedItem != null)
                {
                    selectedGui = WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Guis[selectedItem.Index];
                }
                // For a selected GUI whose TDS is 15132, properties, copy and the editor split
                // container are disabled; the delete button keeps whatever state it had.
                if (selectedGui != null && selectedGui.TDS == 15132)
                {
                    this.GuiPropertiestoolStripButton.Enabled = false;
                    
                    this.CopytoolStripButton2.Enabled = false;
                    this.spcGuisoft.Enabled = false;
                }
                else
                {
                    this.GuiPropertiestoolStripButton.Enabled = true;
                    this.DeleteGuitoolStripButton.Enabled = true;
                    
                    this.spcGuisoft.Enabled = true;

                }
                this.ListGuitoolStripComboBox.Enabled = true;
               
            }
            // The cursor image is loaded from Resources\rotate.png under the startup folder; the
            // two numbers are passed on to CursorBuilder.GetCursor as given.
            this.mRotateCursor = CursorBuilder.GetCursor(Application.StartupPath + "\\Resources\\rotate.png", 9, 14);

            // The selection is read again because the block above only runs when at least one GUI
            // exists; with no GUIs activeItem is null and the else branch applies.
            DoipGuiTable selectedActiveGui = null;
            CmbObject activeItem = this.ListGuitoolStripComboBox.SelectedItem as CmbObject;
            if (activeItem != null)
            {
                selectedActiveGui = WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Guis[activeItem.Index];
            }
            // Each branch first moves to the opposite end with mIconChanging raised, then sets the
            // final index with the flag lowered, so the last assignment is always a real change
            // and raises SelectedIndexChanged. cmbIcons was rebuilt by InitGuiLayOut: a floor-plan
            // GUI has 8 entries, so the else branch ends on index 7 (ICON_All); TDS 15101 or 15102
            // ends on index 0; any other GUI has 7 entries and ends on index 6.
            if (selectedActiveGui != null && (selectedActiveGui.TDS == 15101 || selectedActiveGui.TDS == 15102))
            {
                this.mIconChanging = true;
                this.cmbIcons.SelectedIndex = cmbIcons.Items.Count - 1;
                this.mIconChanging = false;
                this.cmbIcons.SelectedIndex = 0;
            }
            else
            {
                this.mIconChanging = true;
                this.cmbIcons.SelectedIndex = 0;
                this.mIconChanging = false;
                this.cmbIcons.SelectedIndex = cmbIcons.Items.Count - 1;
            }
        }


        /// <summary>
        /// Lays out the selected GUI's editor: category radio buttons are stacked 57 pixels square
        /// at a 59-pixel pitch from y 55 (55, 114, 173, up to 586), then cmbIcons is rebuilt and
        /// tabs, scrolling, context menu and navigation buttons are adjusted. Floor-plan GUIs and
        /// GUIs with TDS 15101 or 15102 each get their own branch; any other GUI only gets the
        /// common part.
        /// </summary>
        private void InitGuiLayOut()
        {
            DoipGuiTable oNewGui = WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Guis[((CmbObject)ListGuitoolStripComboBox.SelectedItem).Index];

            this.rdbLight.AutoSize = false;
            this.rdbLight.Size = new Size(57, 57);
            this.rdbLight.Location = new Point(0, 55);
            this.rdbLight.BringToFront();

            this.rdbDevice.AutoSize = false;
            this.rdbDevice.Size = new Size(57, 57);
            this.rdbDevice.Location = new Point(0, 114);
            this.rdbDevice.BringToFront();

            this.rdbMood.AutoSize = false;
            this.rdbMood.Size = new Size(57, 57);
            this.rdbMood.Location = new Point(0, 173);
            this.rdbMood.BringToFront();

            this.rdbMotor.AutoSize = false;
            this.rdbMotor.Size = new Size(57, 57);
            this.rdbMotor.Location = new Point(0, 232);
            this.rdbMotor.BringToFront();

            this.rdbSensors.AutoSize = false;
            this.rdbSensors.Size = new Size(57, 57);
            this.rdbSensors.Location = new Point(0, 291);
            this.rdbSensors.BringToFront();

            this.rdbAudio.AutoSize = false;
            this.rdbAudio.Size = new Size(57, 57);
            this.rdbAudio.Location = new Point(0, 350);
            this.rdbAudio.BringToFront();

            this.rdbCamera.AutoSize = false;
            this.rdbCamera.Size = new Size(57, 57);
            this.rdbCamera.Location = new Point(0, 409);
            this.rdbCamera.BringToFront();

            // Thermostats, control and ventilation start hidden; only the branch for TDS 15101 and
            // 15102 shows them.
            this.rdbThermostats.AutoSize = false;
            this.rdbThermostats.Size = new Size(57, 57);
            this.rdbThermostats.Location = new Point(0, 468);
            this.rdbThermostats.Visible = false;
            this.rdbThermostats.BringToFront();

            this.rdbControl.AutoSize = false;
            this.rdbControl.Size = new Size(57, 57);
            this.rdbControl.Location = new Point(0, 527);
            this.rdbControl.Visible = false;
            this.rdbControl.BringToFront();

            
            this.rdbVentilation.AutoSize = false;
            this.rdbVentilation.Size = new Size(57, 57);
            this.rdbVentilation.Location = new Point(0, 586);
            this.rdbVentilation.Visible = false;
            this.rdbVentilation.BringToFront();

            // rdbAll takes the same slot as rdbThermostats (y 468); the floor-plan branch shows
            // rdbAll, the other branch shows the thermostat button and hides rdbAll.
            this.rdbAll.AutoSize = false;
            this.rdbAll.Size = new Size(57, 57);
            this.rdbAll.Location = new Point(0, 468);
            this.rdbAll.BringToFront();

            // Seven base categories; each branch appends its own extra entries after them.
            this.cmbIcons.Items.Clear();
            this.cmbIcons.Items.Add(RsmPro.GetString("ICON_Light"));
            this.cmbIcons.Items.Add(RsmPro.GetString("ICON_Device"));
            this.cmbIcons.Items.Add(RsmPro.GetString("ICON_Mood"));
            this.cmbIcons.Items.Add(RsmPro.GetString("ICON_Motor"));
            this.cmbIcons.Items.Add(RsmPro.GetString("ICON_SENSOR"));
            this.cmbIcons.Items.Add(RsmPro.GetString("ICON_AUDIO"));
            this.cmbIcons.Items.Add(RsmPro.GetString("ICON_Url"));

            if(oNewGui.IsFloorPlanBased())
            {
                // The other branch removes tabControls, so it is re-added here, and the Contains
                // check keeps it from being added twice.
                if (!tbcGUIItemTabs.TabPages.Contains(this.tabControls)) {
                    this.tbcGUIItemTabs.TabPages.Add(this.tabControls);
                }
                cmbIcons.Items.Add(RsmPro.GetString("ICON_All"));
                mIconChanging = true;
                // Index 7 is the ICON_All entry appended just above, the eighth item.
                this.cmbIcons.SelectedIndex = 7;
                // The try swallows the exception SelectedIndex raises if cmbIconsLib holds fewer
                // than eight items.
                try
                {
                    this.cmbIconsLib.SelectedIndex = 7;
                }
                catch(Exception) { }
                mIconChanging = false;
                this.pnlGUI.AutoScroll = false;                
                // The transmit menu item is hidden for TDS 15100 and shown for every other
                // floor-plan GUI.
                if (oNewGui.TDS == 15100)
                {
                    transmitToolStripMenuItem.Visible = false;
                }
                else
                {
                    transmitToolStripMenuItem.Visible = true;
                }
                this.cmsGuiItem.Items.Clear();
                // Floor-plan items get change-image and copy entries in their context menu; the
                // other branch offers only edit and delete.
                this.cmsGuiItem.Items.AddRange(new ToolStripItem[] { changeImageToolStripMenuItem, this.tsmEditGuiItem, this.copyGuiItemToolStripMenuItem, this.tsmDeleteGuiItem });
                // The variable ends up holding mGuiDescription.mWidth, since the second assignment
                // replaces the first. If the first lookup throws it stays 1024; if only the second
                // throws it holds mHeight. btnRight is then placed 10 pixels past it, e.g. a width
                // of 800 gives x 810.
                int mGuiDescription_mHeight = 1024;
                try
                {
                    mGuiDescription_mHeight = (WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Guis[((CmbObject)this.ListGuitoolStripComboBox.SelectedItem).Index]).mGuiDescription.mHeight;
                    mGuiDescription_mHeight = (WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Guis[((CmbObject)this.ListGuitoolStripComboBox.SelectedItem).Index]).mGuiDescription.mWidth;
                }
                catch (Exception) { }
                this.rdbAll.Visible = true;
                this.btnLeft.Size = new Size(57, 45);
                this.btnLeft.Location = new Point(67, 0);
                this.btnLeft.BringToFront();
                this.btnRight.Size = new Size(57, 45);
                this.btnRight.Location = new Point(mGuiDescription_mHeight+10, 0);
                this.btnRight.BringToFront();
            }
            else if (oNewGui.TDS == 15101 || oNewGui.TDS == 15102)//ATMOS GUI
            {
                // Three extra categories make ten entries, indices 7 to 9.
                this.cmbIcons.Items.Add(RsmPro.GetString("ICON_THERMOSTAT"));
                this.cmbIcons.Items.Add(RsmPro.GetString("ICON_Control"));
                this.cmbIcons.Items.Add(RsmPro.GetString("ICON_VENTILATION"));
                this.tbcGUIItemTabs.TabPages.Remove(this.tabControls);
                this.mIconChanging = true;
                this.cmbIcons.SelectedIndex = 0;
                this.mIconChanging = false;

                // This branch scrolls the panel, while the floor-plan branch turns scrolling off
                // and places btnRight from the stored width; here btnRight sits at a fixed x of
                // 280.
                this.pnlGUI.AutoScroll = true;
                transmitToolStripMenuItem.Visible = true;
                this.cmsGuiItem.Items.Clear();
                this.cmsGuiItem.Items.AddRange(new ToolStripItem[] { this.tsmEditGuiItem, this.tsmDeleteGuiItem });
                this.rdbAll.Visible = false;
                this.rdbThermostats.Visible = true;
                this.rdbControl.Visible = true;
                this.rdbVentilation.Visible = true;
                this.btnLeft.Size = new Size(57, 45);
                this.btnLeft.Location = new Point(67, 0);
                this.btnLeft.BringToFront();
                this.btnRight.Size = new Size(57, 45); 
                this.btnRight.Location = new Point(280, 0);
                this.btnRight.BringToFront();
            }

        }


        /// <summary>
        /// Reloads all icons: it clears the list view and mGuiIcons, makes a fresh 13-slot default
        /// array (slots 0 to 12, matching the codes AddToGuiRoom uses), and reads folders only when
        /// a GUI Icons folder exists next to the executable. Without that folder mGuiIcons stays
        /// empty and every default slot stays null.
        /// </summary>
        private void ReadGuiIcons()
        {
            this.lsvGuiIcons.Items.Clear();
            this.mGuiIcons.Clear();
            this.imgDefaultIcons = new GuiIcon[13];

            FileInfo info = new FileInfo(Application.ExecutablePath);

            if (Directory.Exists(info.DirectoryName + "\\GUI Icons"))
            {
                // Built-in icons are read with cyladex true and library icons with false, so the
                // flag marks shipped icons apart from user icons.
                this.readGuiIconsFolder(info.DirectoryName + "\\GUI Icons\\Cyladex", true);
                // The library folder is also read after this if/else in every case; when it
                // already existed it is read twice, and the ContainsKey check in
                // readGuiIconsStates makes the second pass add nothing.
                if (Directory.Exists(GuiImageLibrary.GetLibraryPathForIcon("")))
                {
                    this.readGuiIconsFolder(GuiImageLibrary.GetLibraryPathForIcon(""), false);
                }
                else if (Directory.Exists(info.DirectoryName + "\\GUI Icons\\User"))
                {
                    // Moves an old GUI Icons\User folder into the library path, one subfolder at a
                    // time, then deletes it. Any exception stops the move with a message, which can
                    // leave files split between both places.
                    try
                    {
                        Directory.CreateDirectory(GuiImageLibrary.GetLibraryPathForIcon(""));
                        string[] dirs = Directory.GetDirectories(info.DirectoryName + "\\GUI Icons\\User");
                        for(int i = 0; i < dirs.Length; i++)
                        {
                            string[] files = Directory.GetFiles(dirs[i]);
                            string dirname = new DirectoryInfo(dirs[i]).Name;
                            // Each first-level subfolder keeps its name as a category folder under
                            // the library path.
                            Directory.CreateDirectory(GuiImageLibrary.GetLibraryPathForIcon(dirname));
                            for (int j = 0; j < files.Length; j++)
                            {
                                String filename = new FileInfo(files[j]).Name;
                                File.Move(files[j], GuiImageLibrary.GetLibraryPathForIcon(dirname) + "\\" + filename);
                                ClsGlb.SetFilePermission(GuiImageLibrary.GetLibraryPathForIcon(dirname) + "\\" + filename);
                            }
                        }
                        Directory.Delete(info.DirectoryName + "\\GUI Icons\\User", true);
                    }
                    catch (Exception) { MessageBox.Show("Failed to move user GUI Icons, check the GUI Icons folders", "CYLADEX"); }
                }
                // Reads the library whether it already existed or was just filled by the move;
                // readGuiIconsFolder creates it if missing.
                this.readGuiIconsFolder(GuiImageLibrary.GetLibraryPathForIcon(""), false);
                // Has to follow the reads, since the file-based defaults are looked up in
                // mGuiIcons by path.
                this.SetDefaultGuiIcons();
            }
        }

        /// <summary>
        /// Picks the default icon set from the active GUI's TDS; a null GUI or any TDS other than
        /// 15101 and 15102 falls back to 15100.
        /// </summary>
        private void SetDefaultGuiIcons()
        {
            if (GetActiveGui() != null && GetActiveGui().TDS == 15101)
            {
                this.SetDefaultGuiIcons(15101);
            }
            else if (GetActiveGui() != null && GetActiveGui().TDS == 15102)
            {
                this.SetDefaultGuiIcons(15102);
            }
            else
            {
                this.SetDefaultGuiIcons(15100);
            }
        }

        /// <summary>
        /// Fills imgDefaultIcons by slot; slot numbers match the icon codes passed to AddToGuiRoom,
        /// where slot 9 serves motor-category items that are not motor functions.
        /// </summary>
        private void SetDefaultGuiIcons(int TDS)
        {
            FileInfo info = new FileInfo(Application.ExecutablePath);
            try
            {
                // Both these TDS values put one resource image in every slot, each GuiIcon built
                // with its slot number; the else branch takes built-in files out of mGuiIcons.
                if (TDS == 15101 || TDS == 15102)
                {
                    this.imgDefaultIcons[0] = new GuiIcon((Image)RsmPic.GetObject("atmos_button_02"), 0);
                    this.imgDefaultIcons[1] = new GuiIcon((Image)RsmPic.GetObject("atmos_button_02"), 1);
                    this.imgDefaultIcons[2] = new GuiIcon((Image)RsmPic.GetObject("atmos_button_02"), 2);
                    this.imgDefaultIcons[3] = new GuiIcon((Image)RsmPic.GetObject("atmos_button_02"), 3);
                    this.imgDefaultIcons[4] = new GuiIcon((Image)RsmPic.GetObject("atmos_button_02"), 4);
                    this.imgDefaultIcons[5] = new GuiIcon((Image)RsmPic.GetObject("atmos_button_02"), 5);
                    this.imgDefaultIcons[6] = new GuiIcon((Image)RsmPic.GetObject("atmos_button_02"), 6);
                    this.imgDefaultIcons[7] = new GuiIcon((Image)RsmPic.GetObject("atmos_button_02"), 7);
                    this.imgDefaultIcons[10] = new GuiIcon((Image)RsmPic.GetObject("atmos_button_02"), 10);
                    this.imgDefaultIcons[8] = new GuiIcon((Image)RsmPic.GetObject("atmos_button_02"), 8);
                    this.imgDefaultIcons[12] = new GuiIcon((Image)RsmPic.GetObject("atmos_button_02"), 12);
                    this.imgDefaultIcons[9] = new GuiIcon((Image)RsmPic.GetObject("atmos_button_02"), 4);
                }
                else
                {
                    // Keys are full paths of the -on or -opening file, as built in
                    // readGuiIconsStates; a missing file makes the indexer throw
                    // KeyNotFoundException, which leaves the later slots unset and jumps to the
                    // catch.
                    this.imgDefaultIcons[0] = this.mGuiIcons[info.DirectoryName + "\\GUI Icons\\Cyladex\\Lights\\SpotLight001-S-on.gif"];
                    this.imgDefaultIcons[1] = this.mGuiIcons[info.DirectoryName + "\\GUI Icons\\Cyladex\\Lights\\SpotLight001-S-on.gif"];
                    this.imgDefaultIcons[2] = this.mGuiIcons[info.DirectoryName + "\\GUI Icons\\Cyladex\\Devices\\WallSocket001-S-on.gif"];
                    this.imgDefaultIcons[3] = this.mGuiIcons[info.DirectoryName + "\\GUI Icons\\Cyladex\\Moods\\Mood001-S-on.gif"];
                    this.imgDefaultIcons[4] = this.mGuiIcons[info.DirectoryName + "\\GUI Icons\\Cyladex\\Motors\\SunShade001-S-opening.gif"];
                    this.imgDefaultIcons[5] = this.mGuiIcons[info.DirectoryName + "\\GUI Icons\\Cyladex\\Sensors\\Thermostat008-S-on.gif"];
                    this.imgDefaultIcons[6] = this.mGuiIcons[info.DirectoryName + "\\GUI Icons\\Cyladex\\Audio\\Speaker007-S-on.gif"];
                    this.imgDefaultIcons[7] = this.mGuiIcons[info.DirectoryName + "\\GUI Icons\\Cyladex\\Urls\\Camera001-S-on.gif"];
                    this.imgDefaultIcons[9] = this.mGuiIcons[info.DirectoryName + "\\GUI Icons\\Cyladex\\Motors\\Motor001-S-on.gif"];
                    this.imgDefaultIcons[8] = this.mGuiIcons[info.DirectoryName + "\\GUI Icons\\Cyladex\\Urls\\Camera002-S-on.gif"];
                    this.imgDefaultIcons[12] = this.mGuiIcons[info.DirectoryName + "\\GUI Icons\\Cyladex\\Ventilation\\Fan001-L-on.gif"];
                    this.imgDefaultIcons[10] = this.mGuiIcons[info.DirectoryName + "\\GUI Icons\\Cyladex\\Sensors\\Thermostat008-S-on.gif"];
                }
            }
            catch (Exception)
            {
                // Retries with the file-based set, which recovers from a failure in the resource
                // branch; slots filled before a throw keep their value, and the remaining null
                // slots are tolerated by the null checks in AddToGuiRoom.
                try
                {
                    this.imgDefaultIcons[0] = this.mGuiIcons[info.DirectoryName + "\\GUI Icons\\Cyladex\\Lights\\SpotLight001-S-on.gif"];
                    this.imgDefaultIcons[1] = this.mGuiIcons[info.DirectoryName + "\\GUI Icons\\Cyladex\\Lights\\SpotLight001-S-on.gif"];
                    this.imgDefaultIcons[2] = this.mGuiIcons[info.DirectoryName + "\\GUI Icons\\Cyladex\\Devices\\WallSocket001-S-on.gif"];
                    this.imgDefaultIcons[3] = this.mGuiIcons[info.DirectoryName + "\\GUI Icons\\Cyladex\\Moods\\Mood001-S-on.gif"];
                    this.imgDefaultIcons[4] = this.mGuiIcons[info.DirectoryName + "\\GUI Icons\\Cyladex\\Motors\\SunShade001-S-opening.gif"];
                    this.imgDefaultIcons[5] = this.mGuiIcons[info.DirectoryName + "\\GUI Icons\\Cyladex\\Sensors\\Thermostat008-S-on.gif"];
                    this.imgDefaultIcons[6] = this.mGuiIcons[info.DirectoryName + "\\GUI Icons\\Cyladex\\Audio\\Speaker007-S-on.gif"];
                    this.imgDefaultIcons[7] = this.mGuiIcons[info.DirectoryName + "\\GUI Icons\\Cyladex\\Urls\\Camera001-S-on.gif"];
                    this.imgDefaultIcons[9] = this.mGuiIcons[info.DirectoryName + "\\GUI Icons\\Cyladex\\Motors\\Motor001-S-on.gif"];
                    this.imgDefaultIcons[8] = this.mGuiIcons[info.DirectoryName + "\\GUI Icons\\Cyladex\\Urls\\Camera002-S-on.gif"];
                    this.imgDefaultIcons[10] = this.mGuiIcons[info.DirectoryName + "\\GUI Icons\\Cyladex\\Sensors\\Thermostat008-S-on.gif"];
                }
                catch (Exception)
                {
                    MessageBox.Show("Failed to load default GUI Icons, check installed GUI Icons","CYLADEX");
                }
            }
        }

        /// <summary>
        /// Makes sure the folder and its eight standard category subfolders exist, ignoring
        /// creation errors, then reads every subfolder found, including any extra ones; files in
        /// those extra folders get type 0 in readGuiIconsStates.
        /// </summary>
        private void readGuiIconsFolder(String folder, bool cyladex)
        {
            try
            {
                Directory.CreateDirectory(folder);
                Directory.CreateDirectory(folder + "\\Lights");
                Directory.CreateDirectory(folder + "\\Devices");
                Directory.CreateDirectory(folder + "\\Moods");
                Directory.CreateDirectory(folder + "\\Motors");
                Directory.CreateDirectory(folder + "\\Sensors");
                Directory.CreateDirectory(folder + "\\Audio");
                Directory.CreateDirectory(folder + "\\Ventilation");
                Directory.CreateDirectory(folder + "\\Urls");
            }
            catch (Exception e1) { }
            if (Directory.Exists(folder))
            {
                String[] subfolders = Directory.GetDirectories(folder);
                for (int i = 0; i < subfolders.Length; i++)
                {
                    this.readGuiIconsStates(subfolders[i], cyladex);
                }
            }
        }

        /// <summary>
        /// Builds GuiIcon entries from files named base-state.ext. Example:
        /// ...\Lights\SpotLight001-S-on.gif splits into out1 ...\Lights\SpotLight001-S, out2 -on
        /// and refout3 .gif. Only -on and -opening files start an entry; the partner files are
        /// loaded to check they exist and to count frames.
        /// </summary>
        private void readGuiIconsStates(String folder, bool cyladex)
        {
            if (!Directory.Exists(folder))
            {
                Directory.CreateDirectory(folder);
            }
            String[] files = Directory.GetFiles(folder);
            for (int i = 0; i < files.Length; i++)
            {
                // Any exception on one file, such as a name with no '-' or '.', or fewer than
                // three characters after the dot, skips just that file.
                try
                {
                    String out1 = files[i].Substring(0, files[i].LastIndexOf('-'));
                    String out2 = files[i].Substring(files[i].LastIndexOf('-'), files[i].LastIndexOf('.') - files[i].LastIndexOf('-'));
                    // An on/off icon needs both the -on and the -off file with the same base and
                    // extension; the stored image is the -on one.
                    if (out2.Equals("-on"))
                    {
                        String refout3 = files[i].Substring(files[i].LastIndexOf('.'), 4);
                        Image img1 = this.GetImage(out1 + "-on" + refout3);
                        Image img0 = this.GetImage(out1 + "-off" + refout3);
                        if (img1 != null && img0 != null)
                        {
                            // info is built from the base path, so Directory.Name is the category
                            // folder and Name is the base name without state or extension; an
                            // unknown folder leaves type 0.
                            FileInfo info = new FileInfo(out1);
                            int type = 0;
                            switch (info.Directory.Name)
                            {
                                case "Lights":
                                    type = 1;
                                    break;
                                case "Devices":
                                    type = 2;
                                    break;
                                case ("Moods"):
                                    type = 3;
                                    break;
                                case ("Motors"):
                                    type = 4;
                                    break;
                                case ("Sensors"):
                                    type = 5;
                                    break;
                                case ("Audio"):
                                    type = 6;
                                    break;
                                case ("Ventilation"):
                                    type = 12;
                                    break;
                                case ("Urls"):
                                    type = 7;
                                    break;
                            }
                            // An icon counts as animated when either image has more than one frame
                            // in its first frame dimension.
                            int length1 = img1.GetFrameCount(new FrameDimension(img1.FrameDimensionsList[0]));
                            int length0 = img0.GetFrameCount(new FrameDimension(img0.FrameDimensionsList[0]));
                            bool animated = false;
                            if (length1 > 1 || length0 > 1)
                            {
                                animated = true;
                            }

                            // The key is the full path of the -on file, which is what
                            // SetDefaultGuiIcons and BuildGuiRoomList look up. When the key
                            // already exists the newly loaded image is disposed and the stored
                            // entry kept.
                            String icon_tag = out1 + out2 + refout3;
                            if (!this.mGuiIcons.ContainsKey(icon_tag))
                            {
                                GuiIcon mgi = new GuiIcon(out1 + out2 + refout3, info.Name, img1, type, cyladex, false, animated);
                                this.mGuiIcons.Add(icon_tag, mgi);
                            }
                            else { img1.Dispose(); }
                            img0.Dispose();
                        }
                    }
                    else if (out2.Equals("-opening"))
                    {
                        // A motor icon needs all four -opened, -opening, -closed and -closing
                        // files; it is stored under the -opening path with the opening image, and
                        // its type is 4 whatever folder it sits in.
                        String refout3 = files[i].Substring(files[i].LastIndexOf('.'), 4);
                        Image imgopened = this.GetImage(out1 + "-opened" + refout3);
                        Image imgopening = this.GetImage(out1 + "-opening" + refout3);
                        Image imgclosed = this.GetImage(out1 + "-closed" + refout3);
                        Image imgclosing = this.GetImage(out1 + "-closing" + refout3);
                        if (imgopened != null && imgopening != null && imgclosed != null && imgclosing != null)
                        {
                            FileInfo info = new FileInfo(out1);
                            int type = 4;
                            int lengthopened = imgopened.GetFrameCount(new FrameDimension(imgopened.FrameDimensionsList[0]));
                            int lengthopening = imgopening.GetFrameCount(new FrameDimension(imgopening.FrameDimensionsList[0]));
                            int lengthclosed = imgclosed.GetFrameCount(new FrameDimension(imgclosed.FrameDimensionsList[0]));
                            int lengthclosing = imgclosing.GetFrameCount(new FrameDimension(imgclosing.FrameDimensionsList[0]));
                            bool animated = false;
                            if (lengthopened > 1 || lengthopening > 1 || lengthclosed > 1 || lengthclosing > 1)
                            {
                                animated = true;
                            }

                            String icon_tag = out1 + out2 + refout3;
                            if (!this.mGuiIcons.ContainsKey(icon_tag))
                            {
                                GuiIcon mgi = new GuiIcon(out1 + out2 + refout3, info.Name, imgopening, type, cyladex, true, animated);
                                this.mGuiIcons.Add(icon_tag, mgi);
                            }
                            else { imgopening.Dispose(); }
                            imgopened.Dispose();
                            imgclosed.Dispose();
                            imgclosing.Dispose();
                        }
                    }
                }
                catch (Exception) { }
            }
        }

        /// <summary>
        /// Reads the whole file into memory and builds the image from that stream, so the file on
        /// disk is not held open by the image. The stream is left open because GDI+ needs it for
        /// the image's lifetime. Any failure, such as a missing file or data that is not an image,
        /// returns null, which the callers treat like an absent file.
        /// </summary>
        private Image GetImage(String filename)
        {
            Image freshImage = null;
            try
            {
                MemoryStream ms = new MemoryStream(File.ReadAllBytes(filename));
                freshImage = Image.FromStream(ms);
                return freshImage;
            }
            catch (Exception e1)
            {
                if (freshImage != null)
                {
                    freshImage.Dispose();
                    freshImage = null;
                }
                return null;
            }
        }

        private void BuildGuiRoomList()
        {
            // First fill room list with rooms IC or with rooms with atleast 1 button/motor/sensor etc...
            DoipGuiTable doipGuiTable = new DoipGuiTable(1);

            if (GetActiveGui() != null)
                doipGuiTable.TDS = GetActiveGui().TDS;

            doipGuiTable.AutoGenerated = true; 

            new ScreenBuilder().CheckScreenTable(doipGuiTable, WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable);

            // The visualiser gets a lookup that asks the workspace translation service for a
            // resource manager by key.
            ScreenVisualiser screenvisualiser = new ScreenVisualiser(WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable, x => WorkspaceContext.ProsoftWorkspaceContext.Current.TranslationResourceService.GetResourceManager(x));

            screenvisualiser.init(doipGuiTable);
            this.Cursor = Cursors.WaitCursor;

            // For a TDS 15105 GUI a generated video doorphone button is added to every room,
            // unless any page already holds a button with function 216 and action VideoDoorPhone;
            // the breaks leave both loops on the first match. An exception here leaves the flag as
            // it stood when thrown.
            bool includeVideoDoorPhoneButton = false;
            try
            {
                if (this.ListGuitoolStripComboBox.SelectedItem != null)
                {
                    DoipGuiTable gui = WorkspaceContext.ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Guis[((CmbObject)this.ListGuitoolStripComboBox.SelectedItem).Index];
                    if (gui.TDS == 15105)
                    {
                        includeVideoDoorPhoneButton = true;
                        foreach (GuiPage page in gui.mPages)
                        {
                            foreach (GuiButton btn in page.mItems)
                            {
                                if (btn.mFncSet.mFnc == 216 && btn.mFncSet.Act == Actions.VideoDoorPhone)
                                {
                                    includeVideoDoorPhoneButton = false;
                                    break;
                                }
                            }
                            if (!includeVideoDoorPhoneButton) break;
                        }
                    }
                }
            }
            catch (Exception) { }

            // SortedList keeps rooms ordered by room number for the combo; Add throws
            // ArgumentException if two rooms report the same number.
            this.guirooms = new SortedList<int, GuiRoom>();
            foreach (RoomVisual r in screenvisualiser.Rooms)
            {
                GuiRoom mgr = new GuiRoom(r.RoomName);
                this.guirooms.Add(r.GetRoomNr(), mgr);
                // The room is selected on the visualiser before AddToGuiRoom reads its items; the
                // order of the codes, 1 to 7, then 10, 8 and 12, is the order the buttons take in
                // the room's list.
                screenvisualiser.SetRoom(r.GetRoomNr());
                AddToGuiRoom(1, screenvisualiser, mgr);
                AddToGuiRoom(2, screenvisualiser, mgr);
                AddToGuiRoom(3, screenvisualiser, mgr);
                AddToGuiRoom(4, screenvisualiser, mgr);
                AddToGuiRoom(5, screenvisualiser, mgr);
                AddToGuiRoom(6, screenvisualiser, mgr);
                AddToGuiRoom(7, screenvisualiser, mgr);
                AddToGuiRoom(10, screenvisualiser, mgr);
                AddToGuiRoom(8, screenvisualiser, mgr);
                AddToGuiRoom(12, screenvisualiser, mgr);
            }

            this.cmbRooms.Items.Clear();
            foreach (GuiRoom mgr in guirooms.Values)
            {
                FileInfo info = new FileInfo(Application.ExecutablePath);
                if (includeVideoDoorPhoneButton)
                {
                    // Each room gets its own new button; the image lookup by fixed path throws
                    // KeyNotFoundException when the built-in icons were not loaded.
                    GuiButton btn1 = new GuiButton(this.mGuiIcons[info.DirectoryName + "\\GUI Icons\\Cyladex\\Urls\\Camera002-S-on.gif"], 7);
                    btn1.mFncSet = new TTFncSet(216, 0, 0, Actions.VideoDoorPhone, 0, 0);
                    btn1.mDisplayName = "Video Doorphone";
                    btn1.ButtonText = "Video Doorphone";
                    mgr.Items.Add(btn1);
                }
                this.cmbRooms.Items.Add(mgr);
            }

            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Appends to gr one GuiButton per item the visualiser reports once its Icon is set to the
        /// given code, each carrying the item's function, number and central unit with
        /// Actions.Nothing. A button gets the default image for its slot only when that slot is not
        /// null.
        /// </summary>
        private void AddToGuiRoom(int icon, ScreenVisualiser sv, GuiRoom gr)
        {
            sv.Icon = icon;
            foreach (ItemVisual item in sv.Items)
            {
                byte fnc = item.GetAdres().mFnc;
                GuiButton gb = new GuiButton(new TTFncSet(fnc, item.GetAdres().mNr, item.GetAdres().CentralUnit, Actions.Nothing, 0, 0), icon, item.ItemName, item.ItemToolTip);
                // In the motor category, items whose address is a motor function get slot 4 and
                // mMotor set; the others get slot 9 and mMotor is left unset.
                if (icon == 4)
                {
                    if (item.GetAdres().IsMotorFunction)
                    {
                        if (this.imgDefaultIcons[icon] != null) { gb.SetImage(imgDefaultIcons[icon]); }
                        gb.mMotor = true;
                    }
                    else if (this.imgDefaultIcons[9] != null) { gb.SetImage(imgDefaultIcons[9]); }
                }
                else if (icon == 5)
                {
                    // In the sensor category only function codes 19 and 20 become buttons; any
                    // other item is skipped before it is added.
                    if (fnc != 20 && fnc != 19) {
                        continue;
                    }
                    if (this.imgDefaultIcons[icon] != null) { gb.SetImage(imgDefaultIcons[icon]); }
                }
                else
                {
                    if (this.imgDefaultIcons[icon] != null) { gb.SetImage(imgDefaultIcons[icon]); }
                }

                gr.Items.Add(gb);
            }
        }
    }
}
