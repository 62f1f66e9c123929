/*
 * Prints two texts on one line in a single font. The first text starts at the left edge of the
 * element bounds and the second is placed by the align code. The line height is the chosen font's
 * height, and tokens in both texts are replaced when drawn.
 */
using System.Drawing;

namespace be.cyladex.print.print {
    internal class PrintDoubleText : IPrintPrimitive {
        public string Text1;
        public string Text2;

        private Font mFont;
        private int mAlign;

        /// <summary>
        /// opt picks the font: 1 and 5 give Arial 8 regular, 2 gives 14 bold underlined, 4 gives 12
        /// underlined, and 3 or any other value gives 12 regular.
        /// </summary>
        public PrintDoubleText(string t1, string t2, int opt, int align) {
            Text1 = t1;
            Text2 = t2;
            mAlign = align;
            switch (opt) {
                case 1:
                    mFont = new Font("Arial", 8f, FontStyle.Regular);
                    break;

                case 3:
                    mFont = new Font("Arial", 12f, FontStyle.Regular);
                    break;

                case 2:
                    mFont = new Font("Arial", 14f, FontStyle.Bold | FontStyle.Underline);
                    break;

                case 4:
                    mFont = new Font("Arial", 12f, FontStyle.Underline);
                    break;

                case 5:
                    mFont = new Font("Arial", 8f, FontStyle.Regular);
                    break;

                default:
                    mFont = new Font("Arial", 12f, FontStyle.Regular);
                    break;
            }
        }

        public float CalculateHeight(PrintEngine engine, Graphics graphics) {
            return mFont.GetHeight(graphics);
        }

        public void Draw(PrintEngine engine, float yPos, Graphics graphics, Rectangle elementBounds) {
            var xPos = (float)elementBounds.Left;
            // Tokens are filled at draw time, so a line holding [pagenum] shows the page currently
            // being printed.
            var text1 = engine.ReplaceTokens(Text1);
            var text2 = engine.ReplaceTokens(Text2);
            graphics.DrawString(text1, mFont, engine.PrintBrush, xPos, yPos, new StringFormat());
            if (mAlign == 3) {
                // Align 3 right-aligns the text; for example, bounds ending at 700 and a text 50
                // wide start it at 650.
                xPos = elementBounds.Right - graphics.MeasureString(text2, mFont).Width;
            }
            else if (mAlign == 4) {
                // Align 4 starts the second text exactly at the midpoint, without centring it.
                xPos = elementBounds.Width / 2f + elementBounds.Left;
            }
            else {
                // Any other align centres the second text on the bounds' horizontal midpoint.
                xPos = elementBounds.Left + elementBounds.Width / 2f - graphics.MeasureString(text2, mFont).Width / 2f;
            }

            graphics.DrawString(text2, mFont, engine.PrintBrush, xPos, yPos, new StringFormat());
        }
    }
}
