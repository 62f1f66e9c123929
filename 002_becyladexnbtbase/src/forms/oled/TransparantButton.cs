using System.Drawing;
using System.Windows.Forms;

namespace be.cyladex.nbtbase.oled
{
    /// <summary>
    /// An invisible click area laid over a physical key of the device picture. ID names the key;
    /// the owner reads it back in its click handler. The area is outlined while the mouse is over
    /// it.
    /// </summary>
    public class TransparantButton : Control
    {
        private bool mHover;

        public string ID { get; set; }

        public TransparantButton()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint, true);
            BackColor = Color.Transparent;
            Cursor = Cursors.Hand;
        }

        protected override void OnMouseEnter(System.EventArgs e)
        {
            mHover = true;
            Invalidate();
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(System.EventArgs e)
        {
            mHover = false;
            Invalidate();
            base.OnMouseLeave(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (mHover)
            {
                e.Graphics.DrawEllipse(Pens.Orange, 1, 1, Width - 3, Height - 3);
            }
        }
    }
}
