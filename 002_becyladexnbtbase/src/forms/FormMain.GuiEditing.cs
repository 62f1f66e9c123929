using System.Collections.Generic;
using System.Linq;
using System.Text;
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using be.cyladex.nbtfile.doip;
using be.cyladex.nbtfile.doip.Extensions;
using be.cyladex.nbtbase.forms.gui;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.usercontrols;
using be.cyladex.nbtbase.WorkspaceContext;
using be.cyladex.guitable.guilibrary;
using be.cyladex.guitable.exceptions;
using be.cyladex.guitable.guitable;
using be.cyladex.nbtbase.interfaces;
using be.cyladex.nbtbase.screentables;

namespace be.cyladex.nbtbase.forms
{
    public partial class FormMain : System.Windows.Forms.Form
    {
        #region TEMP_GUI_METHODS

        /// <summary>
        /// Puts a rectangle the size of the button's display rect so that its bottom-right corner
        /// sits on the button's centre. It flips down or right when it would crowd the panel's top
        /// or left edge and there is room on the other side, then clamps the result to 0. Only the
        /// location moves. Example: Top 10 and Height 40 give a centre of 30; a display height of
        /// 100 gives RectTop -70; since -70 &lt; 5 and 30 + 100 &lt; a panel height of 400, RectTop
        /// becomes 30.
        /// </summary>
        private Rectangle getPopPanelBounds(GuiButton gi)
        {
            int nPnlHeight = pnlGUI.Height;
            int nPnlWidth = pnlGUI.Width;
            int nSugHeight = gi.GetDisplayRect().Height;
            int nSugWidth = gi.GetDisplayRect().Width;
            int nButtonSizeWidth = gi.Width;
            int nButtonSizeHeight = gi.Height;
            int nButtonTop = gi.Top + nButtonSizeHeight / 2;
            int nButtonLeft = gi.Left + nButtonSizeWidth / 2;
            int RectTop = nButtonTop - nSugHeight;
            // The vertical flip threshold is a twentieth of the height. The horizontal check below
            // uses a tenth of the width.
            if ((RectTop < nSugHeight / 20) && (nButtonTop + nSugHeight < nPnlHeight)) RectTop = nButtonTop;
            // The clamp runs after the flip, so a rectangle that cannot flip is pinned to the
            // panel edge.
            if (RectTop < 0) RectTop = 0;
            int RectLeft = nButtonLeft - nSugWidth;
            if ((RectLeft < nSugWidth / 10) && (nButtonLeft + nSugWidth < nPnlWidth)) RectLeft = nButtonLeft;
            if (RectLeft < 0) RectLeft = 0;
            Point RectLocation = new Point(RectLeft, RectTop);
            Size RectSize = new Size(nSugWidth, nSugHeight);
            return new Rectangle(RectLocation, RectSize);
        }

        /// <summary>
        /// A null button gets no tooltip. Otherwise the text is the same one the pop-up preview
        /// shows.
        /// </summary>
        private void SetItemToolTip(GuiButton gi)
        {
            if (gi == null) return;
            toolTip1.SetToolTip(gi, GetGuiButtonToolStripText(gi));
        }

        #endregion

        #region GUI_METHODS

        /// <summary>
        /// A null button yields an empty string. For any function other than TDS_ATMOSGEN_APPROACH,
        /// the text is the table's display string for the button's function set. For that function,
        /// the text depends on the action. An unknown action or any exception thrown while reading
        /// yields "?".
        /// </summary>
        private string GetGuiButtonToolStripText(GuiButton gi)
        {
            if (gi == null) return "";
            try
            {

                if (gi.mFncSet.mFnc != (byte)Functions.TDS_ATMOSGEN_APPROACH)
                {
                    return ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GetDisplayString(gi.mFncSet);
                }
                else
                {
                    switch (gi.mFncSet.Act)
                    {
                        case Actions.GRAPH:
                            // A graph describes the extra function set it points at, not the
                            // button's own set.
                            return RsmGui.GetString("GRAPH") + ": " + ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GetDisplayString(gi.mFncSet.GetExtraFncSet());
                        case Actions.APP_501:
                        case Actions.APP_502:
                        case Actions.APP_601:
                            // These application actions show the stored target text as it is.
                            return gi.mTarget;
                        case Actions.GOTOPAGE:
                            return RsmGui.GetString("GOTO_FNC") + ": " + gi.mPageTarget.ToString();
                        case Actions.VIDEODOORPHONE:
                            return RsmGui.GetString("VIDEO_DOORPHONE");

                        default:
                            return "?";
                    }
                }
            }
            catch (Exception)
            { }

            return "?";
        }

        /// <summary>
        /// Adds a landscape CC GUI named after the OpenDOIP interface alias, made unique with a
        /// numeric suffix. It also copies the IP address of the first central and sets port 55957
        /// before adding the GUI to the table.
        /// </summary>
        private void CreateGuiForOpenDoip()
        {
            DoipGuiTable gui = new DoipGuiTable(1);
            gui.TDS = (System.Int32)ProjectType.TDS_DOIP_CC_LANDSCAPE;

            int count = 1;
            string checkString = ProsoftWorkspaceContext.Current.DoipTableManager.TdsInterfaceService.GetTdsInterfaceDefinition(ProjectType.TDS_OpenDOIP.GetHashCode()).Alias;
            bool duplicateNamefound;
            // The scan restarts after every rename because the new name can clash with a GUI
            // already passed. Example: if "A" and "A 2" both exist, the loop ends with "A 3".
            do
            {
                duplicateNamefound = false;
                foreach (DoipGuiTable g in ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Guis.Values)
                {
                    if (g.GetName().Equals(checkString))
                    {
                        duplicateNamefound = true;
                        count++;
                        checkString = ProsoftWorkspaceContext.Current.DoipTableManager.TdsInterfaceService.GetTdsInterfaceDefinition(ProjectType.TDS_OpenDOIP.GetHashCode()).Alias + " " + count.ToString();
                        break;
                    }
                }
            } while (duplicateNamefound);

            gui.SetName(checkString);
            // The address and port are set only when the first central and its IP address are
            // non-null. Otherwise the GUI keeps the values DoipGuiTable gives it.
            if (ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Centrales.Values[0] != null && ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Centrales.Values[0].IpAdres != null)
            {
                try
                {
                    gui.mIPAddress = string.Copy(ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Centrales.Values[0].IpAdres);
                    gui.mPortNr = 55957;
                }

                catch (Exception)
                { }
            }

            ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.AddGUI(gui);
        }

        /// <summary>
        /// Builds a portrait CC GUI from the project's rooms. It uses a fixed width of 293, takes
        /// its unique name from GlbVar.nameKl with the same suffix loop as CreateGuiForOpenDoip,
        /// and sets port 55958. It lets ScreenBuilder fill the pages and adds the GUI to the table
        /// only if at least one page was produced.
        /// </summary>
        private void Create_ATMOS_BasedOnRooms()
        {
            // Default icons for the portrait CC type are loaded first, so imgDefaultIcons matches
            // the buttons this GUI will show.
            SetDefaultGuiIcons(ProjectType.TDS_DOIP_CC_PORTRAIT.GetHashCode());

            DoipGuiTable gui = new DoipGuiTable(1);
            gui.mGuiDescription.mWidth = 293;
            gui.TDS = (System.Int32)ProjectType.TDS_DOIP_CC_PORTRAIT;

            int count = 1;
            string checkString = ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GlbVar.nameKl;
            bool duplicateNamefound;
            do
            {
                duplicateNamefound = false;
                foreach (DoipGuiTable g in ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Guis.Values)
                {
                    if (g.GetName().Equals(checkString))
                    {
                        duplicateNamefound = true;
                        count++;
                        checkString = ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GlbVar.nameKl + " " + count.ToString();
                        break;
                    }
                }
            } while (duplicateNamefound);

            gui.SetName(checkString);
            if (ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Centrales.Values[0] != null && ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Centrales.Values[0].IpAdres != null)
            {
                try
                {
                    gui.mIPAddress = string.Copy(ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Centrales.Values[0].IpAdres);
                    gui.mPortNr = 55958;
                }
                catch (Exception)
                { }
            }

            // The flag is set before the builder runs. It also makes AddGuiItem and RemoveGuiItem
            // skip page item lists for this GUI.
            gui.AutoGenerated = true;

            ScreenBuilder builder = new ScreenBuilder();

            builder.CheckScreenTable(gui, ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable);
            if (gui.GetAutoGeneratedPageList().Count == 0)
            {
                TTMessageBox.Show(RsmText.GetString("Empty_Rooms_No_ATMOS_CanBeMade"), MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                return;
            }

            ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.AddGUI(gui);
        }

        /// <summary>
        /// The stored button is what the definite branch of RemoveGuiItem consults, so it must be
        /// set before a delete.
        /// </summary>
        internal void SetActiveGuiButton(GuiButton gb)
        {
            mActiveButton = gb;
        }

        public void AddGuiItem(GuiButton add, GuiButton remove)
        {
            if (remove != null)
            {
                RemoveGuiItem(remove, false);
            }
            DoipGuiTable gui = GetActiveGui();
            if (!((gui.TDS == ProjectType.TDS_DOIP_SMART_GUI_PORTRAIT.GetHashCode() || gui.TDS == ProjectType.TDS_DOIP_CC_PORTRAIT.GetHashCode()) && gui.AutoGenerated))
                gui.GetPageForRoomNr(mSelectedPageNr).mItems.Add(add);
            AddGuiItem(add);
        }

        /// <summary>
        /// Places one button, and its label and preview where they apply, on pnlGUI without
        /// touching any page item list. GetActiveGui must return a GUI here, because its result is
        /// used without a null check.
        /// </summary>
        public void AddGuiItem(GuiButton gi)
        {
            DoipGuiTable gui = GetActiveGui();
            if (gui.TDS == ProjectType.TDS_DOIP_GUI_TOUCH_PORTRAIT.GetHashCode())
            {
                // On touch portrait GUIs the button is made draggable. Each handler is
                // unsubscribed before it is subscribed again, so calling this twice for the same
                // button still leaves one handler of each kind.
                gi.MouseMove -= IconButton_MouseMove;
                gi.MouseMove += IconButton_MouseMove;

                gi.MouseDown -= IconButton_MouseDown;
                gi.MouseDown += IconButton_MouseDown;

                gi.MouseUp -= IconButton_MouseUp;
                gi.MouseUp += IconButton_MouseUp;
            }
            else
            {
                gi.Cursor = Cursors.Hand;
            }

            Label label;

            if (gui.TDS == ProjectType.TDS_DOIP_SMART_GUI_PORTRAIT.GetHashCode() || gui.TDS == ProjectType.TDS_DOIP_CC_PORTRAIT.GetHashCode())
            {
                // Portrait smart and CC buttons always take their size and image from the default
                // icon table, indexed by mIcon. mTextLoc 5 falls through to the default case
                // below, which centres the label on the button.
                GuiIcon icon = imgDefaultIcons[gi.mIcon];
                gi.Size = icon.mImage.Size;
                gi.SetImage(icon);
                gi.mTextLoc = 5;

                if (gui.AutoGenerated)
                {
                    int id = mVisualiser.GetIndexForAddress(gi.mFncSet.GetSourceAdres());

                    gi.Left = (pnlGUI.Width - gi.Width) / 2;
                    gi.Top = (25 + (id * 42));
                }
                else
                {
                    if (gi.Top <= 0)
                    {
                        gi.Left = (pnlGUI.Width - gi.Width) / 2;
                        // An unpositioned manual button goes in the next row. Each portrait button
                        // adds itself plus a label, so Controls.Count / 2 counts the buttons
                        // already placed. With 4 controls the button lands in row 2 at Top 109.
                        gi.Top = (25 + ((pnlGUI.Controls.Count / 2) * 42));
                    }
                }
            }
            gi.BackColor = Color.Transparent;

            SetItemToolTip(gi);

            pnlGUI.Controls.Add(gi);

            label = null;
            // mTextLoc 0 means no label, and mLabel is then left null, which RemoveGuiItem checks
            // for.
            if (gi.mTextLoc != 0)
            {
                GuiPage page = gui.GetPageForRoomNr(mSelectedPageNr);

                int x = gi.Left + gi.Width / 2;
                int y = gi.Top + gi.Height / 2;

                // Used as 32×32 when reading the image size throws, for example when the button
                // has no image.
                int iHeight = 32;
                int iWidth = 32;

                try
                {
                    iHeight = gi.Image.Height;
                    iWidth = gi.Image.Width;
                }
                catch (Exception)
                { }

                label = new GuiLabel { AutoSize = true };

                if (gui.TDS == ProjectType.TDS_DOIP_SMART_GUI_PORTRAIT.GetHashCode() || gui.TDS == ProjectType.TDS_DOIP_CC_PORTRAIT.GetHashCode())
                {
                    label = new Label
                    {
                        AutoSize = true,
                        BackColor = Color.FromArgb(253, 248, 253),
                        ForeColor = Color.FromArgb(25, 28, 30),
                        TextAlign = ContentAlignment.MiddleCenter
                    };
                }
                else if (gui.TDS == ProjectType.TDS_DOIP_GUI_TOUCH_PORTRAIT.GetHashCode() || gui.TDS == ProjectType.TDS_DOIP_GUI_TOUCH_LANDSCAPE.GetHashCode())
                {
                    label = new GuiLabel { AutoSize = true, BackColor = Color.Transparent };
                    // On a dark page background, meaning a brightness below 0.5, the label
                    // switches to white text.
                    if (page.mBackColor.GetBrightness() < 0.5) label.ForeColor = Color.White;
                }
                else
                {
                    label = new GuiLabel { AutoSize = true, BackColor = Color.Transparent };
                }

                label.Text = gi.ButtonText;

                Font font = new Font("Arial", 13, FontStyle.Bold, GraphicsUnit.Pixel);

                label.Font = font;
                label.Size = label.PreferredSize;
                label.Update();

                int labelWidth = label.Size.Width;
                int labelHeight = label.Size.Height;

                int lx, ly;
                // The label position is measured from the button centre (x, y) with a 5 px gap: 1
                // puts it above, 2 right, 3 below, 4 left, and any other value centres it.
                // Example: centre (100, 100), a 32×32 icon and a 40×15 label in case 1 give lx 80
                // and ly 100 − 16 − 15 − 5 = 64.
                switch (gi.mTextLoc)
                {
                    case 1:
                        lx = x - (labelWidth / 2);
                        ly = y - iHeight / 2 - labelHeight - 5;
                        break;
                    case 2:
                        lx = x + iWidth / 2 + 5;
                        ly = y - (labelHeight / 2);
                        break;
                    case 3:
                        lx = x - (labelWidth / 2);
                        ly = y + iHeight / 2 + 5;
                        break;
                    case 4:
                        lx = x - iWidth / 2 - labelWidth - 5;
                        ly = y - (labelHeight / 2);
                        break;
                    default:
                        lx = x - (labelWidth / 2);
                        ly = y - (labelHeight / 2);
                        break;
                }
                label.Location = new Point(lx, ly);

                // The Tag links the label back to its button, so IconButtonLabel_MouseDown can act
                // on the button when the label is clicked.
                label.Tag = gi;
                label.MouseDown += IconButtonLabel_MouseDown;

                pnlGUI.Controls.Add(label);
            }
            gi.mLabel = label;

            // A preview opens when the button is default-open, a non-zero SelectedIcon is chosen,
            // and the button's icon matches it or is 0. It also opens when the button is
            // all-default-open and no icon is selected (SelectedIcon is 0).
            if ((gi.mDefaultOpen && ((gi.mIcon == SelectedIcon || gi.mIcon == 0) && SelectedIcon != 0)) || (gi.mAllDefaultOpen && SelectedIcon == 0))
            {
                AddGuiItemPopUp(gi);
            }
            gi.BringAllClassMembersToFront();
        }

        /// <summary>
        /// Creates a draggable preview panel that shows the button's hover text. It stores the
        /// panel in gi.mPopUpPreview so RemoveGuiItem can take it off the panel later.
        /// </summary>
        public void AddGuiItemPopUp(GuiButton gi)
        {
            string sug = GetGuiButtonToolStripText(gi);
            PopUpPreviewPanel popuppreview = new PopUpPreviewPanel(gi, sug);

            popuppreview.MouseDown += PopUpPreviewPanel_MouseDown;
            popuppreview.MouseMove += PopUpPreviewPanel_MouseMove;
            popuppreview.MouseUp += PopUpPreviewPanel_MouseUp;
            popuppreview.Cursor = Cursors.Hand;

            // A negative display X means no position is stored, so bounds are computed around the
            // button instead.
            if (gi.GetDisplayRect().X >= 0)
            {
                popuppreview.Bounds = gi.GetDisplayRect();
            }
            else
            {
                popuppreview.Bounds = getPopPanelBounds(gi);
            }

            int popupCorrection = gi.GetPopUpCorrection(GetActiveGui().mSkin);
            // The preview grows by twice the skin's correction and keeps its location. A 200×100
            // preview with correction 4 becomes 208×108.
            popuppreview.Bounds = new Rectangle(popuppreview.Bounds.X, popuppreview.Bounds.Y, popuppreview.Bounds.Width + popupCorrection * 2, popuppreview.Bounds.Height + popupCorrection * 2);
            
            gi.mPopUpPreview = popuppreview;
            pnlGUI.Controls.Add(popuppreview);
            popuppreview.BringToFront();
            gi.BringAllClassMembersToFront();
            // The panel is repainted after the z-order changes so the preview and the button
            // layering show at once.
            pnlGUI.PaintToBitmap(null, true);
            gi.Refresh();
        }

        public void RemoveGuiItem(GuiButton remove, bool definite)
        {
            DoipGuiTable gui = GetActiveGui();
            GuiPage page = gui.GetPageForRoomNr(mSelectedPageNr);

            if (!((gui.TDS == ProjectType.TDS_DOIP_SMART_GUI_PORTRAIT.GetHashCode() || gui.TDS == ProjectType.TDS_DOIP_CC_PORTRAIT.GetHashCode()) && gui.AutoGenerated))
                page.mItems.Remove(remove);

            pnlGUI.Controls.Remove(remove);

            if (remove.mLabel != null)
            {
                pnlGUI.Controls.Remove(remove.mLabel);
            }
            if (remove.mPopUpPreview != null)
            {
                pnlGUI.Controls.Remove(remove.mPopUpPreview);
            }
            if (definite)
            {
                if (gui.TDS == ProjectType.TDS_DOIP_SMART_GUI_PORTRAIT.GetHashCode() || gui.TDS == ProjectType.TDS_DOIP_CC_PORTRAIT.GetHashCode())
                {
                    if (gui.AutoGenerated)
                    {
                        mVisualiser.RemoveItemForAdres(remove.mFncSet.GetSourceAdres());
                        fillGUIPage();
                    }
                    else RecallGuiButtonsAfterRemove(gui.GetPageForRoomNr(mSelectedPageNr), mActiveButton);
                }
                else
                {
                    // This check reads mActiveButton, not the removed button, so
                    // SetActiveGuiButton must have run before a definite removal. Removing a video
                    // door phone button rebuilds the room list.
                    if ((mActiveButton.mFncSet.mFnc == (byte)Functions.TDS_ATMOSGEN_APPROACH) && (mActiveButton.mFncSet.Act == Actions.VIDEODOORPHONE))
                    {
                        BuildGuiRoomList();
                    }
                    // Keeps a room selected whenever any room exists.
                    if (cmbRooms.SelectedItem == null && cmbRooms.Items.Count > 0)
                        cmbRooms.SelectedItem = cmbRooms.Items[0];
                    pnlGUI.PaintToBitmap(null, true);
                }
            }
        }

        #endregion

        /// <summary>
        /// Returns null when nothing is selected. Callers such as AddGuiItem and RemoveGuiItem use
        /// the result directly and so need a selected GUI.
        /// </summary>
        public DoipGuiTable GetActiveGui()
        {
            if (ListGuitoolStripComboBox.SelectedItem == null)
                return null;
            return ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Guis[(((CmbObject)ListGuitoolStripComboBox.SelectedItem)).Index];
        }

        /// <summary>
        /// Each of these menu handlers imports images into the library folder named by its string.
        /// </summary>
        private void lightsToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            importGUIImagesFor("Lights");

        }

        private void devicesToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            importGUIImagesFor("Devices");

        }

        private void moodsToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            importGUIImagesFor("Moods");

        }

        private void motorsToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            importGUIImagesFor("Motors");

        }

        private void sensorToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            importGUIImagesFor("Sensors");
        }

        private void audioToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            importGUIImagesFor("Audio");
        }

        private void cameraURLToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            importGUIImagesFor("Urls");
        }

        /// <summary>
        /// Imports the chosen images into the given icon folder. The Motors folder also accepts
        /// "-opening" files; other folders accept only "-on" files. Each success flag is combined
        /// with &amp;=, so one failed file triggers the warning. Library duplicates are shown
        /// afterwards, and the icon lists are then rebuilt.
        /// </summary>
        private void importGUIImagesFor(string IconFolder)
        {

            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Multiselect = true;
            dialog.ShowHelp = true;
            if (IconFolder == "Motors")
                dialog.Filter = "CYLADEX GUI+ Images|*-on.gif;*-opening.gif";
            else
                dialog.Filter = "CYLADEX GUI+ Images|*-on.gif";

            if (dialog.ShowDialog() == DialogResult.OK)
            {
                // Cleared first, so the duplicates form lists only clashes from this import.
                mDuplicateGuiIcons.Clear();
                string onName = "";
                bool addSuccesfull = true;

                for (int i = 0; i < dialog.FileNames.Length; i++)
                {

                    onName = dialog.FileNames[i];
                    if (onName.EndsWith("-on.gif"))
                    {
                        // An "-on" image without its "-off" sibling is imported only if the user
                        // answers Yes. No is the default button, so pressing Enter skips the file.
                        if (File.Exists(onName.Replace("-on.gif", "-off.gif")))
                        {
                            addSuccesfull &= importGuiImageToLib(onName, false, IconFolder);
                        }
                        else
                        {
                            string message1 = "";
                            string message2 = "";
                            string message3 = "";
                            string message4 = "";
                            string message = message1 + "\n" + message2 + "\n" + message3 + "\n" + message4;
                            if (MessageBox.Show(message, 
                                "CYLADEX " + RsmPro.GetString("Domotic_System"),
                                MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                                addSuccesfull &= importGuiImageToLib(onName, false, IconFolder);
                        }
                    }
                    else if (onName.EndsWith("-opening.gif"))
                    {
                        // A motor set is imported only when all three sibling files exist;
                        // otherwise it is skipped without a message. It always goes to the Motors
                        // folder with the motor flag set.
                        if (File.Exists(onName.Replace("-opening.gif", "-opened.gif")) &&
                            File.Exists(onName.Replace("-opening.gif", "-closed.gif")) &&
                            File.Exists(onName.Replace("-opening.gif", "-closing.gif")))
                            addSuccesfull &= importGuiImageToLib(onName, true, "Motors");
                    }
                }

                if (!addSuccesfull)
                    TTMessageBox.Show("One or more images could not be added to the library.", MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);

                if (!mDuplicateGuiIcons.IsEmty())
                    ShowDuplicateGuiIconsForm(true);
                // The order matters: reload the icons, rebuild the image lists, point both list
                // views at mImg32, then refill the list.
                ReadGuiIcons();
                fillGuiIconImageLists();
                lsvGuiIcons.LargeImageList = mImg32;
                lsvGuiIcons.SmallImageList = mImg32;
                fillGuiIconList();
            }
        }

        /// <summary>
        /// Adds one image to the library unless it is already there. A duplicate reported by
        /// exception is recorded with its name cut at the last '-' ("lamp-on.gif" becomes "lamp")
        /// and still counts as success. Any other exception returns false.
        /// </summary>
        private bool importGuiImageToLib(string onName, bool motor, string IconFolder)
        {
            FileInfo info = new FileInfo(onName);
            try
            {
                if (!GuiImageLibrary.CheckImageInLibrary(info.DirectoryName, info.Name, motor, IconFolder))
                {
                    GuiImageLibrary.AddImageToLibrary(info.DirectoryName, info.Name, info.Name, motor, IconFolder, true);
                }
                return true; //Succes
            }
            catch (ImageExistInLibraryException)
            {
                mDuplicateGuiIcons.AddDuplicateImage(info.DirectoryName, info.Name.Substring(0, info.Name.LastIndexOf('-')), motor, IconFolder);
                return true; //Succes
            }
            catch (Exception)
            {
                return false; //Failed
            }
        }

        private void ShowDuplicateGuiIconsForm(bool IconImport)
        {
            // Shown modally, so the import finishes only after the user has dealt with the
            // duplicates.
            FormDuplicateImage f = new FormDuplicateImage(mDuplicateGuiIcons, IconImport);
            f.ShowDialog();
        }

        private void CopyGuitoolStripButton_Click(object sender, System.EventArgs e)
        {
            // The copy gets number 0 before it is added, so AddGUI gives it the next free number.
            // The combo is then searched by the copy's key, and properties open for the copy.
            DoipGuiTable gtrace = (DoipGuiTable)(ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Guis[(((CmbObject)ListGuitoolStripComboBox.SelectedItem)).Index]).Clone();
            gtrace.Address.mNr = 0;

            ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.AddGUI(gtrace);
            fillGuiList();
            foreach (CmbObject o in ListGuitoolStripComboBox.Items)
            {
                // The copy's Address hash code is the key compared with each combo item's Index.
                if (o.Index == gtrace.Address.GetHashCode())
                {
                    ListGuitoolStripComboBox.SelectedItem = o;
                    break;
                }
            }
            GuiProperties_Click(sender, e);
        }

        /// <summary>
        /// Creates a new GUI through FormNewGui. It snapshots the existing keys first so the new
        /// entry can be found and selected once the dialogs close. Cancelling FormNewGui returns
        /// before anything changes.
        /// </summary>
        private void NewGuitoolStripButton_Click(object sender, System.EventArgs e)
        {
            List<int> guiListNew = new List<int>();

            foreach (int key in ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Guis.Keys)
            {
                guiListNew.Add(key);
            }

            FormNewGui gui = new FormNewGui(ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable);

            gui.ShowDialog();

            if (gui.DialogResult != DialogResult.OK) // NO new GUI is Generate so no new TDS was added
                return;

            if (gui.mTDS == (int)ProjectType.TDS_DOIP_GUI || gui.mTDS == (int)ProjectType.TDS_DOIP_GUI_TOUCH_PORTRAIT || gui.mTDS == (int)ProjectType.TDS_DOIP_GUI_TOUCH_LANDSCAPE || gui.mTDS == (int)ProjectType.TDS_DOIP_CC_LANDSCAPE)
            {
                int cntGui = 0;
                int cntTouch = 0;
                int cntOpen = 0;
                int cntWeb = 0;
                int cntThird = 0;

                // Counts licenses by type string, and the counts are then reduced by the GUIs that
                // already use them.
                foreach (TTLicense lic in ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Licenties)
                {
                    switch (lic.GetLicType())
                    {
                        case "TDS15100":
                            cntGui++;
                            break;
                        case "TDS15104":
                            cntOpen++;
                            break;
                        case "TDS15105":
                            cntTouch++;
                            break;
                        case "TDS15111":
                            cntWeb++;
                            break;
                        case "TDS15132":
                            cntThird++;
                            break;
                    }
                }

                // A touch portrait GUI uses up a touch license. When none is left, it uses a GUI
                // license and an open license together. Example: touch 0, open 1, GUI 2 and one
                // existing touch GUI leave GUI 1 and open 0.
                foreach (DoipGuiTable g in ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GetFunctionList<DoipGuiTable>(Functions.GUI_CC, false).ToList().Select(x => x.Value))
                {
                    if (g.TDS == (int)ProjectType.TDS_DOIP_GUI) cntGui--;
                    else if (g.TDS == (int)ProjectType.TDS_DOIP_GUI_TOUCH_PORTRAIT)
                    {
                        if (cntTouch <= 0 && cntOpen > 0 && cntGui > 0)
                        {
                            cntGui--;
                            cntOpen--;
                        }
                        else
                            cntTouch--;
                    }
                }

                // After any of these messages, the method still goes on to the creation step
                // below.
                if (gui.mTDS == (int)ProjectType.TDS_DOIP_GUI_TOUCH_LANDSCAPE && cntWeb == 0)
                {
                    TTMessageBox.Show(RsmText.GetString("TDS15111_NEEDED"), MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                }
                else if (gui.mTDS == (int)ProjectType.TDS_DOIP_CC_LANDSCAPE && cntThird == 0)
                {
                    TTMessageBox.Show(RsmText.GetString("TDS15132_NEEDED"), MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                }
                else if (gui.mTDS == (int)ProjectType.TDS_DOIP_GUI && cntGui <= 0)
                {
                    TTMessageBox.Show(RsmText.GetString("TDS1500_NEEDED"), MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                }
                else if (gui.mTDS == (int)ProjectType.TDS_DOIP_GUI_TOUCH_PORTRAIT)
                {
                    if (cntTouch <= 0 && cntGui <= 0)
                    {
                        TTMessageBox.Show(RsmText.GetString("TDS1505_NEEDED"), MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                    }
                    else if (cntTouch <= 0 && cntOpen <= 0)
                    {
                        TTMessageBox.Show(RsmText.GetString("TDS1504_NEEDED"), MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                    }
                }


                // Landscape CC GUIs are built directly without a form. The other types in this
                // branch are set up in FormGui.
                if (gui.mTDS != (int)ProjectType.TDS_DOIP_CC_LANDSCAPE)
                {
                    FormGui f = new FormGui(this, gui.mTDS);
                    f.ShowDialog();
                }
                else
                {
                    CreateGuiForOpenDoip();
                }
            }
            else if (gui.mTDS == (int)ProjectType.TDS_DOIP_CC_PORTRAIT)
            {
                // mManual chooses between manual setup in FormSmartGui and a build from rooms.
                if (gui.mManual)
                {
                    FormSmartGui f = new FormSmartGui(this);
                    f.ShowDialog();
                }
                else
                {
                    Create_ATMOS_BasedOnRooms();
                }
            }

            fillGuiList();

            //select New Gui
            if (ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Guis.Count > 0)
            {
                // Starts from the first key and picks the first key missing from the snapshot. If
                // nothing was added, the first GUI stays selected, and Saved is still cleared
                // whenever any GUI exists.
                int selectGui = ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Guis.Keys[0];
                foreach (int key in ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Guis.Keys)
                {
                    if (!guiListNew.Contains(key))
                    {
                        selectGui = key;
                        break;
                    }
                }
                foreach (CmbObject o in ListGuitoolStripComboBox.Items)
                {
                    if (o.Index == selectGui)
                    {
                        ListGuitoolStripComboBox.SelectedItem = o;
                        break;
                    }
                }
                Saved = false;
            }
        }

        /// <summary>
        /// Opens FormSmartGui for portrait smart and CC GUIs and FormGui for all others, passing
        /// the selected table entry and its key. The rooms, layout, GUI list and pages are then
        /// rebuilt, and Saved is cleared however the dialog was closed.
        /// </summary>
        private void GuiProperties_Click(object sender, EventArgs e)
        {
            if ((ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Guis[((CmbObject)ListGuitoolStripComboBox.SelectedItem).Index].TDS == ProjectType.TDS_DOIP_SMART_GUI_PORTRAIT.GetHashCode() || ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Guis[((CmbObject)ListGuitoolStripComboBox.SelectedItem).Index].TDS == ProjectType.TDS_DOIP_CC_PORTRAIT.GetHashCode()))
            {
                FormSmartGui f = new FormSmartGui(ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Guis[((CmbObject)ListGuitoolStripComboBox.SelectedItem).Index], this, ((CmbObject)ListGuitoolStripComboBox.SelectedItem).Index);
                f.ShowDialog();
            }
            else
            {
                FormGui f = new FormGui(ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Guis[((CmbObject)ListGuitoolStripComboBox.SelectedItem).Index], this, ((CmbObject)ListGuitoolStripComboBox.SelectedItem).Index);
                f.ShowDialog();
            }

            BuildGuiRoomList();
            InitGuiLayOut();
            fillGuiList();
            fillGUIPages();
            Saved = false;
        }

        /// <summary>
        /// Refreshes icons, rooms, layout, pages and the icon list for the newly selected GUI.
        /// Landscape CC GUIs have properties, copy and editing disabled, with the icon panel and
        /// page arrows hidden. Any other type turns them all back on.
        /// </summary>
        private void ListGuitoolStripComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetDefaultGuiIcons();
            BuildGuiRoomList();
            InitGuiLayOut();
            fillGUIPages();
            fillGuiIconList();
            rdbLight.Checked = true;

            // disable all functions for CCAN Gui 
            if (ListGuitoolStripComboBox.SelectedItem != null)
            {
                CmbObject selectedComboboxItem = ListGuitoolStripComboBox.SelectedItem as CmbObject;
                if (selectedComboboxItem == null) return;

                DoipGuiTable g = ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Guis[selectedComboboxItem.Index];
                if (g == null) return;

                if (g.TDS == ProjectType.TDS_DOIP_CC_LANDSCAPE.GetHashCode())
                {
                    GuiPropertiestoolStripButton.Enabled = false;
                    CopytoolStripButton2.Enabled = false;
                    spcGuisoft.Enabled = false;
                    pnlGuiIcons.Visible = false;
                    btnRight.Visible = false;
                    btnLeft.Visible = false;
                    fillGUIPage();
                }
                else
                {
                    GuiPropertiestoolStripButton.Enabled = true;
                    CopytoolStripButton2.Enabled = true;
                    spcGuisoft.Enabled = true;
                    pnlGuiIcons.Visible = true;
                    btnRight.Visible = true;
                    btnLeft.Visible = true;
                }
            }
        }
    }
}
