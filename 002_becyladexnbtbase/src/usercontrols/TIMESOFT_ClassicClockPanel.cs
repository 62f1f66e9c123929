using be.cyladex.nbtfile.doip;
using System.Drawing;

namespace be.cyladex.nbtbase.usercontrols
{
    /// <summary>
    /// Marker of one clock on the day timeline in the classic view: a narrow bar, centred on the
    /// clock's time, that runs over the full height of the day panel.
    /// </summary>
    public class TIMESOFT_ClassicClockPanel : TIMESOFT_ClockPanel
    {
        /// <summary>
        /// Width of the marker in pixels.
        /// </summary>
        private const int MarkerWidth = 6;

        public TIMESOFT_ClassicClockPanel(TTClockLine klok, int key, float interval, int hoogte)
        {
            DoubleBuffered = true;
            BackColor = Color.Transparent;
            mClockPen = new Pen(Color.Red);
            mClock = klok;
            mKey = key;
            UpdateClockPosition(interval, hoogte);
        }

        #region Painting
        protected override void DrawPanel(Graphics g, int x, int y)
        {
            // Translating lets the same code draw into the panel's own bitmap at 0,0 and into the
            // parent's bitmap at Left,Top.
            g.TranslateTransform(x, y);
            g.FillRectangle(mClockBrush, new Rectangle(0, 0, Width, Height));
            if (Selected)
            {
                g.DrawRectangle(mClockPen, new Rectangle(0, 0, Width - 1, Height - 1));
            }
            g.TranslateTransform(-x, -y);
        }

        internal override void UpdateClockPosition(float interval, int hoogte)
        {
            mRenderedImage = null;
            int xpos = CalculateXPos(interval) - MarkerWidth / 2;
            Bounds = new Rectangle(xpos, 0, MarkerWidth, hoogte);
            Visible = true;
        }
        #endregion
    }
}
