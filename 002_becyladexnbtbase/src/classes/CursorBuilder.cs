using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace be.cyladex.nbtbase.classes
{
    /// <summary>
    /// Builds a cursor with its own hotspot from an image file. The image is written as a 32-bit
    /// .cur in memory, which Cursor reads with the hotspot stored in the file.
    /// </summary>
    public static class CursorBuilder
    {
        public static Cursor GetCursor(string imagePath, int hotSpotX, int hotSpotY)
        {
            // Read through a stream: the file API maps the program's backslash path where GDI+
            // opening the name itself would not (Mono).
            using (Stream file = File.OpenRead(imagePath))
            using (Bitmap source = new Bitmap(file))
            using (Bitmap image = new Bitmap(source, new Size(System.Math.Min(source.Width, 255), System.Math.Min(source.Height, 255))))
            {
                int width = image.Width;
                int height = image.Height;
                int maskStride = ((width + 31) / 32) * 4;
                int imageSize = 40 + width * height * 4 + maskStride * height;

                MemoryStream stream = new MemoryStream();
                BinaryWriter writer = new BinaryWriter(stream);
                // ICONDIR: reserved, type 2 = cursor, one image.
                writer.Write((short)0);
                writer.Write((short)2);
                writer.Write((short)1);
                // ICONDIRENTRY: for a cursor the planes and bit count fields hold the hotspot.
                writer.Write((byte)width);
                writer.Write((byte)height);
                writer.Write((byte)0);
                writer.Write((byte)0);
                writer.Write((short)hotSpotX);
                writer.Write((short)hotSpotY);
                writer.Write(imageSize);
                writer.Write(6 + 16);
                // BITMAPINFOHEADER: the height counts the colour rows and the mask rows.
                writer.Write(40);
                writer.Write(width);
                writer.Write(height * 2);
                writer.Write((short)1);
                writer.Write((short)32);
                writer.Write(0);
                writer.Write(width * height * 4 + maskStride * height);
                writer.Write(0);
                writer.Write(0);
                writer.Write(0);
                writer.Write(0);
                // Colour rows bottom-up as BGRA; the alpha channel carries the transparency.
                for (int y = height - 1; y >= 0; y--)
                {
                    for (int x = 0; x < width; x++)
                    {
                        Color c = image.GetPixel(x, y);
                        writer.Write(c.B);
                        writer.Write(c.G);
                        writer.Write(c.R);
                        writer.Write(c.A);
                    }
                }
                // AND mask bottom-up: a set bit leaves the screen pixel, used where the image is
                // fully transparent.
                for (int y = height - 1; y >= 0; y--)
                {
                    byte[] row = new byte[maskStride];
                    for (int x = 0; x < width; x++)
                    {
                        if (image.GetPixel(x, y).A == 0)
                        {
                            row[x / 8] |= (byte)(0x80 >> (x % 8));
                        }
                    }
                    writer.Write(row);
                }
                writer.Flush();
                stream.Position = 0;
                return new Cursor(stream);
            }
        }
    }
}
