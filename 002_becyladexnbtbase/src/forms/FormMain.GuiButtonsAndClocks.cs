/*
 * Lets the user arrange icon buttons on the GUI panel and manage clock lines for the main form.
 * Buttons that share an icon form one vertical column with a 42-pixel pitch: RecallSmartGuiButtons
 * inserts or reorders a button in that column, RecallGuiButtonsAfterRemove closes the gap left by
 * a removed one, and each shift also moves the button's mLabel, which AddSmartGuiButtonLabel
 * creates. CheckGuiButtonPopUpSize chooses a pop-up size per skin and function from the current
 * DoipTable. The clock part keeps mSelectedClock and mMovingClock in step with the day panels and
 * the trvClocks tree, opens FormClock to create or edit clocks, and owner-draws the tree nodes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using be.cyladex.nbtbase;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.usercontrols;
using be.cyladex.nbtbase.WorkspaceContext;
using be.cyladex.nbtfile.doip;
using be.cyladex.nbtfile.doip.Extensions;
using be.cyladex.nbtfile.doip.motors;
using be.cyladex.nbtfile.extensions;
using System.Drawing;

namespace be.cyladex.nbtbase.forms
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// Point is in scrolled content coordinates: the move branch subtracts the scroll offset,
        /// and the insert branch adds it to each Top before comparing. Only buttons with the same
        /// mIcon as gi are touched, and every slot is 42 pixels high.
        /// </summary>
        private void RecallSmartGuiButtons(guitable.guitable.GuiPage curpage, guitable.guitable.GuiButton gi, Point point, bool move)
        {
            // Taken in mItems order rather than sorted, so the move-up loop below visits buttons
            // in list order.
            var sameIconButgOnPage = curpage.mItems.Where(z => z.mIcon == gi.mIcon).ToList();
            if (move)
            {
                point.Y = point.Y - pnlGUI.VerticalScroll.Value;
                // startPos is gi's index in its column sorted by Top, for example 0 for A when the
                // column is A=25, B=67, C=109.
                var startPos = curpage.mItems.Where(z => z.mIcon == gi.mIcon).OrderBy(z => z.Top).ToList().IndexOf(gi);
                var targetPosCompare = curpage.mItems.Where(z => z.mIcon == gi.mIcon && !z.Equals(gi)).Select(z => z.Top).ToList();
                targetPosCompare.Add(point.Y);
                // targetPos is where the drop Y sorts among the other buttons' Tops. Dropping A at
                // Y=80 gives 67, 80, 109, so targetPos is 1. On a tie, IndexOf returns the first
                // equal value, so the drop lands before the button with that Top.
                var targetPos = targetPosCompare.OrderBy(z => z).ToList().IndexOf(point.Y);

                // A drop that keeps the same index moves nothing.
                if (startPos == targetPos) return;
                // Moving up: every other button whose index lies between targetPos and startPos
                // moves down one slot, and gi then jumps up by the number of slots crossed.
                if (startPos > targetPos)
                {
                    for (int i = 0; i < sameIconButgOnPage.Count; i++)
                    {
                        var curElement = sameIconButgOnPage[i];
                        if (curElement.Equals(gi)) continue;
                        // The index is recomputed from the current Tops, so it reflects shifts
                        // already made earlier in this loop.
                        var elmPos = curpage.mItems.Where(z => z.mIcon == gi.mIcon).OrderBy(z => z.Top).ToList().IndexOf(curElement);
                        if ((elmPos <= startPos) && (targetPos <= elmPos))
                        {
                            curElement.Top = curElement.Top + 42;
                            curElement.mLabel.Top = curElement.mLabel.Top + 42;
                        }
                    }
                    gi.Top = gi.Top - 42 * (startPos - targetPos);
                }
                else
                {
                    // Moving down: buttons between startPos and targetPos move up one slot. In the
                    // example, B moves from 67 to 25, then A moves 42*1 to 67.
                    foreach (var curElement in sameIconButgOnPage.OrderBy(z => z.Top))
                    {
                        if (curElement.Equals(gi)) continue;
                        var elmPos = curpage.mItems.Where(z => z.mIcon == gi.mIcon).OrderBy(z => z.Top).ToList().IndexOf(curElement);
                        if ((startPos <= elmPos) && (targetPos >= elmPos))
                        {
                            curElement.Top = curElement.Top - 42;
                            curElement.mLabel.Top = curElement.mLabel.Top - 42;
                        }
                    }
                    gi.Top = gi.Top + 42 * (targetPos - startPos);
                }
                return;
            }

            // Insert mode: slots start at Y=25, and gi is centred horizontally in pnlGUI.
            int posY = 25;
            int posX = (pnlGUI.Width - gi.Width) / 2;
            int scroll = pnlGUI.VerticalScroll.Value;

            foreach (guitable.guitable.GuiButton b in curpage.mItems)
            {
                if (b.mIcon == gi.mIcon && !b.Equals(gi))
                {
                    // Each same-icon button above the drop point pushes gi's slot down by 42.
                    // Buttons at or below it move down 42 to make room, so gi takes the first free
                    // slot and the column stays contiguous.
                    if ((b.Top + scroll) < point.Y)
                        posY = posY + 42;
                    else
                    {
                        b.Top = b.Top + 42;
                        if (b.mLabel != null)
                            b.mLabel.Top = b.mLabel.Top + 42;
                    }
                }
            }
            // Converted back to client coordinates by subtracting the scroll value.
            gi.Location = new Point(posX, posY - scroll);
        }

        /// <summary>
        /// Reverse of the insert: every same-icon button below the removed gi moves up one 42-pixel
        /// slot. A null gi does nothing. This relies on gi.Top still holding the removed button's
        /// position.
        /// </summary>
        private void RecallGuiButtonsAfterRemove(guitable.guitable.GuiPage curpage, guitable.guitable.GuiButton gi)
        {
            if (gi != null)
                foreach (guitable.guitable.GuiButton b in curpage.mItems)
                {
                    if (b.mIcon == gi.mIcon && b.Top > gi.Top)
                    {
                        b.Top = b.Top - 42;
                        if (b.mLabel != null)
                            b.mLabel.Top = b.mLabel.Top - 42;
                    }
                }
        }

        /// <summary>
        /// Puts a caption label centred on the button's centre point and links the two. Tag lets
        /// IconButtonLabel_MouseDown find the button. gi.mLabel is what the Recall methods shift
        /// along with the button.
        /// </summary>
        private void AddSmartGuiButtonLabel(guitable.guitable.GuiButton gi)
        {
            Label designLabel = null;
            // x and y are the button's centre, and the label's half size is subtracted from them
            // to centre it.
            int x = gi.Left + gi.Width / 2;
            int y = gi.Top + gi.Height / 2;

            designLabel = new Label();
            designLabel.AutoSize = true;
            designLabel.BackColor = Color.FromArgb(253, 248, 253);
            designLabel.ForeColor = Color.FromArgb(25, 28, 30);
            designLabel.TextAlign = ContentAlignment.MiddleCenter;
            designLabel.Text = gi.ButtonText;
            // The size is taken here, with the default font, and is what the centring below uses.
            designLabel.Size = designLabel.PreferredSize;
            Font drawFont = new Font("Arial", 13, FontStyle.Bold, GraphicsUnit.Pixel);
            designLabel.Font = drawFont;
            designLabel.Update();
            int w = designLabel.Size.Width;
            int h = designLabel.Size.Height;
            int drawX = x - (w / 2);
            int drawY = y - (h / 2);
            designLabel.Location = new Point(drawX, drawY);
            pnlGUI.Controls.Add(designLabel);
            designLabel.Tag = gi;
            designLabel.MouseDown += new MouseEventHandler(IconButtonLabel_MouseDown);
            gi.mLabel = designLabel;
            // Brings the button and its members above the new label, which was just added to
            // pnlGUI.
            gi.BringAllClassMembersToFront();
        }

        /// <summary>
        /// Event dat wordt opgeroepen op het moment wanneer de mouse een icon sleept
        /// In dit geval wordt de cursor op SizeAll gezet
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormMain_GiveFeedback(object sender, GiveFeedbackEventArgs e)
        {
            // Default cursors must be turned off, otherwise Windows Forms replaces Cursor.Current
            // with its own drag cursor. The cursor here is SizeAll whatever the drag effect.
            e.UseDefaultCursors = false;

            if ((e.Effect & DragDropEffects.Move) == DragDropEffects.Move)
                Cursor.Current = Cursors.SizeAll;
            else
                Cursor.Current = Cursors.SizeAll;
        }
        /// <summary>
        /// Bij een horizontale scroll bij op gui met iconen
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void hScrollBar1_Scroll(object sender, ScrollEventArgs e)
        {
            // Scrolling is emulated by moving the content panel left by the bar value, for example
            // -120 at value 120. Y is kept as it is.
            this.pnlGuiWithIconsRooms.Location = new System.Drawing.Point(-1 * this.hScrollBar1.Value, this.pnlGuiWithIconsRooms.Location.Y);
        }
        /// <summary>
        /// Bij een verticale scroll bij op gui met iconen
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void vScrollBar1_Scroll(object sender, ScrollEventArgs e)
        {

            // Same as the horizontal case, on the Y axis only.
            this.pnlGuiWithIconsRooms.Location = new System.Drawing.Point(this.pnlGuiWithIconsRooms.Location.X, -1 * this.vScrollBar1.Value);
        }

        /// <summary>
        /// Shows or hides each bar depending on whether pnlGuiWithIconsRooms overflows its
        /// container, then sizes the thumbs. The vertical check runs first because its width
        /// (wvisible) feeds the horizontal thumb size.
        /// </summary>
        private void RecalculateScrollbars()
        {
            int hvisible = 0;
            int wvisible = 0;

            // The horizontal bar's height is subtracted whether or not that bar is visible.
            if (this.spcGuisoft.Height - this.hScrollBar1.Height < this.pnlGuiWithIconsRooms.Height)
            {
                this.vScrollBar1.Visible = true;
                this.vScrollBar1.BringToFront();
                this.vScrollBar1.Left = this.vScrollBar1.Parent.Width - this.vScrollBar1.Width;
                wvisible = this.vScrollBar1.Width;
            }
            else
            {
                // With no vertical overflow, the content is reset to the top so that no earlier
                // scroll offset stays applied.
                this.pnlGuiWithIconsRooms.Location = new System.Drawing.Point(this.pnlGuiWithIconsRooms.Location.X, 0);
                this.vScrollBar1.Visible = false;
            }

            // Panel2's width minus the vertical bar's width is compared with the content width.
            if (this.spcGuisoft.Panel2.Width - this.vScrollBar1.Width < this.pnlGuiWithIconsRooms.Width)
            {
                this.hScrollBar1.Visible = true;
                this.hScrollBar1.BringToFront();
                hvisible = this.hScrollBar1.Height;
            }
            else
            {
                // Likewise, the content is reset to the left edge when there is no horizontal
                // overflow.
                this.pnlGuiWithIconsRooms.Location = new System.Drawing.Point(0, this.pnlGuiWithIconsRooms.Location.Y);
                this.hScrollBar1.Visible = false;
            }
            try
            {
                int percentageV = 0;
                int percentageH = 0;

                // LargeChange becomes the visible share of Maximum. For example, 300 px visible of
                // 600 px content with Maximum 100 gives 50, a half-length thumb. The zero checks
                // prevent division by zero.
                if (this.pnlGuiWithIconsRooms.Height != 0)
                    percentageV = (this.spcGuisoft.Height - hvisible) * this.vScrollBar1.Maximum / this.pnlGuiWithIconsRooms.Height;

                if (this.pnlGuiWithIconsRooms.Width != 0)
                    percentageH = (this.spcGuisoft.Panel2.Width - wvisible) * this.hScrollBar1.Maximum / this.pnlGuiWithIconsRooms.Width;

                // Any exception from these assignments is swallowed, leaving the previous
                // LargeChange values.
                this.vScrollBar1.LargeChange = percentageV;
                this.hScrollBar1.LargeChange = percentageH;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Each handler is removed before it is added, so calling this again on the same button
        /// never adds the handler twice.
        /// </summary>
        public void addEventListeners(guitable.guitable.GuiButton gi)
        {
            gi.MouseHover -= new EventHandler(IconButton_MouseHover);
            gi.GiveFeedback -= new GiveFeedbackEventHandler(IconButton_GiveFeedback);
            gi.MouseDown -= new MouseEventHandler(IconButton_MouseDown);
            gi.MouseLeave -= new EventHandler(IconButton_MouseLeave);
            gi.MouseEnter -= new EventHandler(IconButton_MouseEnter);
            gi.MouseHover += new EventHandler(IconButton_MouseHover);
            gi.MouseLeave += new EventHandler(IconButton_MouseLeave);
            gi.MouseEnter += new EventHandler(IconButton_MouseEnter);
            gi.GiveFeedback += new GiveFeedbackEventHandler(IconButton_GiveFeedback);
            gi.MouseDown += new MouseEventHandler(IconButton_MouseDown);
        }

        /// <summary>
        /// Uses the skin of the active GUI.
        /// </summary>
        internal void CheckGuiButtonPopUpSize(guitable.guitable.GuiButton gi)
        {
            this.CheckGuiButtonPopUpSize(GetActiveGui().mSkin, gi);
        }

        internal void CheckGuiButtonPopUpSize(int skin, guitable.guitable.GuiButton gi)
        {
            // Uses the DoipTable of the current workspace.
            CheckGuiButtonPopUpSize(skin, gi, ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable);
        }

        /// <summary>
        /// Picks a pop-up display size for the button from a per-skin table keyed by function code.
        /// Any exception, including a key missing from the table or a skin other than 1 or 2 (which
        /// leaves the table empty), is swallowed, so the button keeps its current size.
        /// </summary>
        internal void CheckGuiButtonPopUpSize(int skin, guitable.guitable.GuiButton gi, DoipTable table)
        {
            try
            {
                // Only non-Timesoft functions and the Timesoft MOTOR_UP_DOWN action are resized.
                // Any other Timesoft button keeps its current pop-up size.
                if (gi.mFncSet.mFnc != (byte)Functions.Timesoft || gi.mFncSet.Act == Actions.MOTOR_UP_DOWN)
                {
                    SortedList<int, Size> popSizes = new SortedList<int, Size>();
                    var fnc = gi.mFncSet.mFnc;

                    // Timesoft and TimesoftMotor buttons are sized only when Load is 0, and then
                    // use the TimesoftMotor entry.
                    if ((fnc == (byte)Functions.Timesoft) || (fnc == (byte)Functions.TimesoftMotor))
                    {
                        var act = gi.mFncSet.Load;
                        if (act != 0)
                        {
                            return;
                        }
                        fnc = (byte)Functions.TimesoftMotor;
                    }

                    switch (skin)
                    {
                        case 1:
                            popSizes.Add(20, new Size(186, 186));
                            popSizes.Add(65, new Size(186, 45));
                            popSizes.Add(31, new Size(233, 471));
                            popSizes.Add(2, new Size(99, 289));
                            popSizes.Add(217, new Size(301, 289));
                            popSizes.Add(218, new Size(320, 334));
                            popSizes.Add(13, new Size(99, 289));
                            popSizes.Add(8, new Size(99, 289));
                            popSizes.Add(103, new Size(186, 94));
                            popSizes.Add(6, new Size(186, 45));
                            break;
                        case 2:
                            popSizes.Add(20, new Size(250, 134));
                            popSizes.Add(65, new Size(250, 42));
                            popSizes.Add(31, new Size(250, 394));
                            popSizes.Add(2, new Size(250, 74));
                            popSizes.Add(217, new Size(250, 289));
                            popSizes.Add(218, new Size(330, 314));
                            popSizes.Add(19, new Size(250, 74));
                            popSizes.Add(13, new Size(250, 74));
                            popSizes.Add(8, new Size(250, 74));
                            popSizes.Add(103, new Size(250, 74));
                            popSizes.Add(6, new Size(250, 42));
                            break;
                    }

                    // Sensor and motor buttons need device data from the table to pick between two
                    // entries. Every other function indexes the table directly.
                    if (fnc == (byte)Functions.Sensor) SetPopupSizeForSensor(gi, table, popSizes);
                    else if (fnc == (byte)Functions.Motor || fnc == (byte)Functions.Motor05) SetPopupSizeForMotor(gi, table, popSizes);
                    else SetPopupSize(gi, fnc, popSizes);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Set popup size
        /// </summary>
        /// <param name="gi"></param>
        /// <param name="fnc"></param>
        /// <param name="popSizes"></param>
        private void SetPopupSize(guitable.guitable.GuiButton gi, int fnc, SortedList<int, Size> popSizes)
        {
            // The indexer throws KeyNotFoundException when fnc has no entry. The try/catch in
            // CheckGuiButtonPopUpSize swallows it.
            gi.SetDisplayRectWidth(popSizes[fnc].Width);
            gi.SetDisplayRectHeight(popSizes[fnc].Height);
        }

        /// <summary>
        /// Set popup size for motor
        /// </summary>
        /// <param name="gi"></param>
        /// <param name="table"></param>
        /// <param name="popSizes"></param>
        private void SetPopupSizeForMotor(guitable.guitable.GuiButton gi, DoipTable table, SortedList<int, Size> popSizes)
        {
            // The motor at the button's source address decides the size: the Motor entry when
            // direction is enabled, otherwise the Motor05 entry.
            var device = table.GetDevice<TTMotorBase>(gi.mFncSet.GetSourceAdres(), false);
            if(device.IsDirectionEnabled())
            {
                SetPopupSize(gi, (byte)Functions.Motor, popSizes);
                return;
            }

            SetPopupSize(gi, (byte)Functions.Motor05, popSizes);
        }

        /// <summary>
        /// Set popup size for sensor
        /// </summary>
        /// <param name="gi"></param>
        /// <param name="table"></param>
        /// <param name="popSizes"></param>
        private void SetPopupSizeForSensor(guitable.guitable.GuiButton gi, DoipTable table, SortedList<int, Size> popSizes)
        {
            // The sensor list is keyed by the hash code of the source address, so the lookups
            // below hash the address the same way.
            TTDeviceList<int, TTSensor> ttSensors = DoipTableEx.CreateGenericTTDeviceList(table.GetFunctionList<TTSensor>(Functions.Sensor, false));

            // A sensor that is found and is not controlled uses the Timer entry. A sensor that is
            // missing or controlled uses the Sensor entry.
            if (ttSensors.ContainsKey(gi.mFncSet.GetSourceAdres().GetHashCode()) && !ttSensors[gi.mFncSet.GetSourceAdres().GetHashCode()].IsControlled())
            {
                SetPopupSize(gi, (byte)Functions.Timer, popSizes);
                return;
            }

            SetPopupSize(gi, (byte)Functions.Sensor, popSizes);
        }

        /// <summary>
        /// Setting this pushes the selection to every day panel, selects the matching tree node and
        /// enables or disables the edit and delete commands. The value -1 means no clock.
        /// </summary>
        private int SelectedClock
        {
            get { return mSelectedClock; }
            set
            {
                mSelectedClock = value;

                foreach (TIMESOFT_Day_Panel dp in mDayPanels)
                {
                    dp.SetSelectedClock(mSelectedClock);
                }

                // Only second-level nodes are searched, and their Tag must convert to an int.
                // break leaves only the inner loop, so if several parents hold a match, the last
                // one found stays selected.
                for (int i = 0; i < trvClocks.Nodes.Count; i++)
                {
                    for (int j = 0; j < trvClocks.Nodes[i].Nodes.Count; j++)
                    {
                        if (Convert.ToInt32(trvClocks.Nodes[i].Nodes[j].Tag.ToString()) == value)
                        {
                            trvClocks.SelectedNode = trvClocks.Nodes[i].Nodes[j];
                            break;
                        }
                    }
                }

                // -1 clears the selection made by the loop above and disables edit and delete on
                // both the toolbar and the menu.
                if (mSelectedClock == -1)
                {
                    EditClockToolStripButton.Enabled = false;
                    editClockToolStripMenuItem.Enabled = false;
                    DeleteClockToolStripButton.Enabled = false;
                    deleteClockToolStripMenuItem.Enabled = false;
                    trvClocks.SelectedNode = null;
                }
                else
                {
                    EditClockToolStripButton.Enabled = true;
                    editClockToolStripMenuItem.Enabled = true;
                    DeleteClockToolStripButton.Enabled = true;
                    deleteClockToolStripMenuItem.Enabled = true;
                    this.trvClocks.Focus();
                }
            }
        }

        /// <summary>
        /// Setting this passes the moving flag to every day panel so they can show the clock as
        /// being dragged.
        /// </summary>
        private bool MovingClock
        {
            get { return mMovingClock; }
            set
            {
                mMovingClock = value;
                foreach (TIMESOFT_Day_Panel dp in mDayPanels)
                {
                    dp.SetSelectedClockMoving(mMovingClock);
                }
            }
        }

        /// <summary>
        /// Opens FormClock to create a clock of type lijst. When mNewClockPoint is set, the dialog
        /// is prefilled with the time at that point.
        /// </summary>
        private void newClock(object sender, ClockTableTypes lijst)
        {
            // A toolbar button clears the stored point, so the dialog opens without a prefilled
            // time.
            if (sender is ToolStripButton)
            {
                mNewClockPoint = null;
            }
            try
            {
                // The sensor view needs a selected sensor, because its address is passed to the
                // dialog.
                if (mViewMode == (int)ViewModes.Sensor && mSensor == null) return;
                FormClock f = null;
                if (mNewClockPoint.HasValue)
                {
                    var toClickPoint = mNewClockPoint.Value;
                    DateTime dt;
                    var StartOfWeek = this.GetStartOfWeek();
                    // The day comes from the point's Y (GetHoveredDay days after the start of the
                    // week), and the time of day from the point itself.
                    dt = CalculateDateTimeFromPoint(toClickPoint, StartOfWeek.AddDays(GetHoveredDay(mNewClockPoint.Value.Y)));
                    if (mViewMode == (int)ViewModes.Sensor)
                    {
                        f = new FormClock(-1, lijst, this, dt, mSensor.Address);
                        // In the sensor view the clock is tied to the sensor, so choosing a
                        // function is disabled.
                        f.DisableFunctionSelection();
                    }
                    else
                        f = new FormClock(-1, lijst, this, dt);
                }
                else if (mViewMode == (int)ViewModes.Sensor)
                {
                    f = new FormClock(-1, lijst, this, mSensor.Address);
                    f.DisableFunctionSelection();
                }
                else
                    f = new FormClock(-1, lijst, this);
                f.ShowDialog();
                f.Dispose();

                // This runs after any close of the dialog, so the view is refreshed and the
                // workspace marked unsaved even when nothing changed.
                this.UpdateAll();
                this.Saved = false;
            }
            catch (Exception ex)
            {
                // Any failure is shown to the user rather than propagated.
                TTMessageBox.Show(ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Opens FormClock for an existing clock line. An unknown key does nothing. In the sensor
        /// view the line's output source address is passed.
        /// </summary>
        private void EditClock(int key)
        {
            try
            {
                if (ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.ClockLines.ContainsKey(key))
                {
                    FormClock f;
                    if (mViewMode == (int)ViewModes.Sensor)
                        f = new FormClock(key, ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.ClockLines[key].ClockList, this, ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.ClockLines[key].mOutput.GetSourceAdres());
                    else
                    {
                        f = new FormClock(key, ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.ClockLines[key].ClockList, this);
                    }
                    f.ShowDialog();
                    f.Dispose();

                    this.UpdateAll();
                    this.Saved = false;
                }
            }
            catch (NullReferenceException)
            {
                //In this case nothings needs to be loaded.
            }
        }

        /// <summary>
        /// Rebuilds every day panel from the clocks for the current view, then reapplies the
        /// selection because the clocks were just recreated. Nothing runs while mInitTimeSoft is
        /// set.
        /// </summary>
        private void FillDayPanels()
        {
            if (mInitTimeSoft) return;
            SortedList<int, TTClockLine> clocksList = this.GetClocksForCurrentView();

            if (mViewMode == (int)ViewModes.Sensor)
            {
                foreach (TIMESOFT_Day_Panel dp in mDayPanels)
                {
                    // The sensor view draws thermostat clocks. The other views use CreateClocks
                    // with ShowTabel.
                    dp.CreateThermostatClocks(clocksList);
                    dp.SetSelectedClock(mSelectedClock);
                }
            }
            else
            {
                foreach (TIMESOFT_Day_Panel dp in mDayPanels)
                {
                    dp.CreateClocks(clocksList, ShowTabel);
                    dp.SetSelectedClock(mSelectedClock);
                }
            }
        }

        /// <summary>
        /// Filters ClockLines to the active central unit and then by view mode: in the Sensor view,
        /// only thermostat clocks for mSensor (empty if mSensor is null); in the Thermostat view,
        /// lines that are not thermostat clocks; in any other mode except None, all lines. None
        /// gives an empty list.
        /// </summary>
        private SortedList<int, TTClockLine> GetClocksForCurrentView()
        {
            SortedList<int, TTClockLine> clockList = new SortedList<int, TTClockLine>();

            if (mViewMode == (int)ViewModes.Sensor)
            {
                if (mSensor != null)
                {
                    foreach (KeyValuePair<int, TTClockLine> line in ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.ClockLines)
                    {
                        if (line.Value.Centrale == ProsoftWorkspaceContext.Current.ActiveCentralUnit.Nr && line.Value.IsThermoStatForSensor(mSensor.Address))
                        {
                            // Keys come straight from ClockLines, so Add never meets a duplicate.
                            clockList.Add(line.Key, line.Value);
                        }
                    }
                }
            }
            else if (mViewMode == (int)ViewModes.Thermostat)
            {
                foreach (KeyValuePair<int, TTClockLine> line in ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.ClockLines)
                {
                    if (line.Value.Centrale == ProsoftWorkspaceContext.Current.ActiveCentralUnit.Nr && !line.Value.IsThermoStatClock(ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable))
                    {
                        clockList.Add(line.Key, line.Value);
                    }
                }
            }
            else if (mViewMode != (int)ViewModes.None)
            {
                foreach (KeyValuePair<int, TTClockLine> line in ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.ClockLines)
                {
                    if (line.Value.Centrale == ProsoftWorkspaceContext.Current.ActiveCentralUnit.Nr)
                    {
                        clockList.Add(line.Key, line.Value);
                    }
                }
            }
            return clockList;
        }

        /// <summary>
        /// Owner-draws the clock tree: level-0 nodes as grey group headers with an expand or
        /// collapse glyph, and clock nodes with a coloured dot for their clock type.
        /// </summary>
        void trvClocks_DrawNode(object sender, DrawTreeNodeEventArgs e)
        {
            // DrawingNode blocks re-entry while a node is being drawn, and no drawing happens
            // during a resize.
            if (DrawingNode || mResizeBusy)
                return;
            DrawingNode = true;
            Font drawFont = null;

            try
            {
                drawFont = new Font("Courier New", 8, FontStyle.Regular);

                int w = e.Node.TreeView.Width;
                // Removes the tree's own indent of 18 px per level. A level-1 node at Left 40
                // gives x = 40 - 36 = 4, so the dot sits at 9 and the text at 19.
                int x = e.Node.Bounds.Left - (18 * (e.Node.Level + 1));
                int h = e.Node.TreeView.ItemHeight;

                int y = 0;
                // The row's top is taken from the previous visible node's bottom, or 0 for the
                // first row.
                if (e.Node.PrevVisibleNode != null)
                {
                    y = e.Node.PrevVisibleNode.Bounds.Bottom;
                }
                else
                    y = 0;

                if (e.Node.Level == 0)
                {
                    if (e.Node.IsExpanded)
                    {
                        e.Graphics.FillRectangle(Brushes.LightGray, 0, y, w, h);
                        // (h - 8) / 2 vertically centres an 8-pixel-high glyph in the row.
                        e.Graphics.DrawImage((Image)RsmPic.GetObject("ExpandedTree"), 3, y + (h - 8) / 2);
                        e.Graphics.DrawString(e.Node.Text, drawFont, Brushes.Black, x + 15, y);
                    }
                    else
                    {
                        e.Graphics.FillRectangle(Brushes.LightGray, 0, y, w, h);
                        e.Graphics.DrawImage((Image)RsmPic.GetObject("CollapsedTree"), 3, y + (h - 8) / 2);
                        e.Graphics.DrawString(e.Node.Text, drawFont, Brushes.Black, x + 15, y);
                    }
                }
                else
                {
                    float wi = e.Graphics.MeasureString(e.Node.Text, drawFont).Width;

                    Brush br = Brushes.Black;


                    // The clock node's Tag is cast to int and used as the ClockLines key. A
                    // missing key throws, the catch below swallows it, and that node is left
                    // undrawn.
                    ClockTableTypes clock_type = ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.ClockLines[(int)e.Node.Tag].ClockList;
                    // Motor, Timesofts, Warmtepomp and Verwarming get green, yellow, blue and red
                    // dots. Any other type stays black.
                    if ((int)clock_type == (int)constants.ClockTableTypes.Motor)
                    {
                        br = Brushes.Green;
                    }
                    else if ((int)clock_type == (int)constants.ClockTableTypes.Timesofts)
                    {
                        br = Brushes.Yellow;
                    }
                    else if ((int)clock_type == (int)constants.ClockTableTypes.Warmtepomp)
                    {
                        br = Brushes.Blue;
                    }
                    else if ((int)clock_type == (int)constants.ClockTableTypes.Verwarming)
                    {
                        br = Brushes.Red;
                    }



                    // A selected node gets the system highlight background and highlight text
                    // colour. The dot keeps its type colour.
                    if (e.Node.IsSelected)
                    {
                        e.Graphics.FillRectangle(SystemBrushes.Highlight, 0, y, w, h);
                        e.Graphics.FillEllipse(br, new Rectangle(x + 5, y + 4, 6, 6));
                        e.Graphics.DrawString(e.Node.Text, drawFont, SystemBrushes.HighlightText,
                  x + 15, y);
                    }
                    else
                    {
                        e.Graphics.FillEllipse(br, new Rectangle(x + 5, y + 4, 6, 6));
                        e.Graphics.DrawString(e.Node.Text, drawFont, Brushes.Black, x + 15, y);
                    }
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                // The font is created on every draw and disposed here. The re-entry flag is always
                // reset, even after an exception.
                if (drawFont != null)
                    drawFont.Dispose();
                DrawingNode = false;
            }
        }
    }
}
