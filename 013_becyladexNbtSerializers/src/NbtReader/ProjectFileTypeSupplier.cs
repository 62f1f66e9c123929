/*
 * Maps project file names to ProjectFileType values, with one matcher for G3 projects and one for
 * G2. GetProjectFileSelector returns a function that takes a byte: 5 selects the G3 matcher and
 * any other value selects the G2 matcher. Each matcher tests the name with case-sensitive
 * substring, prefix and suffix checks in a fixed order, returns the type of the first check that
 * passes, and falls back to UNKNOWN.
 */
using System;

namespace be.cyladex.NbtSerializers.NbtReader
{
    public static class ProjectFileTypeSupplier
    {
        public static Func<byte, Func<string, ProjectFileType>> GetProjectFileSelector()
        {
            return x => {
                if(x == 5)
                {
                    return GetG3ProjectFileTypeSupplier();
                }
                else
                {
                    return GetG2ProjectFileTypeSupplier();
                }
            };
        }
        
        private static Func<string, ProjectFileType> GetG2ProjectFileTypeSupplier()
        {
            // Order decides overlaps: GUI/config.ini meets the config.ini check before the GUI
            // check, so it maps to CENTRALUNIT_CONFIG.
            return x => {
                if (x.Contains("local.ini")) return ProjectFileType.DOIP_CONFIG;
                if (x.Contains("lics.ini")) return ProjectFileType.LICENSE_CONFIG;
                if (x.Contains("settings.ini")) return ProjectFileType.SETTINGS_CONFIG;
                if (x.Contains("config.ini")) return ProjectFileType.CENTRALUNIT_CONFIG;
                // The suffix test here has no dot, so any name ending in xml passes it, while the
                // next line needs .ini.
                if (x.Contains("interface") && x.EndsWith("xml")) return ProjectFileType.INTERFACE_CONFIG;
                if (x.Contains("aurus") && x.EndsWith(".ini")) return ProjectFileType.AURUS_OLED_CONFIG;
                if (x.Contains("OPUS")) return ProjectFileType.OPUS_CONFIG;
                if (x.Contains("VOICE")) return ProjectFileType.VOICE_CONFIG;
                if (x.Contains("clocks.ini")) return ProjectFileType.CLOCKS_CONFIG;
                if (x.Contains("description.ini")) return ProjectFileType.DESCRIPTION_CONFIG;
                if (x.Contains("irdb.ini")) return ProjectFileType.IRDB_CONFIG;
                if (x.Contains("sensors.ini")) return ProjectFileType.SENSOR_SETTINGS;
                if (x.Contains("users.ini")) return ProjectFileType.USER_TABLE;
                if (x.Contains("GUI")) return ProjectFileType.GUI_CONFIG;

                return ProjectFileType.UNKNOWN;
            };
        }
        
        private static Func<string, ProjectFileType> GetG3ProjectFileTypeSupplier()
        {
            return x => {
                if (x.Contains("local.ini")) return ProjectFileType.DOIP_CONFIG;
                if (x.Contains("project.inf")) return ProjectFileType.PROJECT_INFO;
                if (x.Contains("lics.ini")) return ProjectFileType.LICENSE_CONFIG;
                if (x.Contains("settings.ini")) return ProjectFileType.SETTINGS_CONFIG;
                if (x.Contains("config.ini")) return ProjectFileType.CENTRALUNIT_CONFIG;
                if (x.Contains("TFT")) return ProjectFileType.AURUS_TFT_CONFIG;
                if (x.Contains("PENTUS")) return ProjectFileType.AURUS_PENTUS_CONFIG;
                // A name containing icon skips this line, so OLED icons/a.png reaches the next
                // check and maps to AURUS_OLED_ICONS.
                if (x.Contains("OLED") && !x.Contains("icon")) return ProjectFileType.AURUS_OLED_CONFIG;
                if (x.Contains("OLED icons")) return ProjectFileType.AURUS_OLED_ICONS;
                if (x.Contains("OPUS")) return ProjectFileType.OPUS_CONFIG;
                if (x.Contains("DALI")) return ProjectFileType.DALI_CONFIG;
                if (x.Contains("VOICE")) return ProjectFileType.VOICE_CONFIG;
                if (x.StartsWith("GUI") && x.EndsWith(".xml")) return ProjectFileType.GUI_CONFIG;
                // A GUI name that is neither XML nor one of the four image suffixes falls through
                // to the remaining checks, so GUI/clocks.txt ends as CLOCKS_CONFIG.
                if (x.StartsWith("GUI"))
                {
                    if (x.EndsWith(".jpg") || x.EndsWith(".png") || x.EndsWith(".bmp") || x.EndsWith(".gif"))
                    {
                        return ProjectFileType.GUI_ICON;
                    }
                }
                if (x.Contains("usertable.ini")) return ProjectFileType.USER_TABLE;
                // Unlike the G2 rule, which needs clocks.ini, any name containing clocks matches
                // here.
                if (x.Contains("clocks")) return ProjectFileType.CLOCKS_CONFIG;
                if (x.Contains("permissions.ini")) return ProjectFileType.PERMISSIONS_TABLE;
                if (x.Contains("cyladex.irdb")) return ProjectFileType.IRDB_CONFIG;
                return ProjectFileType.UNKNOWN;
            };
        }
    }
}
