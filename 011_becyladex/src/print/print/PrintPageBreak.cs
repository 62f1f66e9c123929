/*
 * Zero-height marker that draws nothing. The engine ends a page on meeting one while splitting an
 * oversized element; elsewhere it has no effect.
 */
using System.Drawing;

namespace be.cyladex.print.print {
    internal class PrintPageBreak : IPrintPrimitive {
        public float CalculateHeight(PrintEngine engine, Graphics graphics) {
            return 0;
        }

        public void Draw(PrintEngine engine, float yPos, Graphics graphics, Rectangle elementBounds) {
        }
    }
}
