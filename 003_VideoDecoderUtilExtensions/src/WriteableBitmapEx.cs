/*
 * Converts a WPF WriteableBitmap into a GDI+ Bitmap by encoding it as BMP in memory.
 */
using System.Drawing;
using System.IO;
using System.Windows.Media.Imaging;

namespace VideoDecoderUtil.Extensions
{
    public static class WriteableBitmapEx
    {

        public static Bitmap ToBitmap(this WriteableBitmap writeBmp)
        {
            Bitmap bmp;
            using (MemoryStream outStream = new MemoryStream())
            {
                BitmapEncoder enc = new BmpBitmapEncoder();
                enc.Frames.Add(BitmapFrame.Create(writeBmp));
                enc.Save(outStream);
                // A Bitmap read from a stream needs that stream kept open, so it is copied before
                // the stream is disposed.
                using (Bitmap tmp = new Bitmap(outStream))
                    bmp = new Bitmap(tmp);

            }
            return bmp;
        }

    }
}
