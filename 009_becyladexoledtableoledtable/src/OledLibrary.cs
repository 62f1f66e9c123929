/*
 * Loads OLED icons and arrows, from files or byte arrays, into static tables keyed by name, which
 * OLEDButton reads directly. OLEDInit fills the icon table from the application folder and then
 * the common data folder, and fills the arrow tables from the Arrows folder. The tables are
 * static, so every instance shares them, and a lookup before OLEDInit finds nothing. File names
 * follow base-dash-state-extension: an icon pairs -on with an optional -off, and an arrow pairs
 * each direction with its opposite.
 */
using be.cyladex.nbtbase.classes;
using System;
using System.Collections.Generic;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Resources;
using be.cyladex.oledtable.oledtable;

namespace be.cyladex.oledtable.oledtable
{
    public class OLEDLibrary
    {
        /// <summary>
        /// Public and static; OLEDButton indexes it by ImageName. Keys are base names, meaning the
        /// file name up to its last dash.
        /// </summary>
        public static SortedList<string, OLEDIcon> mOledIcons = new SortedList<string, OLEDIcon>();
        /// <summary>
        /// Vertical and horizontal arrow tables, keyed by names such as UpDown-down; the flag
        /// passed to getArrow chooses between them.
        /// </summary>
        private static SortedList<string, OLEDArrow> mOledArrowsV = new SortedList<string, OLEDArrow>();
        private static SortedList<string, OLEDArrow> mOledArrowsH = new SortedList<string, OLEDArrow>();

        /// <summary>
        /// Built-in icons load first from each subfolder of "OLED Icons\Cyladex", then user icons
        /// from the common data folder; a user icon whose name matches a built-in one is skipped.
        /// </summary>
        public void OLEDInit(object appPath)
        {
            mOledIcons.Clear();
            String oledpath = "";

            // appPath is passed through FileInfo, so FullName gives the absolute form of whatever
            // path string the caller supplied.
            FileInfo appfile = new FileInfo(appPath.ToString());
            if (Directory.Exists(appfile.FullName + "\\OLED Icons"))
            {
                oledpath = appfile.FullName + "\\OLED Icons\\Cyladex";
                if (Directory.Exists(oledpath))
                {
                    foreach (string folder in Directory.GetDirectories(oledpath))
                    {
                        // Directory.GetDirectories returns full paths, so only the folder name is
                        // compared to skip the Arrows folder.
                        if (Path.GetFileName(folder) == "Arrows") continue;
                        foreach (KeyValuePair<string, OLEDIcon> entry in this.readOLEDIcons(folder, true))
                        {
                            // A name already present from another subfolder is skipped.
                            if (!mOledIcons.ContainsKey(entry.Key))
                                mOledIcons.Add(entry.Key, entry.Value);
                        }
                    }
                    readOLEDArrows(oledpath + "\\Arrows");
                }
            }
            if (System.IO.Directory.Exists(System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData) + "\\CYLADEX\\PROSOFT\\OLED Icons"))
            {
                oledpath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData) + "\\CYLADEX\\PROSOFT\\OLED Icons";
                foreach (KeyValuePair<string, OLEDIcon> entry in this.readOLEDIcons(oledpath, false))
                {
                    if (!mOledIcons.ContainsKey(entry.Key))
                    {
                        mOledIcons.Add(entry.Key, entry.Value);
                    }
                }
            }
        }

        /// <summary>
        /// Builds and returns a new list, leaving the static table for the caller to merge, and
        /// creates the folder if it is missing. Paths are sorted, so among several -on files with
        /// one base name the first in order becomes the icon and later ones go into
        /// mAdditionalOnImage. Files ending in .db are skipped. A name that cannot be split or an
        /// image that fails to load is dropped by the empty catch.
        /// </summary>
        public SortedList<string, OLEDIcon> readOLEDIcons(string folder, bool cyladex)
        {

            if (!Directory.Exists(folder))
                Directory.CreateDirectory(folder);

            SortedList<string, OLEDIcon> lst = new SortedList<string, OLEDIcon>();

            string[] files = Directory.GetFiles(folder).OrderBy(x => x).ToArray();

            for (int i = 0; i < files.Length; i++)
            {
                try
                {
                    if (!files[i].EndsWith(".db"))
                    {
                        // For "...\Lights\lamp-on.png": start "...\Lights\lamp", end "-on", suffix
                        // ".png". The suffix is read up to the end of the name, so longer
                        // extensions keep all their characters.
                        String start = files[i].Substring(0, files[i].LastIndexOf('-'));
                        // A name without a dash gives LastIndexOf -1, so Substring throws and the
                        // catch skips that file.
                        String end = files[i].Substring(files[i].LastIndexOf('-'), files[i].LastIndexOf('.') - files[i].LastIndexOf('-'));
                        String suffix = files[i].Substring(files[i].LastIndexOf('.'));
                        // StartsWith accepts -on followed by more text, as in lamp-on2.png. The
                        // off partner is looked up by base name, so lamp-on2.png also finds
                        // lamp-off.png. An -off file is read only as the partner of an -on file.
                        if (end.StartsWith("-on"))
                        {
                            Image imgOn;
                            Image imgOff = null;

                            imgOn = GetImageFromFile(files[i]);

                            if (File.Exists(start + "-off" + suffix))
                            {
                                imgOff = GetImageFromFile(start + "-off" + suffix);
                            }

                            if (imgOn != null)
                            {
                                FileInfo f = new FileInfo(start);
                                int icon = 0;
                                // Only icons read with the flag true get a category, taken from
                                // the parent folder name; an unlisted folder name leaves 0.
                                if (cyladex)
                                    switch (f.Directory.Name)
                                    {
                                        case "Lights": icon = ClsGlb.TTICON_LIGHT; break;
                                        case "Devices": icon = ClsGlb.TTICON_SOCKET; break;
                                        case "Moods": icon = ClsGlb.TTICON_MOOD; break;
                                        case "Motors": icon = ClsGlb.TTICON_MOTOR; break;
                                        case "Sensors": icon = ClsGlb.TTICON_SENSOR; break;
                                        case "Audio": icon = ClsGlb.TTICON_AUDIO_SYSTEM; break;
                                        case "Miscellaneous": icon = ClsGlb.TTICON_OTHER; break;
                                    }
                                if (lst.ContainsKey(f.Name))
                                {
                                    OLEDIcon ic = lst[f.Name];
                                    if(ic.mAdditionalOnImage == null)
                                        ic.mAdditionalOnImage = new List<Tuple<string, Image>>();
                                    ic.mAdditionalOnImage.Add(new Tuple<string, Image>(files[i], imgOn));
                                }
                                else
                                {
                                    var i1 = new OLEDIcon(f.Name, imgOn, imgOff, cyladex, icon);
                                    lst.Add(f.Name, i1);
                                }
                            }
                        }
                    }
                }
                catch (Exception)
                {
                }
            }

            return lst;
        }

        /// <summary>
        /// Applies the folder version's parsing to dictionary keys, with file contents as values.
        /// Here the state must equal -on exactly, keys are not sorted and no additional images are
        /// kept. A repeated base name makes lst.Add throw, and the catch swallows it, so the first
        /// entry stays.
        /// </summary>
        public SortedList<string, OLEDIcon> readOLEDIcons(IDictionary<string, byte[]> oledIconsToAdd, bool cyladex)
        {
            SortedList<string, OLEDIcon> lst = new SortedList<string, OLEDIcon>();

            string[] keysAsArray = oledIconsToAdd.Keys.ToArray();

            for (int i = 0; i < keysAsArray.Length; i++)
            {
                try
                {
                    string filename = keysAsArray[i];
                    int toLastDashIndex = filename.LastIndexOf('-');
                    int toLastDotIndex = filename.LastIndexOf('.');

                    if (!filename.EndsWith(".db"))
                    {
                        String start = filename.Substring(0,toLastDashIndex);
                        String end = filename.Substring(toLastDashIndex, toLastDotIndex - toLastDashIndex);
                        String suffix = filename.Substring(toLastDotIndex);
                        if (end.Equals("-on"))
                        {
                            Image imgOn;
                            Image imgOff = null;

                            string onKey = start + "-on" + suffix;
                            imgOn = GetImageFromBytes(oledIconsToAdd[onKey]);

                            string offKey = start + "-off" + suffix;
                            if (oledIconsToAdd.ContainsKey(offKey))
                            {
                                imgOff = GetImageFromBytes(oledIconsToAdd[offKey]);
                            }

                            if (imgOn != null)
                            {
                                FileInfo f = new FileInfo(start);
                                int icon = 0;
                                if (cyladex)
                                {
                                    switch (f.Directory.Name)
                                    {
                                        case "Lights": icon = 2; break; // ClsGlb.TTICON_LIGHT
                                        case "Devices": icon = 1; break; // ClsGlb.TTICON_SOCKET
                                        case "Moods": icon = 7; break; // ClsGlb.TTICON_MOOD
                                        case "Motors": icon = 6; break; // ClsGlb.TTICON_MOTOR
                                        case "Sensors": icon = 3; break; // ClsGlb.TTICON_SENSOR
                                        case "Audio": icon = 9; break; // ClsGlb.TTICON_AUDIO_SYSTEM
                                        case "Miscellaneous": icon = 10; break; // ClsGlb.TTICON_OTHER
                                    }
                                }
                                var i1 = new OLEDIcon(f.Name, imgOn, imgOff, cyladex, icon);
                                lst.Add(f.Name, i1);

                            }
                        }
                    }
                }
                catch (Exception)
                {
                }
            }
            return lst;
        }

        /// <summary>
        /// Picks the vertical or horizontal table and returns its arrows as pairs.
        /// </summary>
        public static List<OLEDArrow> GetPairedArrows(bool vertical)
        {
            if (vertical)
                return GetPairedArrows(mOledArrowsV);
            return GetPairedArrows(mOledArrowsH);
        }

        /// <summary>
        /// Returns consecutive pairs. Each arrow ending in -up, -open, -right, -cw or -minus is
        /// followed by its counterpart. Arrows 22 pixels wide or wider are left out. Example: a
        /// 16-pixel UpDown-up gives [UpDown-up, UpDown-down], while a 24-pixel one adds nothing.
        /// "-ccw" does not end in "-cw", so only the -cw half of a rotation pair starts a pair.
        /// </summary>
        private static List<OLEDArrow> GetPairedArrows(SortedList<string, OLEDArrow> arrows)
        {
            List<OLEDArrow> arrs = new List<OLEDArrow>();
            for (int i = 0; i < arrows.Count; i++)
            {
                try
                {
                    OLEDArrow a1 = arrows.Values[i];
                    if (a1.mName.EndsWith("-up") || a1.mName.EndsWith("-open") || a1.mName.EndsWith("-right") || a1.mName.EndsWith("-cw") || a1.mName.EndsWith("-minus"))
                    {
                        if (a1.mImage.Width >= 22)
                            continue;
                        arrs.Add(a1);
                        arrs.Add(arrows[a1.mCounterPart]);
                        continue;
                    }
                }
                catch (Exception) { }
            }
            return arrs;
        }

        /// <summary>
        /// Arrows live in Vertical and Horizontal subfolders, read into mOledArrowsV and
        /// mOledArrowsH.
        /// </summary>
        private void readOLEDArrows(string baseFolder)
        {
            readOLEDArrows(baseFolder + "\\Vertical", mOledArrowsV);
            readOLEDArrows(baseFolder + "\\Horizontal", mOledArrowsH);
        }

        /// <summary>
        /// Builds a pair from each file whose state is -left, -down, -close, -cw or -plus, but only
        /// when the matching opposite file exists. Both arrows then name each other as counterpart.
        /// Example: UpDown-down.png with UpDown-up.png gives arrows UpDown-down and UpDown-up. A
        /// file of the opposite direction is never read on its own. A name already in the table
        /// makes Add throw, and the empty catch skips it.
        /// </summary>
        private void readOLEDArrows(string folder, SortedList<string, OLEDArrow> arrowsList)
        {
            if (!Directory.Exists(folder)) { return; }
            String[] files = Directory.GetFiles(folder);
            for (int i = 0; i < files.Length; i++)
            {
                try
                {
                    if (!files[i].EndsWith(".db"))
                    {
                        String start = files[i].Substring(0, files[i].LastIndexOf('-'));
                        String end = files[i].Substring(files[i].LastIndexOf('-'), files[i].LastIndexOf('.') - files[i].LastIndexOf('-'));
                        String suffix = files[i].Substring(files[i].LastIndexOf('.'));
                        if (end.Equals("-left") || end.Equals("-down") || end.Equals("-close") || end.Equals("-cw") || end.Equals("-plus"))
                        {
                            String tmp = "";
                            switch (end)
                            {
                                case "-left": tmp = "-right"; break;
                                case "-down": tmp = "-up"; break;
                                case "-close": tmp = "-open"; break;
                                case "-cw": tmp = "-ccw"; break;
                                case "-plus": tmp = "-minus"; break;
                            }
                            if (File.Exists(files[i].Replace(end, tmp)))
                            {
                                Image img1 = GetImageFromFile(start + end + suffix);
                                Image img2 = GetImageFromFile(start + tmp + suffix);
                                FileInfo f = new FileInfo(start);
                                OLEDArrow o1 = new OLEDArrow(f.Name + end, img1, f.Name + tmp);
                                OLEDArrow o2 = new OLEDArrow(f.Name + tmp, img2, f.Name + end);
                                arrowsList.Add(o1.mName, o1);
                                arrowsList.Add(o2.mName, o2);
                            }
                        }
                    }
                }
                catch (Exception) {
                }
            }
        }

        /// <summary>
        /// Reading all the bytes first means the file itself is not held open or locked while the
        /// image is in use.
        /// </summary>
        private Image GetImageFromFile(string path)
        {
            return Image.FromStream(new MemoryStream(File.ReadAllBytes(path)));
        }

        private Image GetImageFromBytes(byte[] content)
        {
            return Image.FromStream(new MemoryStream(content));
        }

        /// <summary>
        /// true selects the vertical table and false the horizontal one. An unknown name throws
        /// KeyNotFoundException from the SortedList indexer, which getArrows catches.
        /// </summary>
        public static OLEDArrow getArrow(string name, bool defaultRotation)
        {
            if (defaultRotation)
                return OLEDLibrary.getArrow(name, OLEDLibrary.mOledArrowsV);
            else
                return OLEDLibrary.getArrow(name, OLEDLibrary.mOledArrowsH);
        }

        private static OLEDArrow getArrow(string name, SortedList<string, OLEDArrow> arrows)
        {
            return arrows[name];
        }
    }
}
