using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace be.cyladex.nbtbase.forms.gui {
    /// <summary>
    /// The round sensor of an Aurus Sense on the input form. It is drawn like the input buttons
    /// beside it: white with a thin border, yellow with a thick border while selected.
    /// </summary>
    public class AurusSenseSensorBtn : UserControl {
        public AurusSenseSensorBtn() {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.AllPaintingInWmPaint |
                     ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            Cursor = Cursors.Hand;
        }

        /// <summary>Name of the button, for the form's own bookkeeping.</summary>
        public string ID { get; set; }

        /// <summary>Set by the form; call Refresh to show the change.</summary>
        public bool IsSelected { get; set; }

        protected override void OnPaint(PaintEventArgs e) {
            base.OnPaint(e);
            var border = IsSelected ? 2 : 1;
            var circle = new Rectangle(border, border, Width - 2 * border - 1, Height - 2 * border - 1);
            if (circle.Width <= 0 || circle.Height <= 0) return;

            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            using (var fill = new SolidBrush(IsSelected ? Color.Yellow : Color.White))
            using (var pen = new Pen(SystemColors.ControlText, border)) {
                e.Graphics.FillEllipse(fill, circle);
                e.Graphics.DrawEllipse(pen, circle);
            }
        }
    }
}
