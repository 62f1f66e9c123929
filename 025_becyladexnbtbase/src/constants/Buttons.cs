/*
 * Gives each panel button a code, grouped in regions by what it drives: lights and scenarios,
 * audio, sensor control, pages and menus. Codes are set one by one and do not follow declaration
 * order, but no two members share a code.
 */
namespace be.cyladex.nbtbase.constants
{
    public enum Buttons
    {
        #region lights, scenarios, steprelais, gates

        UP = 1,
        DOWN = 2,
        MENU = 3,
        ONOFF = 4,
        MODE = 5,
        SPEED = 6,
        DAY = 7,
        NIGHT = 8,
        STANDBY = 9,
        RESET = 10,
        MENU_Struct = 11,

        #endregion // lights, scenarios, steprelais, gates

        #region audio
        AUD_SRC_UP = 12,
        AUD_SRC_DOWN = 13,

        /// <summary>
        /// The volume codes 32 and 33 sit just above the sensor code SENS_SPEED_UP (31), not next
        /// to the source codes 12 and 13.
        /// </summary>
        AUD_VOL_UP = 32,
        AUD_VOL_DOWN = 33,

        AUD_NEXT = 88,
        AUD_PREV = 89,

        AUD_ZONE_UP = 16,
        AUD_ZONE_DOWN = 17,

        AUD_MUTE = 77,

        AUD_ONONF = 34,

        /// <summary>
        /// The presets follow AUD_PRESET0 at 78, so preset n has code 78 + n: AUD_PRESET5 is 83 and
        /// AUD_PRESET9 is 87.
        /// </summary>
        AUD_PRESET1 = 79,
        AUD_PRESET2 = 80,
        AUD_PRESET3 = 81,
        AUD_PRESET4 = 82,
        AUD_PRESET5 = 83,
        AUD_PRESET6 = 84,
        AUD_PRESET7 = 85,
        AUD_PRESET8 = 86,
        AUD_PRESET9 = 87,
        AUD_PRESET0 = 78,
        #endregion // audio

        #region sensor control

        SENS_TARGET_UP = 21,
        SENS_TARGET_DOWN = 22,

        SENS_PRESET_UP = 64,
        SENS_PRESET_DOWN = 50,

        SENS_MODE_UP = 30,
        SENS_MODE_DOWN = 52,

        SENS_ZONE_UP = 53,
        SENS_ZONE_DOWN = 54,
        
        SENS_ONOFF = 104,

        SENS_SPEED_UP = 31,
        SENS_SPEED_DOWN = 55,

        #endregion // sens

        #region AUTOMATICMODE

        PAGE_PREV = 101,
        PAGE_MAIN = 102,
        PAGE_NEXT = 103,

        #endregion // automatic

        #region MENU

        MENU_CLEAR = 110,
        MENU_SNOOZE = 111,
        MENU_DOWN = 112,
        MENU_UP = 113,
        MENU2_DOWN = 114,
        MENU2_UP = 115,
        MENU3_DOWN = 116,
        MENU3_UP = 117,
        MENU_LEFT = 118,
        MENU_RIGHT = 119,

        #endregion // menu

        #region AUTOMATICMODE

        /// <summary>
        /// SENS_SETTINGS takes 120, the code after MENU_RIGHT (119), and sits in a second region
        /// with the same name as the page region.
        /// </summary>
        SENS_SETTINGS = 120

        #endregion // automatic
    }
}
