/*
 * Shows one day as a horizontal 24-hour axis with hour ticks, rendered into a cached bitmap, and
 * hosts one clock panel per clock line that applies to mDate. In classic mode (0) the panels are
 * TIMESOFT_ClassicClockPanel. In thermostat mode (1) they are temperature bars, and each bar needs
 * its previous and next clock. Those neighbours come from per-weekday lists sorted by time of day,
 * and the search wraps around the week. SetDate and SetWorkday must be called before CreateClocks
 * because ClockMustBeDrawn filters on both. Any change that alters the picture sets mRenderedImage
 * to null, and OnPaint renders it again. Selection and dragging go through SetSelectedClock and
 * the SetSelectedClokPosition overloads.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;
using be.cyladex.nbtbase.forms;
using be.cyladex.guitable.guitable;
using be.cyladex.nbtfile.doip;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.WorkspaceContext;

namespace be.cyladex.nbtbase.usercontrols
{

    public class TIMESOFT_Day_Panel : RenderPanel
    {
        private const float _offSet = 10;
        /// <summary>
        /// Left and right margin in pixels. It is static so that clock panels can compute the same
        /// x positions as the axis.
        /// </summary>
        internal static float mOffSet = _offSet;

        SolidBrush mBackGroundBrush = new SolidBrush(SystemColors.ScrollBar);
        private Pen mClockPen = new Pen(Brushes.Black, 1);
        private FormMain mFormMain;
        /// <summary>
        /// The list last passed to CreateClocks. UpdateClock looks keys up here, including clocks
        /// that have no panel.
        /// </summary>
        private SortedList<int, TTClockLine> mAllClocks = new SortedList<int, TTClockLine>();
        /// <summary>
        /// Only clocks that actually got a panel, under the same keys as mAllClocks.
        /// </summary>
        private SortedList<int, TIMESOFT_ClockPanel> mDrawnClocks = new SortedList<int, TIMESOFT_ClockPanel>();
        /// <summary>
        /// Seven lists indexed by DayOfWeek (Sunday = 0), each sorted by time of day. It is null
        /// except while thermostat panels are being created or relinked.
        /// </summary>
        private List<TTClockLine>[] mClocksPerDay;
        private int mPaintMode; // 0 is classic, 1 is thermostat
        private bool mWorkDay;
        private DateTime mDate;
        private TIMESOFT_ClockPanel mSelectedClock;

        public TIMESOFT_Day_Panel()
        {
            DoubleBuffered = true;
        }

        /// <summary>
        /// 0 marks a non-working day (GrayText background). Any other value marks a working day.
        /// The brush is replaced rather than recoloured, so the old one is disposed first. There is
        /// no Refresh, so the change appears on the next paint.
        /// </summary>
        public void SetWorkday(int val)
        {
            mBackGroundBrush.Dispose();
            if (val == 0)
            {
                mBackGroundBrush = new SolidBrush(SystemColors.GrayText);
                mWorkDay = false;
            }
            else
            {
                mBackGroundBrush = new SolidBrush(SystemColors.ScrollBar);
                mWorkDay = true;
            }
            mRenderedImage = null;
        }

        internal void setFormMain(FormMain formMain)
        {
            this.mFormMain = formMain;
        }

        /// <summary>
        /// Does not redraw or refilter. Call CreateClocks afterwards for the new day to take
        /// effect.
        /// </summary>
        public void SetDate(DateTime date)
        {
            this.mDate = date;
        }

        #region Painting
        protected override void OnPaint(PaintEventArgs e)
        {
            OnPaintBackground(e);
            Graphics gfx = e.Graphics;

            // Also renders again after a resize, because the axis positions scale with Width.
            if (mRenderedImage == null || mRenderedImage.Width != Width || mRenderedImage.Height != Height)
            {
                PaintToBitmap(null, false);
            }

            if (mRenderedImage != null)
            {
                gfx.DrawImageUnscaled(mRenderedImage, 0, 0);
            }
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
        }

        /// <summary>
        /// Builds a fresh bitmap holding the background, the axis, and every child panel except
        /// sender and the selected clock. The selected panel stays a live control on top, since
        /// Selected calls BringToFront.
        /// </summary>
        public override void PaintToBitmap(IRenderedControl sender, bool refresh)
        {
            mRenderedImage = new Bitmap(this.Width, this.Height);
            Graphics gfx = Graphics.FromImage(mRenderedImage);

            gfx.FillRectangle(mBackGroundBrush, new Rectangle(0, 0, Width, Height));

            try
            {
                // The axis runs along the vertical middle, from margin to margin.
                var ypos = Height / 2;
                gfx.DrawLine(mClockPen, mOffSet, ypos, Width - mOffSet, ypos);

                var interval = GetInterval();

                // 25 ticks, one per hour from 0 to 24, at x = offset + interval × (i + 1).
                for (int i = 0; i < 25; i++)
                {
                    // This is a divisor of Height, so a smaller value gives a longer tick. With
                    // Height 96, hours 0/12/24 get 16 px, hours 6/18 get 12 px, and other hours
                    // get 8 px on each side.
                    int pixelheigth;
                    switch (i)
                    {
                        case 0:
                        case 12:
                        case 24:
                            pixelheigth = 6;
                            break;
                        case 6:
                        case 18:
                            pixelheigth = 8;
                            break;
                        default:
                            pixelheigth = 12;
                            break;
                    }

                    // In thermostat mode, ticks are drawn only below the axis, because the
                    // temperature bars rise above it.
                    if (mPaintMode == 1)
                    {
                        gfx.DrawLine(mClockPen, mOffSet + (interval * (i + 1)), ypos + (Height / pixelheigth), mOffSet + (interval * (i + 1)), ypos);

                    }
                    else
                    {
                        gfx.DrawLine(mClockPen, mOffSet + (interval * (i + 1)), ypos + (Height / pixelheigth), mOffSet + (interval * (i + 1)), ypos - (Height / pixelheigth));
                    }

                }
                // Each label is centred on its tick by subtracting half its measured width, and is
                // placed a quarter of the height below the axis.
                Font f = new Font("Courier", 8);
                var fontWidth = gfx.MeasureString("00:00", f).Width / 2;
                gfx.DrawString("00:00", f, Brushes.Black, mOffSet + interval - fontWidth, ypos + Height / 4);
                fontWidth = gfx.MeasureString("06:00", f).Width / 2;
                gfx.DrawString("06:00", f, Brushes.Black, mOffSet + (interval * 7) - fontWidth, ypos + Height / 4);
                fontWidth = gfx.MeasureString("12:00", f).Width / 2;
                gfx.DrawString("12:00", f, Brushes.Black, mOffSet + (interval * 13) - fontWidth, ypos + Height / 4);
                fontWidth = gfx.MeasureString("18:00", f).Width / 2;
                gfx.DrawString("18:00", f, Brushes.Black, mOffSet + (interval * 19) - fontWidth, ypos + Height / 4);
                fontWidth = gfx.MeasureString("23:59", f).Width / 2;
                gfx.DrawString("23:59", f, Brushes.Black, mOffSet + (interval * 25) - fontWidth, ypos + Height / 4);
                f.Dispose();
            }
            catch (Exception)
            {

            }

            // The cast requires every child control to be an IRenderedControl.
            foreach (var control in Controls)
            {
                if (control != sender && control != mSelectedClock)
                {
                    ((IRenderedControl)control).PaintToBitmap(gfx, sender);
                }
            }
            gfx.Dispose();

            if (refresh)
            {
                Refresh();
            }
        }
        #endregion

        /// <summary>
        /// The width between the margins is split into 26 slots. Ticks sit on slots 1 to 25,
        /// leaving a slot of space at each end. With Width 540: (540 − 20) / 26 = 20.
        /// </summary>
        internal float GetInterval()
        {
            return (Width - 2 * mOffSet) / 26;
        }

        #region CREATE_clock_Panels
        internal void CreateClocks(SortedList<int, TTClockLine> clocks, bool[] ShowTabel)
        {
            CreateClocks(clocks, ShowTabel, 0);
        }

        /// <summary>
        /// Only list values 1 and 2 are shown in thermostat mode. The per-day lists exist only
        /// while the panels are built, then are released.
        /// </summary>
        internal void CreateThermostatClocks(SortedList<int, TTClockLine> clocks)
        {
            CreateClocksPerDay(clocks);
            CreateClocks(clocks, new bool[] { false, true, true, false, false }, 1);

            mClocksPerDay = null;
        }

        private void CreateClocksPerDay()
        {
            CreateClocksPerDay(mAllClocks);
        }

        /// <summary>
        /// A clock that runs on several weekdays appears in each of those lists. The sort by time
        /// of day is what makes index ± 1 the neighbouring clock.
        /// </summary>
        private void CreateClocksPerDay(SortedList<int, TTClockLine> clocks)
        {
            mClocksPerDay = new List<TTClockLine>[7];
            for (int i = 0; i < 7; i++)
            {
                mClocksPerDay[i] = new List<TTClockLine>();
                foreach (TTClockLine clock in clocks.Values)
                {
                    if (clock.GetExecuteOnDay(i))
                    {
                        mClocksPerDay[i].Add(clock);
                    }
                }
            }

            foreach (var listpreday in mClocksPerDay)
            {
                listpreday.Sort(TTClockLine.sortClockOnTimeOfDay());
            }

        }

        /// <summary>
        /// Rebuilds from scratch: all child panels, the drawn map, the cached bitmap and the
        /// selection are cleared before panels are created.
        /// </summary>
        private void CreateClocks(SortedList<int, TTClockLine> clocks, bool[] ShowTabel, int paintMode)
        {
            mPaintMode = paintMode;
            mAllClocks = clocks;
            Controls.Clear();
            mDrawnClocks.Clear();
            mRenderedImage = null;
            mSelectedClock = null;

            foreach (var klok in clocks)
            {
                if (ClockMustBeDrawn(klok.Value, ShowTabel))
                {
                    DrawClock(klok.Value, klok.Key);
                }
            }
            Refresh();
        }

        /// <summary>
        /// ShowTabel is indexed by the clock's list number. An index outside the array, or any
        /// exception from OnDay, counts as "not drawn".
        /// </summary>
        private bool ClockMustBeDrawn(TTClockLine clock, bool[] ShowTabel)
        {
            try
            {
                if (clock.OnDay(mDate, mWorkDay) && ShowTabel[(int)clock.ClockList])
                {
                    return true;
                }
            }
            catch (Exception)
            {
            }

            return false;
        }

        private void DrawClock(TTClockLine klok, int key)
        {
            TIMESOFT_ClockPanel clockpanel = null;

            if (mPaintMode == 0)
            {
                // A classic panel positions itself from the clock's time, the hour interval and
                // the panel height.
                clockpanel = new TIMESOFT_ClassicClockPanel(klok, key, GetInterval(), Height);
            }
            else
            {
                // The clock's output address, hashed, is looked up among the temperature sensors.
                // A clock with no matching sensor gets no panel and no mDrawnClocks entry.
                var check = klok.mOutput.GetSourceAdres().GetHashCode();
                var smgrules = be.cyladex.nbtfile.doip.Extensions.DoipTableEx.CreateGenericTTDeviceList(be.cyladex.nbtfile.doip.Extensions.DoipTableEx.GetFunctionList<TTSensor>(ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable, Functions.Temperature_sensor, false));
                if (smgrules.ContainsKey(check))
                {
                    clockpanel = new TIMESOFT_ThermostatClockPanel(klok, key, GetPreviousClock(klok), GetNextClock(klok), GetInterval(), Height, smgrules[check], (int)mDate.DayOfWeek);
                }
                else { return; }
            }
            Controls.Add(clockpanel);
            mDrawnClocks.Add(key, clockpanel);
        }

        /// <summary>
        /// Requires mClocksPerDay to be built. If the clock is first on its day (or not in the
        /// list), the search walks back through the weekdays. Sunday wraps to Saturday, and the
        /// walk returns the last clock of the first non-empty day. If this is the only clock in the
        /// week, the walk comes back round and returns the clock itself.
        /// </summary>
        private TTClockLine GetPreviousClock(TTClockLine klok)
        {
            var dayOfWeek = (int)mDate.DayOfWeek;

            var listPrevDay = mClocksPerDay[dayOfWeek];
            int index = (listPrevDay).IndexOf(klok);

            if (index > 0)
            {
                return listPrevDay[index - 1];
            }

            do
            {
                dayOfWeek = GetPreviousDayOfWeek(dayOfWeek);
            } while (mClocksPerDay[dayOfWeek].Count <= 0);

            listPrevDay = mClocksPerDay[dayOfWeek];
            return listPrevDay[listPrevDay.Count - 1];
        }

        private int GetPreviousDayOfWeek(int dayofweek)
        {
            if (dayofweek > 0)
            {
                return dayofweek - 1;
            }

            return 6;
        }

        /// <summary>
        /// The mirror of GetPreviousClock: it takes the next clock on the same day, or else the
        /// first clock of the next non-empty weekday, wrapping from Saturday to Sunday.
        /// </summary>
        private TTClockLine GetNextClock(TTClockLine klok)
        {
            var dayOfWeek = (int)mDate.DayOfWeek;

            var listNextDay = mClocksPerDay[dayOfWeek];
            int index = (listNextDay).IndexOf(klok);

            if (index < listNextDay.Count - 1)
            {
                return listNextDay[index + 1];
            }

            do
            {
                dayOfWeek = GetNextDayOfWeek(dayOfWeek);
            } while (mClocksPerDay[dayOfWeek].Count <= 0);

            listNextDay = mClocksPerDay[dayOfWeek];
            return listNextDay[0];
        }

        private int GetNextDayOfWeek(int dayofweek)
        {
            if (dayofweek < 6)
            {
                return dayofweek + 1;
            }

            return 0;
        }
        #endregion

        internal float GetSelectedClockWidth()
        {
            if (mSelectedClock != null)
            {
                return mSelectedClock.Width;
            }

            return 0;
        }

        /// <summary>
        /// Applies a change to one clock. A drawn clock is repositioned, or removed if it no longer
        /// passes the filter. A clock that was not drawn gets a panel if it now passes. The key is
        /// selected again at the end. If no panel exists for it, this clears the selection.
        /// </summary>
        internal void UpdateClock(int key, bool[] ShowTabel)
        {
            if (!mAllClocks.ContainsKey(key))
            {
                return;
            }

            var clock = mAllClocks[key];
            bool makevisible = ClockMustBeDrawn(clock, ShowTabel);

            if (mDrawnClocks.ContainsKey(key))
            {
                if (makevisible)
                {
                    if (mPaintMode == 1)
                    {
                        // The neighbour check uses the currently selected panel's previous and
                        // next clocks. If the new time has crossed one of them, every thermostat
                        // panel is relinked.
                        if (OtherClocksNeedRedrawing(mDrawnClocks[key].mClock.Date))
                        {
                            UpdateAdjacentClocks();
                        }
                        else
                        {
                            mDrawnClocks[key].UpdateClockPosition(GetInterval(), Height);
                            // When the order is unchanged, only the previous panel's right edge
                            // needs to follow this panel's new Left, so the bars stay adjacent.
                            var task = mDrawnClocks[key].GetPrevClockToRedraw();
                            if (task != null)
                            {
                                mRenderedImage = null;
                                // mDrawnClocks is indexed by the previous clock's GetHashCode, so
                                // that value must equal the key it was drawn under.
                                mDrawnClocks[task.GetHashCode()].SetRight(mDrawnClocks[key].Left, GetInterval());
                                Refresh();
                            }
                        }
                    }
                    else
                    {
                        mDrawnClocks[key].UpdateClockPosition(GetInterval(), Height);
                    }
                }
                else
                {
                    Controls.Remove(mDrawnClocks[key]);
                    mDrawnClocks.Remove(key);
                }
            }
            else if (makevisible)
            {
                if (mPaintMode == 1)
                {
                    // Rebuilds the per-day lists so that DrawClock can find this clock's
                    // neighbours.
                    CreateClocksPerDay();
                }
                DrawClock(clock, key);
            }

            SetSelectedClock(key);
        }

        internal void SetSelectedClockMoving(bool moving)
        {
            if (mSelectedClock != null)
            {
                mSelectedClock.mMoving = moving;
            }
        }

        /// <summary>
        /// Collects the keys of every panel hit at xpos. Because IsAtLocationX returns 0 for a
        /// miss, a clock keyed 0 can never be reported.
        /// </summary>
        internal List<int> GetClocksAtX(float xpos, bool forMove)
        {
            List<int> keys = new List<int>();
            foreach (var panel in mDrawnClocks.Values)
            {
                int check = panel.IsAtLocationX(xpos, GetInterval(), forMove);
                if (check != 0)
                {
                    keys.Add(check);
                }
            }
            return keys;
        }

        /// <summary>
        /// Drags the selected panel in classic mode only. Thermostat mode uses the DateTime
        /// overload.
        /// </summary>
        internal void SetSelectedClokPosition(int X)
        {
            if (mSelectedClock != null && mPaintMode != 1)
            {
                mSelectedClock.SetLeft(X, GetInterval());
            }
        }

        internal void SetSelectedClokPosition(DateTime dt, int X)
        {
            if (mSelectedClock != null && mPaintMode == 1)
            {
                // When the drag crosses a neighbour, the new time is written into the workspace
                // clock line first, and RecalToPast is applied. This has to happen before
                // relinking, because the relink reads clock times to sort.
                if (OtherClocksNeedRedrawing(dt))
                {
                    ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.ClockLines[mSelectedClock.Key].Date = dt;
                    ProsoftWorkspaceContext.Current.DoipTableManager.DoipTable.ClockLines[mSelectedClock.Key].RecalToPast();

                    UpdateAdjacentClocks();
                }
                else
                {
                    // Otherwise the left edge of the selected bar moves to X, and the previous bar
                    // is stretched or shrunk to end at X.
                    var task = mSelectedClock.GetPrevClockToRedraw();
                    mSelectedClock.SetLeft(X, GetInterval());
                    if (task != null)
                    {
                        mRenderedImage = null;
                        mDrawnClocks[task.GetHashCode()].SetRight(X, GetInterval());
                        Refresh();
                    }
                }
            }
        }

        /// <summary>
        /// Deselecting first lets the old panel drop its outline. The day bitmap must be rebuilt
        /// because PaintToBitmap leaves out the selected panel.
        /// </summary>
        internal void SetSelectedClock(int key)
        {
            if (mSelectedClock != null)
            {
                mSelectedClock.Selected = false;
            }

            mSelectedClock = null;

            if (mDrawnClocks.ContainsKey(key))
            {
                mSelectedClock = mDrawnClocks[key];
                mSelectedClock.Selected = true;
            }

            mRenderedImage?.Dispose();
            mRenderedImage = null;
            Refresh();
        }

        internal bool SelectedClockVisible()
        {
            return mSelectedClock != null;
        }

        /// <summary>
        /// Example: neighbours at 07:00 and 09:00. Dragging to 06:30 passes the previous clock, and
        /// dragging to 09:15 passes the next one; either returns true. Only thermostat mode with a
        /// selection can return true.
        /// </summary>
        private bool OtherClocksNeedRedrawing(DateTime dt)
        {
            if (mSelectedClock != null && mPaintMode == 1)
            {
                TTClockLine previousClock = mSelectedClock.GetPrevClockToRedraw();
                if (previousClock != null)
                {
                    if (previousClock.Date.TimeOfDay > dt.TimeOfDay)
                    {
                        return true;
                    }
                }

                TTClockLine nextClock = mSelectedClock.GetNextClockToRedraw();
                if (nextClock != null)
                {
                    if (nextClock.Date.TimeOfDay < dt.TimeOfDay)
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// The foreach cast assumes every child is a thermostat panel. That holds in mode 1,
        /// because DrawClock adds only that type there.
        /// </summary>
        private void UpdateAdjacentClocks()
        {
            if (mPaintMode == 1)
            {
                CreateClocksPerDay();
                foreach (TIMESOFT_ThermostatClockPanel control in Controls)
                {
                    control.UpdateAdjacentClocks(GetPreviousClock(control.mClock), GetNextClock(control.mClock), GetInterval(), Height, (int)mDate.DayOfWeek);
                }
            }
        }

    }
}
