/*
 * Prints a boxed title: a black rectangle spanning the bounds' width and 16 units taller than the
 * 14-point bold font, with the text centred horizontally and 8 units below the top.
 */
using System.Drawing;

namespace be.cyladex.print.print {
    internal class PrintRecText : IPrintPrimitive {
        private string mText;
        private Font mFont = new("Arial", 14, FontStyle.Bold);

        public PrintRecText(string text) {
            mText = text;
        }

        public float CalculateHeight(PrintEngine engine, Graphics graphics) {
            // Uses parameterless GetHeight and ignores the passed graphics; Draw uses the same
            // formula, so the box matches the reported height.
            return mFont.GetHeight() + 16;
        }

        public void Draw(PrintEngine engine, float yPos, Graphics graphics, Rectangle elementBounds) {
            var height = mFont.GetHeight() + 16;
            using var p = new Pen(Color.Black);
            graphics.DrawRectangle(p, elementBounds.Left, yPos, elementBounds.Width, height);
            var text = engine.ReplaceTokens(mText);
            var xPos = elementBounds.Width / 2f - graphics.MeasureString(text, mFont).Width / 2 + elementBounds.Left;
            var yPos2 = yPos + 8;
            graphics.DrawString(text, mFont, engine.PrintBrush, xPos, yPos2, new StringFormat());
        }
    }
}
