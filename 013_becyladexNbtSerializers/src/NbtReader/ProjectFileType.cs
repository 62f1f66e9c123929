/*
 * Lists the kinds of project file that can be told apart, with UNKNOWN as the fallback.
 */
namespace be.cyladex.NbtSerializers.NbtReader
{
    public enum ProjectFileType
    {
        /// <summary>
        /// UNKNOWN comes first, so it takes the value 0 and is the default of an unset field; later
        /// members are numbered in declared order, so inserting one shifts every member after it.
        /// </summary>
        UNKNOWN,
        DOIP_CONFIG,
        CENTRALUNIT_CONFIG,
        CLOCKS_CONFIG,
        DESCRIPTION_CONFIG,
        IRDB_CONFIG,
        SENSOR_SETTINGS,
        USER_TABLE,
        PERMISSIONS_TABLE,
        LICENSE_CONFIG,
        SETTINGS_CONFIG,
        AURUS_OLED_CONFIG,
        AURUS_OLED_ICONS,
        AURUS_TFT_CONFIG,
        AURUS_PENTUS_CONFIG,
        INTERFACE_CONFIG,
        OPUS_CONFIG,
        VOICE_CONFIG,
        GUI_CONFIG,
        GUI_ICON,
        DALI_CONFIG,
        PROJECT_INFO,
    }
}
