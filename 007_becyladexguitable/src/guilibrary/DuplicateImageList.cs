/*
 * Collects images whose names clash with library entries, keeping one entry per name and the GUI
 * buttons that use each one. Adding a name that is already listed reuses the stored entry, because
 * lookup goes through Equals, which compares names only. A dialog reads the names, the motor flag
 * and paired previews by list index. It then enumerates the entries and asks each to write its
 * files into the library, either under its own name or under a free numbered name.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using be.cyladex.guitable.exceptions;
using be.cyladex.guitable.guitable;

using System.IO;


namespace be.cyladex.guitable.guilibrary
{
    public class DuplicateGuiImageList : System.Collections.IEnumerable
    {
        /// <summary>
        /// Entries in insertion order. The indices given to IsMotor and GetImages are positions in
        /// this list and match the order of the names returned by GetList.
        /// </summary>
        private List<DuplicateGuiImageInfo> mList = new List<DuplicateGuiImageInfo>();

        public DuplicateGuiImageList()
        { }

        public void Clear()
        {
            mList.Clear();
        }

        public void AddDuplicateImage(string SourceDir,string name, bool motor, string ImageIcon)
        {
            AddDuplicateImage(SourceDir, name, motor, ImageIcon, null);
        }

        /// <summary>
        /// The entry built here only serves as a lookup key when the name is already listed. The
        /// button is then attached to the stored entry, which keeps the source folder, motor flag
        /// and icon from the first add.
        /// </summary>
        public void AddDuplicateImage(string SourceDir, string name, bool motor, string ImageIcon, GuiButton gb)
        {
            DuplicateGuiImageInfo dinfo = new DuplicateGuiImageInfo(SourceDir, name, motor, ImageIcon);
            int index = mList.IndexOf(dinfo);
            if (index == -1)
            {
                mList.Add(dinfo);
            }
            else
            {
                dinfo = mList[index];
            }
            // A null button is ignored, so the four-argument overload only registers the name.
            dinfo.AddGuiButton(gb);
        }

        public bool IsEmty()
        {
            return mList.Count == 0;
        }

        internal List<string> GetList()
        {
            List<string> names = new List<string>();
            foreach(DuplicateGuiImageInfo info in mList)
            {
                names.Add(info.mName);
            }
            return names;
        }

        /// <summary>
        /// An index outside the list returns false rather than throwing.
        /// </summary>
        internal bool IsMotor(int index)
        {
            try
            {
                return mList[index].mMotor;
            }
            catch( ArgumentOutOfRangeException )
            {
                return false;
            }
        }

        internal List<Image[]> GetImages(int index, bool IconImport)
        {
            return mList[index].GetImages(IconImport);
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return mList.GetEnumerator();
        }
    }

    /// <summary>
    /// Equality and ordering use the name alone; the source folder, motor flag and icon take no
    /// part.
    /// </summary>
    internal class DuplicateGuiImageInfo : IComparable<DuplicateGuiImageInfo>
    {
        private string mSourceDir;
        private string mImageIcon;
        internal string mName { get;private set; }
        internal bool mMotor { get; private set; }

        private List<GuiButton> mButtons = new List<GuiButton>();


        internal DuplicateGuiImageInfo(string SourceDir, string name, bool motor,string ImageIcon)
        {
            mSourceDir = SourceDir;
            mName = name;
            mMotor = motor;
            mImageIcon = ImageIcon;
        }

        internal void AddGuiButton(GuiButton gb)
        {
            if (gb == null)
                return;
            mButtons.Add(gb);
        }

        public int CompareTo(DuplicateGuiImageInfo dgi)
        {
            return mName.CompareTo(dgi.mName);
        }

        public override bool Equals(object obj)
        {
            return obj is DuplicateGuiImageInfo && CompareTo((DuplicateGuiImageInfo)obj) == 0;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// Returns one [library image, file image] pair per state: four for a motor (opening,
        /// opened, closing, closed) and two otherwise (on, off). The library list is read at fixed
        /// positions, so it must hold at least that many images. Only the first file path is
        /// resolved; the others come from swapping its suffix.
        /// </summary>
        internal List<Image[]> GetImages(bool IconImport)
        {
            List<Image[]> images = new List<Image[]>();

            List<Image> library_images = GuiImageLibrary.GetImages(mName, mMotor, mImageIcon);
            if (mMotor)
            {
                FileInfo fi;
                if (IconImport)
                {
                    // For an icon import the file sits directly in the source folder, for example
                    // folder\valve-opening.gif for the name valve.
                    fi = new FileInfo(mSourceDir + "\\" + mName + "-opening.gif");
                }
                else
                {
                    fi = new FileInfo(GuiImageLibrary.GetFullImageNameFromInstance( mSourceDir, mName, mMotor, false ,mImageIcon));
                }
                string extension = fi.FullName;
                images.Add(new Image[] { library_images[0], GuiImageLibrary.GetImageFromFileInfo(fi) });

                // Each later state reuses the first full path with the suffix swapped, so
                // ...\valve-opening.gif becomes ...\valve-opened.gif.
                fi = new FileInfo(extension.Replace("-opening.gif", "-opened.gif"));
                images.Add(new Image[] { library_images[1], GuiImageLibrary.GetImageFromFileInfo(fi) });

                fi = new FileInfo(extension.Replace("-opening.gif", "-closing.gif"));
                images.Add(new Image[] { library_images[2], GuiImageLibrary.GetImageFromFileInfo(fi) });

                fi = new FileInfo(extension.Replace("-opening.gif", "-closed.gif"));
                images.Add(new Image[] { library_images[3], GuiImageLibrary.GetImageFromFileInfo(fi) });
            }
            else
            {
                FileInfo fi;
                if (IconImport)
                    fi = new FileInfo(mSourceDir + "\\" + mName + "-on.gif");
                else
                {
                    fi = new FileInfo(GuiImageLibrary.GetFullImageNameFromInstance(mSourceDir, mName, mMotor, false, mImageIcon));
                }
                images.Add(new Image[] { library_images[0], GuiImageLibrary.GetImageFromFileInfo(fi) });

                // Same suffix swap for the off state, so ...\lamp-on.gif becomes ...\lamp-off.gif.
                fi = new FileInfo(fi.FullName.Replace("-on.gif", "-off.gif"));
                images.Add(new Image[] { library_images[1], GuiImageLibrary.GetImageFromFileInfo(fi) });
            }
            return images;
        }

        /// <summary>
        /// Returns the name the entry ends up under. Without overwrite, it probes numbered names
        /// starting at 1: for valve it tries valve1, then valve2, and so on while the check throws
        /// ImageExistInLibraryException. A true result returns that name at once and skips the copy
        /// below. A false result leaves the loop and copies under the last name tried.
        /// </summary>
        internal string AddImageToLibrary(bool overwrite, bool IconImport)
        {
            string new_name = mName;
            string extension = "-on.gif";
            if (mMotor)
                extension = "-opening.gif";

            if (!overwrite)
            {
                int i = 1;
                while (true)
                {
                    try
                    {
                        new_name = mName + i;
                        if (GuiImageLibrary.CheckImageInLibrary(mSourceDir, new_name + extension, mMotor, mImageIcon))
                        {
                            return new_name;
                        }
                    }
                    catch (ImageExistInLibraryException )
                    {
                        i++;
                        continue;
                    }
                    break;
                }
            }
            // With overwrite, new_name still equals mName, so the stored image is replaced under
            // the same name. An icon import takes whole file names, as importGuiImageToLib gives.
            if (!IconImport)
                extension = "";
            // The source is always looked up under the original name; only the target takes the
            // numbered name.
            GuiImageLibrary.AddImageToLibrary(mSourceDir, mName + extension, new_name + extension, mMotor, mImageIcon,IconImport);
            return new_name;

        }

    }

}
