/*
 * Builds the GUI editor's screens from the DoIP table: it fills the GUI selector, lays out the
 * editing surface and its page buttons for the active GUI, and places the selected page's items on
 * that surface. Control runs from fillGuiList to fillGUIPages, which builds mPageButtons and then
 * calls SetActivePage, which stores mSelectedPageNr and calls fillGUIPage to draw the items.
 * SelectedIcon filters the items drawn, the room item list and the icon library lists. Other
 * helpers compute the usable content size and snap points to the raster and angles to ANGLE_SNAP
 * steps.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using be.cyladex.guitable.guitable;
using be.cyladex.nbtbase.WorkspaceContext;
using be.cyladex.nbtfile.doip;
using be.cyladex.nbtfile.doip.Extensions;

namespace be.cyladex.nbtbase.forms
{
#pragma warning disable 618
    partial class FormMain
    {
        /// <summary>
        /// Rebuilds the GUI combo box and the "select active GUI" submenu from every GUI
        /// description in the DoIP table, then enables or disables the GUI tools depending on
        /// whether any GUI exists.
        /// </summary>
        private void fillGuiList()
        {
            // The previous selection is saved before the combo is cleared so it can be restored
            // once the list is rebuilt.
            int index = ListGuitoolStripComboBox.SelectedIndex;
            ListGuitoolStripComboBox.Items.Clear();
            selectActiveGUIToolStripMenuItem.DropDownItems.Clear();
            // ToList takes a snapshot, so the loop does not enumerate the table's collection
            // directly while the controls are being filled.
            foreach (var gui in ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GetFunctionList<DoipGuiTable>(constants.Functions.GuiDescription, false).ToList().Select(x => x.Value))
            {
                string name = $"TDS{gui.TDS}: {gui.GetName()}";
                // The combo entry carries the address hash rather than a list position, and the
                // other methods look up the active GUI with it as a key in Guis.
                ListGuitoolStripComboBox.Items.Add(new classes.CmbObject(gui.Address.GetHashCode(), name));
                ToolStripMenuItem toolStripMenuItem = new ToolStripMenuItem(gui.GetName(), null, ActiveGuiMenuItem_Clicked);

                // Unlike the combo entry, the menu item's Tag holds the GUI's position inside
                // Guis, which ActiveGuiMenuItem_Clicked receives.
                toolStripMenuItem.Tag = ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Guis.IndexOfValue(gui);
                selectActiveGUIToolStripMenuItem.DropDownItems.Add(toolStripMenuItem);
            }

            // With no GUIs left, the else branch also removes the page buttons and the drawn
            // items, so nothing from a deleted GUI stays on screen.
            if (ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Guis.Count > 0)
            {
                ListGuitoolStripComboBox.Enabled = true;
                GuiPropertiestoolStripButton.Enabled = true;
                DeleteGuitoolStripButton.Enabled = true;
                spcGuisoft.Enabled = true;
                selectActiveGUIToolStripMenuItem.Enabled = true;

                DeleteGuiToolStripMenuItem.Enabled = true;
                EditGuiToolStripMenuItem.Enabled = true;
            }
            else
            {
                // Page buttons are only detached from the panel here; the RadioButton objects are
                // dropped when the list is cleared.
                foreach (RadioButton b0 in mPageButtons)
                {
                    pnlGuiWithIconsRooms.Controls.Remove(b0);
                }

                mPageButtons.Clear();

                pnlGUI.Controls.Clear();

                ListGuitoolStripComboBox.Enabled = false;
                GuiPropertiestoolStripButton.Enabled = false;
                DeleteGuitoolStripButton.Enabled = false;

                selectActiveGUIToolStripMenuItem.Enabled = false;

                DeleteGuiToolStripMenuItem.Enabled = false;
                EditGuiToolStripMenuItem.Enabled = false;

                spcGuisoft.Enabled = false;
            }

            // If the rebuilt list is shorter than before, for example after a delete, setting the
            // old index throws and the exception is swallowed, so the combo simply keeps no
            // selection.
            if (index != -1)
                try { ListGuitoolStripComboBox.SelectedIndex = index; } catch (Exception) { }
        }

        /// <summary>
        /// Lays out the editor for the active GUI in one of three layouts: floor-plan based, TDS
        /// 15101/15102, or TDS 15132. It creates the page buttons for the first two and then
        /// selects the first page, which draws it through SetActivePage and fillGUIPage.
        /// </summary>
        private void fillGUIPages()
        {
            pnlGuiWithIconsRooms.Location = new System.Drawing.Point(0, 0);

            //verwijder tegenwoordige pagebuttons
            foreach (RadioButton b0 in mPageButtons)
            {
                pnlGuiWithIconsRooms.Controls.Remove(b0);
            }

            mPageButtons.Clear();

            //geselecteerde gui
            DoipGuiTable g = GetActiveGui();

            // Without an active GUI, the method selects the combo's first entry when there is one
            // and returns without building a layout; with an empty combo it hides the whole
            // editing panel.
            if (g == null)
            {
                if (ListGuitoolStripComboBox.Items.Count > 0)
                {
                    ListGuitoolStripComboBox.SelectedIndex = 0;
                }
                else
                {
                    pnlGuiWithIconsRooms.Visible = false;
                }
                return;
            }

            pnlGuiWithIconsRooms.Visible = true;

            // The floor-plan layout uses the GUI's own pixel size: the outer panel adds 77 px in
            // width and 65 px in height for the page-button row and margins, and the screen panel
            // sits at (67, 55) inside it.
            if (g.IsFloorPlanBased())
            {
                tstGuiRaster.Visible = true;

                pnlGuiWithIconsRooms.Size = new System.Drawing.Size(g.mGuiDescription.mWidth + 57 + 20, g.mGuiDescription.mHeight + 45 + 20);
                pnlGuiScreen.Size = new System.Drawing.Size(g.mGuiDescription.mWidth, g.mGuiDescription.mHeight);

                pnlGuiScreen.Left = 67;
                pnlGuiScreen.Top = 55;

                vScrollBar1.Maximum = pnlGuiWithIconsRooms.Height;
                hScrollBar1.Maximum = pnlGuiWithIconsRooms.Width;

                RecalculateScrollbars();

                int width = 0;
                int inaccessHeight = 0;
                int left = 0;
                int top = 0;

                // The inaccessible rectangles are rebuilt for every layout; fillGUIPage later
                // paints them in the page colour and stacks them above the drawing surface.
                RechtHoeken = new List<gui.InAccessiblePanel>();

                //raster op de pmGUI instellen
                pnlGUI.RasterVisible = tsbShowRaster.Checked;
                tsnInterval.Value = pnlGUI.Interval;
                tsnOffsetX.Value = pnlGUI.OffsetX;
                tsnOffsetX.Maximum = pnlGUI.Interval - 1;
                tsnOffsetY.Value = pnlGUI.OffsetY;
                tsnOffsetY.Maximum = pnlGUI.Interval - 1;

                //skin van de guitable analyseren
                switch (g.mSkin)
                {
                    // Skin 0x01 reserves a top bar and a 67 px left strip. For an 800x480 GUI the
                    // drawing surface is 733x428 at (67, 52), or 733x404 at (67, 76) in
                    // fullscreen.
                    case 0x01: //iPC skin
                        width = g.mGuiDescription.mWidth - 67;
                        inaccessHeight = g.mGuiDescription.mHeight - 52;
                        left = 67;
                        top = 52;

                        // Fullscreen only deepens the top bar; the left strip stays 67 px wide.
                        if (g.mFullscreen)
                        {
                            inaccessHeight = g.mGuiDescription.mHeight - 76;
                            top = 76;
                        }

                        RechtHoeken.Add(new gui.InAccessiblePanel(true, false, new System.Drawing.Rectangle(0, 0, g.mGuiDescription.mWidth, top)));
                        RechtHoeken.Add(new gui.InAccessiblePanel(false, false, new System.Drawing.Rectangle(0, top, left, inaccessHeight)));
                        break;
                    // Skin 0x02 keeps the full width and reserves a 45 px top bar (69 px in
                    // fullscreen) plus a 188x188 square in the bottom-right corner.
                    case 0x02: //Tablet skin
                        width = g.mGuiDescription.mWidth;
                        inaccessHeight = g.mGuiDescription.mHeight - 45;
                        left = 0;
                        top = 45;

                        if (g.mFullscreen)
                        {
                            inaccessHeight = g.mGuiDescription.mHeight - 69;
                            top = 69;
                        }

                        RechtHoeken.Add(new gui.InAccessiblePanel(true, false, new System.Drawing.Rectangle(0, 0, g.mGuiDescription.mWidth, top)));
                        RechtHoeken.Add(new gui.InAccessiblePanel(false, true, new System.Drawing.Rectangle(g.mGuiDescription.mWidth - 188, g.mGuiDescription.mHeight - 188, 188, 188)));

                        // TDS 15111 also reserves a 300 px left strip, so an 800 px wide GUI keeps
                        // 500 px of drawing width starting at x = 300.
                        if (g.TDS == 15111)
                        {
                            RechtHoeken.Add(new gui.InAccessiblePanel(false, false, new System.Drawing.Rectangle(0, top, 300, g.mGuiDescription.mHeight - top)));
                            left = 300;
                            width = g.mGuiDescription.mWidth - left;
                        }

                        break;
                }

                // An unknown skin value leaves left, top, width and height at zero, which gives
                // the drawing surface zero size.
                pnlGUI.Left = left;
                pnlGUI.Top = top;
                pnlGUI.Size = new System.Drawing.Size(width, inaccessHeight);

                // A button is created for every page, but only the first nbBtnsHorizontal are
                // placed on the panel; the rest are shown later by AddPageButtons when the row is
                // scrolled.
                foreach (GuiPage p in g.mPages)
                {
                    RadioButton rdb = new RadioButton();
                    rdb.Appearance = Appearance.Button;
                    rdb.AutoCheck = true;
                    rdb.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                    rdb.Text = p.mName;
                    rdb.Tag = p.GetIndex();
                    rdb.Click += PageButton_Click;

                    mPageButtons.Add(rdb);
                }

                //pagebuttons instellen...
                btnRight.Location = new System.Drawing.Point(g.mGuiDescription.mWidth + 10, 0);
                // Each page button needs about 180 px beside a 114 px margin. For a 1024 px wide
                // GUI this gives (1024 - 114) / 180 = 5 buttons, and there is always at least one.
                int nbBtnsHorizontal = (g.mGuiDescription.mWidth - 114) / 180;
                if (nbBtnsHorizontal < 1) { nbBtnsHorizontal = 1; }

                int numx = mPageButtons.Count;
                // The count is capped at the number of pages, so with 3 pages and room for 5 only
                // 3 slots are used and every button stays visible.
                if (nbBtnsHorizontal > numx) { nbBtnsHorizontal = numx; }
                mLeftPage = 0;
                mNumberPages = nbBtnsHorizontal;

                // Each slot gets its share of the remaining width after 2 px gaps: for 1024 px and
                // 5 slots, (910 - 12) / 5 = 179.6, which is truncated to 179 px.
                float width1 = (g.mGuiDescription.mWidth - 114 - 2 * (nbBtnsHorizontal + 1)) / (float)nbBtnsHorizontal;

                foreach (RadioButton rdb in mPageButtons)
                {
                    int a = mPageButtons.IndexOf(rdb);
                    rdb.Size = new System.Drawing.Size((int)width1, 45);
                    // Button a is placed at x = 126 + 181 * a when the width is 179, so the second
                    // button starts at 307.
                    if (a < nbBtnsHorizontal)
                    {
                        rdb.Location = new System.Drawing.Point(126 + (int)(width1) * a + 2 * a, 0);
                        pnlGuiWithIconsRooms.Controls.Add(rdb);
                        rdb.BringToFront();
                    }
                }
            }
            else if (g.TDS == 15101 || g.TDS == 15102)
            {
                // The TDS 15101/15102 layout has a fixed 270x500 screen, no raster, no horizontal
                // scrolling, and shows one page button at a time between btnLeft and btnRight.
                tstGuiRaster.Visible = false;

                RechtHoeken = new List<gui.InAccessiblePanel>();

                //raster op de pmGUI instellen
                pnlGUI.RasterVisible = false;

                pnlGuiWithIconsRooms.Size = new System.Drawing.Size(367 + 10, 635 + 30);
                pnlGuiScreen.Size = new System.Drawing.Size(270, 500);
                pnlGuiScreen.Left = 67;
                pnlGuiScreen.Top = 55;

                pnlGUI.Left = 0;
                pnlGUI.Top = 0;
                pnlGUI.Width = pnlGuiScreen.Width;
                pnlGUI.Height = pnlGuiScreen.Height;

                vScrollBar1.Maximum = pnlGuiWithIconsRooms.Height;
                hScrollBar1.Maximum = 0;

                RecalculateScrollbars();

                int nbBtnsHorizontal = 1;
                int numx;
                if (g.AutoGenerated) //gebruik de format selecteor
                {
                    new screentables.ScreenBuilder().CheckScreenTable(g, ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable);
                    mVisualiser = new screentables.ScreenVisualiser(ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable, x => ProsoftWorkspaceContext.Current.TranslationResourceService.GetResourceManager(x));
                    mVisualiser.init(g); //dit wordt eerst gebruikt om de rooms te krijgen.

                    foreach (screentables.RoomVisual r in mVisualiser.Rooms)
                    {
                        if (r.RoomVisible)
                        {
                            Add_iSGUI_PageButton(r.RoomName, r.GetRoomNr());
                        }
                    }
                }
                else
                {
                    foreach (GuiPage p in g.mPages)
                    {
                        Add_iSGUI_PageButton(p.mName, p.GetIndex());
                    }
                }

                //pagebuttons instellen...
                nbBtnsHorizontal = 1;

                numx = mPageButtons.Count;
                // With no page buttons the method returns before SetActivePageByIndex, so
                // mSelectedPageNr is left as it was.
                if (numx == 0) { return; }
                if (nbBtnsHorizontal > numx) { nbBtnsHorizontal = numx; }
                mLeftPage = 0;
                mNumberPages = nbBtnsHorizontal;

                // Only the first button is put on the panel, and btnRight is moved to sit 5 px
                // after its right edge.
                RadioButton rdb1 = mPageButtons[0];
                rdb1.Location = new System.Drawing.Point(btnLeft.Right + 5, 0);
                pnlGuiWithIconsRooms.Controls.Add(rdb1);
                rdb1.BringToFront();
                btnRight.Location = new System.Drawing.Point(rdb1.Right + 5,0);
            }
            else if (g.TDS == 15132)
            {
                //geen menu rondom want da's via openDoip
                pnlGuiWithIconsRooms.BackColor = System.Drawing.Color.Transparent;
                // TDS 15132 gets a fixed, transparent frame with no page buttons and no raster.
                pnlGuiWithIconsRooms.Size = new System.Drawing.Size(800, 400);
                pnlGuiScreen.Size = new System.Drawing.Size(770, 450);
                pnlGuiScreen.Left = 67;
                pnlGuiScreen.Top = 55;

                pnlGUI.Left = 0;
                pnlGUI.Top = 0;
                pnlGUI.Width = pnlGuiScreen.Width;
                pnlGUI.Height = pnlGuiScreen.Height;
                pnlGUI.RasterVisible = false;
                tstGuiRaster.Visible = false;
                vScrollBar1.Maximum = pnlGuiWithIconsRooms.Height;
                hScrollBar1.Maximum = 0;
                // Returning here skips page selection; fillGUIPage shows only a placeholder text
                // for this TDS.
                return;
            }

            SetActivePageByIndex(0);
        }

        /// <summary>
        /// Creates a 146x45 button-style radio button for one room or page of a TDS 15101/15102 GUI
        /// and appends it to mPageButtons without putting it on the panel; fillGUIPages and
        /// AddPageButtons position it later.
        /// </summary>
        private void Add_iSGUI_PageButton(string name, int roomnr)
        {
            System.Windows.Forms.RadioButton rdb = new System.Windows.Forms.RadioButton();
            rdb.Text = name;
            rdb.Appearance = System.Windows.Forms.Appearance.Button;
            rdb.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // The Tag holds the room number or page index, which SetActivePage copies into
            // mSelectedPageNr.
            rdb.Tag = roomnr;

            mPageButtons.Add(rdb); rdb.Size = new System.Drawing.Size(146, 45);
        }

        // pmPages liggen niet meer op pmGUI, maar pmGUI is een scherm met components daarop.
        internal void fillGUIPage()
        {
            //actieve GUI opvragen
            DoipGuiTable g = ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Guis[((classes.CmbObject)ListGuitoolStripComboBox.SelectedItem).Index];

            #region opendoipGui
            // The TDS 15132 GUI gets no items: the surface is cleared and a fixed-width
            // explanatory label is shown instead.
            if (g.TDS == 15132)
            {
                pnlGUI.Image = null;
                pnlGUI.BackColor = System.Drawing.Color.FromArgb(255, 251, 255);
                pnlGUI.Controls.Clear();
                pnlGuiScreen.BackColor = System.Drawing.Color.FromArgb(255, 251, 255);
                pnlGuiScreen.Controls.Clear();

                System.Windows.Forms.Label lbl = new System.Windows.Forms.Label();
                lbl.BackColor = System.Drawing.Color.FromArgb(253, 248, 253);
                lbl.ForeColor = System.Drawing.Color.FromArgb(25, 28, 30);
                lbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                lbl.Font = new System.Drawing.Font("Arial", 13f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
                lbl.AutoSize = true;
                lbl.MaximumSize = new System.Drawing.Size(620, 0);
                lbl.Location = new System.Drawing.Point(50, 25);
                // The resource text stores line breaks as a literal backslash-n sequence, which is
                // replaced with real newlines; a missing resource leaves the label text null.
                lbl.Text = RsmText.GetString("OpenDoIPPlaceholderExplanation")?.Replace("\\n", Environment.NewLine);
                lbl.Update();
                pnlGuiScreen.Controls.Add(lbl);
                pnlGUI.Refresh();
                return;
            }
            #endregion

            pnlGuiScreen.Visible = true;

            // When no page is selected yet, the first page is selected once. The flag stops the
            // nested fillGUIPage call, made through SetActivePage, from trying the same jump again
            // if the page number stays -1, so the recursion stops after one level.
            if (mSelectedPageNr == -1 && !mForcedJumpToFirstPage)
            {
                //Is er nog geen pageNr geselecteerd dan eerste pageNr selecteren
                if (mPageButtons.Count > 0)
                {
                    mForcedJumpToFirstPage = true;
                    SetActivePageByIndex(0);
                }
                else
                {
                    return;
                }
            }
            // The flag is reset on every pass, so the automatic jump can happen again the next
            // time no page is selected.
            mForcedJumpToFirstPage = false;
            if (mSelectedPageNr >= 0)
            {
                pnlGUI.Controls.Clear();

                pnlGuiScreen.Controls.Clear();
                // pnlGUI is added back after the screen panel is cleared, so the surface always
                // sits under pnlGuiScreen before items and inaccessible panels are added.
                pnlGuiScreen.Controls.Add(pnlGUI);

                // The selected page number is used as a room number to find the page.
                GuiPage gp = g.GetPageForRoomNr(mSelectedPageNr);
                pnlGUI.mTDS = g.TDS;

                #region iscgui floorplan

                if (g.IsFloorPlanBased())
                {
                    // mInitPanel is true only while the stored items are being added, and is set
                    // back to false after the loop.
                    pnlGUI.mInitPanel = true;
                    System.Drawing.Image img = gp.GetImage();
                    pnlGUI.Image = img;
                    pnlGUI.BackColor = gp.mBackColor;
                    pnlGUI.AllowDrop = true;

                    foreach (gui.InAccessiblePanel p in RechtHoeken)
                    {
                        p.SetPageColor(gp.mBackColor);
                        pnlGuiScreen.Controls.Add(p);
                        p.BringToFront();
                    }

                    foreach (GuiButton gb in gp.mItems)
                    {
                        // The icon filter shows an item when it matches the selected icon type,
                        // when the item's type is 0, or when SelectedIcon is 0, which shows every
                        // type.
                        if (gb.mIcon == SelectedIcon || gb.mIcon == 0 || SelectedIcon == 0)
                        {
                            // An item without its own image that should show one gets the default
                            // icon for its type and is resized to that image.
                            if (gb.Image == null && gb.mShowImage)
                            {
                                GuiIcon gi = imgDefaultIcons[gb.mIcon];
                                gb.Size = gi.mImage.Size;
                                gb.SetImage(gi);
                            }
                            AddGuiItem(gb);
                            addEventListeners(gb);
                        }
                    }
                    pnlGUI.mInitPanel = false;
                }
                #endregion

                #region iSGUi autogenerated 16:9/4:3
                else
                {
                    pnlGUI.Image = null;
                    pnlGUI.BackColor = System.Drawing.Color.FromArgb(255, 251, 255);
                    pnlGuiScreen.BackColor = gp.mBackColor;
                    pnlGUI.AllowDrop = true;

                    if (g.AutoGenerated)
                    {
                        mVisualiser.Icon = SelectedIcon;
                        mVisualiser.SetRoom(mSelectedPageNr);

                        foreach (screentables.ItemVisual f in mVisualiser.Items)
                        {
                            if (f.Visible == true)
                            {
                                GuiButton gb = new GuiButton(new classes.TTFncSet(f.GetAdres().mFnc, f.GetAdres().mNr, f.GetAdres().CentralUnit, 0, 0, 0), SelectedIcon, f.ItemName, f.ItemToolTip);
                                gb.AutoGenerated = true;
                                gb.mReadOnly = f.ReadOnly;
                                gb.SetProtectionID(f.PwdProtect);
                                // Function 216 items with the door-phone query-image action get
                                // their target from the URL of the video door phone device at the
                                // item's source address.
                                if (gb.mFncSet.mFnc == 216 && gb.mFncSet.Act == constants.Actions.DoorPhoneQueryImage)
                                {
                                    //zoek de house unit adres
                                    gb.mTarget = ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GetDevice<TTVideoDoorPhone>(gb.mFncSet.GetSourceAdres(), false).Url;
                                }
                                gb.mTextLoc = 5;
                                Add_iSGUI_ItemButton(gb);
                            }
                        }
                    }
                    else
                    {
                        foreach (GuiButton gb in gp.mItems)
                        {
                            Add_iSGUI_ItemButton(gb);
                        }
                    }
                }
                #endregion

                pnlGUI.Refresh();
            }

            if (cmbRooms.SelectedItem == null && cmbRooms.Items.Count > 0)
            {
                cmbRooms.SelectedItem = cmbRooms.Items[0];
            }
        }
        /// <summary>
        /// Adds one item to the non-floor-plan surface under the same icon filter as the floor-plan
        /// path, and also routes clicks on the item's label to IconButton_MouseDown.
        /// </summary>
        private void Add_iSGUI_ItemButton(GuiButton gb)
        {
            if (gb.mIcon == SelectedIcon || gb.mIcon == 0 || SelectedIcon == 0)
            {
                AddGuiItem(gb);
                addEventListeners(gb);
                gb.mLabel.MouseClick += IconButton_MouseDown;
                // The label's Tag points back to its GuiButton so the click handler can find the
                // item.
                gb.mLabel.Tag = gb;
                return;
            }
        }
        /// <summary>
        /// Turns a vertical drop position into a slot number for the item's address in the
        /// visualiser, then redraws the page so the new order appears.
        /// </summary>
        private void Add_iSGUI_ItemButton(GuiButton gb, int y)
        {
            // Slots are 32 px high below a 25 px header: y = 25 gives 1, y = 57 gives 2, and
            // anything above 25 gives 0.
            int number = ((y - 25) / 32) + 1;
            if (y < 25)
                number = 0;

            mVisualiser.SetIndexForAdres(gb.mFncSet.GetSourceAdres(), number);
            fillGUIPage();
        }



        //Filling
        /// <summary>
        /// Vult de lijst met items van de geselecteerde room
        /// </summary>
        private void fillGuiItemsList()
        {
            // The list is cleared here for both paths, since the filtered overload only appends.
            lsvGuiRoomItems.Items.Clear();
            // SelectedIcon 0 lists every item of the selected room; any other value goes to the
            // overload, which lists only items of that icon type.
            if (SelectedIcon == 0)
            {
                if (cmbRooms.SelectedItem != null)
                {
                    foreach (GuiButton gb in ((GuiRoom)cmbRooms.SelectedItem).Items)
                    {
                        ListViewItem item = new ListViewItem(gb.mDisplayName);
                        item.Tag = gb;
                        item.ImageIndex = gb.mIcon;
                        // Icon 4 items without a motor function set use image 8 instead of image
                        // 4.
                        if (gb.mIcon == 4 && !gb.mFncSet.IsMotorFunctionSet)
                            item.ImageIndex = 8;//tuimotorsetting
                        lsvGuiRoomItems.Items.Add(item);
                    }
                }
            }
            else
            {
                fillGuiItemsList(SelectedIcon);
            }
        }

        /// <summary>
        /// Lists only the selected room's items whose icon equals guiIcon, with no effect when no
        /// room is selected.
        /// </summary>
        private void fillGuiItemsList(int guiIcon)
        {
            if (cmbRooms.SelectedItem == null)
            {
                return;
            }

            foreach (GuiButton gb in ((GuiRoom)cmbRooms.SelectedItem).Items)
            {
                if (gb.mIcon == guiIcon) //Lijst  wordt alleen gevuld met geselecteerde icoontjes
                {
                    ListViewItem item = new ListViewItem(gb.mDisplayName);
                    item.Tag = gb;
                    item.ImageIndex = guiIcon;

                    //corrigeer enkele beelden
                    if (gb.mIcon == 4 && !gb.mFncSet.IsMotorFunctionSet)
                        item.ImageIndex = 8;
                    // Some icon numbers are shown with a different image: 10 uses 5, 8 uses 2, and
                    // function 216 with action 218 uses 9, which overrides the earlier
                    // corrections.
                    if (gb.mIcon == 10)
                        item.ImageIndex = 5; //logic
                    if (gb.mIcon == 8)
                        item.ImageIndex = 2; //thermo
                    if (gb.mFncSet.mFnc == 216 && (int)gb.mFncSet.Act == 218)
                        item.ImageIndex = 9; //domophone

                    lsvGuiRoomItems.Items.Add(item);
                }
            }
        }

        /// <summary>
        /// Renders every icon in mGuiIcons into a 64x64 bitmap and adds it to both image lists, in
        /// the same order as mGuiIcons.Values, so a position in that collection is also the item's
        /// ImageIndex.
        /// </summary>
        private void fillGuiIconImageLists()
        {
            // The old lists are disposed before being replaced, so calling this again does not
            // keep the previous image handles.
            mImg64?.Dispose();
            mImg32?.Dispose();
            mImg64 = new ImageList();
            mImg32 = new ImageList();

            mImg64.ImageSize = new System.Drawing.Size(64, 64);
            mImg32.ImageSize = new System.Drawing.Size(32, 32);

            foreach (GuiIcon gi in mGuiIcons.Values)
            {
                PictureBox pb = new PictureBox();
                pb.Size = new System.Drawing.Size(64, 64);
                pb.Image = gi.mImage;
                pb.BackColor = System.Drawing.Color.Transparent;

                // Icons no larger than 64x64 are centred at their own size; larger ones are zoomed
                // to fit the 64 px box.
                if (gi.mImage.Height < 65 && gi.mImage.Width < 65)
                {
                    pb.SizeMode = PictureBoxSizeMode.CenterImage;
                }
                else
                {
                    pb.SizeMode = PictureBoxSizeMode.Zoom;
                }
                System.Drawing.Bitmap b = new System.Drawing.Bitmap(64, 64);
                // MakeTransparent without arguments treats the colour of the bottom-left pixel as
                // transparent.
                pb.DrawToBitmap(b, pb.Bounds); b.MakeTransparent();
                pb.Dispose();
                // The same bitmap goes into both lists, and the 32 px list scales it to its own
                // image size.
                mImg64.Images.Add(b); mImg32.Images.Add(b);
            }
        }

        /// <summary>
        /// Fills the icon library view for the selected icon type. It does nothing unless the
        /// combo's selected GUI still exists in Guis, because the filtered overload indexes Guis
        /// with that key.
        /// </summary>
        private void fillGuiIconList()
        {
            if (ListGuitoolStripComboBox.SelectedItem == null || !ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Guis.ContainsKey(((classes.CmbObject)ListGuitoolStripComboBox.SelectedItem).Index)) return;
            this.Cursor = Cursors.WaitCursor;

            lsvGuiIcons.Clear();

            // Combo position p maps to icon type p + 1, and position 7 (type 8) is treated as type
            // 0, which lists every icon.
            int guiIcon = cmbIconsLib.SelectedIndex + 1;

            if (guiIcon == 8)
                guiIcon = 0;

            if (guiIcon == 0)
            {
                bool show = true;

                for (int i = 0; i < mGuiIcons.Values.Count; i++)
                {

                    if (mGuiIcons.Values[i].mAnimated == false || show)
                    {
                        ListViewItem item = new ListViewItem(mGuiIcons.Values[i].mName);
                        item.Tag = mGuiIcons.Values[i];
                        // The item's ImageIndex is its position in mGuiIcons.Values, which matches
                        // the order used by fillGuiIconImageLists.
                        item.ImageIndex = i;
                        lsvGuiIcons.Items.Add(item);
                    }
                }
            }
            else
            {
                fillGuiIconList(guiIcon);
            }

            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Lists only icons of type guiIcon. For TDS 15101/15102 GUIs, animated icons are left out.
        /// </summary>
        private void fillGuiIconList(int guiIcon)
        {
            int index = -1;

            bool show = true;

            if (ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Guis[((classes.CmbObject)ListGuitoolStripComboBox.SelectedItem).Index].TDS == 15101
                || ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Guis[((classes.CmbObject)ListGuitoolStripComboBox.SelectedItem).Index].TDS == 15102)
            {
                show = false;
            }

            foreach (GuiIcon gi in mGuiIcons.Values)
            {
                index++;

                if (gi.mIcon == guiIcon && (gi.mAnimated == false || show))  //gelijk aan gezochte guiIcon NR?
                {
                    ListViewItem item = new ListViewItem(gi.mName);
                    item.Tag = gi;
                    // index is counted over all icons, including skipped ones, so it keeps
                    // pointing at the matching image in the lists.
                    item.ImageIndex = index;
                    lsvGuiIcons.Items.Add(item);
                }
            }
        }

        /// <summary>
        /// Selects the page button at the given position; an empty or too-short button list is
        /// ignored through the swallowed out-of-range exception.
        /// </summary>
        private void SetActivePageByIndex(int pagebuttonIndex)
        {
            try
            {
                SetActivePage(mPageButtons[pagebuttonIndex]);
            }
            catch (ArgumentOutOfRangeException) { }
        }

        /// <summary>
        /// Stelt de Geselecteerde pmpage in
        /// </summary>
        /// <param name="btn">De geselecteerde radioButton\</param>
        private void SetActivePage(RadioButton btn)
        {
            //TryCatch omwille van forms die niet geselecteerd kunnen worden
            try
            {
                DoipGuiTable gui = GetActiveGui();
                if (gui.IsFloorPlanBased())
                {
                    mSelectedPageNr = (int)btn.Tag;
                    btn.Checked = true;

                    fillGUIPage();
                }
                else
                {
                    mSelectedPageNr = (int)btn.Tag;
                    if (gui.AutoGenerated)
                    {
                        // try catch because the list control link to it may not be initialised
                        try { cmbRooms.SelectedItem = guirooms[mSelectedPageNr]; } catch (Exception) { }
                    }

                    btn.Checked = true;
                    fillGUIPage();
                }
            }
            catch (ArgumentOutOfRangeException)
            { }
        }

        /// <summary>
        /// Scrolls the visible page-button row. The row either starts at the given page (left) or
        /// ends at it, and wraps around the end of mPageButtons.
        /// </summary>
        private void AddPageButtons(int page, bool left)
        {
            //Eerst alle buttons wegdoen
            foreach (RadioButton b0 in mPageButtons)
            {
                pnlGuiWithIconsRooms.Controls.Remove(b0);
            }

            // When the row ends at the page, the first slot is mNumberPages - 1 earlier. With 7
            // buttons, 3 slots and page 1, this gives -1.
            if (left) mLeftPage = page; else mLeftPage = page - (mNumberPages - 1);

            // A negative start wraps around: the -1 above becomes 6, so buttons 6, 0 and 1 are
            // shown.
            if (mLeftPage < 0)
            {
                mLeftPage = mPageButtons.Count + mLeftPage;
            }

            for (int i = 0; i < mNumberPages; i++)
            {
                // Positions past the end wrap to the front. Starting at 5 with 7 buttons and 3
                // slots shows 5, 6 and 0.
                int weer = mLeftPage + i;

                if (weer >= mPageButtons.Count)
                {
                    weer -= mPageButtons.Count;
                }
                // TDS 15101/15102 GUIs put every slot at the same spot after btnLeft, which works
                // because they have a single slot; other GUIs step each slot by the button width
                // plus 2 px from x = 126.
                if (ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Guis[((classes.CmbObject)ListGuitoolStripComboBox.SelectedItem).Index].TDS == 15101
                    || ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Guis[((classes.CmbObject)ListGuitoolStripComboBox.SelectedItem).Index].TDS == 15102)
                {
                    mPageButtons[weer].Location = new System.Drawing.Point(btnLeft.Right + 5, 0);
                }
                else
                {
                    mPageButtons[weer].Location = new System.Drawing.Point(126 + mPageButtons[weer].Width * i + 2 * i, 0);
                }
                mPageButtons[weer].Visible = true;
                pnlGuiWithIconsRooms.Controls.Add(mPageButtons[weer]);
                mPageButtons[weer].BringToFront();
            }
        }

        /// <summary>
        /// Stelt het iconTje in en handelt de juiste dingen hierbij af
        /// </summary>
        /// <param name="icon">Het geselecteerde icon</param>
        /// <param name="img">De image Path</param>
        /// <param name="rdb"></param>
        private void SetActiveIcon(int icon, string img, RadioButton rdb)
        {
            // Sets the icon filter, moves the icon combo to the matching entry, and redraws the
            // item list and the page. mIconChanging is true only while the combo is being changed.
            SelectedIcon = icon;
            mIconChanging = true;
            // Icon types map to combo positions as type - 1, except 0 and 10 (position 7), 8
            // (position 8) and 12 (position 9); type 3, for example, selects position 2.
            int i = icon - 1;
            if (icon == 0 || icon == 10) //0 = extra, 10 = logic
                i = 7;
            else if (icon == 8)
                i = 8;
            else if (icon == 12)  //domophone
                i = 9;
            if (cmbIcons.Items.Count > 0)
                cmbIcons.SelectedIndex = i;
            mIconChanging = false;
            fillGuiItemsList();
            fillGUIPage();
        }

        /// <summary>
        /// Returns the drawing area left over after a skin's reserved bars, using the same numbers
        /// as fillGUIPages. Skin 0x01 at 800x480 gives 733x428, or 733x404 in fullscreen.
        /// </summary>
        private System.Drawing.Size GetContentSize()
        {
            DoipGuiTable g = ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.Guis[((classes.CmbObject)ListGuitoolStripComboBox.SelectedItem).Index];
            int inaccessHeight = g.mGuiDescription.mHeight;
            int width = g.mGuiDescription.mWidth;

            // Unknown skins, or no active GUI, return the full GUI size.
            if (GetActiveGui() != null)
            {
                switch (GetActiveGui().mSkin)
                {
                    case 0x01: //iPC skin
                        if (g.mFullscreen)
                        {
                            inaccessHeight -= 76;
                        }
                        else
                        {
                            inaccessHeight -= 52;
                        }

                        width = g.mGuiDescription.mWidth - 67;
                        break;
                    case 0x02: //Tablet skin
                        if (g.mFullscreen)
                        {
                            inaccessHeight -= 69;
                        }
                        else
                        {
                            inaccessHeight -= 45;
                        }

                        if (g.TDS == 15111)
                        {
                            width = g.mGuiDescription.mWidth - 300;
                        }

                        break;
                }
            }

            return new System.Drawing.Size(width, inaccessHeight);
        }

        /// <summary>
        /// Snaps a point to the nearest raster line when the raster is shown; otherwise returns the
        /// point unchanged.
        /// </summary>
        private System.Drawing.Point GetSnappedPoint(System.Drawing.Point cp)
        {
            if (pnlGUI.RasterVisible)
            {
                int cpx = cp.X;
                int cpy = cp.Y;
                int half = pnlGUI.Interval / 2;

                //afronden naar boven & beneden
                if ((cpx - pnlGUI.OffsetX) % pnlGUI.Interval <= half)
                {
                    // The remainder is measured from the offset. With interval 20 and offset 5, x
                    // = 30 leaves 25 % 20 = 5, which is at most half, so it rounds down to 25.
                    cpx = pnlGUI.Interval * ((cpx - pnlGUI.OffsetX) / pnlGUI.Interval) + pnlGUI.OffsetX;
                }
                else if ((cpx - pnlGUI.OffsetX) % pnlGUI.Interval >= pnlGUI.Interval - half)
                {
                    // x = 38 leaves 33 % 20 = 13, above the half of 10, so it rounds up to 20 * 2
                    // + 5 = 45.
                    cpx = pnlGUI.Interval * ((cpx - pnlGUI.OffsetX) / pnlGUI.Interval + 1) + pnlGUI.OffsetX;
                }

                //afronden naar boven & beneden
                if ((cpy - pnlGUI.OffsetY) % pnlGUI.Interval <= half)
                {
                    cpy = pnlGUI.Interval * ((cpy - pnlGUI.OffsetY) / pnlGUI.Interval) + pnlGUI.OffsetY;
                }
                else if ((cpy - pnlGUI.OffsetY) % pnlGUI.Interval >= pnlGUI.Interval - half)
                {
                    cpy = pnlGUI.Interval * ((cpy - pnlGUI.OffsetY) / pnlGUI.Interval + 1) + pnlGUI.OffsetY;
                }

                return new System.Drawing.Point(cpx, cpy);
            }

            return cp;
        }

        /// <summary>
        /// Snaps an angle to the nearest multiple of ANGLE_SNAP, but only while Shift alone is
        /// held; otherwise the angle is returned unchanged.
        /// </summary>
        private double GetSnappedAngle(double angle)
        {
            if (ModifierKeys == Keys.Shift)
            {
                // For a snap step of 15, 22 leaves 7, below 7.5, so it becomes 15; 23 leaves 8 and
                // becomes 30.
                double m = angle % ANGLE_SNAP;

                if (m < ANGLE_SNAP / 2d)
                {
                    angle -= m;
                }
                else
                {
                    angle += ANGLE_SNAP - m;
                }
            }
            return angle;
        }

    }
}

#pragma warning restore 618
