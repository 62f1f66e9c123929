/*
 * Holds one library icon: a name, an on image, an optional off image, further on images under the
 * same name, a flag set for icons read from the application folder, and a category number.
 * Equality compares the flag, the category and the on-image pixels. Save writes the images as PNG
 * files into the common application data icon folder, from which OLEDLibrary.OLEDInit later reads
 * them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using be.cyladex.nbtbase.classes;

namespace be.cyladex.oledtable.oledtable
{
    public class OLEDIcon
    {

        public string mName;
        public System.Drawing.Image mOnImage;
        /// <summary>
        /// Null until readOLEDIcons finds a second -on file with the same base name. Each entry
        /// pairs that file's full path with its image.
        /// </summary>
        public List<Tuple<string, System.Drawing.Image>> mAdditionalOnImage; 
        public System.Drawing.Image mOffImage;
        public bool mCyladex;
        /// <summary>
        /// Category number taken from the source subfolder. It is 0 for icons read with the flag
        /// false or from an unlisted subfolder. FillDefaults compares it with the requested icon.
        /// </summary>
        public int mIcon;

        public OLEDIcon(string name, System.Drawing.Image onimg, System.Drawing.Image ofimg, bool cyladex, int icon)
        {
            mName = name;
            mOnImage = onimg;
            mOffImage = ofimg;
            mCyladex = cyladex;
            mIcon = icon;
        }

        /// <summary>
        /// Equal when both are OLEDIcon with the same mCyladex flag, category and matching on
        /// image; name, off image and extra images are not compared.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj.GetType() != typeof(OLEDIcon))
            {
                return false;
            }

            OLEDIcon other = (OLEDIcon) obj;

            if (other.mCyladex != this.mCyladex)
            {
                return false;
            }

            if (other.mIcon != this.mIcon)
            {
                return false;
            }

            // Each on image is copied into a new Bitmap so GetPixel can be read, and the using
            // blocks dispose both copies after the comparison.
            using (System.Drawing.Bitmap img1 = new System.Drawing.Bitmap(this.mOnImage))
            using (System.Drawing.Bitmap img2 = new System.Drawing.Bitmap(other.mOnImage))
            {
                if (!ImagesAreEqual(img1, img2))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Hashing uses the mCyladex flag and category, so two Equals-equal icons hash alike in
        /// dictionaries or sets.
        /// </summary>
        public override int GetHashCode()
        {
            return (mIcon * 31) ^ mCyladex.GetHashCode();
        }

        private bool ImagesAreEqual(System.Drawing.Bitmap img1, System.Drawing.Bitmap img2)
        {
            if (img1 == null && img2 == null)
            {
                return true;
            } else if (img1 == null || img2 == null)
            {
                return false;
            }

            if (img1.Width != img2.Width)
            {
                return false;
            }

            if (img1.Height != img2.Height)
            {
                return false;
            }
            // Pixels count as equal when their red components match; no other channel is read.
            // GetPixel is called per pixel, so the cost grows with width times height.
            for (int x = 0; x < img1.Width; x++)
            {
                for (int y = 0; y < img1.Height; y++)
                {
                    if (img1.GetPixel(x, y).R != img2.GetPixel(x, y).R)
                        return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Creates the folder if needed and writes mName-on.png, plus mName-off.png when an off
        /// image exists. File.Create overwrites an existing file of the same name. Each file's
        /// permissions are then set through ClsGlb.SetFilePermission. The -on/-off naming is the
        /// pattern readOLEDIcons splits on.
        /// </summary>
        public void Save()
        {
            string folder = System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData) + "\\CYLADEX\\PROSOFT\\OLED Icons";
            if (!Directory.Exists(folder))
                Directory.CreateDirectory(folder);
            string imgPathOn = folder + "\\" + mName + "-on.png";
            // Written through a file stream, as OLEDLibrary reads them: the path then takes the
            // runtime's path mapping, which Image.Save(string) passes by under Mono.
            using (var stream = File.Create(imgPathOn)) mOnImage.Save(stream, System.Drawing.Imaging.ImageFormat.Png);
            ClsGlb.SetFilePermission(imgPathOn);
            if (mOffImage != null)
            {
                string imgPathOff = folder + "\\" + mName + "-off.png";
                using (var stream = File.Create(imgPathOff)) mOffImage.Save(stream, System.Drawing.Imaging.ImageFormat.Png);
                ClsGlb.SetFilePermission(imgPathOff);
            }
        }
    }
}
