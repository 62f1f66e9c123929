/*
 * Drag-and-drop and mouse rotation of GUI buttons on the design panel pnlGUI. While a drag runs,
 * panel_DragOver places the preview FrmDrag at a snapped point, keeps it and the cursor inside the
 * panel and scrolls the view by two item sizes when the preview nears the visible edge;
 * panel_DragLeave pulls the cursor back in. panel_DragDrop removes the preview and, by the active
 * GUI table's kind, copies a button, moves mActiveButton or builds a new button from a GuiIcon.
 * The xCor and yCor offsets between the preview's corner and the cursor are shared by all three.
 * The mouse handlers share mActiveButton: MouseDown starts a rotation, MouseMove follows it and
 * MouseUp commits the angle.
 */
using be.cyladex.guitable.guitable;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.forms.gui;
using be.cyladex.nbtbase.WorkspaceContext;
using be.cyladex.nbtfile.doip;
using be.cyladex.nbtfile.doip.Extensions;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace be.cyladex.nbtbase.forms
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// The point is treated as the preview's top-left corner. Wherever the cursor is moved
        /// below, it is placed xCor, yCor from that corner, so it keeps its grip on the preview.
        /// </summary>
        public void panel_DragOver(object sender, Point screenPoint)
        {
            Point ccPoint = pnlGUI.PointToClient(screenPoint);

            Point cPoint = GetSnappedPoint(ccPoint);

            // prevent item to leave through panel borders
            if (cPoint.X < 0)
            {
                // The left edge clamps to 0. The cursor is put back at the same grip offset so
                // that the drag cannot carry on past the border.
                cPoint.X = 0;
                Cursor.Position = pnlGUI.PointToScreen(new Point(xCor, cPoint.Y + yCor));
            }
            else if (cPoint.X + FrmDrag.Width > pnlGUI.Width)
            {
                // Example: a panel 800 wide and a preview 60 wide cap X at 740.
                cPoint.X = pnlGUI.Width - FrmDrag.Width;
                Cursor.Position = pnlGUI.PointToScreen(
                new Point(cPoint.X + xCor, cPoint.Y + yCor)
                    );
            }
            if (cPoint.Y < 0)
            {
                cPoint.Y = 0;
                Cursor.Position = pnlGUI.PointToScreen(new Point(cPoint.X + xCor, yCor));
            }
            else if (cPoint.Y + FrmDrag.Height > pnlGUI.Height)
            {
                cPoint.Y = pnlGUI.Height - FrmDrag.Height;
                Cursor.Position = pnlGUI.PointToScreen(
                new Point(cPoint.X + xCor, cPoint.Y + yCor)
                    );
            }

            // Scroll bars cover part of the visible area only while shown, so their size is
            // counted only then.
            int vsWidth = 0;
            int hsHeight = 0;
            if (vScrollBar1.Visible)
            {
                vsWidth = vScrollBar1.Width;
            }
            if (hScrollBar1.Visible)
            {
                hsHeight = hScrollBar1.Height;
            }

            // These hold the signed distance by which the preview and the cursor are shifted once
            // the view has scrolled. They stay 0 when no scroll happens.
            int ScrollMoveX = 0, ScrollMoveY = 0;
            //if outside visible region but inside panel, scroll
            if (cPoint.X + pnlGUI.Left + pnlGuiScreen.Left + FrmDrag.Width +
                pnlGuiWithIconsRooms.Left
                > spcGuisoft.Panel2.Width - vsWidth)
            {
                //scroll by the size of 2 items
                int NewScrollValue = hScrollBar1.Value + 2 * FrmDrag.Width;

                // The cap is Maximum − LargeChange, the highest value a user can reach with the
                // scroll bar. At the cap the item moves back by the distance actually scrolled.
                if (NewScrollValue > hScrollBar1.Maximum - hScrollBar1.LargeChange)
                {
                    NewScrollValue = hScrollBar1.Maximum - hScrollBar1.LargeChange;
                    // Example: with Value 380, Maximum 500, LargeChange 100 and an item 60 wide,
                    // 380 + 120 = 500 exceeds 400. The value becomes 400 and the shift is 380 −
                    // 400 = −20.
                    ScrollMoveX = hScrollBar1.Value - NewScrollValue;
                }
                else
                {
                    // Example: with Value 100 and the same bar, 220 is under the cap, so the view
                    // scrolls by 120 and the preview shifts by −120.
                    ScrollMoveX = -2 * FrmDrag.Width;
                }

                hScrollBar1.Value = NewScrollValue;
                // Setting Value from code does not raise the Scroll event, so the handler is
                // called directly to apply the new position.
                hScrollBar1_Scroll(null, null);
            }
            else if (cPoint.X + pnlGUI.Left + pnlGuiScreen.Left <
                        -1 * pnlGuiWithIconsRooms.Left)
            {
                // Scrolls left by two item widths, floored at Minimum. Example: Value 50 and width
                // 60 give −70, which becomes 0, so the shift is +50.
                int NewScrollValue = hScrollBar1.Value - 2 * FrmDrag.Width;
                if (NewScrollValue < hScrollBar1.Minimum)
                {
                    NewScrollValue = hScrollBar1.Minimum;
                }
                ScrollMoveX = hScrollBar1.Value - NewScrollValue;
                hScrollBar1.Value = NewScrollValue;
                hScrollBar1_Scroll(null, null);
            }

            // The same test as the horizontal one, on the vertical axis against the height of
            // Panel2 less the horizontal bar.
            if (cPoint.Y + pnlGUI.Top + pnlGuiScreen.Top + FrmDrag.Height +
                pnlGuiWithIconsRooms.Top >
                spcGuisoft.Panel2.Height - hsHeight)
            {
                int NewScrollValue = vScrollBar1.Value + 2 * FrmDrag.Height;

                if (NewScrollValue > vScrollBar1.Maximum)
                {
                    NewScrollValue = vScrollBar1.Maximum;
                    // Example: Value 450, Maximum 500 and height 40 give 530. The value becomes
                    // 500 and the shift is 450 − 500 = −50.
                    ScrollMoveY = vScrollBar1.Value - vScrollBar1.Maximum;
                }
                else
                {
                    ScrollMoveY = -2 * FrmDrag.Height;
                }
                vScrollBar1.Value = NewScrollValue;
                vScrollBar1_Scroll(null, null);
            }
            else if (cPoint.Y + pnlGUI.Top + pnlGuiScreen.Top <
                        -1 * pnlGuiWithIconsRooms.Top)
            {
                //scroll by the size of 2 items
                int NewScrollValue = vScrollBar1.Value - 2 * FrmDrag.Height;
                if (NewScrollValue < vScrollBar1.Minimum)
                {
                    NewScrollValue = vScrollBar1.Minimum;
                }
                ScrollMoveY = vScrollBar1.Value - NewScrollValue;
                vScrollBar1.Value = NewScrollValue;

                vScrollBar1_Scroll(null, null);
            }

            cPoint.X += ScrollMoveX;
            cPoint.Y += ScrollMoveY;

            // The cursor moves with the preview so it stays at the same grip offset after the
            // scroll.
            if (ScrollMoveX != 0 || ScrollMoveY != 0)
            {
                Cursor.Position = new Point(Cursor.Position.X + ScrollMoveX,
                                            Cursor.Position.Y + ScrollMoveY);
            }

            // Refresh repaints the preview at once, rather than waiting for the next paint, while
            // the drag is under way.
            this.FrmDrag.Location = cPoint;
            FrmDrag.Refresh();
        }

        /// <summary>
        /// Moves the cursor back inside pnlGUI when a drag crosses its border. On the left and top
        /// the client coordinate is set straight to xCor or yCor, which is the grip offset of a
        /// preview at 0, and the cursor is moved at once. On the right and bottom the coordinate is
        /// first set to the preview's clamped corner. The offset is added in the single move at the
        /// end. Example: panel 800, preview 60, xCor 10 and cursor X 790 give a corner at 740 and a
        /// cursor at 750.
        /// </summary>
        public void panel_DragLeave()
        {
            Point PointCursor = pnlGUI.PointToClient(Cursor.Position);
            bool switchX = false, switchY = false;
            if (PointCursor.X < 0)
            {
                PointCursor.X = xCor;
                Cursor.Position = pnlGUI.PointToScreen(PointCursor);
            }
            else if (PointCursor.X + FrmDrag.Width > pnlGUI.Width)
            {
                switchX = true;
                PointCursor.X = pnlGUI.Width - FrmDrag.Width;
            }
            if (PointCursor.Y < 0)
            {
                PointCursor.Y = yCor;
                Cursor.Position = pnlGUI.PointToScreen(PointCursor);
            }
            else if (PointCursor.Y + FrmDrag.Height > pnlGUI.Height)
            {
                switchY = true;
                PointCursor.Y = pnlGUI.Height - FrmDrag.Height;
            }

            if (switchX || switchY)
            {
                int X = 0, Y = 0;
                if (switchX) { X = xCor; }
                if (switchY) { Y = yCor; }
                Cursor.Position = pnlGUI.PointToScreen(
                    new Point(PointCursor.X + X, PointCursor.Y + Y)
                    );
            }
        }

        /// <summary>
        /// Completes a drop on pnlGUI. Floor-plan GUIs snap the preview corner, which is the drop
        /// point less xCor and yCor, and require the whole item inside the panel and clear of every
        /// inaccessible panel. TDS 15101 and 15102 GUIs only require that corner to lie inside the
        /// panel, and pass it to RecallSmartGuiButtons or Add_iSGUI_ItemButton for placement. In
        /// both, a GuiButton with Copy effect adds a clone, one with Move effect relocates an
        /// existing button, and a GuiIcon creates a new button and opens FormGuiItem on it. Any
        /// other table kind changes nothing but removes the preview.
        /// </summary>
        public void panel_DragDrop(object sender, DragEventArgs e)
        {
            DoipGuiTable GuiTable = GetActiveGui();
            if (GuiTable == null)
            {
                return;
            }
            // The drop of a drag a press on a placed item started moves that item, as under Windows:
            // under Mono the drop that follows a click comes without data, or with the data and
            // effect of the drag before (the room list's entry).
            if (mDraggingActiveButton)
            {
                mDraggingActiveButton = false;
                // The rebuilt arguments carry mActiveButton as data with Move as the allowed
                // effect, so the Move branch below handles it whatever the incoming event held.
                e = new DragEventArgs(new DataObject(mActiveButton), e.KeyState, e.X, e.Y, DragDropEffects.Move, e.Effect);
            }

            // The preview is taken off the panel before any check, so it is gone even when the
            // drop is rejected by an early return.
            pnlGUI.Controls.Remove(this.FrmDrag);
            FrmDrag.Visible = false;

            if (GuiTable.IsFloorPlanBased())
            {
                this.Saved = false;
                GuiButton gi = null;
                this.FrmDrag.Visible = false; // must not display in image
                // Copy places a clone, so the source button stays where it came from.
                if (e.Data.GetDataPresent(typeof(GuiButton)) &&
                    e.AllowedEffect == DragDropEffects.Copy)
                {
                    gi = ((GuiButton)
                        e.Data.GetData(typeof(GuiButton))).Clone();
                    if (gi != null)
                    {
                        Point cPoint = pnlGUI.PointToClient(new Point(e.X - xCor, e.Y - yCor));
                        Point PointSnapped = GetSnappedPoint(cPoint);
                        // A drop that would put any edge of the item outside the panel is ignored.
                        // Nothing has been added to the page yet.
                        if (PointSnapped.X < 0 || PointSnapped.Y < 0 ||
                            PointSnapped.X + gi.Width > pnlGUI.Width ||
                            PointSnapped.Y + gi.Height > pnlGUI.Height)
                        {
                            return;
                        }
                        gi.Location = PointSnapped;
                        // Panels in RechtHoeken that are on pnlGUI are no-go areas. Any overlap
                        // with the new bounds discards the clone.
                        foreach (InAccessiblePanel p in RechtHoeken)
                            if (p.mOnPanelGUI)
                                if (p.Bounds.IntersectsWith(gi.Bounds))
                                {
                                    return;
                                }
                        // The clone joins the page's item list and gets its listeners and tooltip
                        // before its image is chosen and AddGuiItem runs.
                        GuiPage gp = GuiTable.GetPageForRoomNr(mSelectedPageNr);
                        gp.mItems.Add(gi);
                        addEventListeners(gi);
                        SetItemToolTip(gi);

                        if (gi.mIcon == 4) //1s-automatic
                        {
                            // Without mMotor the button takes default image 9 instead of the one
                            // indexed by mIcon.
                            if (gi.mMotor)
                            {
                                gi.SetImage(imgDefaultIcons[gi.mIcon]);
                            }
                            else
                            {
                                gi.SetImage(imgDefaultIcons[9]);
                            }
                        }
                        else if (gi.mFncSet.mFnc == 216 && gi.mFncSet.Act == Actions.STANDARD_ACTION_ROOM_SELECT)    // Page Switching
                        {
                            gi.SetImage(imgDefaultIcons[8]);
                            CheckGuiButtonPopUpSize(gi);
                            // The room list is rebuilt so it includes the new room-select button.
                            // The first room is selected when nothing is selected and the list is
                            // not empty.
                            BuildGuiRoomList();
                            if (cmbRooms.SelectedItem == null && cmbRooms.Items.Count > 0)
                            {
                                cmbRooms.SelectedItem = cmbRooms.Items[0];
                            }

                        }
                        else if (gi.mFncSet.mFnc == 13) //domatic input
                        {
                            // Function codes 13 and 8 get their action forced before the image is
                            // set, so the button's function set reflects the drop.
                            gi.mFncSet.Act = Actions.STANDARD_ACTION_LOGIC_INPUT;
                            gi.SetImage(imgDefaultIcons[gi.mIcon]);
                        }
                        else if (gi.mFncSet.mFnc == 8) //domatic NC\NO
                        {
                            gi.mFncSet.Act = Actions.STANDARD_ACTION_ON_ON;
                            gi.SetImage(imgDefaultIcons[gi.mIcon]);
                        }
                        else
                        {
                            gi.SetImage(imgDefaultIcons[gi.mIcon]);
                        }
                        // AddGuiItem runs with mIcon still unchanged. The reset to 0 below for
                        // room-select buttons happens only afterwards.
                        AddGuiItem(gi);

                        if (gi.mFncSet.mFnc == 216 && gi.mFncSet.Act == Actions.STANDARD_ACTION_ROOM_SELECT)
                        {
                            gi.mIcon = 0;
                        }
                        else if (gi.mFncSet.mFnc == 216 && gi.mFncSet.Act == Actions.STANDARD_ACTION_DOOR_BELL)
                        {
                            // The door-bell target becomes the Url of the TTVideoDoorPhone at
                            // address (Centrale, 218, Load). Any exception from the lookup leaves
                            // mTarget as it was.
                            try
                            {
                                gi.mTarget = (ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GetDevice<TTVideoDoorPhone>(new TTAdres(gi.mFncSet.Centrale, 218, gi.mFncSet.Load), false)).Url;
                            }
                            catch (System.Exception)
                            {
                                // ignored
                            } //doorbell
                        }
                    }
                }
                else if (e.Data.GetDataPresent(typeof(GuiButton)) &&
                        e.AllowedEffect == DragDropEffects.Move)
                {
                    // A move relocates the dragged button itself rather than a copy.
                    gi = (e.Data.GetData(typeof(GuiButton)) as GuiButton);
                    if (gi != null)
                    {
                        Point cPoint = pnlGUI.PointToClient(new Point(e.X - xCor, e.Y - yCor));
                        Point PointSnapped = GetSnappedPoint(cPoint);
                        if (PointSnapped.X < 0 || PointSnapped.Y < 0 ||
                            PointSnapped.X + gi.Width > pnlGUI.Width ||
                            PointSnapped.Y + gi.Height > pnlGUI.Height)
                        {
                            // When the button would end up partly outside the panel, it is handed
                            // to RemoveGuiItem instead of being placed.
                            RemoveGuiItem(gi, true);
                            return;
                        }
                        gi.Location = PointSnapped;
                        foreach (InAccessiblePanel p in RechtHoeken)
                            if (p.mOnPanelGUI)
                                if (p.Bounds.IntersectsWith(gi.Bounds))
                                {
                                    // Overlap with an inaccessible panel also hands the button to
                                    // RemoveGuiItem.
                                    RemoveGuiItem(gi, true);
                                    return;
                                }
                        // After AddGuiItem, the button is shown again, and so is its label when it
                        // has one.
                        AddGuiItem(gi, gi);
                        gi.Visible = true;
                        if (gi.mLabel != null)
                        {
                            gi.mLabel.Visible = true;
                        }
                    }
                }
                else if (e.Data.GetDataPresent(typeof(GuiIcon)))
                {
                    GuiIcon gip = ((GuiIcon)
                        e.Data.GetData(typeof(GuiIcon)));
                    Point cPoint = pnlGUI.PointToClient(new Point(e.X - xCor, e.Y - yCor));
                    Point PointSnapped = GetSnappedPoint(cPoint);
                    // Bounds are checked against the icon image size, because no button exists yet
                    // at this point.
                    if (PointSnapped.X < 0 || PointSnapped.Y < 0 ||
                        PointSnapped.X + gip.mImage.Width > pnlGUI.Width ||
                        PointSnapped.Y + gip.mImage.Height > pnlGUI.Height)
                    {
                        return;
                    }
                    // ------------------- new gui page
                    GuiPage gp = GuiTable.GetPageForRoomNr(mSelectedPageNr);

                    // The new button is built from the dropped icon and the currently selected
                    // icon index.
                    gi = new GuiButton(gip, SelectedIcon);


                    gi.Location = PointSnapped;


                    // check for inaccessible rectangles
                    foreach (InAccessiblePanel p in RechtHoeken)
                        if (p.mOnPanelGUI)
                            if (p.Bounds.IntersectsWith(gi.Bounds))
                            {
                                return;
                            }
                    // Unlike the copy path, the new button is added to pnlGUI directly here rather
                    // than through AddGuiItem.
                    gi.ButtonText = gip.mName;
                    gp.mItems.Add(gi);
                    addEventListeners(gi);
                    SetItemToolTip(gi); //Enable hoovering
                    pnlGUI.Controls.Add(gi);
                    gi.BringAllClassMembersToFront();


                    // item must be added to list in time, to avoid remove exceptions later if you are to fast
                    Size size = GetContentSize();
                    FormGuiItem frmGI = new FormGuiItem(gi, size.Width, size.Height, this, GetActiveGui());
                    // FormGuiItem is shown modally, sized to the content area, so the new button
                    // is edited before the drop returns. It is disposed right after.
                    frmGI.ShowDialog();
                    frmGI.Dispose();
                }
                // The panel bitmap is repainted after any floor-plan drop that reaches this point.
                // Drops rejected by an early return skip it.
                pnlGUI.PaintToBitmap(null, true);
                if (gi != null)
                {
                    gi.Focus();
                }
            }
            else if (GuiTable.TDS == 15101//E-domus + Standard Keypad
                    || GuiTable.TDS == 15102)//E-domus + Wendig keypad
            {
                this.Saved = false;
                GuiButton gi = null;
                this.FrmDrag.Visible = false; // must not display in image
                if (e.Data.GetDataPresent(typeof(GuiButton)) &&
                    e.AllowedEffect == DragDropEffects.Copy)
                {
                    gi = ((GuiButton)e.Data.GetData(typeof(GuiButton))).Clone();
                    if (gi != null)
                    {
                        // Unlike the floor-plan branch, there is no snapping here. The preview
                        // corner, which is the cursor less xCor and yCor, only has to lie inside
                        // the panel, whatever the item size.
                        Point cPoint = pnlGUI.PointToClient(new Point(e.X, e.Y));

                        if (cPoint.X - xCor < 0 || cPoint.Y - yCor < 0 ||
                            cPoint.X - xCor > pnlGUI.Width ||
                            cPoint.Y - yCor > pnlGUI.Height)
                        {
                            return;
                        }

                        if (GuiTable.AutoGenerated)
                        {
                            Add_iSGUI_ItemButton(gi, this.FrmDrag.Top + pnlGUI.VerticalScroll.Value);
                        }
                        else
                        {
                            GuiPage gp = GuiTable.GetPageForRoomNr(mSelectedPageNr);

                            // A button matching one already on the active page, as
                            // ActivePageContainsGuiButton defines a match, is refused with a
                            // message.
                            if (ActivePageContainsGuiButton(gi))
                            {
                                MessageBox.Show(RsmText.GetString("msbText42"), "CYLADEX " + RsmPro.GetString("Domotic_System"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                                return;
                            }

                            gi.SetScale(true);
                            RecallSmartGuiButtons(gp, gi, new Point(cPoint.X - xCor, cPoint.Y - yCor), false);

                            gp.mItems.Add(gi);

                            // hack? moving button on iso table has equal menu as the button from the iso table 
                            gi.MouseDown += IconButton_MouseDown;

                            SetItemToolTip(gi); //Enable hoovering
                            gi.SetImage(imgDefaultIcons[gi.mIcon]);

                            gi.mTextLoc = 5; //place in middle of button

                            AddSmartGuiButtonLabel(gi);

                            // displaces the guibutton to screeen
                            pnlGUI.Controls.Add(gi);
                            gi.BringAllClassMembersToFront();

                            // Icon 7 buttons look up their door-phone Url from the function set's
                            // source address. A failing lookup leaves mTarget unchanged.
                            if (gi.mIcon == 7)
                            {
                                try
                                {
                                    gi.mTarget = (ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.GetDevice<TTVideoDoorPhone>(gi.mFncSet.GetSourceAdres(), false)).Url;
                                }
                                catch (System.Exception)
                                {
                                    // ignored
                                } //doorbell
                            }
                        }
                    }
                }
                else if (e.Data.GetDataPresent(typeof(GuiButton)) &&
                        e.AllowedEffect == DragDropEffects.Move)
                {
                    // The button moved is the one the press on the page started the drag with: under
                    // Mono a drop that follows the press at once (a click) may still carry the data of
                    // the drag before, the room list's entry.
                    gi = mActiveButton;
                    if (gi != null)
                    {
                        // The scroll offset is read once and added to the drop point, so the
                        // button is placed in content coordinates.
                        int topDiff = pnlGUI.VerticalScroll.Value;
                        Point cPoint = pnlGUI.PointToClient(new Point(e.X, e.Y));
                        if (cPoint.X - xCor < 0 || cPoint.Y - yCor < 0 ||
                            cPoint.X - xCor > pnlGUI.Width ||
                            cPoint.Y - yCor > pnlGUI.Height)
                        {
                            // Dropping the moved button outside the panel hands it to
                            // RemoveGuiItem.
                            RemoveGuiItem(gi, true);
                            return;
                        }
                        if (GuiTable.AutoGenerated)
                        {
                            Add_iSGUI_ItemButton(gi, this.FrmDrag.Top + topDiff);
                        }
                        else
                        {
                            // The last argument is true here and false for copies and new buttons,
                            // the only difference in the RecallSmartGuiButtons calls.
                            RecallSmartGuiButtons(GuiTable.GetPageForRoomNr(mSelectedPageNr), gi, new Point(cPoint.X - xCor, (cPoint.Y - yCor) + topDiff), true);
                            AddGuiItem(gi, gi);
                            gi.Visible = true;
                            if (gi.mLabel != null)
                                gi.mLabel.Visible = true;
                        }
                    }
                }
                else if (e.Data.GetDataPresent(typeof(GuiIcon)))
                {
                    Point cPoint = pnlGUI.PointToClient(new Point(e.X, e.Y));
                    // The bounds are checked before the icon data is read, so a rejected drop
                    // never touches it.
                    if (cPoint.X - xCor < 0 || cPoint.Y - yCor < 0 ||
                        cPoint.X - xCor > pnlGUI.Width ||
                        cPoint.Y - yCor > pnlGUI.Height)
                    {
                        return;
                    }
                    // ------------------- new gui page
                    GuiIcon gip = ((GuiIcon)
                        e.Data.GetData(typeof(GuiIcon)));
                    GuiPage gp = GuiTable.GetPageForRoomNr(mSelectedPageNr);

                    // The new button takes the image from the "item" resource paired with the
                    // dropped icon's index. Its text comes from the icon's name.
                    gi = new GuiButton(new GuiIcon((Image)RsmPic.GetObject("item"), gip.mIcon), gip.mIcon);

                    gi.ButtonText = gip.mName;
                    gi.mTextLoc = 5; //place in middle of button

                    RecallSmartGuiButtons(gp, gi, new Point(cPoint.X - xCor, cPoint.Y - yCor), false);

                    gi.SetScale(true);

                    AddSmartGuiButtonLabel(gi);

                    gp.mItems.Add(gi);
                    addEventListeners(gi);
                    SetItemToolTip(gi); //Enable hoovering
                    pnlGUI.Controls.Add(gi);
                    gi.BringAllClassMembersToFront();

                    // item must be added to list in time, to avoid remove exceptions later if you are to fast
                    Size size = GetContentSize();
                    // As in the floor-plan branch, the new button is edited in a modal FormGuiItem
                    // before the drop ends. No panel bitmap repaint follows in this branch.
                    FormGuiItem frmGI = new FormGuiItem(gi, size.Width, size.Height, this, GetActiveGui());
                    frmGI.ShowDialog();
                    frmGI.Dispose();
                }

                if (gi != null)
                {
                    gi.Focus();
                }
            }
        }

        /// <summary>
        /// The rotation of mActiveButton follows the mouse only when ClsGlb.debug is set. Otherwise
        /// the cursor is reset to the default on every move.
        /// </summary>
        private void pnlGUI_MouseMove(object sender, MouseEventArgs e)
        {
            if (ClsGlb.debug)
            {
                if (mActiveButton != null)
                {
                    if (mActiveButton.mRotating)
                    {
                        Point PointCursor = mActiveButton.PointToClient(
                            pnlGUI.PointToScreen(e.Location));

                        // Law of cosines with a = mRadius, b = the distance from
                        // mInnerRotationCentre to the cursor and c = the distance from the
                        // button's client origin to the cursor. Its cosine gives the angle between
                        // sides a and b.
                        rota2 = mActiveButton.mRadius * mActiveButton.mRadius;
                        rotb2 = (mActiveButton.mInnerRotationCentre.X - PointCursor.X)
                            * (mActiveButton.mInnerRotationCentre.X - PointCursor.X)
                             + (mActiveButton.mInnerRotationCentre.Y - PointCursor.Y)
                            * (mActiveButton.mInnerRotationCentre.Y - PointCursor.Y);
                        rotc2 = PointCursor.X * PointCursor.X + PointCursor.Y * PointCursor.Y;
                        rota = mActiveButton.mRadius;
                        rotb = Math.Sqrt(rotb2);
                        // A cursor exactly on the centre gives b = 0, which would divide by zero
                        // below, so the move is ignored.
                        if (rotb == 0)
                            return;
                        rotcos = (rota2 + rotb2 - rotc2) / (2 * rota * rotb);
                        // Rounding can push the cosine just past ±1, where Math.Acos returns NaN,
                        // so it is clamped.
                        if (rotcos > 1)
                        {
                            rotcos = 1;
                        }
                        if (rotcos < -1)
                        {
                            rotcos = -1;
                        }
                        rotangle = Math.Acos(rotcos);
                        // rotm is the slope of the button's diagonal from its client origin. The
                        // cursor's side of that line gives the angle's sign. Example: for a 100 by
                        // 50 button rotm is 0.5, so a cursor at (20, 30) gives 20 < 60 and a
                        // negative angle.
                        rotm = (mActiveButton.Height / 2d) / (mActiveButton.Width / 2d);
                        if (PointCursor.X < PointCursor.Y / rotm)
                        {
                            rotangle = -rotangle;
                        }

                        // The total angle is snapped, then the stored angle is subtracted, so
                        // mAngleWhileRotating is only the change in progress.
                        mActiveButton.mAngleWhileRotating =
                            GetSnappedAngle(rotangle + mActiveButton.mAngle) - mActiveButton.mAngle;

                        // The sign of the tangent of the change picks whether mHalfAlpha is
                        // subtracted from or added to it in the cosine and sine terms below.
                        int Scaler = -1;
                        if (Math.Tan(mActiveButton.mAngleWhileRotating) > 0)
                        {
                            Scaler = 1;
                        }
                        rotwhalf = mActiveButton.mRadius * Math.Abs(
                                Math.Cos(mActiveButton.mAngleWhileRotating
                                - Scaler * mActiveButton.mHalfAlpha));

                        rothhalf = mActiveButton.mRadius * Math.Abs(
                                Math.Sin(mActiveButton.mAngleWhileRotating
                                + Scaler * mActiveButton.mHalfAlpha));

                        mActiveButton.mScale = 1;
                        // The new bounds are centred on mOuterRotationCentre. Example: radius 50,
                        // change 0 and |cos mHalfAlpha| 0.8 give halves 40 and 30, an 80 by 60
                        // box.
                        mActiveButton.Location = new Point((int)Math.Round(
                            mActiveButton.mOuterRotationCentre.X
                            - rotwhalf, 0),
                            (int)Math.Round(
                            mActiveButton.mOuterRotationCentre.Y
                            - rothhalf));

                        mActiveButton.Size = new Size(
                            (int)Math.Round(rotwhalf * 2),
                            (int)Math.Round(rothhalf * 2));
                    }
                    else if (mActiveButton.IsRotationPoint(e.Location))
                    {
                        Cursor = mRotateCursor;
                    }
                    else
                    {
                        Cursor = Cursors.Default;
                    }
                }
            }
            else
            {
                this.Cursor = Cursors.Default;
            }

        }

        /// <summary>
        /// A press on the active button's rotation point starts a rotation. CalculteRotationVars
        /// has to run here because MouseMove reads the values it sets. The image and size from
        /// before the rotation are kept in mOriginalImage and mOriginalSize.
        /// </summary>
        private void pnlGUI_MouseDown(object sender, MouseEventArgs e)
        {
            if (mActiveButton != null && mActiveButton.IsRotationPoint(e.Location))
            {
                mActiveButton.BringToFront();
                mActiveButton.CalculteRotationVars();
                mActiveButton.mRotating = true;
                mOriginalImage = mActiveButton.Image;
                mOriginalSize = mActiveButton.Size;
                pnlGUI.PaintToBitmap(mActiveButton, true);
                HidePopUpPreview(mActiveButton, true);
            }
        }

        /// <summary>
        /// Ends a rotation by adding the in-progress change to mAngle. The GUI is marked unsaved
        /// only when that change is non-zero. The panel is repainted whenever a button is active,
        /// rotating or not.
        /// </summary>
        private void pnlGUI_MouseUp(object sender, MouseEventArgs e)
        {
            if (mActiveButton != null)
            {
                if (mActiveButton.mRotating)
                {
                    mActiveButton.mRotating = false;

                    mActiveButton.mAngle += mActiveButton.mAngleWhileRotating;
                    if (mActiveButton.mAngleWhileRotating != 0)
                    {
                        Saved = false;
                    }
                    mActiveButton.mAngleWhileRotating = 0;
                    mActiveButton.Invalidate();
                }
                pnlGUI.PaintToBitmap(null, true);
            }
        }

        /// <summary>
        /// The preview pop-up is removed when the button is not default-open, or when SelectedIcon
        /// is 0 and the button is not mAllDefaultOpen. The repaint passes the button only if it is
        /// still the active control.
        /// </summary>
        public void HidePopUpPreview(GuiButton gi, bool ControlStillActive)
        {
            if (gi.mPopUpPreview != null)
            {
                if ((!gi.mDefaultOpen) ||
                    (SelectedIcon == 0 && (!gi.mAllDefaultOpen)))
                {
                    pnlGUI.Controls.Remove(gi.mPopUpPreview);
                    gi.mPopUpPreview = null;
                    if (ControlStillActive)
                    {
                        pnlGUI.PaintToBitmap(gi, true);
                    }
                    else
                    {
                        pnlGUI.PaintToBitmap(null, true);
                    }
                }
            }
        }
        /// <summary>
        /// Returns true when any item on the active page has the same icon, Centrale, function code
        /// and Load as gi, not counting function code 216. So a button with function code 216 never
        /// matches and can always be dropped. An empty page gives false.
        /// </summary>
        private bool ActivePageContainsGuiButton(GuiButton gi)
        {
            // should be an avisual copy from a real gbutton
            foreach (GuiButton g in GetActiveGui().GetPageForRoomNr(mSelectedPageNr).mItems)
            {
                if (g.mFncSet.mFnc != 216 &&
                    g.mIcon == gi.mIcon &&
                    g.mFncSet.Centrale == gi.mFncSet.Centrale &&
                    g.mFncSet.mFnc == gi.mFncSet.mFnc &&
                    g.mFncSet.Load == gi.mFncSet.Load)
                {
                    return true;
                }
            }
            return false;
        }
    }
}
