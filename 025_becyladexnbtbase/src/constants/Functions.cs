namespace be.cyladex.nbtbase.constants
{
    /// <summary>
    /// These values are fixed codes, often written in hex. Implicit members continue on from the
    /// member just before them: after ASTRO_CLOCK = 27, DIGITAL_INPUT = 28.
    /// </summary>
    public enum Functions
    {
        NO = 0,
		REL,
		DIM,
		PROCES,
		IFELSE,
        TIMED,
		EXHAUST = 7,
		LMD,
		TLM,
		GMD,
		TRANS,
        MOTION,
        DIM_GROUP,
		REGIME,
        FLAG,
        /// <summary>
        /// SENSOR_CONTROL = 17, so VENTILATION_CONTROL = 18 and FAN = 19. The implicit run
        /// MOTION..FLAG before it covers 12 to 16.
        /// </summary>
        SENSOR_CONTROL = 17,
        VENTILATION_CONTROL,
        FAN,
		VENTILATION = 33,
        /// <summary>
        /// Declared after VENTILATION = 33, yet it is set back to 27; the next implicit member
        /// carries on from 27.
        /// </summary>
        ASTRO_CLOCK = 27,

        DIGITAL_INPUT,
        /// <summary>
        /// MOTOR = 6 sits in the gap between TIMED = 5 and EXHAUST = 7.
        /// </summary>
        MOTOR = 0x06,
        REGIME_GROUP = 32,

        BUSMOTOR = 0x67,

        SENSOR = 20,
        ENERGY = 21,

        FAN_COIL=22,
        CALCULATION=23,
        IR_COOKIE=24,

        PRESET_MENU = 29,
        /// <summary>
        /// LCD = 30 and AUDZONE = 31, one past PRESET_MENU = 29.
        /// </summary>
        LCD,
        AUDZONE,

        AUDSOURCE = 0x77,

        TPLED = 50,
        TPBEEP,
        TPKEY,
        SERVICE,
        MESSAGE,
        GUI_TABLE,

        EMAIL = 62,
        CHARTS,

        ALARM_MENU = 72,
        SHARED_OUTPUT,

        ALARM = 59,

        SPEED3AND = 56,
        SPEED3OR,
        SPEED2AND = 140,
        SPEED2OR,

        ACCESS_CONTROL = 58,

		COND = 60,
		SECZONE1,
		SENSEXT = 65,
		AUDEXT,
		OPTION,
		TPLCDS,

        /// <summary>
        /// Continues from TPLCDS = 68, which gives CLKFNC = 69, SERVUS = 70 and HVAC = 71.
        /// ALARM_MENU = 72 comes right after.
        /// </summary>
        CLKFNC,
        SERVUS,
        HVAC,

        CLOCK_TABLE = 75,
        CP_CONNECTOR = 80,
        SOLAR_PANEL,
        SMART_BATTERY,
        OTHERSERIALDEV = 0x81,
        ROOMSECTION = 0x98,
        STEP = 0x76,

        REMOTEESC = 0x78,
		REMOTEPTV,
		REMOTEF1,
		REMOTEF2,
		REMOTEUP,
		REMOTELEFT,
		REMOTEENTER,
		REMOTERIGHT,
		REMOTEDOWN,

        IINTERF = 0x64,
        ROOM,
        LOAD,

		READERS = 0x68,
		OINTERF = 0x69,

		INPUT0 = 0x6e,
		INPUT1 = 0x6f,
		INPUT2 = 0x70,
		INPUT3 = 0x71,
		INPUT4 = 0x72,
		INPUT5 = 0x73,
		INPUT6 = 0x74,
		INPUT7 = 0x75,

        SERVUSVOLUME = 0x99,
        SERVUSROOM,
        TV,
        RADIO,
        CAMERA,
        SERVUSPIC,

		SECZONE2 = 0xBD,

		SERVUSICON = 0xC9,

		PERMISSIONS_TABLE = 0xfc,
        CARDSOFT = 0xca,

		INPUTS = 0xcb,
		/// <summary>
		/// OUTPUTS = 0xcc. 0xcd is left unused, because FUNCTIONS restarts at 0xce.
		/// </summary>
		OUTPUTS,
		FUNCTIONS = 0xce,
		OINTERFACES,
		RELAYLIST,
		DIMMERLIST,
		MOTORLIST,
        CEILINGFANLIST = 0xdb,
		/// <summary>
		/// IINTERFACES restarts at 0xd3, so RGB works out to 0xd3 + 7 = 0xda. That equals
		/// IP_VIDEO_DOORPHONE, which means two names share one value.
		/// </summary>
		IINTERFACES = 0xd3,
		AUDZONES,
		SENSZONES,
		INPUTLIST,
		SERVUSSCREEN,
		TOUCHSCREEN_FUNCTIONS,
        RGB,
        TW = 0xdc,

        IP_VIDEO_DOORPHONE = 0xda,
        FAN_COIL_LIST = 0xde,
        DALI_DRIVER = 0xdd,


        USER = 0xf8,
		GROUP = 0xf9,
		CENTRALE = 0xfa,
		REMOTE_CENTRAL = 0xfb,
        EXTENDERRORS = 0xfe,
        LOGS = 0xff,
        GUISOFT = 0xfd,



        PROSOFTFNC = 0x03E9,
        GUIGOTOPAGE = 1002,
        CAM1 = 1003,
        RGB_GUI1 = 1004,
        URL1 = 1005,
        EXT_PROGRAM1 = 1009,
        GRAFIEK1 = 1010,
        VIDEO_DOORPHONE = 1011,
        RGBUPDOWN = 1006,
        RGBUP = 1007,
        RGBDOWN = 1008,

        CLC = 25,
        CTC = 26,

        MOTORGROUP = 40,
        RGBGROUP = 41,
        TWGROUP = 42
    }
}
