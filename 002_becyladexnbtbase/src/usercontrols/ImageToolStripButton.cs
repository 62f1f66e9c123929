/*
 * Draws a toolstrip button entirely from one of five background images, chosen by its enabled,
 * checked and hover state. Mouse enter and leave flip a hover flag and call Invalidate so the
 * button is repainted. OnPaint then picks the image for the current state.
 */
using System;
using System.Drawing;
using System.Windows.Forms;


namespace be.cyladex.nbtbase.usercontrols
{
    public class ImageToolStripButton : ToolStripButton
    {
        /// <summary>
        /// Tracks whether the pointer is over the button. Only the mouse enter and leave overrides
        /// change it.
        /// </summary>
        private bool MouseOnControl = false;
        private Image mDisabledBackgroundImage;

        public Image BackgroundImage { get; set; }

        public Image SelectedBackgroundImage { get; set; }

        public Image DisabledBackgroundImage
        {
            get
            {
                return mDisabledBackgroundImage;
            }

            set
            {
                mDisabledBackgroundImage = value;
            }
        }

        public Image MouseOverBackgroundImage { get; set; }

        public Image SelectedMouseOverBackgroundImage { get; set; }

        public ImageToolStripButton() : base()
        {

        }

        /// <summary>
        /// base.OnPaint is never called, so only the chosen image appears. A disabled button with
        /// no disabled image falls through to the checked and hover rules, like an enabled one.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            if (!this.Enabled && DisabledBackgroundImage != null)
            {
                DrawBackGroundImage(DisabledBackgroundImage, e.Graphics);
                return;
            }

            if (this.Checked)
            {
                if (this.MouseOnControl)
                {
                    DrawBackGroundImage(SelectedMouseOverBackgroundImage, e.Graphics);
                }
                else
                {
                    DrawBackGroundImage(SelectedBackgroundImage, e.Graphics);
                }
            }
            else
            {
                if (this.MouseOnControl)
                {
                    this.DrawBackGroundImage(this.MouseOverBackgroundImage, e.Graphics);
                }
                else
                {
                    this.DrawBackGroundImage(this.BackgroundImage, e.Graphics);
                }
            }
        }

        private void DrawBackGroundImage(Image img, Graphics g)
        {
            // Stretches the image into a box inset one pixel on each side. On a button 24 pixels
            // wide it is drawn 22 wide from x 1, at full height.
            g.DrawImage(img, 1, 0, this.Width - 2, this.Height);
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            this.MouseOnControl = true;
            base.OnMouseEnter(e);
            this.Invalidate();
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            this.MouseOnControl = false;
            base.OnMouseLeave(e);
            this.Invalidate();
        }
    }
}
