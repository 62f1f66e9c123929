/*
 * A double-buffered panel that combines its background Image and child controls into a cached
 * bitmap, mRenderedImage, and draws that bitmap on paint with an optional dot grid. PaintToBitmap
 * rebuilds the cache when asked, and OnPaint rebuilds it when it is missing or the panel size has
 * changed. Setting Image discards the cache. mInitPanel and the mTDS values 15101 and 15102 skip
 * the composition.
 */
using be.cyladex.nbtbase.classes;
using System.Windows.Forms;
using System.Drawing;

namespace be.cyladex.guitable.guitable
{
    public class RasteredImagePanel : Panel
    {
         int mOffsetX;
         int mOffsetY;
         bool mRasterVisible;
         Image mImage;

         Bitmap mRenderedImage = null;
         public bool mInitPanel = false;

         int mInterval = 10;
         Pen mPen = new Pen(Color.Gray);
         SolidBrush mBrush = new SolidBrush(Color.Gray);
         public int mTDS = 15105; //for rerouting the OnPaint method (which cannot be called as a result of changes in the appearance of the controls)

        public RasteredImagePanel()
           
            : base()
        {
            this.DoubleBuffered = true;
        }

        public Image Image
        {
            get { return this.mImage; }
            // Discards the cache without refreshing; it is rebuilt on the next paint.
            set { this.mImage = value;
            if (mRenderedImage != null) mRenderedImage.Dispose();
            mRenderedImage = null;
            }
        }

        public int Interval
        {
            get { return this.mInterval; }
            set
            {
                this.mInterval = value;
                this.Refresh();
            }
        }

        public int OffsetX
        {
            get { return this.mOffsetX; }
            set
            {
                this.mOffsetX = value;
                this.Refresh();
            }
        }

        public int OffsetY
        {
            get { return this.mOffsetY; }
            set
            {
                this.mOffsetY = value;
                this.Refresh();
            }
        }

        public bool RasterVisible
        {
            get { return this.mRasterVisible; }
            set
            {
                this.mRasterVisible = value;
                this.Refresh();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.Clear(this.BackColor);
            
            //faster redrawing possible without unmanaged (singleton/registry) changes if editor is not displayed
            if (mTDS == 15101 || mTDS == 15102)
            {
                base.OnPaint(e);  //<<needed to paint invalidated regions as a result of repositioning the buttons
                return;
            }

            // Rebuilds the cache when there is none or when the panel has been resized since it
            // was made.
            if (mRenderedImage == null || mRenderedImage.Width != this.Width || mRenderedImage.Height != this.Height)
            {
                this.PaintToBitmap(null, false);
            }

            base.OnPaint(e);  //<<needed to paint invalidated regions as a result of repositioning the buttons

            if (mRenderedImage != null)
            {
                g.DrawImageUnscaled(this.mRenderedImage, 0, 0);
            }

            // draw raster
            if (this.mRasterVisible)
            {
                // Grid spacing is the smallest multiple of Interval that is at least 20: 10 gives
                // 20, 7 gives 21, and 25 stays 25. An Interval of zero or less never reaches 20,
                // so the loop does not end.
                int interval = this.mInterval;
                int i = 2;
                while (interval < 20)
                {
                    interval = i * this.mInterval;
                    i++;
                }

                // Dots start at the offsets; an offset past the width or height draws none.
                for (float x = this.mOffsetX; x < this.Width; x = x + interval )
                {
                    for (float y = this.mOffsetY; y < this.Height; y = y + interval)
                    {
                        g.FillRectangle(this.mBrush, x, y, 1f, 1f);
                    }
                }
            }

        }

        /// <summary>
        /// The sender control is left out of the bitmap. When refresh is true, the panel repaints
        /// with the new result.
        /// </summary>
        public void PaintToBitmap(IRenderedControl sender, bool refresh)
        {
            //editor has handled this method
            if (mInitPanel || mTDS == 15101 || mTDS == 15102)  return;

            if (mRenderedImage != null) mRenderedImage.Dispose();
            mRenderedImage = new Bitmap(this.Width, this.Height);
            Graphics g = Graphics.FromImage(mRenderedImage);
            // Alpha 0 makes the starting bitmap fully transparent.
            using (SolidBrush fillBrush = new SolidBrush(Color.FromArgb(0,127,127,127))) g.FillRectangle(fillBrush, new Rectangle(0, 0, this.Width, this.Height));

            if (this.Image != null)
            {
                g.DrawImageUnscaled(this.Image, 0, 0);
            }

            // Non-label controls are drawn first and GuiLabels second, so the text ends up above
            // the buttons. Every child must implement IRenderedControl, or the as cast gives null
            // and the call throws.
            foreach (Control rc in this.Controls)
            {
                if (!(rc == sender) && !(rc is GuiLabel))
                {
                    (rc as IRenderedControl).PaintToBitmap(g, sender);
                }
            }
            foreach (Control rc in this.Controls)
            {
                if ((rc != sender) && (rc is GuiLabel))
                {
                    (rc as IRenderedControl).PaintToBitmap(g, sender);
                }
            }

            g.Dispose();

            // repaint to display new result
            if (refresh) this.Refresh();
            // In debug mode the composed bitmap is also saved as test.png in the working
            // directory.
            if (ClsGlb.debug) mRenderedImage.Save("test.png");  
        }

    }
}
