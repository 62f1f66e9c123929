/*
 * Base class for a panel that marks one clock line on a 24-hour day timeline. Subclasses supply
 * DrawPanel and UpdateClockPosition. The base class caches the drawing in mRenderedImage and maps
 * a time of day to an x position between GetMinXPos and GetMaxXpos. Both bounds depend on the
 * interval from the parent day panel and on its static mOffSet. Changing Selected throws away the
 * cached image, so the next paint redraws the panel.
 */
using be.cyladex.guitable.guitable;
using be.cyladex.nbtfile.doip;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace be.cyladex.nbtbase.usercontrols
{
    public abstract class TIMESOFT_ClockPanel : Panel, IRenderedControl
    {
        protected int mKey;
        private bool mSelected;
        protected Image mRenderedImage;
        protected Brush mClockBrush = Brushes.Black;
        protected Pen mClockPen;

        public int Key { get { return mKey; } }

        public bool Selected
        {
            get => mSelected;
            set
            {
                // The subclass drawing depends on Selected (for example, an outline), so the
                // cached bitmap must be rebuilt before the Refresh below.
                mRenderedImage?.Dispose();
                mRenderedImage = null;
                mSelected = value;
                if (mSelected)
                {
                    BringToFront();
                }

                Refresh();
            }
        }

        public TTClockLine mClock { get; protected set; }

        /// <summary>
        /// Hides Control.Left so that only subclasses can set it. Code holding a Control reference
        /// still reaches base.Left.
        /// </summary>
        public new int Left
        {
            get { return base.Left; }
            protected set { base.Left = value; }
        }

        public bool mMoving { get; set; }

        protected abstract void DrawPanel(Graphics g, int x, int y);
        internal abstract void UpdateClockPosition(float interval, int hoogte);

        protected int CalculateXPos(float interval)
        {
            return CalculateXPos(interval, mClock);
        }

        protected int CalculateXPos(float interval, TTClockLine clock)
        {
            float minPos = GetMinXPos(interval);
            float maxPos = GetMaxXpos(interval);
            // Maps minutes since midnight linearly onto the span from min to max. With mOffSet 10
            // and interval 20, min is 30 and max is 510. At 06:00, 360 × 480 / 1440 = 120, so x =
            // 150, which is the 06:00 tick. At 23:59, x rounds to 510.
            return (int)(Math.Round(((clock.Date.Hour * 60 + clock.Date.Minute) * (maxPos - minPos) / 1440f) + minPos, 0));
        }
        protected int GetMinXPos(float interval)
        {
            return (int)Math.Round(TIMESOFT_Day_Panel.mOffSet + interval, 0);
        }
        protected int GetMaxXpos(float interval)
        {
            return (int)Math.Round(TIMESOFT_Day_Panel.mOffSet + (interval * 25), 0);
        }

        internal virtual int IsAtLocationX(float xpos, float interval, bool forMove)
        {
            // A strict inside test: a point exactly on the left or right edge is a miss. The
            // result 0 means no hit.
            if (Left < xpos && Right > xpos)
            {
                return mKey;
            }
            return 0;
        }

        #region Painting
        protected override void OnPaint(PaintEventArgs e)
        {
            OnPaintBackground(e);

            if (mRenderedImage == null)
            {
                mRenderedImage = new Bitmap(this.Width, this.Height);
                using (Graphics bitmapgraphics = Graphics.FromImage(mRenderedImage))
                {
                    DrawPanel(bitmapgraphics, 0, 0);
                }
            }

            e.Graphics.DrawImage(mRenderedImage, 0, 0);
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
        }

        /// <summary>
        /// Draws into the parent's bitmap at this panel's own Left/Top, so the drawing lands where
        /// the panel sits.
        /// </summary>
        public void PaintToBitmap(Graphics g, IRenderedControl activeControl)
        {
            DrawPanel(g, Left, Top);
        }

        public bool CheckPerformClickAtPoint(Point Screenpoint)
        {
            return false;
        }

        internal virtual void SetLeft(int X, float interval)
        {
            Left = X;
        }

        internal virtual void SetRight(int X, float interval)
        {
        }

        internal virtual TTClockLine GetPrevClockToRedraw()
        {
            return null;
        }

        internal virtual TTClockLine GetNextClockToRedraw()
        {
            return null;
        }
        #endregion
    }


}
