/*
 * A label that is drawn only into a shared bitmap by PaintToBitmap; the empty OnPaint means normal
 * painting draws nothing.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace be.cyladex.guitable.guitable
{
    public class GuiLabel : Label, IRenderedControl
    {
        public GuiLabel()
        {

        }

        protected override void OnPaint(PaintEventArgs e)
        {
        }

        public void PaintToBitmap(Graphics g, IRenderedControl activeControl)
        {
            // Tag holds the owning GuiButton. A label not tied to the active control is always
            // drawn; one that is tied to it is drawn only while that button is rotating.
            if(this.Tag != activeControl)
            {
                using (SolidBrush brush = new SolidBrush(this.ForeColor))
                {
                    g.DrawString(this.Text, this.Font, brush, new Point(this.Location.X, this.Location.Y));
                }
                return;
            }

            // Reached only when Tag is the active control, so the cast assumes that control is a
            // GuiButton.
            GuiButton gb = (GuiButton)(this.Tag);
            if (gb.mRotating)
            {
                using (SolidBrush brush = new SolidBrush(this.ForeColor))
                {
                    g.DrawString(this.Text, this.Font, brush, new Point(this.Location.X, this.Location.Y));
                }
            }
        }

        /// <summary>
        /// Labels never take clicks.
        /// </summary>
        public bool CheckPerformClickAtPoint(Point Screenpoint)
        {
            return false;
        }
    }
}
