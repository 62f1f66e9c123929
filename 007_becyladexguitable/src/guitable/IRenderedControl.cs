/*
 * Contract for controls drawn onto a shared Graphics that hit-test clicks at a screen point, plus
 * a point callback type.
 */
using System.Drawing;

namespace be.cyladex.guitable.guitable
{
    public delegate void CheckLocationHandler(Point p);
    public interface IRenderedControl
    {
        void PaintToBitmap(Graphics g, IRenderedControl activeControl);

        bool CheckPerformClickAtPoint(Point Screenpoint);
    }
}
