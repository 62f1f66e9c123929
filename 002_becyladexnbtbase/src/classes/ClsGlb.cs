using System;
using System.Globalization;
using System.IO;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Xml.Linq;

namespace be.cyladex.nbtbase.classes
{
    /// <summary>
    /// The program's global settings (not the project's): language, list sort order, time zone,
    /// IR port and temperature scale, kept in Settings.xml in the common application data folder
    /// (the file the library export takes along). Creating an instance reads the file; the
    /// settings are static, so every part of the program sees the same values.
    /// </summary>
    public class ClsGlb
    {
        // Icon numbers of the functions (the categories of the icon libraries).
        public const int TTICON_SOCKET = 1;
        public const int TTICON_LIGHT = 2;
        public const int TTICON_SENSOR = 3;
        public const int TTICON_MOTOR = 6;
        public const int TTICON_MOOD = 7;
        public const int TTICON_AUDIO_SYSTEM = 9;
        public const int TTICON_OTHER = 10;

        /// <summary>Factory use: shows the production menus and sets the factory bit of inputs.</summary>
        public static bool AT_CYLADEX;

        /// <summary>Shows the developer aids of the gui editor.</summary>
        public static bool debug;

        /// <summary>The language of the program, as listed on the options form.</summary>
        public static string Language = "Windows default";

        /// <summary>Sort order of the lists, 0 to 3.</summary>
        public static int sortorder;

        public static string timezone = TimeZoneInfo.Local.Id;

        /// <summary>Number of the COM port of the IR interface.</summary>
        public static int mIrSoftPort = 1;

        /// <summary>0: Celsius, 1: Fahrenheit.</summary>
        public static int tempscale;

        public static string SettingsFile =>
            Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "CYLADEX", "PROSOFT", "Settings.xml");

        /// <summary>
        /// Reads Settings.xml; a missing file leaves the defaults. Throws when the file cannot be read.
        /// </summary>
        public ClsGlb()
        {
            if (!File.Exists(SettingsFile)) return;
            var root = XDocument.Load(SettingsFile).Root;
            Language = Read(root, nameof(Language), Language);
            sortorder = int.Parse(Read(root, nameof(sortorder), sortorder.ToString(CultureInfo.InvariantCulture)), CultureInfo.InvariantCulture);
            timezone = Read(root, nameof(timezone), timezone);
            mIrSoftPort = int.Parse(Read(root, nameof(mIrSoftPort), mIrSoftPort.ToString(CultureInfo.InvariantCulture)), CultureInfo.InvariantCulture);
            tempscale = int.Parse(Read(root, nameof(tempscale), tempscale.ToString(CultureInfo.InvariantCulture)), CultureInfo.InvariantCulture);
            AT_CYLADEX = bool.Parse(Read(root, nameof(AT_CYLADEX), AT_CYLADEX.ToString()));
            debug = bool.Parse(Read(root, nameof(debug), debug.ToString()));
        }

        private static string Read(XElement root, string name, string fallback)
        {
            return root?.Element(name)?.Value ?? fallback;
        }

        /// <summary>Writes the settings to Settings.xml, creating the folder when needed.</summary>
        public static void WriteSettings()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(SettingsFile));
            new XDocument(new XElement("Settings",
                new XElement(nameof(Language), Language),
                new XElement(nameof(sortorder), sortorder.ToString(CultureInfo.InvariantCulture)),
                new XElement(nameof(timezone), timezone),
                new XElement(nameof(mIrSoftPort), mIrSoftPort.ToString(CultureInfo.InvariantCulture)),
                new XElement(nameof(tempscale), tempscale.ToString(CultureInfo.InvariantCulture)),
                new XElement(nameof(AT_CYLADEX), AT_CYLADEX.ToString()),
                new XElement(nameof(debug), debug.ToString()))).Save(SettingsFile);
            SetFilePermission(SettingsFile);
        }

        /// <summary>The next of the four list sort orders (after 3 comes 0 again).</summary>
        public static void NextSortOrder()
        {
            sortorder = (sortorder + 1) % 4;
        }

        public static int GetTempScale()
        {
            return tempscale;
        }

        /// <summary>
        /// Lets every user of the machine change the file, so files written in the common data
        /// folder by one user stay usable for the others. Only Windows keeps such rights.
        /// </summary>
        public static void SetFilePermission(string path)
        {
            if (Environment.OSVersion.Platform != PlatformID.Win32NT) return;
            var security = File.GetAccessControl(path);
            security.AddAccessRule(new FileSystemAccessRule(new SecurityIdentifier(WellKnownSidType.WorldSid, null),
                FileSystemRights.FullControl, AccessControlType.Allow));
            File.SetAccessControl(path, security);
        }
    }
}
