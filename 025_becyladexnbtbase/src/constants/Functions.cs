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
        TWGROUP = 42,

        /// <summary>
        /// Older or differently spelled names that callers use for other members of this enum; each
        /// carries the value of the member it names.
        /// </summary>
        AUDIO_ZONE = AUDZONE,
        Alarm = ALARM,
        Audio = AUDIO,
        AudioSource = AUDSOURCE,
        AudioZone = AUDZONE,
        Audiozone = AUDZONE,
        Calculation = CALCULATION,
        Condition = CONDITION,
        Dimmer = DIM,
        EMail = EMAIL,
        FANCOIL = FAN_COIL,
        Fan = FAN,
        GeneralMood = GMD,
        IF_ELSE = IFELSE,
        LocalMood = LMD,
        MOTION_DETECTOR = MOTION,
        Message = MESSAGE,
        MotionDetector = MOTION,
        Motor = MOTOR,
        NONE = NO,
        Relay = REL,
        Rgb = RGB,
        RgbW = RGB, // RGB and RGBW fixtures share the RGB function code
        RgbDimmer = RGB_Dimmer,
        Room = ROOM,
        Sensor = SENSOR,
        SmartBattery = SMART_BATTERY,
        SolarPanel = SOLAR_PANEL,
        Solarpanel = SOLAR_PANEL,
        TimedLocalMood = TLM,
        TunableWhite = TW,
        VENTILATIONENGINE = VENTILATION_CONTROL,
        VENTILATION_ENGINE = VENTILATION_CONTROL,
        Ventilation = VENTILATION,
        AccessControl = ACCESS_CONTROL,
        AlarmMenu = ALARM_MENU,
        Audio_Source = AUDSOURCE,
        Audio_Zone = AUDZONE,
        Audio_source = AUDSOURCE,
        Audio_zone = AUDZONE,
        CP_Connector = CP_CONNECTOR,
        Chart = CHARTS,
        ClockTable = CLOCK_TABLE,
        FanExhaust = EXHAUST,
        Flag = FLAG,
        GuiTable = GUI_TABLE,
        IfThenElse = IFELSE,
        Motion = MOTION,
        Motiondetector = MOTION,
        None = NO,
        PresetMenu = PRESET_MENU,
        RELAY = REL,
        Regime = REGIME,
        RegimeGroup = REGIME_GROUP,
        SharedOutput = SHARED_OUTPUT,
        THERMOSTAT = Thermostat,
        Timed = TIMED,
        VentilationEngine = VENTILATION_CONTROL,
        MotorGroup = MOTORGROUP,
        NOFUNCTION = NO,
        SENSORCONTROL = SENSOR_CONTROL,
        ASTROCLOCK = ASTRO_CLOCK,
        AUDIOSOURCE = AUDSOURCE,
        AUDIOZONE = AUDZONE,
        AUDIO_SOURCE = AUDSOURCE,
        BUZZER = Buzzer,
        Blind = BLIND,
        CHART = CHARTS,
        CLOCKTABLE = CLOCK_TABLE,
        CLOCK_LINE = CLOCKLINE,
        CPCONNECTOR = CP_CONNECTOR,
        ClockLine = CLOCKLINE,
        CpConnector = CP_CONNECTOR,
        DIMMER = DIM,
        DISPLAY = Display,
        DigitalInput = DIGITAL_INPUT,
        DimGroup = DIM_GROUP,
        FNC_LOCAL_MOOD = FncLocalMood,
        FNC_NONE = NO,
        FanCoil = FAN_COIL,
        FanFnc = FANFNC,
        Fancoil = FAN_COIL,
        GENERALMOOD = GMD,
        GUITABLE = GUI_TABLE,
        Group = GROUP,
        Hvac = HVAC,
        IFThenElse = IFELSE,
        IfElse = IFELSE,
        LOCALMOOD = LMD,
        LightSensor = Lightsensor,
        LocMood = LMD,
        NO_FUNCTION = NO,
        OUTPUT = 172,
        Process = PROCESS,
        REGIMEGROUP = REGIME_GROUP,
        RGBDIMMER = RGB_Dimmer,
        RgbGroup = RGBGROUP,
        SYSTEMSERVICE = SystemService,
        Service = SERVICE,
        TIMEDLOCALMOOD = TLM,
        TTDimmer = DIM,
        TUNABLE_WHITE = TW,
        TouchScreenFnc = TOUCH_SCREEN_FNC,
        TpBeep = TPBEEP,
        TpKey = TPKEY,
        Tw = TW,
        TwGroup = TWGROUP,
        tunablewhite = TW,

        /// <summary>
        /// Names that carry their function number in the name (fnc1Relay is function 1).
        /// </summary>
        fnc1011VideoPhone = 1011,
        fnc101Room = 101,
        fnc10GeneralMood = 10,
        fnc118StepFunction = 118,
        fnc119AudioSource = 119,
        fnc13DimGroup = 13,
        fnc14Regime = 14,
        fnc15Flag = 15,
        fnc18VentilationEngine = 18,
        fnc19Fan = 19,
        fnc1Relay = 1,
        fnc20Sensor = 20,
        fnc217VGDimmer = 217,
        fnc220TWDimmer = 220,
        fnc25CLCFunction = 25,
        fnc2Dimmer = 2,
        fnc31AudioZone = 31,
        fnc32RegimeGroup = 32,
        fnc40MotorGroup = 40,
        fnc41RGDimmerGroup = 41,
        fnc42TWDimmerGroup = 42,
        fnc5TimedFunction = 5,
        fnc6SimpleMotor = 6,
        fnc8LocalMood = 8,
        fnc9TimedLocalMood = 9,

        /// <summary>
        /// Names used by part 002 whose number no file gives: each takes a number no other member
        /// of this enum uses.
        /// </summary>
        ASC = ASTRO_CLOCK, // FormList lists AstroClocks; TTAstroClock address 27 (DoipTableManager)
        AUDIO = AUDZONE, // GetFunctionList<TTAudioZone>; AudioActionProvider (TTAudioZone, address 31)
        AUDIO_PROG = AUDZONE, // GetFunctionList<TTAudioZone>
        Absolute = RGB, // FillNoOutpustList: Rgbs
        AbsoluteTunableWhite = TW, // FillNoOutpustList: TunableWhites
        All = 1104,
        Annunciatorfunctie = 1105,
        Audiozonefunctie = 1106,
        Audiozonegroep = 1107,
        BTW = TW, // FormList lists TunableWhites; TTCDimmerBase address 220
        BattSmartPower = SMART_BATTERY, // FillHList: LIST_INVERTORS node, GetFunctionList SmartBattery (address 82)
        CALC = CALCULATION, // FormList lists Calculations; TTCalculation address 23
        CEILINGFAN = FAN, // FormList list 219 (ceiling fans) keeps the fans of this function: TTFan address 19 (DoipTableManager.FillFanFunctions)
        CONDITION = COND, // FormList: combo (int)CONDITION, case 60 // CONDITION; TTCondition address 60
        CardInsert1 = 1113,
        CardSwipe1 = 1114,
        CardSwipe2 = 1115,
        ChargePoint = CP_CONNECTOR, // GetFunctionList<TTCPConnector>; TTCPConnector address 80
        ChargingPoints = CP_CONNECTOR, // FillHList: LIST_CHARGEPOINT node, GetFunctionList CPCONNECTOR (address 80)
        ConstLightControl = 1118,
        Cooling = 34,
        DIMG = DIM_GROUP, // FormList: combo (int)DIMG, case 13 // DIMG
        DaylightCurveFunction = DSCURVE, // FillNoOutpustList: DaylightCurves (address 26)
        DaylightSaving = SENSOR, // GetFunctionList<TTSensor>
        DimmerAbsolute = 35,
        DimmerAbsoluteC = 36,
        DimmerCmd = DIM, // GetFunctionList<TTDimmer>; TTDimmer address 2
        DimmerSwitchC = 37,
        Display = LCD, // GetFunctionList kind of Displays; display address 30 (InputInterface)
        ExterneTemperatuurControle = VENTILATION_CONTROL, // GetFunctionList<TTVentilationEngine>; address 18
        FANFNC = EXHAUST, // FormList: combo (int)FANFNC, case 7 // FANFNC; TTFanFnc address 7
        FNC_SENSTYPE_IR_EMITTER = SENSOR, // GetFunctionList<TTSensor>
        FN_STEREO1_SCREEN = AUDZONE, // GetFunctionList<TTAudioZone>
        FN_VIVID_PRESET = SENSOR, // GetFunctionList<TTSensor>
        F_MYFUNC_UP_DOWN = VENTILATION, // FormVentilationEngine locks an output of this (byte) function: the Modbus ventilations (address 33), whose engines DoipTableManager makes
        F_SENSOR = SENSOR, // GetFunctionList<TTSensor>
        FanCoilFunction = FAN_COIL, // FillNoOutpustList: FanCoilFncs (TTFanCoil address 22)
        FanOutput = EXHAUST, // FillNoOutpustList: FanFncs (TTFanFnc address 7)
        FncAlarms = ALARM, // AddFncToNotUsedNode
        FncCalculation = CALCULATION, // AddFncToNotUsedNode
        FncConditions = COND, // AddFncToNotUsedNode
        FncEmail = EMAIL, // AddFncToNotUsedNode
        FncFan = EXHAUST, // AddFncToNotUsedNode
        FncGeneralMood = GMD, // AddFncToNotUsedNode: Generalmoods
        FncIfElse = IFELSE, // AddFncToNotUsedNode
        FncLocalMood = LMD, // AddFncToNotUsedNode
        FncMessage = MESSAGE, // AddFncToNotUsedNode
        FncMotor = MOTOR, // AddFncToNotUsedNode
        FncPresenceDetector = MOTION, // AddFncToNotUsedNode
        FncProcess = PROCES, // AddFncToNotUsedNode: the codes FillNoOutpustList and ZoekFunctie give
        FncRGB = RGB, // AddFncToNotUsedNode
        FncStep = STEP, // AddFncToNotUsedNode
        FncTempVentilation = TLM, // AddFncToNotUsedNode: IDS_TLM
        FncTimer = TIMED, // AddFncToNotUsedNode
        FncTranslation = TRANS, // AddFncToNotUsedNode
        FncVentilationEngine = VENTILATION_CONTROL, // AddFncToNotUsedNode
        FncVentilationSystem = FAN, // AddFncToNotUsedNode
        GUI_CC = GUI_TABLE, // GetFunctionList<DoipGuiTable>; DoipGUITable address 55
        GuiDescription = GUI_TABLE, // fillGuiList: GetFunctionList<DoipGuiTable>
        IfElseFunction = IFELSE, // FillNoOutpustList: IfElseFncs
        Ixstream = 38,
        LCD_PROG = SENSOR, // GetFunctionList<TTSensor>
        Lckt = 1155,
        Lightsensor = SENSOR, // FormCLC: GetFunctionList<TTSensor>(Lightsensor) offers its light sensors; TTSensor address 20
        MAPS = MESSAGE, // FormList: combo (int)MAPS, case 54 // MAPS
        MTG = MOTORGROUP, // FormList: combo (int)MTG, case 40 // MTG
        MTN = MOTION, // FormList: combo (int)MTN, case 12 // MTN
        MTRFNC = MOTOR, // FormList: combo (int)MTRFNC, case 6 // MTRFNC; TTMotorFnc address 6
        Motor05 = 171,
        MotorFunction = MOTOR, // FillNoOutpustList: MotorFncs; TTMotorFnc address 6
        MotorGroupFunction = MOTORGROUP, // FillNoOutpustList: MotorGroups
        NotActive = NO, // FormInputDef: the arrangement list's None (0)
        OtherDevice = OTHERSERIALDEV, // TTOtherDevice address FncType.COM_OR_OTHER (OTHERSERIALDEV)
        Output = DIM, // FormGMD: its dimmer sets (found again by mFnc 2) and the dimmer provider's fade values
        PHOTO_DETECTOR = VENTILATION, // FormList case 19 lists them beside VENTILATION_SYS: the Modbus ventilations (TTVentilation address 33), whose engines DoipTableManager makes
        PROCESFNC = PROCES, // FormList: combo (int)PROCESFNC, case 3 // PROCESFNC
        PVSmartPower = SOLAR_PANEL, // FillHList: LIST_INVERTORS node, GetFunctionList SolarPanel (address 81)
        Pauze = 1166,
        PresentieDetector = MOTION, // GetFunctionList<TTMotionDetector>
        ProcesFunction = PROCES, // FillNoOutpustList: Procesfncs
        Procesfunctie = 1169,
        PushFunction = FLAG, // FillHList: LIST_FLAG node, GetFunctionList Flags
        RGBG = RGBGROUP, // FormList: combo (int)RGBG, case 41 // RGBG
        RGB_Dimmer = RGB, // TTRGBDimmerBase address 217; FncType.RGBDimmer = 217
        RVVaux_Function = FAN_COIL, // FillHList: LIST_FANCOIL node, GetFunctionList FANCOIL (TTFanCoil address 22)
        Relais = 1174,
        RgbGroupFunction = RGBGROUP, // FillNoOutpustList: RgbGroups
        SENS = SENSOR, // FormList: the sensor rows' short name, ShortNames.FncShort[20] ("SEN")
        Scenario = 43,
        Scene = 44,
        Screen = 45,
        Sensor_Function = SENSOR, // GetFunctionList<TTSensor>
        Sensoren = SENSOR, // GetFunctionList<TTSensor>
        SpecialFunction = 46,
        StepFunction = STEP, // FillNoOutpustList: Stepfuncties
        TC_Sensor = SENSOR, // GetFunctionList<TTSensor>
        TDS_ATMOSGEN_APPROACH = 216, // the GUI standard-action function: FormMain builds the video door phone button with function 216
        TIMFNC = TIMED, // FormList: combo (int)TIMFNC, case 5 // TIMFNC
        TTS_FUNC_SENSOR = SENSOR, // GetFunctionList<TTSensor>
        TWG = TWGROUP, // FormList: combo (int)TWG, case 42 // TWG
        Tele_basismodule = 1185,
        Teleruptor = 1186,
        Temperature = 47,
        Temperature_sensor = SENSOR, // TIMESOFT_Day_Panel: GetFunctionList<TTSensor>, the sensors a zone clock may name
        Thermostat = 48,
        ThermostatGroup = SENSOR, // GetFunctionList<TTSensor>
        TimedFunction = TIMED, // FillNoOutpustList: TimedFncs
        Timer = 49,
        Timesoft = 173,
        TimesoftMotor = 174,
        Toggle_multiple_devices = 1190,
        TransparentFunction = TRANS, // IniWriterFunctionSet: WriteFunctionSetForTransparentFunction
        TunableWhiteGroupFunction = TWGROUP, // FillNoOutpustList: TunableWhiteGroups
        Undefined = 1192,
        VENTILATION_SYS = fnc19Fan, // FormList handles function 19 as VENTILATION_SYS
        Vent_Engn = VENTILATION_CONTROL, // GetFunctionList<TTVentilationEngine>; address 18
        VentilationEnginesFunction = VENTILATION_CONTROL, // FillNoOutpustList: VentilationEngines
        VentilationFunction = FAN, // FillNoOutpustList: VentFncs (TTFan address 19)
        VideoAudioDoorPhone = IP_VIDEO_DOORPHONE, // FormList: list 218 handled under (int)VideoAudioDoorPhone; TTVideoDoorPhone address 218
        ZONES = AUDZONE, // GetFunctionList<TTAudioZone>
        fncFullIncrementalFanCoilUnit = FAN_COIL, // FormInputDef: the arrangement list's FanCoilUnit (22), one output labelled FanCoilUnit
        fnc_clima_opentherm_blower = FLAG, // FormInputDef: the arrangement list's Flag (15), one output
        fnc_fcu_1pipe_2pos_slim_e = LMD, // FormInputDef: the arrangement list's LocalMood (8), one output
        fnc_fcu_2pipe = SPEED2OR, // FormInputDef: the arrangement list's Steps2OR (141), outputs 1 and 3 as the reader fills them
        fnc_fcu_4pipe = SPEED2AND, // FormInputDef: the arrangement list's Steps2AND (140), outputs 1 and 3
        fnc_ir_cookie = IR_COOKIE, // FormInputDef: one output labelled IR Cookie
        fnc_relayswitch = REL, // FormInputDef: the arrangement list's StandardRelay (1)
        fnc_threecomponentValve = SPEED3OR, // FormInputDef: the arrangement list's StepsOR (57), three outputs
        fnc_threecomponentValveFcu = SPEED3AND, // FormInputDef: the arrangement list's StepsAND (56), three outputs
        fnc_variablerelay = DIM, // FormInputDef: the arrangement list's AnalogControl (2), its analog output 2

        /// <summary>
        /// Names used by part 007 whose number no file gives: each takes a number no other member
        /// of this enum uses.
        /// </summary>
        FNC_DEFROLLEDOKMOTORPART = 64,
        FNC_LIGHTAV = 74,
        FNC_MEMO = 1209,
        FNC_MOOD = 76,
        FNC_PART = 77,
        FNC_RADIO_GO_HOMEUNIT_GROUP = 78,
        FNC_RS232 = 79,
        FNC_SCENARIO = 83,
        FNC_SCENAR_PART = 84,
        FNC_THERMOSTAT5 = 85,
        FNC_THREE_BUTTON_SCENARIO = 86,
        FNC_VIRTUAL_THREE_BUTTON = 87,
        FNC_VIRTUAL_THREE_BUTTON_M = 88,

        /// <summary>
        /// Names used by part 013 whose number no file gives: each takes a number no other member
        /// of this enum uses.
        /// </summary>
        AURIN = SENSOR, // GetFunctionList<TTSensor>
        Annunciator = ALARM, // IniWriterFunctionSet: WriteFunctionSetForAlarm
        BUSFEEDBACK = 177,
        Buzzer = TPBEEP, // GetFunctionList kind of buzzers; TTBuzzer address 51
        CONTROLLER_LIGHT_SENSOR = 178,
        CONTROLLER_VIRTUAL_FLAG = 179,
        CONTROLLER_VIRTUAL_MOTOR = 180,
        CONTROLLER_VIRTUAL_MOTOR_REGIME = 181,
        CONTROLLER_VIRTUAL_RGBLIGHT = 182,
        CONTROLLER_VIRTUAL_SENSOR = 183,
        CONTROLLER_VIRTUAL_TC_LIGHT = 184,
        COVERNEXT = 185,
        COVERPREC = 186,
        // DAYLIGHT, MSTERHUE*, SPECTRA*, SWITCH and HEATCTRLSTATUS are written to byte fields: each takes a byte no other member uses.
        DAYLIGHT = 16,
        DIMMED_CONTROL = 1212,
        DISHWASHMTR = 90,
        DM = 1213,
        DimmerController = DIM_GROUP, // IniWriterFunctionSet writes it as a dimmer, as the reader reads 13 with 2 (DIM)
        EmailService = EMAIL, // IniWriterFunctionSet: WriteFunctionSetForEmail
        FanCeiling = 190,
        FncERROR = 1214,
        FncSCREEN = 1215,
        FncVTHERM = 1216,
        FunctionCookie = IR_COOKIE, // TTSensorEx: OutputType.IrCookie
        FunctionFlag = FLAG, // TTSensorEx: OutputType.Flag, the arrangement list's Flag (15)
        FunctionHVAC3 = HVAC, // TTSensorEx: OutputType.Hvac
        Functions2State = REL, // TTSensorEx: OutputType.StandardRelay, the arrangement list's StandardRelay (1)
        Functions4State = DIM, // TTSensorEx: OutputType.AnalogControl, the arrangement list's AnalogControl (2)
        FunctionsAnd2 = SPEED2AND, // TTSensorEx: OutputType.TwoSetsAnd, the arrangement list's Steps2AND (140)
        FunctionsAnd3 = SPEED3AND, // TTSensorEx: OutputType.ThreeSetsAnd, the arrangement list's StepsAND (56)
        FunctionsMood = LMD, // TTSensorEx: OutputType.LocalMood, the arrangement list's LocalMood (8)
        FunctionsOr2 = SPEED2OR, // TTSensorEx: OutputType.TwoStepsOr, the arrangement list's Steps2OR (141)
        FunctionsOr3 = SPEED3OR, // TTSensorEx: OutputType.ThreeStepsOr, the arrangement list's StepsOR (57)
        FunctionsProtected = FAN_COIL, // TTSensorEx: OutputType.FanCoilUnit, the arrangement list's FanCoilUnit (22)
        GENERICCALLBACK = 191,
        HALL = 192,
        HOOGLAAGTHRESHOLD = 193,
        HVACMETHOD = 194,
        HVAC_IGNORE = 195,
        IR_Koker = 1228,
        KLM = SENSOR, // InitDoipConfigWriter: the sensors it lists, keyed by their addresses, whose function is the sensor's
        LOCKVALUE = 197,
        Lighting = 1229,
        MOOD = 91,
        MOTORCHANGEDIRECTION = 198,
        MSTERHUESPECTRA = 89,
        MSTERHUESTRIP = 142,
        MSTERMOTORSTOP = 199,
        MSTERVENTILATION = 200,
        MotorController = MOTORGROUP, // IniWriterFunctionSet: a motor group's row (TTMotorGroup address 40), written as a motor's
        NOVO = 92,
        OLED = 93,
        OXYTIMER = 1232,
        PASSCODE = 94,
        PHONEATENDTEST = 223,
        PHONECALL = 224,
        PHONETEST = 225,
        PLAYBACKPASSCODE = 226,
        PRESSWITCH = 1233,
        PowerControl = CP_CONNECTOR, // IniWriterFunctionSet: WriteFunctionSetForCPConnector
        Processor = PROCES, // IniWriterFunctionSet: WriteFunctionSetForProcess
        RgbController = RGBGROUP, // IniWriterFunctionSet: an RGB group's row (TTRgbDimmerGroup address 41), written as an RGB light's
        SCENARIORESET = 230,
        SCHEDENDCAT = 1234,
        SCHEDULE_CATEGORY = 1235,
        SHUTTER = 1236,
        SPECTRA = 145,
        SPECTRAV2 = 160,
        SPECTRAV3 = 168,
        SWITCH = 169,
        Source = AUDSOURCE, // IniWriterFunctionSet: WriteFunctionSetForAudioSource
        StepLights = STEP, // IniWriterFunctionSet: WriteFunctionSetForStep
        SystemService = SERVICE, // IniWriterFunctionSet: WriteFunctionSetForService
        TEMPERATUREMINUSDEC = 234,
        THERMO = 95,
        THERMOSTAT_SET = 235,
        TIMERINTERVALREAD = 236,
        TT_RELAYOUTPUT = 1241,
        Temp_Sensor = SENSOR, // InitDoipConfigWriter writes a listed sensor's (KLM) address under it, as the sensor it is
        Temperatuursensor = SENSOR, // GetFunctionList<TTSensor>
        TmMessage = MESSAGE, // IniWriterFunctionSet: WriteFunctionSetForMessage
        TunableWhiteController = TWGROUP, // IniWriterFunctionSet: a tunable-white group's row (TTTCDimmerGroup address 42), written as a tunable white's
        UNIHUE = 96,
        UNIHUEV2 = 97,
        UNIHUEV3 = 98,
        UN_DM = 1243,
        VACATIONCOOLING = 240,
        VACATIONHEATING = 241,
        afzuiging = 1244,
        fnc_clock_table = CLOCK_TABLE, // GetFunctionList<TTClockTable>

        /// <summary>
        /// Names used by part 004 whose number no file gives: each takes a number no other member
        /// of this enum uses.
        /// </summary>
        FncMotorSingle = 242,
        VideoDoorstation = 243,

        /// <summary>
        /// Names used by part 008 whose number no file gives: each takes a number no other member
        /// of this enum uses.
        /// </summary>
        AUDIOCTRL = AUDZONE, // GetFunctionList<TTAudioZone>
        HEATCTRLSTATUS = 39,

        /// <summary>
        /// Names used by part 011 whose number no file gives: each takes a number no other member
        /// of this enum uses.
        /// </summary>
        ACCESS = ACCESS_CONTROL, // GetFunctionList kind of access controls; TTAccessControl address 58
        ACM_CTR155 = TV, // FormIPCamera gives its FncSelector parent 155
        ADVSENSORCTR7 = 1250,
        AD_CHART = 1251,
        AD_MOTOR = 244,
        AD_MOTORGROUP = 1252,
        ALARM_KO = 1253,
        ALARM_OFF = 1254,
        AUDIO_ZONE_CALL = AUDZONE, // GetFunctionList<TTAudioZone>
        AURUSMENUFNCCTR69 = CLKFNC, // FormClock gives its FncSelector parent 0x45
        AUTO_CLICK_CTR252 = 1257,
        ActionGroup = 245,
        AdvanceMotor = 246,
        AlarmSounding = ALARM, // AlarmActionProvider; TTAlarm address 59
        AllCentrales = 99,
        Audio_Global_Output_Input = 1259,
        Audio_Global_Source = 1260,
        BINAIR = 1261,
        BITMEMORYLIST200 = 1262,
        BIT_HIGH_MEM_CHANGE = 1263,
        BIT_MEMORY_CHANGE = 1264,
        BLIND = 247,
        BLIND_CTR9 = 1265,
        BUTTONS = DIGITAL_INPUT, // GetFunctionList's case for a digital input's button: DigitalInputInterface addresses them 28
        Battery = SMART_BATTERY, // SmartBatteryActionProvider; TTSmartBatteryDevice address 82
        BatteryStack = 1268,
        BusSensor = SENSOR, // GetNextFreeSensorLoad: a block of sensor numbers, as FormInputDef asks 20 for a module's SensStart
        BuzzerLvl = TPBEEP, // BuzzerActionProvider; TTBuzzer address 51
        CD = 1271,
        CHANNEL_TIMEPROGRAM = TIMED, // the function picker's case lists name the kinds they offer: a time program, a timed function
        CHNLSELECTOR = 1273,
        CLIMATE_CONTROL = 1274,
        COSEC_CMD = ACCESS_CONTROL, // UserFunctions gives its FncSelector parent 58
        COUNTERCTR13 = 1276,
        CRICLE = 1277,
        CURVE_MOTORISED_SHUTTER = 1278,
        CameraDoorphone = 1279,
        ChargingConnector = 1280,
        ChargingPoint = CP_CONNECTOR, // ChargingPointActionProvider (TTCPConnector, address 80)
        ChargingPointSensor = 1282,
        ClockFunction = 1283,
        Condition_Step = 1284,
        Conditional = COND, // FncSelector's Condition entry; TTIfElseFnc's condition set (function 60)
        ConstantLightControl = CLC, // ConstantLightControlActionProvider; TTCLCFunction address 25
        Cover = 1287,
        DALI_GROUP_OFF = 1288,
        DALI_GROUP_ON = 1289,
        DALI_SCENE_ON = 1290,
        DIMLIST = DIM, // function picker: dimmers
        DIMLIST_MEM65000 = 1292,
        DIMMERGROUP = DIM_GROUP, // GetFunctionList kind of DimmerGroups; TTDimGroup address 13
        DIMVALUEFEEDBACK = 1294,
        DIM_Down = 106,
        DISABLE_MEM_65000 = 1295,
        DOIP_IL_SetSpeed = 107,
        DOUBLE_CLICKFNC32 = 1296,
        DOUBLE_CLICKFNCCTR38 = 1297,
        DSCURVE = CTC, // GetFunctionList kind of DaylightCurves; TTDaylightSinusCurveFunction address 26
        DoorphoneGroup = 108,
        DoorphoneOutSwitch = 109,
        DvdIr = 130,
        ENABLE_MEM_65000 = 1299,
        FADE = 1300,
        FANCOILFNC = EXHAUST, // GetFunctionList kind of FanFncs; TTFanFnc address 7
        FCU = FAN_COIL, // IniReader: a fan-coil output (function 22) makes the heating method FCU
        FEEDBACK_CURVE = 1303,
        FIdAccessControl = ACCESS_CONTROL, // GetFunctionList<TTAccessControl>; address 58
        FNC_ACCESS_CONTROL = ACCESS_CONTROL, // AccessControlActionProvider; TTAccessControl address 58
        FNC_ACTION = 131,
        FNC_ACT_SC_CM = 132,
        FNC_ALARM = 1306,
        FNC_ANALOG_SENSOR = SENSOR, // GetFunctionList<TTSensor>
        FNC_AUDIO_ZONE = AUDZONE, // GetFunctionList<TTAudioZone>
        FNC_AVDEV = AUDSOURCE, // GetFunctionList<TTAudioSource>
        FNC_BLIND = 1310,
        FNC_BLIND_MOOD = 1311,
        FNC_COND = 133,
        FNC_DIMMER_T = DIM_GROUP, // ActionProvider: a dimmer group's rows take the dimmer provider (TTDimGroup address 13)
        FNC_DMX = 134,
        FNC_DMX_RGB = 135,
        FNC_GPM = 136,
        FNC_HEAT = 137,
        FNC_IDLC = 138,
        FNC_MASTER_MOOD = 1313,
        FNC_MOOD_UPDOWN = 1314,
        FNC_MTR = 139,
        FNC_PANIC = 1315,
        FNC_RGB_T = RGBGROUP, // ActionProvider: an RGB group's rows take the RGB provider (TTRgbDimmerGroup address 41)
        FNC_SELMOTOR_T = MOTORGROUP, // ActionProvider: a motor group's rows take the motor provider (TTMotorGroup address 40)
        FNC_SENSOR = SENSOR, // GetFunctionList<TTSensor>
        FNC_TUNABLEWHITE_T = TWGROUP, // ActionProvider: a tunable-white group's rows take the tunable-white provider (TTTCDimmerGroup address 42)
        FNC_VENTILATION_ZONE = 1320,
        FT_AZ = 1321,
        F_AC = 1322,
        F_INV_MODE_MEM = 1323,
        F_LOCK = 1324,
        F_MODE_MEM = 1325,
        F_MOM_OS_INV = 1326,
        F_MOM_OS_ON = 1327,
        F_SWITCHPANEL = 1328,
        FanAuto_Single_Save_Analog = HVAC, // TTSensorEx: the method of new HVAC sensors (101, 104), written as OutputType.Hvac
        FanCoilSetFanSpeed = FAN_COIL, // FanCoilActionProvider; TTFanCoil address 22
        GENFNC = MOTORGROUP, // FncSelector.fillcmbAction: "40 = GENFNC", a motor group's actions come from its child
        GOTO_PAGE_INDEX = 1332,
        GetSensorLevel = SENSOR, // GetFunctionList<TTSensor>
        HOTELCTR118 = 1333,
        INFRARED = 1334,
        INPUT_DEVICE = 1335,
        INVERT_MEM_65000 = 1336,
        IRRECEIVED = 1337,
        IS_MEM_500_CHANNEL = 1338,
        IS_MEM_65000_ENABLED = 1339,
        IS_MEM_65000_HIGH = 1340,
        IS_MEM_65000_INVERTED = 1341,
        IS_MEM_65000_LOW = 1342,
        IS_OFF = 1343,
        IS_ON = 1344,
        Impuls = 1345,
        JOIN_EVENT = 1346,
        JUSTNOT = 1347,
        JUSTNOTCTR10 = 1348,
        KEY_INPUT_DEVICE_MAPPER = 1349,
        KeySTEP_LIGHTNESS = STEP, // StepFunctonActionProvider; step function 118
        KeyTIMED = TIMED, // TimedFunctionActionProvider; TTTimedFnc address 5
        Keyboard = 143,
        LIFT = 1352,
        LIST = LMD, // function picker: a list of outputs, a local mood
        LIST_RGB = RGB, // function picker: RGB
        LIST_RGBW = TC, // function picker: a tunable white
        LOCK_MEM_CHANNEL = 1356,
        LOGIC_AND_EVENT = 1357,
        LOGIC_EVENT = 1358,
        LOGIC_EVENT_XOR = 1359,
        LOGIC_OR_EVENT = 1360,
        LONG_SHORT_CLICK = 1361,
        Led = 1362,
        MACRO = MOTION, // GetFunctionList kind of motion detectors; TTMotionDetector address 12
        MEM65000_INPUT_CHANNEL = 1364,
        MEMORYCHANELSELECTORDIST35 = 1365,
        MENUFNCCTR14 = 1366,
        MODBUS_REGISTER = 1367,
        MODEASIGNMENTSCTR10 = 1368,
        MOTORS = MOTOR, // GetFunctionList kind of motors; TTMotor address 6
        Madest = MOTION, // DoipTableConvertEx: an interface's MotionStart is the next free Madest address; TTMotionDetector address 12
        MasterProgrammable = 144,
        Messages = MESSAGE, // MessageActionProvider
        ModBus_Interface = 68, // interface kind: CreateInputInterface builds a ModBusInterface for 68 (Interfaces.TDS15301)
        MotionFunction = MOTION, // DoipTableManager.GetNextFreeMotionFunctionLoad takes loads of motion detectors; TTMotionDetector address 12
        NOTHING1 = 1374,
        NOT_DEFINED = 1375,
        NavigatorCommand = CP_CONNECTOR, // GetFunctionList<TTCPConnector>; TTCPConnector address 80
        NavigatorCommand2 = 146,
        OA_DALI_RETURN = 1376,
        OFF = NO, // function picker: no function
        OLED_FNC = 1378,
        ON = REL, // function picker: relays
        ONETOUCH = TPKEY, // GetFunctionList's case for a touch key: the touch panels address them 52
        OPERATION = 1381,
        OledDisplay = 1382,
        PROCESS = PROCES, // ProcessActionProvider
        PROFILE = GMD, // function picker: a general mood
        PROSOFT_INTERFACE = 264, // interface kind: CreateInputInterface builds a ProsoftInterface for 264
        PULSE_ON = 1386,
        Possible_bewegingsdetector = MOTION, // GetFunctionList<TTMotionDetector>
        Program = CHARTS, // DoipTableManager.GetNextFreeChartLoad takes loads of FncType.Program (= Functions.Program); TTChart address 63
        Program16 = REL, // FncSelector.MakeSortList: relays are listed by AddLoads
        RAW_DATA = SerialCode, // function picker: serial codes
        READ_FUNCTION_DATA = 1390,
        RETURN = 1391,
        RGBW_CTR40 = 1392,
        RGBW_ENUM = 1393,
        RGB_CTR53 = SERVICE, // FormOption gives its FncSelector parents 53
        RGB_ENUM = 1395,
        RGB_FUNCTION = 1396,
        RGBdimmer192CurrentDetect = 148,
        RGBdimmerControl = RGB, // FncSelector.MakeSortList: RGB lights and RGB groups (GetFunctionSelectorFunction folds 41 onto 217)
        ROOM_GROUP = ROOMSECTION, // TTRoomGroup address 152
        ROutput = SENSOR, // GetFunctionList<TTSensor>
        RS232_COMMAND = 1399,
        RT30G = 262, // interface kinds = Interfaces.TDS15132, TDS15101, TDS15102, TDS15105, as the licences of that TDS create them
        RT30_OLED = 263,
        RT50_TFT = 265,
        RTS50G = 266,
        SCENE100 = 1404,
        SCENECTR10 = 1405,
        SENSORCTR7 = 1406,
        SENSOR_DEVICE = SENSOR, // GetFunctionList<TTSensor>
        SET_FEEDBACK_OUTPUT = 1408,
        SING_CHAN_MEM258_CONT = 1409,
        SING_CHAN_MEM500 = 1410,
        STATUSONOFF = FLAG, // function picker: a flag
        STEPDIMMER_CMD = 1412,
        STEPMOOD = STEP, // GetFunctionList kind of Stepfuncties; FormList case 118 (step function)
        SYSTEM_CLOCK_TABLE = 1414,
        ScenarioProgrammable = 150,
        SelectGroupRegime = REGIME_GROUP, // RegimeGroupActionProvider
        Selector = DIM, // FncSelector.MakeSortList: dimmers and dimmer groups are listed by AddLoads (13 folds onto 2)
        SensorZone = SENSOR, // function picker: a sensor, as FormInputDef's sensor zone box lists the sensors
        SerialCode = 1417,
        SetDim256 = 159,
        SmartBatteryDevice = 1418,
        SmartBatteryInverter = SMART_BATTERY, // GetFunctionList<TTSmartBatteryDevice>; address 82
        SmartDiff_PlusPlusMinus_Save = HVAC, // TTSensorEx: the method of new HVAC sensors (106), read back as SystemHVAC
        SolarPanelDevice = 1420,
        Sys_MotionDetector = MOTION, // GetFunctionList<TTMotionDetector>
        SystemHVAC = HVAC, // IniReader: the method of HVAC sensors (106) read back, written as OutputType.Hvac
        TEMP = SENSOR, // GetFunctionList kind of Sensors; TTSensor address (byte)SENSOR
        TIMEDFUNC = TIMED, // GetFunctionList kind of TimedFncs; TTTimedFnc address 5
        TIMED_LOCAL_MOOD_FNC = TLM, // TimedLocalMoodActionProvider
        TOGGLE = MOTOR, // function picker: motors
        TOUCH_SCREEN_FNC = TOUCHSCREEN_FUNCTIONS, // TouchScreenActionProvider and the function picker's touch screen functions (216)
        TRANSLOCAL = TRANS, // GetFunctionList kind of TransparentFncs; TTTransFnc address 11
        TTFncLListAudio = AUDZONE, // GetFunctionList<TTAudioZone>
        TTFncScenarioSensor = SENSOR, // GetFunctionList<TTSensor>
        TableGroup = MOTORGROUP, // GetNextFreeMotorGroupFunctionLoad: TTMotorGroup address 40
        TelTyIr = 161,
        TelevisionIr = 162,
        TimeInfo = 163,
        TimeLogic = MOTOR, // FncSelector.MakeSortList: motors and motor groups are listed by AddLoads (40 folds onto 6)
        TpDisp = 1433,
        Transform = 1434,
        Transparant = TRANS, // GetNextFreeTransparentLoad: TTTransFnc address 11
        Transparent = TRANS, // TransparentFunctionActionProvider; TTTransFnc address 11
        TunableWhiteControl = TW, // FncSelector.MakeSortList: tunable whites and their groups (42 folds onto 220)
        TunableWhiteControlExtend = 166,
        USER_GROUP = GROUP, // user groups: Group builds its address as (0, 0xf9, id)
        U_null = 167,
        Unknown = HVAC, // IniReader: the method of HVAC sensors (101, 104) read back, written as OutputType.Hvac
        VENT = FAN, // GetFunctionList kind of VentFncs; TTFan address 19
        VENTIL = VENTILATION, // VentilationActionProvider; TTVentilation address 33
        VOIP = 1441,
        VentilationSystem = 1442,
        VentilationSystemOutput = FAN, // a ventilation engine's output kind, captioned IDS_VentilationSystem as VENTILATION_SYS (19); the writer takes a fan (TTFan address 19) with its speed line
        VideoDoorPhone = IP_VIDEO_DOORPHONE, // TTVideoDoorPhone address 218; GetFunctionList kind of VideoDoorPhones
        WEATHER_SENSOR = 1444,
        WHITEDIMMER = TW, // GetFunctionList kind of TunableWhites; TTCDimmerBase address 220
        WHITEGROUP = TWGROUP, // GetFunctionList kind of TunableWhiteGroups; TTTCDimmerGroup address 42
        Zone = AUDZONE, // GetFunctionList<TTAudioZone>
        dayLightCurve = 1448,
        func_Audio_Source = AUDSOURCE, // GetFunctionList<TTAudioSource>
        func_Other_Serial_Device = OTHERSERIALDEV, // GetFunctionList<TTOtherDevice>

        /// <summary>
        /// Names that callers cast to a byte while every number up to 255 is taken: each shares the
        /// number of another added name that no file numbers either and no case label uses, or,
        /// where its callers show it, the number of the member it stands for.
        /// </summary>
        Button = TPKEY, // ConstraintsEx.ToParentFunction: a key's address (52; digital inputs 28 have their own provider)
        CLOCKLINE = CLKFNC, // TTClockLine address 69
        CONDITIONAL_FUNCTION = DIGITAL_INPUT, // TTMotorBase.GetLimitSwitchFunctionSet: a limit switch's input, looked up as a TTButton
        CS_READ_FUNCTION = SENSOR, // TTClockLine.IsTempSensorClock: the clock's output names the TTSensor it looks up
        ClockSignal = TimesoftMotor,
        Controller = TransparentFunction,
        CoolingDevice = Annunciator,
        DALI = BUSFEEDBACK,
        DIRECT_FUNCTION = CONTROLLER_LIGHT_SENSOR,
        DOIP_IL_SetLoadState_RGB = RGBGROUP, // FncSelector's colour button: an RGB group (TTRgbDimmerGroup address 41), beside the RGB light
        DOIP_IL_TC = TW, // FncSelector's colour button: a tunable white (TTCDimmerBase address 220)
        Dummy4 = GROUP, // AddPermissionRules and the guest user: rules of user groups
        Dummy7 = USER, // AddPermissionRules and the guest user: rules of users
        FNC_CLIMA_ZONE = CONTROLLER_VIRTUAL_SENSOR,
        FNC_DOOR_LOCK = CONTROLLER_VIRTUAL_TC_LIGHT,
        FNC_GAR_OP = COVERNEXT,
        GUI = GUI_TABLE, // "the same" (DoipTable.GetDisplayString); FixGuiTableFunctionType gives GUI tables this code, built as 55
        IR_AmplStuurZone = 187,
        LocalMode = EmailService,
        MOTORLEVEL = FanCeiling,
        MRGB_LED_DIMMER = RGB, // IniReader.GuiV1: new TTRGBDimmer (address 217) at the next free MRGB_LED_DIMMER address
        MoodSegment = HALL,
        NORMAL_LED_DIMMER = DIM, // IniReader.GuiV1 RGB channels; IniReader.GuiV2AndOled builds the same channels with (byte)Functions.Dimmer; TTRGBDimmer channel fnc 0x02
        Notes = HVACMETHOD,
        Presence = HVAC_IGNORE,
        ProgramSplitter = 196,
        REC_CONFIG = LOCKVALUE,
        REGIME_SELECTION = MOTORCHANGEDIRECTION,
        RGB_COLOR = MSTERMOTORSTOP,
        RelayFunctionSetWithManualOverride = MSTERVENTILATION,
        RelayLevel = 205, // TTLocalMoodEx.GetDimmableItems; keeps the number MotorController had, which no other member uses
        Rgbb = RGB, // IniReader.GuiV2AndOled: new TTRGBDimmer (address 217) at the next free Rgbb address
        TC = TW, // FncSelector's type list: a tunable white (TTCDimmerBase address 220), where a group row (42) shows too
        TEMPERATURE_CONTROLLER = PHONETEST,
        TTTextDisplayNote = PLAYBACKPASSCODE
    }
}
