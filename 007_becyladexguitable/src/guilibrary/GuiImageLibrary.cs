/*
 * Manages GUI icon images in three places: a per-category user library under the common
 * application data folder, a cyladex folder under the application startup path, and instance files
 * in a project directory. Images form state sets: "-on.gif"/"-off.gif", or for motors
 * "-opening.gif" with opened, closed and closing. The library keys a set on the "-on" or
 * "-opening" file, while instance names key motors on "-opened", so add and compare map between
 * the two. A lookup succeeds only when every state exists; otherwise a per-category cyladex
 * default is returned through an exception. Adds copy each state with overwrite, and checks
 * compare the sets byte by byte.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using be.cyladex.guitable.exceptions;
using be.cyladex.nbtbase.usercontrols;
namespace be.cyladex.guitable.guilibrary
{
    public class GuiImageLibrary
    {
        /// <summary>
        /// ImageIcon is the category name, for example "Lights", used as the last folder of the
        /// path.
        /// </summary>
        public static string GetLibraryPathForIcon(string ImageIcon)
        {
            return Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\CYLADEX\PROSOFT\GUI Icons\" + ImageIcon;
        }

        /// <summary>
        /// When any state is missing, the category default is loaded and thrown inside
        /// ImageNotFoundInLibraryException; a null default ends up as a blank 32×32 bitmap through
        /// GetImageFromFileInfo.
        /// </summary>
        internal static Image GetImage(string name, bool motor, bool cyladex, string ImageIcon)
        {
            try
            {
                return (GetImageFromFileInfo(GetImageFileInfo(true, name, motor, cyladex, ImageIcon)));
            }
            catch (FileInfoNotFoundInLibraryException ex)
            {
                throw new ImageNotFoundInLibraryException(GetImageFromFileInfo(ex.mFileInfo));
            }
        }

        /// <summary>
        /// Returns true when an identical set is already in the user library. It returns false when
        /// the set is absent or any other error occurs, and throws ImageExistInLibraryException
        /// when the name exists with different content.
        /// </summary>
        public static bool CheckImageInLibrary(string dir, string fileName, bool motor, string ImageIcon)
        {
            try
            {
                // The name is the part before the last dash, so "Lamp-on.gif" gives "Lamp"; a name
                // with no dash makes Substring throw, and the general catch turns that into false.
                string name = fileName.Substring(0, fileName.LastIndexOf("-"));
                if (CheckAllImageStatesInLibrary(name, motor, false, ImageIcon))
                {
                    // A motor file is given as the opening state, but CheckImageEqual expects an
                    // opened-state source name and derives the other states from it.
                    string fname = dir + @"\" + (motor ? fileName.Replace("-opening.gif", "-opened.gif") : fileName);
                    string lname = GetLibraryPathForIcon(ImageIcon) + @"\" + GetImageFileName(name, motor);
                    if (CheckImageEqual(fname, lname, motor))
                        return true;
                    else
                        throw new ImageExistInLibraryException();
                }
                return false;
            }
            catch (ImageExistInLibraryException ex)
            {
                // Rethrown so that the general catch below does not turn a content conflict into
                // false.
                throw ex;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Same check for an image next to an instance file; cyladex images count as present
        /// without a byte compare.
        /// </summary>
        internal static bool CheckImageInLibrary(string dir, string name, bool motor, bool cyladex, string ImageIcon)
        {
            try
            {
                if (CheckAllImageStatesInLibrary(name, motor, cyladex, ImageIcon))
                {
                    if (cyladex == true)
                        return true;
                    // The source is found in the instance directory, where any "T" prefixes are
                    // resolved, and is compared against the user library set.
                    string fname = GetFullImageNameFromInstance(dir, name, motor, cyladex, ImageIcon);
                    string lname = GetLibraryPathForIcon(ImageIcon) + @"\" + GetImageFileName(name, motor);
                    if (CheckImageEqual(fname, lname, motor))
                        return true;
                    else
                        throw new ImageExistInLibraryException();
                }
                return false;
            }
            catch (ImageExistInLibraryException ex)
            {
                throw ex;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Builds the instance file name: "T" for cyladex, "U" otherwise, then a category letter,
        /// e.g. user light "Lamp" gives "ULLamp-on.gif"; motors use the opened state as the key
        /// file.
        /// </summary>
        internal static string GetImageNameForNbt(string name, bool motor, bool cyladex, string ImageIcon)
        {
            string pfx = "T";
            if (cyladex == false)
                pfx = "U";
            // An unmatched category adds no letter; for example, cyladex category "Other" with
            // name "X" gives "TX-on.gif".
            switch (ImageIcon) {
                case "Lights":
                        pfx += "L";
                break;
                case "Devices":
                        pfx += "D";
                break;
                case "Moods":
                        pfx += "M";
                break;
                case "Motors":
                        pfx += "C";
                break;
                case "Sensors":
                        pfx += "S";
                break;
                case "Audio":
                        pfx += "A";
                break;
                case "Urls":
                        pfx += "U";
                break;          
            }

            if (motor)
                return (pfx + name + "-opened.gif");
            else
                return (pfx + name + "-on.gif");
        }

        /// <summary>
        /// Returns the library key file when the set is complete, otherwise the category default,
        /// which may be null when the default itself is missing.
        /// </summary>
        internal static FileInfo GetImageFileInfo(string name, bool motor, bool cyladex, string ImageIcon)
        {
            try
            {
                return (GetImageFileInfo(true, name, motor, cyladex, ImageIcon));
            }
            catch (FileInfoNotFoundInLibraryException ex)
            {
                return ex.mFileInfo;
            }
        }

        /// <summary>
        /// With IconImport, sourceFileName is a file in dir and destinationFileName is used as the
        /// library file name as it stands. Otherwise the source is taken from the instance
        /// directory and the destination is built from the name. No failure list is passed, so each
        /// failed copy shows a message box.
        /// </summary>
        public static void AddImageToLibrary(string dir, string sourceFileName, string destinationFileName, bool motor, string ImageIcon, bool IconImport)
        {
            string fname, lname;
            if (IconImport)
            {
                fname = dir + @"\" + sourceFileName;
                lname = GetLibraryPathForIcon(ImageIcon) + @"\" + destinationFileName;
            }
            else
            {
                fname = GetFullImageNameFromInstance(dir, sourceFileName, motor, false, ImageIcon);
                // Instance motor names end in "-opened.gif"; switching to the opening state lets
                // the replacements below derive all four states.
                if (motor)
                    fname = fname.Replace("-opened.gif", "-opening.gif");
                lname = GetLibraryPathForIcon(ImageIcon) + @"\" + GetImageFileName(destinationFileName, motor);
            }

            if (motor)
            {
                AddImageStateToLibrary(fname, lname, null );
                // Both names must end in "-opening.gif" for the opened, closed and closing names
                // to differ from the key file.
                AddImageStateToLibrary(fname.Replace("-opening.gif", "-opened.gif"), lname.Replace("-opening.gif", "-opened.gif"), null );
                AddImageStateToLibrary(fname.Replace("-opening.gif", "-closed.gif"), lname.Replace("-opening.gif", "-closed.gif"), null );
                AddImageStateToLibrary(fname.Replace("-opening.gif", "-closing.gif"), lname.Replace("-opening.gif", "-closing.gif"), null );
            }
            else
            {
                AddImageStateToLibrary(fname, lname, null );
                // When no off image exists, the on image is stored as off as well, because library
                // lookups require both states.
                if (File.Exists(fname.Replace("-on.gif", "-off.gif")))
                {
                    AddImageStateToLibrary(fname.Replace("-on.gif", "-off.gif"), lname.Replace("-on.gif", "-off.gif"), null );
                }
                else
                    AddImageStateToLibrary(fname, lname.Replace("-on.gif", "-off.gif"), null );
            }
        }

        /// <summary>
        /// Copies an instance set into the user library. When failedImages is given, failures are
        /// recorded there instead of shown. Unlike the public overload, a missing off image is
        /// recorded as a failure and is not replaced by the on image.
        /// </summary>
        internal static void AddImageToLibrary(string dir, string name, bool motor, bool cyladex, string ImageIcon, IDictionary<string, string> failedImages = null)
        {            
            string fname = GetFullImageNameFromInstance(dir, name, motor, cyladex, ImageIcon);
            string lname = GetLibraryPathForIcon(ImageIcon) + @"\" + GetImageFileName(name, motor);

            if (motor)
            {
                // The instance key is the opened state and the library key is opening, so each
                // source is paired with its matching library state.
                AddImageStateToLibrary(fname, lname.Replace("-opening.gif", "-opened.gif"), failedImages);
                AddImageStateToLibrary(fname.Replace("-opened.gif", "-opening.gif"), lname, failedImages);
                AddImageStateToLibrary(fname.Replace("-opened.gif", "-closed.gif"), lname.Replace("-opening.gif", "-closed.gif"), failedImages);
                AddImageStateToLibrary(fname.Replace("-opened.gif", "-closing.gif"), lname.Replace("-opening.gif", "-closing.gif"), failedImages);
            }
            else
            {
                AddImageStateToLibrary(fname, lname, failedImages);
                AddImageStateToLibrary(fname.Replace("-on.gif", "-off.gif"), lname.Replace("-on.gif", "-off.gif"), failedImages);
            }            
        }

        /// <summary>
        /// The image is copied into a new Bitmap and the loaded one is disposed, so Image.FromFile
        /// does not keep the file locked. Any failure, including a null fi, gives a blank 32×32
        /// bitmap.
        /// </summary>
        internal static Image GetImageFromFileInfo(FileInfo fi)
        {
            try
            {
                var img = Image.FromFile(fi.FullName);
                Image result = new Bitmap(img);
                img.Dispose();
                return result;
            }
            catch (Exception)
            {
                return new Bitmap(32,32);
            }
            
        }        

        /// <summary>
        /// With searchDefault false, no default is looked up and the exception carries null.
        /// GetDefaultFileInfo calls back here with false, so fallback goes at most one level deep.
        /// </summary>
        private static FileInfo GetImageFileInfo(bool searchDefault, string name, bool motor, bool cyladex, string ImageIcon)
        {
            FileInfo fi = null;
            //try to find the GUI Image file for the item in the lib.            
            fi = GetImageFileInfoFromLib(GetImageFileName(name, motor), cyladex, motor, ImageIcon);
            if (fi == null)
            {
                fi = GetDefaultFileInfo(searchDefault, motor, ImageIcon);
                throw new FileInfoNotFoundInLibraryException(fi);
            }
            return (fi);
        }

        /// <summary>
        /// For example, "Lamp" gives "Lamp-on.gif" and motor "Shade" gives "Shade-opening.gif".
        /// </summary>
        private static string GetImageFileName(string name, bool motor)
        {
            string imgName = name;
            if (motor)
                imgName += "-opening.gif";
            else
                imgName += "-on.gif";
            return (imgName);
        }

        /// <summary>
        /// Returns the key file only when every state of the set exists in the chosen folder;
        /// otherwise it returns null, and also null on any exception.
        /// </summary>
        private static FileInfo GetImageFileInfoFromLib(string filename, bool cyladex, bool motor, string ImageIcon)
        {
            try
            {
                string lPath;
                //we will search in the cyladex images icons dir if it concerns a cyladex image
                if (cyladex == true)
                {
                    // Cyladex images are searched in the folder shipped under the application
                    // startup path, not in the user library.
                    lPath = Application.StartupPath + @"\GUI Icons\Cyladex\" + ImageIcon;
                }
                else
                    lPath = GetLibraryPathForIcon(ImageIcon);

                if (!File.Exists(lPath + @"\" + filename))
                    return null;
                //if is motor , we also have to check following 4 images             
                if (motor)
                {
                    if (!File.Exists(lPath + @"\" + filename.Replace("-opening.gif", "-opened.gif")))
                        return null;
                    if (!File.Exists(lPath + @"\" + filename.Replace("-opening.gif", "-closed.gif")))
                        return null;
                    if (!File.Exists(lPath + @"\" + filename.Replace("-opening.gif", "-closing.gif")))
                        return null;
                }
                else
                    if (!File.Exists(lPath + @"\" + filename.Replace("-on.gif", "-off.gif")))
                        return null;
                return (new FileInfo(lPath + @"\" + filename));
            }
            catch (Exception)
            {
                return null;
            }

        }

        /// <summary>
        /// Picks a per-category default from the cyladex folder; with searchDefault false it returns
        /// null, and on any failure it shows a message and returns null.
        /// </summary>
        private static FileInfo GetDefaultFileInfo(bool searchDefault, bool motor, string ImageIcon)
        {
            try
            {
                //look for the default cyladex file
                if (searchDefault == false)
                    return null;
                string defaultName = "";
                switch (ImageIcon)
                {
                    case "Audio":
                        defaultName = "Speaker007-S";
                        break;
                    case "Lights":
                        defaultName = "SpotLight001-S";
                        break;
                    case "Moods":
                        defaultName = "Mood001-S";
                        break;
                    case "Motors":
                        // For the Motors category, the default depends on the motor flag: the
                        // shade image for motors, the curtain image otherwise.
                        if (motor == true)
                            defaultName = "SunShade001-S";
                        else
                            defaultName = "Curtain003-S";
                        break;
                    case "Sensors":
                        defaultName = "Thermostat008-S";
                        break;
                    case "Urls":
                        defaultName = "Camera001-S";
                        break;
                    // "Devices" and any unmatched category use the wall socket default.
                    default:
                        defaultName = "WallSocket001-S";
                        break;
                }                    
                
                    //try to find the GUI Image file for the item in the lib.
                return (GetImageFileInfo(false,defaultName, motor, true, ImageIcon));
            }
            catch (Exception)
            {
                TTMessageBox.Show("Failed to load image for GUI Item, PROSOFT Suite installation is probably corrupt. Try reinstalling PROSOFT Suite");
                return null;
            }
        }

        private static bool CheckAllImageStatesInLibrary(string name, bool motor, bool cyladex, string ImageIcon)
        {
            // True only when the full state set exists for the key name in the folder chosen by
            // cyladex.
            if (GetImageFileInfoFromLib(GetImageFileName(name, motor), cyladex, motor, ImageIcon) == null)
                return false;
            return true;
        }

        /// <summary>
        /// Prepends "T" until a matching file exists in dir, so "ULLamp-on.gif" is tried, then
        /// "TULLamp-on.gif", and so on. After 100 prefixes without a match it falls back to the
        /// unprefixed name, so the returned path may not exist.
        /// </summary>
        internal static string GetFullImageNameFromInstance(string dir, string name, bool motor, bool cyladex, string ImageIcon)
        {
            string filename = GetImageNameForNbt(name, motor, cyladex, ImageIcon);
            int count = 0;
            while (!File.Exists(dir + @"\" + filename) && (count < 100))
            {
                filename = "T" + filename;
                count++;
            }
            if (count == 100)//not found
                filename = GetImageNameForNbt(name, motor, cyladex, ImageIcon);
            return (dir + @"\" + filename);
        }

        /// <summary>
        /// Creates the library folder when needed and overwrites any existing file. On failure the
        /// message is the exception text, or a "not found" note when the source is missing. It is
        /// stored in failedImages keyed by library path, so a later failure replaces an earlier
        /// one, or shown in a message box.
        /// </summary>
        private static void AddImageStateToLibrary(string filename, string libname, IDictionary<string, string> failedImages = null)
        {
            try
            {
                FileInfo fi = new FileInfo(libname);
                //check if this directory exists
                if (!Directory.Exists(fi.DirectoryName))
                    Directory.CreateDirectory(fi.DirectoryName);
                File.Copy(filename, libname,true);
            }
            catch (Exception ex)
            {
                var message = File.Exists(filename)
                  ? ex.Message :
                    $"source image {filename} not found";
                if (failedImages != null)
                {
                    failedImages[libname] = message;
                }
                else
                    TTMessageBox.Show($"Failed to copy GUI image to user library: {libname}{Environment.NewLine}{message}");
            }
        }

        /// <summary>
        /// fname uses instance naming (the opened key for motors) and lname uses library naming
        /// (the opening key). A missing file makes ReadAllBytes throw; both callers catch that and
        /// return false.
        /// </summary>
        private static bool CheckImageEqual(string fname, string lname, bool motor)
        {
            if (motor)
            {
                if (!CheckImageStateEqual(fname, lname.Replace("-opening.gif", "-opened.gif")))
                    return false;
                if (!CheckImageStateEqual(fname.Replace("-opened.gif", "-opening.gif"), lname))
                    return false;
                if (!CheckImageStateEqual(fname.Replace("-opened.gif", "-closed.gif"), lname.Replace("-opening.gif", "-closed.gif")))
                    return false;
                if (!CheckImageStateEqual(fname.Replace("-opened.gif", "-closing.gif"), lname.Replace("-opening.gif", "-closing.gif")))
                    return false;
                return true;
            }
            else
            {
                if (!CheckImageStateEqual(fname, lname))
                    return false;
                if (File.Exists(fname.Replace("-on.gif", "-off.gif"))) //out of compatability with older versions
                {
                    if (!CheckImageStateEqual(fname.Replace("-on.gif", "-off.gif"), lname.Replace("-on.gif", "-off.gif")))
                        return false;
                }
                else
                {
                    // With no off image beside the source, the on image is compared with the
                    // library off image, which matches what the public add stores.
                    if (!CheckImageStateEqual(fname, lname.Replace("-on.gif", "-off.gif")))
                        return false;
                }
                return true;
            }
        }

        /// <summary>
        /// Files of different length are unequal; otherwise they must match at every byte.
        /// </summary>
        private static bool CheckImageStateEqual(string filename, string libname)
        {
            byte[] bytes1 = File.ReadAllBytes(filename);
            byte[] bytes2 = File.ReadAllBytes(libname);
            if (bytes1.Length == bytes2.Length)
            {
                for (int i = 0; i < bytes1.Length; i++)
                {
                    if (bytes1[i] != bytes2[i])
                        return false;
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns user-library images in state order: opening, opened, closed, closing for motors,
        /// or on, off otherwise. An incomplete set throws from the lookup, and an empty list is
        /// returned. A state that exists but fails to load becomes a blank bitmap.
        /// </summary>
        internal static List<Image> GetImages(string name, bool motor,string ImageIcon)
        {
            List<Image> ImagesList = new List<Image>();
            try
            {
                FileInfo fi = null;
                fi = GetImageFileInfo(false, name, motor, false, ImageIcon);
                ImagesList.Add(GetImageFromFileInfo(fi));
                if (motor)
                {
                    FileInfo fi2 = new FileInfo(fi.DirectoryName + @"\" + fi.Name.Replace("-opening.gif", "-opened.gif"));
                    ImagesList.Add(GetImageFromFileInfo(fi2));
                    fi2 = new FileInfo(fi.DirectoryName + @"\" + fi.Name.Replace("-opening.gif", "-closed.gif"));
                    ImagesList.Add(GetImageFromFileInfo(fi2));
                    fi2 = new FileInfo(fi.DirectoryName + @"\" + fi.Name.Replace("-opening.gif", "-closing.gif"));
                    ImagesList.Add(GetImageFromFileInfo(fi2));
                }
                else
                {
                    FileInfo fi2 = new FileInfo(fi.DirectoryName + @"\" + fi.Name.Replace("-on.gif", "-off.gif"));
                    ImagesList.Add(GetImageFromFileInfo(fi2));
                }
            }
            catch (Exception)
            {
            }
            return (ImagesList);
        }
    }
}
