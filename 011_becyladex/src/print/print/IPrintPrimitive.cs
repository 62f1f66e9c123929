using System.Drawing;

namespace be.cyladex.print.print {
    /// <summary>
    /// One drawable line of a print element: it knows its own height and draws itself at a
    /// vertical position inside the element bounds.
    /// </summary>
    public interface IPrintPrimitive {
        float CalculateHeight(PrintEngine engine, Graphics graphics);

        void Draw(PrintEngine engine, float yPos, Graphics graphics, Rectangle elementBounds);
    }
}
