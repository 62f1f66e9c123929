/*
 * A panel that draws a white box with a black border and centred text through DrawPanel. It draws
 * on screen in OnPaint at its own origin, and into a shared bitmap in PaintToBitmap, offset to its
 * Location. The user32 imports read the cursor position and key state.
 */
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Drawing;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;

namespace be.cyladex.guitable.guitable
{
    public class PopUpPreviewPanel : Panel, IRenderedControl
    {
        public bool mMoving = false;
        public int xCor;
        public int yCor;
        public GuiButton mGuiButton;

        private string mText;

        public PopUpPreviewPanel(GuiButton gi, string text)
        {
            this.BorderStyle = BorderStyle.None;
            this.AutoSize = false;
            this.mGuiButton = gi;
            this.mText = text;
        }

        [DllImport("user32.dll")]
        static extern bool GetCursorPos(ref Point lpPoint);

        [DllImportAttribute("user32.dll")]
        private static extern short GetAsyncKeyState(int vKey);

        public bool IsKeyPushedDown(Keys vKey)
        {
            // The high-order bit 0x8000 of the result is set while the key is down.
            return (GetAsyncKeyState((int)vKey) & 0x8000) != 0;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            this.DrawPanel(e.Graphics, 0,0);
        }

        /// <summary>
        /// Left empty because DrawPanel fills the whole area itself.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            
        }

        public void PaintToBitmap(Graphics g, IRenderedControl activeControl)
        {
            this.DrawPanel(g, this.Location.X, this.Location.Y);
        }

        private void DrawPanel(Graphics g, int xIncr, int yIncr)
        {
            g.FillRectangle(Brushes.White, new Rectangle(xIncr, yIncr, this.Width, this.Height));
            // Width and height are reduced by 1 so the right and bottom border lines fall inside
            // the panel.
            g.DrawRectangle(Pens.Black, new Rectangle(xIncr, yIncr, this.Width - 1, this.Height - 1));

            //de tekst in het midden 
            SizeF stringSize = g.MeasureString(mText, this.Font);
            // Centres the text. Example: width 200 and text width 80 give x = 60 plus the offset.
            PointF point = new PointF((this.Width - stringSize.Width) / 2 + xIncr, (this.Height - stringSize.Height) / 2 + yIncr);
            g.DrawString(mText, this.Font, Brushes.Black, point);
        }

        /// <summary>
        /// The panel never takes clicks.
        /// </summary>
        public bool CheckPerformClickAtPoint(Point Screenpoint)
        {
            return false;
        }
    }
}
