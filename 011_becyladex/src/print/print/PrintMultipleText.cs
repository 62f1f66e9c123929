/*
 * Prints several texts on one line, each with its own font and position code. The row height is
 * the tallest font's height, and each text is placed so that its line ends at the bottom of that
 * row, which lines up texts of different sizes. Tokens are replaced when drawn.
 */
using System.Drawing;

namespace be.cyladex.print.print {
    public class PrintMultipleText : IPrintPrimitive {
        private readonly string[] texts;
        private readonly int[] aligns;
        private Font[] mFont;
        /// <summary>
        /// One option applies to every text. align must have at least as many entries as text,
        /// because Draw indexes it per text.
        /// </summary>
        public PrintMultipleText(string[] text, int[] align, int opt) {
            texts = text;
            aligns = align;
            mFont = new Font[text.Length];
            for (var i = 0; i < mFont.Length; i++) {
                mFont[i] = GetFont(opt);
            }
        }

        /// <summary>
        /// The font count follows opt, so opt needs at least as many entries as text for Draw to
        /// find a font for each one.
        /// </summary>
        public PrintMultipleText(string[] text, int[] align, int[] opt) {
            texts = text;
            aligns = align;
            mFont = new Font[opt.Length];
            for (var i = 0; i < mFont.Length; i++) {
                mFont[i] = GetFont(opt[i]);
            }
        }

        /// <summary>
        /// 1 and 5 give Arial 8, 2 gives 14 bold underlined, 4 gives 12 underlined, 6 gives Arial
        /// 4, and 3 or any other value gives 12 regular.
        /// </summary>
        private Font GetFont(int opt) {
            Font f;
            switch (opt) {
                case 1:
                    f = new Font("Arial", 8f, FontStyle.Regular);
                    break;

                case 3:
                    f = new Font("Arial", 12f, FontStyle.Regular);
                    break;

                case 2:
                    f = new Font("Arial", 14f, FontStyle.Bold | FontStyle.Underline);
                    break;

                case 4:
                    f = new Font("Arial", 12f, FontStyle.Underline);
                    break;

                case 5:
                    f = new Font("Arial", 8f, FontStyle.Regular);
                    break;

                case 6:
                    f = new Font("Arial", 4f, FontStyle.Regular);
                    break;

                default:
                    f = new Font("Arial", 12f, FontStyle.Regular);
                    break;
            }

            return f;
        }

        /// <summary>
        /// For example, fonts of 8 and 12 points give the 12-point font's height.
        /// </summary>
        public float CalculateHeight(PrintEngine engine, Graphics graphics) {
            float h = 0;
            for (var i = 0; i < mFont.Length; i++) {
                if (mFont[i].GetHeight(graphics) > h) {
                    h = mFont[i].GetHeight(graphics);
                }
            }

            return h;
        }

        public void Draw(PrintEngine engine, float yPos, Graphics graphics, Rectangle elementBounds) {
            var height = CalculateHeight(engine, graphics);
            for (var i = 0; i < texts.Length; i++) {
                var text = engine.ReplaceTokens(texts[i]);
                float xPos;
                // 1 is left, 3 is right-aligned, 2 is centred, and 4 starts at the midpoint; 5, 6,
                // 7, 8, 9 and 11 start at 75%, 2/3, 25%, 1/3, 80% and 60% of the width.
                switch (aligns[i]) {
                    case 1:
                        xPos = elementBounds.Left;
                        break;

                    case 3:
                        xPos = elementBounds.Right - graphics.MeasureString(text, mFont[i]).Width;
                        break;

                    case 2:
                        xPos = (float)elementBounds.Width / 2 - graphics.MeasureString(text, mFont[i]).Width / 2f + elementBounds.Left;
                        break;

                    case 4:
                        xPos = elementBounds.Width / 2f + elementBounds.Left;
                        break;

                    case 5:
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
                        // example, 200 starts the text 200 units in.
                        xPos = elementBounds.Left + (float)aligns[i];
                        break;
                }

                // For example, a row height of 19 and a font height of 13 draw that text 6 below
                // yPos.
                var textY = yPos + height - mFont[i].GetHeight(graphics);
                graphics.DrawString(text, mFont[i], engine.PrintBrush, xPos, textY, new StringFormat());
            }
        }
    }
}
