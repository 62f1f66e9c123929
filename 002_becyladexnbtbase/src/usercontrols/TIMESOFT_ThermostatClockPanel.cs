/*
 * Draws one thermostat setpoint as a bar on the day axis. Its height is proportional to the
 * setpoint temperature and its colour depends on the setpoint level. The bar starts at this
 * clock's time and ends at the next clock's time, or at the end of the day for the last clock. The
 * first clock of a day also paints the setpoint carried over from the previous clock, from the
 * start of the day up to its own time. UpdateAdjacentClocks sets the neighbours, recomputes the
 * first/last flags and recalculates the bounds; the constructor and the day panel both call it.
 */
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtfile.doip;
using be.cyladex.nbtfile.doip.Extensions;
using System;
using System.Drawing;

namespace be.cyladex.nbtbase.usercontrols
{
    public class TIMESOFT_ThermostatClockPanel : TIMESOFT_ClockPanel
    {
        private TTSensor mSensor;
        /// <summary>
        /// For the first clock of the day, the distance in pixels from the day start to this
        /// clock's own start. In that case the panel itself begins at the day start.
        /// </summary>
        private int mStartPos = -1;
        internal TTClockLine PrevClock { get; private set; }
        internal TTClockLine NextClock { get; private set; }
        private bool FirstClockOfDay { get; set; }
        private bool LastClockOfDay { get; set; }
        /// <summary>
        /// This bar's height minus the carried-over bar's height. A positive value means this bar
        /// is taller and the previous fill starts lower down; a negative value means this bar's
        /// rectangle is pushed down.
        /// </summary>
        private int mHeigtCorrection;
        private Brush mPrevBruh;

        public TIMESOFT_ThermostatClockPanel(TTClockLine klok, int key, TTClockLine prevClock, TTClockLine nextClock, float interval, int hoogte, TTSensor sens, int dayofweek)
        {
            DoubleBuffered = true;
            BackColor = Color.Transparent;
            mClockPen = new Pen(Color.Black);
            mClock = klok;
            mKey = key;
            mSensor = sens;
            UpdateAdjacentClocks(prevClock, nextClock, interval, hoogte, dayofweek);
        }

        /// <summary>
        /// Levels 1, 3 and 2 of the change-setpoint action each get their own colour, and
        /// everything else gets the last one. A new brush is returned on every call, so callers
        /// dispose the one they replace.
        /// </summary>
        private Brush GetBrushForClock(TTClockLine clock)
        {
            if (clock.mOutput.Act == Actions.Thermostat_pXX_ChangeSetpoint && clock.mOutput.Lvl == 1)
            {
                return new SolidBrush(Color.FromArgb(250, 195, 0));
            }
            else if (clock.mOutput.Act == Actions.Thermostat_pXX_ChangeSetpoint && clock.mOutput.Lvl == 3)
            {
                return new SolidBrush(Color.FromArgb(0, 96, 170));
            }
            else if (clock.mOutput.Act == Actions.Thermostat_pXX_ChangeSetpoint && clock.mOutput.Lvl == 2)
            {
                return new SolidBrush(Color.FromArgb(100, 171, 37));
            }
            return new SolidBrush(Color.FromArgb(227, 31, 0));
        }

        /// <summary>
        /// Level 1 uses the sensor's day value, level 3 the night value, and level 2 the day value
        /// minus standby. Any other action uses the output's own temperature. Each value has 273
        /// subtracted.
        /// </summary>
        private float GetTempForClock(TTClockLine clock, TTSensor sens)
        {
            if (clock.mOutput.Act == Actions.Thermostat_pXX_ChangeSetpoint && clock.mOutput.Lvl == 1)
            {
                return sens.GetDay() - 273;
            }
            else if (clock.mOutput.Act == Actions.Thermostat_pXX_ChangeSetpoint && clock.mOutput.Lvl == 3)
            {
                return sens.GetNight() - 273;
            }
            else if (clock.mOutput.Act == Actions.Thermostat_pXX_ChangeSetpoint && clock.mOutput.Lvl == 2)
            {
                return sens.GetDay() - sens.GetStandby() - 273;
            }

            return clock.mOutput.GetTemperature() - 273;
        }

        #region Painting
        /// <summary>
        /// The drawing offset is x/y so the same code serves both its own bitmap (0, 0) and the
        /// parent's bitmap (Left, Top).
        /// </summary>
        protected override void DrawPanel(Graphics g, int x, int y)
        {
            SuspendLayout();

            g.TranslateTransform(x, y);

            if (!FirstClockOfDay)
            {
                // A one-pixel gap is left on each side, so adjacent bars stay visually separate.
                DrawClockRectangle(g, new Rectangle(1, 0, Width - 2, Height));
            }
            else
            {
                // The first clock paints the previous setpoint from 0 up to two pixels before
                // mStartPos. The last clock of the day leaves no gap at the right end.
                int rightspace = 2;
                if (LastClockOfDay)
                {
                    rightspace = 0;
                }

                if (mHeigtCorrection > 0)
                {
                    g.FillRectangle(mPrevBruh, new Rectangle(0, mHeigtCorrection, mStartPos - 2, Height - mHeigtCorrection));
                    DrawClockRectangle(g, new Rectangle(mStartPos + 1, 0, Width - mStartPos - rightspace, Height));
                }
                else
                {
                    g.FillRectangle(mPrevBruh, new Rectangle(0, 0, mStartPos - 2, Height));
                    DrawClockRectangle(g, new Rectangle(mStartPos + 1, -1 * mHeigtCorrection, Width - mStartPos - rightspace, Height + mHeigtCorrection));
                }
            }

            g.TranslateTransform(-x, -y);
             
            ResumeLayout();
        }

        private void DrawClockRectangle(Graphics g, Rectangle r)
        {
            g.FillRectangle(mClockBrush, r);
            if (Selected)
            {
                g.DrawRectangle(mClockPen, new Rectangle(r.Location, new Size(r.Width - 1, r.Height - 1)));
            }
        }

        internal override void UpdateClockPosition(float interval, int hoogte)
        {
            // hoogte / 2 is an integer division before the cast, so a height of 101 gives 50. With
            // halfheight 50 and a temperature of 21, the bar is 50 × 21 / 32 = 32 px tall, and its
            // top is at 50 − 32 = 18. The bar therefore sits on the axis.
            var halfheight = (float)(hoogte / 2);
            int xpos = CalculateXPos(interval);
            float temp = GetTempForClock(mClock, mSensor);
            // The first brush is the shared Brushes.Black, which must not be disposed.
            if (mClockBrush != Brushes.Black)
                mClockBrush.Dispose();
            mClockBrush = GetBrushForClock(mClock);
            hoogte = (int)(halfheight * temp / 32);
            int nextx = GetMaxXpos(interval);

            if (!LastClockOfDay)
            {
                nextx = CalculateXPos(interval, NextClock);
            }

            int width = nextx - xpos;
            int ypos = 0;

            // A first-of-day panel is widened to start at the day start. Its height is the taller
            // of the two bars, so both fit inside the bounds.
            if (FirstClockOfDay)
            {
                mStartPos = xpos - GetMinXPos(interval);
                xpos = GetMinXPos(interval);


                width = nextx - xpos;
                mPrevBruh?.Dispose();
                mPrevBruh = GetBrushForClock(PrevClock);


                float prevtemp = GetTempForClock(PrevClock, mSensor);
                int prevheight = (int)(halfheight * prevtemp / 32);
                
                mHeigtCorrection = hoogte - prevheight;
                hoogte = Math.Max(hoogte, prevheight);

            }
            ypos = (int)(halfheight - hoogte);

            Bounds = new Rectangle(xpos, ypos, width, hoogte);
            Visible = true;
        }

        /// <summary>
        /// In move mode, the grab zone is the bar's start time ± a quarter of the interval. With
        /// interval 20 that is ±5 px. Otherwise, on a first-of-day panel, a hit left of its start
        /// reports the previous clock by its address hash.
        /// </summary>
        internal override int IsAtLocationX(float xpos, float interval, bool forMove)
        {
            if (forMove)
            {
                int pos = Left;
                if (FirstClockOfDay)
                {
                    pos = mStartPos + GetMinXPos(interval);
                }
                if (pos - (interval / 4) < xpos && pos + (interval / 4) > xpos)
                {
                    return mKey;
                }
            }
            else
            {
                if (FirstClockOfDay)
                {
                    if (mStartPos + GetMinXPos(interval) < xpos && xpos < Right)
                    {
                        return mKey;
                    }

                    if (xpos < mStartPos + GetMinXPos(interval))
                    {
                        return PrevClock.Address.GetHashCode();
                    }
                }
                else
                {
                    return base.IsAtLocationX(xpos, interval, forMove);
                }
            }

            return 0;
        }

        /// <summary>
        /// For a normal bar, the width changes by the same amount as Left, so the right edge stays
        /// put. For example, Left 100 with Width 50 moved to X 90 gives Width 60, and the right
        /// edge stays at 150. A first-of-day bar keeps its bounds and moves only its inner start.
        /// </summary>
        internal override void SetLeft(int X, float interval)
        {
            mRenderedImage = null;
            if (!FirstClockOfDay)
            {
                Width += Left - X;
                Left = X;
            }
            else
            {
                mStartPos = X - GetMinXPos(interval);
                Refresh();
            }

        }

        /// <summary>
        /// Used on the previous bar so it ends exactly where the dragged bar now starts.
        /// </summary>
        internal override void SetRight(int X, float interval)
        {
            mRenderedImage = null;
            Width = X - Left;
            Refresh();
        }

        /// <summary>
        /// A first-of-day bar returns null because its previous clock belongs to another day, so
        /// there is no previous panel on this axis to adjust.
        /// </summary>
        internal override TTClockLine GetPrevClockToRedraw()
        {
            if (FirstClockOfDay)
            {
                return null;
            }

            return this.PrevClock;
        }

        internal override TTClockLine GetNextClockToRedraw()
        {
            if (LastClockOfDay)
            {
                return null;
            }

            return this.NextClock;
        }


        internal void UpdateAdjacentClocks(TTClockLine prevClock, TTClockLine nextClock, float interval, int hoogte, int dayofweek)
        {
            mRenderedImage = null;
            this.PrevClock = prevClock;
            this.NextClock = nextClock;

            // The bar counts as first of the day in three cases: the previous clock sorts after it
            // (the search wrapped from an earlier day), the previous clock is itself (the only
            // clock in the week), or the previous clock does not run on this weekday.
            if (prevClock != null && TTClockLine.sortClockOnTimeOfDay().Compare(mClock, prevClock) < 0 || prevClock == mClock || !prevClock.GetExecuteOnDay(dayofweek))
            {
                FirstClockOfDay = true;
            }
            else
            {
                FirstClockOfDay = false;
            }

            // The same three tests in mirror form decide whether this is the last bar, in which
            // case it ends at the day's end rather than at the next clock.
            if (nextClock != null && TTClockLine.sortClockOnTimeOfDay().Compare(nextClock, mClock) < 0 || nextClock == mClock || !nextClock.GetExecuteOnDay(dayofweek))
            {
                LastClockOfDay = true;
            }
            else
            {
                LastClockOfDay = false;
            }

            UpdateClockPosition(interval, hoogte);
        }
        #endregion

    }
}
