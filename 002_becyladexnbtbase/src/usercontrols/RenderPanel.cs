using System.Drawing;
using System.Windows.Forms;
using be.cyladex.guitable.guitable;

namespace be.cyladex.nbtbase.usercontrols
{
    /// <summary>
    /// A panel that draws its content once into mRenderedImage and paints that image until it is
    /// cleared. PaintToBitmap rebuilds the image, leaving out the control that asked for it, and
    /// repaints the panel when refresh is set.
    /// </summary>
    public abstract class RenderPanel : Panel
    {
        protected Bitmap mRenderedImage;

        public abstract void PaintToBitmap(IRenderedControl sender, bool refresh);
    }
}
