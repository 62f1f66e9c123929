namespace be.cyladex.nbtbase.constants
{
    /// <summary>
    /// The kinds of GUI screen, by the TDS part number a GUI table carries. The numbers are the
    /// ones the new-GUI dialog stores and the licence types the main form counts (TDS15100 GUI,
    /// TDS15104 open, TDS15105 touch, TDS15111 web, TDS15132 third party); the smart GUI form
    /// sets 15102 and 15101 is the other ATMOS screen.
    /// </summary>
    public enum ProjectType
    {
        TDS_DOIP_GUI = 15100,
        TDS_DOIP_SMART_GUI_PORTRAIT = 15101,
        TDS_DOIP_CC_PORTRAIT = 15102,
        TDS_OpenDOIP = 15104,
        TDS_DOIP_GUI_TOUCH_PORTRAIT = 15105,
        TDS_DOIP_GUI_TOUCH_LANDSCAPE = 15111,
        TDS_DOIP_CC_LANDSCAPE = 15132,
        // Screen tables and solar power GUIs the receive/convert steps pick out; no file gives their
        // numbers, so each is a value no other member uses.
        SCREEN_RGB_SCENES = 15190,
        SCREEN_RGB_ZONES = 15191,
        SCREEN_RGB_SYNC = 15192,
        SCREEN_COLLECTION = 15193,
        MqTTSolarPower = 15194,
        MqttSolarPowerIfGui = 15195
    }
}
