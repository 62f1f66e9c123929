/*
 * Prints an image at the left edge of the element bounds. The image is either fitted into a 100 by
 * 100 box with its aspect ratio kept, or drawn at a given width and height. The reported height is
 * always the drawn height.
 */
using System;
using System.Drawing;

namespace be.cyladex.print.print {
    internal class PrintImage : IPrintPrimitive {
        Image mImage;
        int mWidth = 100;
        int mHeight = 100;
        public PrintImage(Image img) {
            if (img.Width != img.Height) {
                if (img.Width > img.Height) {
                    // A wide image keeps width 100 and scales its height; for example, 400 by 200
                    // gives 50.
                    mHeight = (int)Math.Round((double)mWidth * img.Height / img.Width, 0);
                }
                else {
                    // A tall image keeps height 100; for example, 200 by 400 gives width 50.
                    mWidth = (int)Math.Round((double)mHeight * img.Width / img.Height, 0);
                }

                mImage = new Bitmap(img, mWidth, mHeight);
            }
            else {
                // Square images are kept as given and scaled into 100 by 100 when drawn.
                mImage = img;
            }
        }

        public PrintImage(Image img, int width, int height) {
            mImage = img;
            mWidth = width;
            mHeight = height;
        }

        public float CalculateHeight(PrintEngine engine, Graphics graphics) {
            return mHeight;
        }

        public void Draw(PrintEngine engine, float yPos, Graphics graphics, Rectangle elementBounds) {
            var xPos = (float)elementBounds.Left;
            graphics.DrawImage(mImage, new RectangleF(xPos, yPos, mWidth, mHeight));
        }
    }
}
