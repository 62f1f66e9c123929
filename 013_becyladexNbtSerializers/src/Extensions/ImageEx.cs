/*
 * Converts an image into a byte array.
 */
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;

namespace be.cyladex.NbtSerializers.Extensions
{
    public static class ImageEx
    {
        public static byte[] ToByteArray(this Image imageIn)
        {
            using (var ms = new MemoryStream())
            {
                // Always encodes as PNG, whatever format the image was loaded from.
                imageIn.Save(ms, ImageFormat.Png);
                return ms.ToArray();
            }
        }
    }
}
