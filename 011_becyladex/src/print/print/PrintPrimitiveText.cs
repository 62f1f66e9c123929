/*
 * Prints one line of text in a font chosen by an option code, at a position chosen by an align
 * code. Its height is the font's line height, and tokens are replaced when drawn.
 */
using System.Drawing;

namespace be.cyladex.print.print {
    internal class PrintPrimitiveText : IPrintPrimitive {
        /// <summary>
        /// Public because the engine reads it to spot a trailing empty line while splitting an
        /// element.
        /// </summary>
        public string Text;
        private Font mFont;
        private int mAlign;
        /// <summary>
        /// 1 and 5 give Arial 8, 2 gives 14 bold underlined, 4 gives 12 underlined, 6 gives Arial
        /// 4, and 3 or any other value gives 12 regular.
        /// </summary>
        public PrintPrimitiveText(string buf, int opt, int align) {
            Text = buf;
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

                case 6:
                    mFont = new Font("Arial", 4f, FontStyle.Regular);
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
            float xPos;
            var text = engine.ReplaceTokens(Text);
            switch (mAlign) {
                case 1:
                    xPos = elementBounds.Left;
                    break;

                case 3:
                    // The measured width makes the text end at the right edge.
                    xPos = elementBounds.Right - graphics.MeasureString(text, mFont).Width;
                    break;

                case 4:
                    // Starts at the midpoint without centring the text.
                    xPos = elementBounds.Width / 2f + elementBounds.Left;
                    break;

                case 2:
                    // For example, width 600, left 50 and a text 100 wide give 300 - 50 + 50 =
                    // 300.
                    xPos = (float)elementBounds.Width / 2 - graphics.MeasureString(text, mFont).Width / 2f + elementBounds.Left;
                    break;

                case 5:
                    // Codes 5 to 11 start the text at a fixed fraction of the width; they are not
                    // centred.
                    xPos = elementBounds.Width * 0.75f + elementBounds.Left;
                    break;

                case 6:
                    xPos = elementBounds.Width * 2f / 3f + elementBounds.Left;
                    break;

                case 7:
                    xPos = elementBounds.Width * 0.25f + elementBounds.Left;
                    break;

                case 8:
                    xPos = (float)elementBounds.Width / 3 + elementBounds.Left;
                    break;

                case 9:
                    xPos = elementBounds.Width * 0.8f + elementBounds.Left;
                    break;

                case 11:
                    xPos = elementBounds.Width * 0.6f + elementBounds.Left;
                    break;

                default:
                    // Any other code is an offset from the left edge in the bounds' units; for
                    // example, 0 starts at the left edge.
                    xPos = elementBounds.Left + mAlign;
                    break;
            }

            graphics.DrawString(text, mFont, engine.PrintBrush, xPos, yPos, new StringFormat());
        }
    }
}
