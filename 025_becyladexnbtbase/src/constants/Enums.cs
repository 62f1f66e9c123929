using be.cyladex.nbtbase.Attributes;
using System;
using System.ComponentModel;
using System.Linq;
using System.Reflection;

namespace be.cyladex.nbtbase.constants
{
    /// <summary>
    /// Each member's ResourceLocation supplies its display-name resource key. UICategorie gives an
    /// ordering slot from 0 to 11, and DefaultIcon gives a fallback picture. Members without
    /// UICategorie, such as NONE, MTRPWR, MTRDIR, MISC, HEAT and MESSAGE, carry no category slot.
    /// </summary>
    public enum Icons
    {
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.Resources.ProsoftNames", "ICON_None")]
        [DefaultIcon(DefaultIcon.NONE)]
        NONE,
        /// <summary>
        /// Members are not numbered explicitly, so their values follow declaration order. Inserting
        /// or reordering a member shifts every later value, and any stored or transmitted icon
        /// number would then point at a different member.
        /// </summary>
        [UICategorie(1)]
        [DefaultIcon(DefaultIcon.DEVICES)] 
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.Resources.ProsoftNames", "ICON_Device")]
        DEVICE,
        [UICategorie(0)]
        [DefaultIcon(DefaultIcon.LIGHT_03)]
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.Resources.ProsoftNames", "ICON_Light")]
        LIGHT,
        [UICategorie(6)]
        [DefaultIcon(DefaultIcon.SENSORS)]
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.Resources.ProsoftNames", "ICON_SENSOR")]
        SENSOR,
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.Resources.ProsoftNames", "ICON_MotorP")]
        MTRPWR,
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.Resources.ProsoftNames", "ICON_MotorD")]
        MTRDIR,
        [UICategorie(3)]
        [DefaultIcon(DefaultIcon.BLIND_01)]
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.Resources.ProsoftNames", "ICON_Motor")]
        MOTOR,
        [UICategorie(2)]
        [DefaultIcon( DefaultIcon.MOOD_01)]
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.Resources.ProsoftNames", "ICON_Mood")]
        MOOD,
        [UICategorie(10)]
        [DefaultIcon(DefaultIcon.CONTROL)]
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.Resources.ProsoftNames", "ICON_Control")]
        CONTROL,
        [UICategorie(5)]
        [DefaultIcon(DefaultIcon.AUDIO)]
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.Resources.ProsoftNames", "ICON_AUDIO")]
        AUDIO,
        [DefaultIcon(DefaultIcon.ON_OFF_01)]
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.Resources.ProsoftNames", "Miscellaneous")]
        MISC,
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.Resources.ProsoftNames", "ICON_Heat")]
        HEAT,
        [UICategorie(7)]
        [DefaultIcon(DefaultIcon.CAMERAS)]
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.Resources.ProsoftNames", "ICON_CAMERA")]
        CAMERA,
        [UICategorie(8)]
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.Resources.ProsoftNames", "ICON_CLOCK")] 
        CLOCK,
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.Resources.ProsoftNames", "ICON_Message")]
        MESSAGE,
        [UICategorie(4)] 
        [DefaultIcon(DefaultIcon.TEMP_01)]
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.Resources.ProsoftNames", "ICON_THERMOSTAT")] 
        THERMOSTAT,
        [UICategorie(9)]
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.Resources.ProsoftNames", "ICON_ENERGY")]
        ENERGIE,
        [UICategorie(11)]
        [DefaultIcon(DefaultIcon.FAN_03)]
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.Resources.ProsoftNames", "ICON_VENTILATION")]
        VENTILATION,

        // Older spellings of members without a category (DoipTable pairs Shutter with ICON_MotorP).
        None = NONE,
        Unspecified = NONE,
        Shutter = MTRPWR,
        MotorD = MTRDIR,
        Miscellaneous = MISC,
        Heat = HEAT,

        // Screen and table icons the forms and generators name; no file gives their number, so
        // each takes one no other member uses (an alias of a category member, as RELAY and DIMMER
        // are, lists that category twice in Enum.GetValues).
        BulbOffIcon = 18,
        BulbOnIcon = 19,
        NoIconIcon = 20,
        LampIcon = 21,
        LampOffIcon = 22,
        LampOnIcon = 23,
        TemperatureIcon = 24,
        GlobeIcon = 25,
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.Resources.ProsoftNames", "ICON_Normal")]
        Normal = 26,
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.Resources.ProsoftNames", "ICON_ClockAlarm")]
        ClockAlarm = 27,
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.Resources.ProsoftNames", "ICON_VentilationEngine")]
        VentilationEngine = 28,
        Tools = LIGHT, // FormDimGroup's second icon item, (byte) 2
        Curtain = 30,
        OUTDOOR = 31,
        INDOOR = 32,
        GALERIJ = 33,
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.Resources.ProsoftNames", "ICON_Lighting")]
        Lighting = 34,
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.Resources.ProsoftNames", "ICON_Heating")]
        Heating = 35,
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.Resources.ProsoftNames", "ICON_Cooling")]
        Cooling = 36,
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.Resources.ProsoftNames", "ICON_External")]
        External = 37,
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.Resources.ProsoftNames", "ICON_Fan")]
        Fan = 38,
        FanAlt = 39,
        Slide = 40,
        SlideAlt = 41,
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.Resources.ProsoftNames", "ICON_Volet")]
        Volet = 42,
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.Resources.ProsoftNames", "ICON_Gate")]
        Gate = 43,
        Flag = 44,
        FLAG = Flag,
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.Resources.ProsoftNames", "ICON_LightOn")]
        LightOn = 45,
        Light_on = LightOn,
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.Resources.ProsoftNames", "ICON_LightOff")]
        LightOff = 46,
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.Resources.ProsoftNames", "ICON_LightDimmed")]
        LightDimmed = 47,
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.Resources.ProsoftNames", "ICON_Home")]
        Home = 48,
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.Resources.ProsoftNames", "ICON_Parents")]
        Parents = 49,
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.Resources.ProsoftNames", "ICON_Play")]
        Play = 50,
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.Resources.ProsoftNames", "ICON_Rock")]
        Rock = 51,
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.Resources.ProsoftNames", "ICON_Movie")]
        Movie = 52,
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.Resources.ProsoftNames", "ICON_Doll")]
        Doll = 53,
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.Resources.ProsoftNames", "ICON_Silence")]
        Silence = 54,
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.Resources.ProsoftNames", "ICON_Radio")]
        Radio = 55,
        // FormRgbGroup lists RGB and INFRA_RED, FormTWGroup Door and Light_on. A new group of each
        // carries icon 0 (TTRgbDimmerGroup, TTTCDimmerGroup), as a new motor group carries the 6 of
        // a FormMotorGroup row: INFRA_RED and Door, which no other code names, are that 0 (RGB is a
        // category of its own in the opus table).
        Door = NONE,
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.Resources.ProsoftNames", "ICON_RGB")]
        RGB = 57,
        RGBW = 58,
        INFRA_RED = NONE,
        TUNABLE_WHITE = 60,
        MOTOR_DOWN = 61,
        MOTOR_UP = 62,
        MOTOR_TAG = 63,
        BLIND = 64,
        ROLLUP = 65,
        LOUVRE = 66,
        AWNING = 67,
        Anounce = 68,
        Security = 69,
        DIMMER = LIGHT, // voice/opus category of lights: dimmers carry icon 2 (DoipTableManager, dimmer groups)
        Dimmer = DIMMER,
        Sanitary = 71,
        RELAY = DEVICE, // voice category of switched devices, beside the lights (DIMMER) among the icons relays take (DoipTable.IconNames)
        PUSHBUTTON = 73,
        cgrphmdcont = 74,
        cgrphmdcontbi = 75,
        consigne = 76,
        cgrpconslum = 77,
        other = 78

    };

    public enum InputSource
    {
        Undifined = 0,
        Pulse,
        Start,
        Release,
        Motion,
        Generictype,
        Monostable,
        Bistable,
        BistableLong,
        Digital,
        Display,
        countingInput = 11, // number not given by any file: a value no other member uses
        // What triggers a function selector's set: the button edge, or the selector's click/release.
        BTN_TRIGGER_ON = 12,
        BTN_SWITCH_TRIGGER_ON = 13,
        BTN_SWITCH_TRIGGER_OFF = 14,
        FUNCTION_SELECTOR_CLICKED = 15,
        FUNCTION_SELECTOR_RELEASED = 16,
        // The card reader's bistable input (TT_BI), and a selector fed by a device's own state,
        // which no file numbers.
        TT_BI = Bistable,
        Device = 17
    };

    /// <summary>
    /// IR_TEST takes the value 2 implicitly because it follows IR_RECORD = 1.
    /// </summary>
    public enum InterfaceCommands
    {
        IR_RECORD = 1,
        IR_TEST, // TEST or RECORD --> bool Record
        /// <summary>
        /// A value of 255 is the largest a single byte can hold, so it stays clear of the small
        /// command numbers.
        /// </summary>
        PROCESSING_DATA_PACKET = 255
    }

    /// <summary>
    /// Values are assigned out of order and with gaps. Because several entries are implicit, moving
    /// a line can change its number.
    /// </summary>
    public enum Interfaces
    {
        Undifined = 0,
        REMOTE = 1,
        TP2B = 2,
        TP4B = 4,
        TPLCD = 69, //'E' iPhone
        TDS12006 = 88, // ver X 
        TP8B = 127,
        DIGINP = 9,
        DIGINP_I = 10,
        ANAINP = 11,
        ANAINP_I = 12,
        TELTO = 13, // Telto GSM
        AUDIO_ACCESS = 14,
        RC5ESI = 15, // ESI MEDIA PROTOCOL, introduced in FW 3.12 <== !!! Work around because it somehow was started at 15
        TDS12005 = 16, // ver V & Z 
        INPUTS1 = 17, // 16 Inputs
        INPUTS2 = 18, // 16 Inputs
        INPUTS3 = 19, // 16 Inputs
        INPUTS4 = 20, // 48 Inputs
        INPUTSA = 21, // 4 Inputs
        BEO = 22,
        BEOEXT = 23,
        GALAXY = 24,
        CARDREADER = 25,
        TPITVFD = 26,
        BOSE = 27,
        BOSEEXT = 28,
        SERVUS = 29,
        DIGINP_16A = 30,
        DIGINP_16B = 31,
        ILLUS = 32,
        TVINT = 33,
        DIGINPFB = 34,
        PROXIMITY = 35, //'B' X-AX
        LEARNABLE = 36, // Learnable receiver
        XANTECH = 37,
        LATUS1 = 38,
        LATUS2 = 39,
        LIFESTYLE = 40,
        LIFESTYLE2 = 41,
        AIRZONE = 42,
        LATUSLCD1 = 43,
        LATUSLCD2 = 44,
        DAIKIN = 45,
        RS232 = 46,
        /// <summary>
        /// AURUS_4_XL through AURUS_4_TEMP take their values implicitly from RS232 = 46, giving 47
        /// to 54. Adding a member between RS232 and AURUS_4_TEMP renumbers all of them.
        /// </summary>
        AURUS_4_XL,     //::= 47
        AURUS_OLED,     //::= 48
        MITSUBISHI,     //::= 49
        AURUS_2,        //::= 50
        AURUS_TFT,      //::= 51
        AURUS_SENSE,    //::= 52
        AURUS_4_S,      //::= 53
        AURUS_4_TEMP,   //::= 54
        /// <summary>
        /// AURUS_6 and the two entries after it sit above the 70-99 range reserved below, so they
        /// do not collide with TP-MEC numbers.
        /// </summary>
        AURUS_6 = 81,  // FW 3.09
        AURUS_6_TEMP = 82,  // 'AX'
        TDS12045 = 83,  // 'AY' ---> Just like AURUS_6_TEMP, but reversed PCB layout (IDF update required for LCD, ... )
        /// <summary>
        /// PICOS_IN2 is 64, not 56, so nothing in this enum takes the value 56.
        /// </summary>
        PICOS_IN1 = 55,
        PICOS_IN2 = 64,
        PICOS_IN3 = 57,
        PICOS_ANA = 58,
        IR_COOKIE_HVAC = 59,
        IR_COOKIE_AV = 60,
        AURUS_1 = 61,
        AURUS_OLED_PLUS = 62,
        TDS12117 = 63, // AURUS4 slim
        TDS12340 = 66, // ANTENNA AND MC332 DECODER 
        CEILING_SENSOR = 67,
        RADIUS = 65,
        TDS15301 = 68,


        MICOUT1 = 101,
        MICOUT2 = 102,
        MICOUT3 = 103,
        PICOS_OUT1 = 104,
        PICOS_OUT2 = 105,
        PICOS_DIM = 106,

        OUT08R = 111,
        OUT08RCO = 112,
        OUT08SSR = 113,
        OUT08SSRD = 114,
        DIMMOD = 131, // X,Y,Z combined
        D_TO_R = 140,

        TDS12266 = 160,  // Master 12 Channel RGB WW ANA Board
        TDS12263 = 161,  // Soft CIT   (RGB/WW)                 ONLY FW 3.22 version X
        TDS12265 = 162,  // Soft CIT   (RGB/WW)                 Integrated ARM Controller, No serial connection. 32V supported


        /// <summary>
        /// TDS13611 and the other members above 255 cannot be stored in a single byte. Any
        /// byte-sized storage of an interface id only holds members up to 255.
        /// </summary>
        TDS13611 = 259,  //DUO --> MIC1 4 CHANNEL RGB WW DMX   

        TDS13500 = 151,  // 6 CHANNEL CIT  RGB WW              ONLY FW 3.22 version X
        TDS13504 = 159,  // 6 CHANNEL RGB        1.8 A


        TDS13510 = 152,  // 8 CHANNEL IMMERSIVE W/DALI      2.0 A      ONLY FW 3.22 version X
        TDS13511 = 153,  // 8 CHANNEL IMMERSIVE W/DALI      2.0 A      ONLY FW 3.22 version X
        TDS13512 = 154,  // 8 CHANNEL IMMERSIVE DMX512      2.0 A      ONLY FW 3.22 version X

        TDS13634 = 155,
        TDS13644 = 156,

        TDS13632 = 157,
        TDS13642 = 158,

        MOTORMOD = 201,
        MOTORDC = 202,
        CEILING_FAN = 203,
        TDS13609 = 204,
        FAN_COIL = 205,
        TDS13526 = 206,

        AUDIO_IP = 240,
        TDS14061 = 241,
        TDS13620 = 242,
        TDS13621 = 239,
        TDS13502 = 243,

        //COOKIE Interfaces--------------------------
        Cookie = 244,
        Cookie2 = 220,
        Cookie_FB = 245,
        Cookie_FB2 = 221,
        Cookie_AD = 207,

        TDS12310 = 246,
        TDS12311 = 258,
        TDS12309 = 247,
        TDS13501 = 248,
        TLREL = 249,
        TLDIM = 250,
        BUSDIM8 = 251,
        DMX8 = 253,
        ETHERNET = 254,
        TDS15200 = 256,
        TDS12070 = 260,
        TDS16120 = 261,

        TDS15132 = 262,
        TDS15101 = 263,
        TDS15102 = 265,
        TDS15011 = 264,
        TDS15105 = 266,


        // From here on there is a reserved area for TP-MEC interfaces going from 70-99
        TPMEC_1 = 71,
        TPMEC_2 = 72,
        TPMEC_3 = 73,

        GUI = 257,

        /// <summary>
        /// Older or differently spelled names that callers use for other members of this enum; each
        /// carries the value of the member it names.
        /// </summary>
        AurusOled = AURUS_OLED,
        AurusTFT = AURUS_TFT,
        EnergyMeter = ENERGY_METER,
        FANCOIL = FAN_COIL,
        IR_ = IR,
        IR_Cookie_HVAC = IR_COOKIE_HVAC,
        ModBus = MODBUS,
        Cardreader = CARDREADER,
        Daikin = DAIKIN,
        Mitsubishi = MITSUBISHI,
        DALI2 = TDS13621, // the DALI interface with RGB and tunable white (IniReader kind 239, ValidateDali2DimmersAndCoupledFunctions)
        DALMX = TDS13620, // the other DALI interface (BCM_100_DIM), a DaliTable without RGB or tunable white

        /// <summary>
        /// Names used by part 002 whose number no file gives: each takes a number no other member
        /// of this enum uses.
        /// </summary>
        ACCESS_CONTROL = 6,
        AQUARIUS = 7,
        AUDIOVIDEO = 4, // FormList: the list group ProsoftClass.GetListGroup gives the audio kinds (60, 240)
        AURUS_4_BIO = TDS12340, // FormInputDef makes the P1 channel list (_checkedListP1) for it, which SetActiveInput fills for kind 66
        AURUS_4_TEM = AURUS_4_TEMP, // FormInputDef casts it to AURUS_4_TEMP_Interface, made only for kind 54
        AURUS_6_TEM = AURUS_6_TEMP, // FormInputDef casts it to AURUS_6_TEMP_Interface, made only for kind 82
        AURUS_MOOD_TITAN = 75,
        AURUS_SENSOR = 76,
        AURUS_SENSOR_BIO = 77,
        AURUS_TFTOPT_ADDITION = 78,
        AV750 = 79,
        AurusLcd4Temp = AURUS_4_TEMP, // FormInputDef.btnCustomize casts it to AURUS_4_TEMP_Interface
        AurusTFT2 = 84,
        BMPT_INTERFACE = 85,
        CENSOR2F = 86,
        COOLMASTER = 87,
        Cbus_Going_Crono = 89,
        Cbus_Going_Dim_Controller = 90,
        Cbus_Going_Fan_Controller = 91,
        Cbus_Going_Input = 92,
        Cbus_Going_Media_Server = 93,
        Cbus_Going_Output = 94,
        Cbus_Going_Touch_Panel = 95,
        DALI = 96,
        DIGITAL_INPUT = 8, // FormList: the list group GetListGroup gives the digital input kinds (DoipTable: group 8)
        DMX_4CH = 100,
        DUALPROTOCOL_EXTERNAL = 107,
        DaikinAltherma = 108,
        DaliController64 = 109,
        DaliMaster = 110,
        DaliMasterAlt = 115,
        DaliSmall = 116,
        DaliSmallEoSw = 117,
        DaliWithSensorPort = 118,
        Dry_Contact = TDS12340, // FormInputDef: the P1 meter (kind 66) edits its sensors' names without their PostFix and has no total sensor at input + InpCount
        ENERGY_METER = TDS12340, // FormInputDef: the P1 meter (kind 66) offers Consumption, Injection, Gas and Water on inputs 0, 4, 6 and 8, and its name belongs to the whole meter
        ESversaHvacControl = 121,
        Empty = 122,
        EnergyMeterAlt = 123,
        EnergyReader = 124,
        EnergyReaderAlt = 125,
        FAN = CEILING_FAN, // FormOutputDef: its fans (VentFncs) and picture TDS13522, the catalog kind 203 whose fans DoipTableManager makes
        GATEWAY_DX = 128,
        GENERIC_PENTUS = 129,
        GV1 = 130,
        GV1_OC = 132,
        GV2G3 = 133,
        HVAC = 134,
        HVAC_Daikin = TDS15200, // FormInputDef shows its zone id and brand through kind 256's HVACConfiguration
        HVAC_Processor = 136,
        IC4_INPUT = 137,
        ICI1 = 138,
        ICI2 = 139,
        INFRARED_INPUT = 141,
        INPUT_INTERFACE_EBM = 142,
        INPUT_INTERFACE_EUM = 143,
        INPUT_INTERFACE_EVM = 144,
        INPUT_INTERFACE_EVMNET = 145,
        IO8MIX = 146,
        IR = 147,
        Impuls_Counter = 148,
        InputModule = 149,
        InputModule_2F = 150,
        IrHvacControl = IR_COOKIE_HVAC, // FormInputDef: the TDS14065 HVAC (kind 59) offers the IR cookie sensor (TTSensorEx: type 106 is on an IR_Cookie_HVAC)
        LIBBY_TP = 164,
        LUNOS_DALI = 165,
        LUNOS_IR_RESPONSE = 166,
        LogicController = 167,
        MODBUS = TDS15301, // FormInputDef adds its Modbus components and casts it to ModBusInterface, built only for kind 68
        MODBUS_DEVICE = TDS15301, // FormInputDef: the TDS15301 (kind 68) entry picks its device first (GetOrCreateModbusDevice)
        MobileDim255 = 170,
        ModBusSlave = 171,
        ModBusconnection = TDS15301, // GetOrCreateModbusDevice casts the module it makes to ModBusInterface, built only for kind 68
        NTIF_TYPE_AIR_QUALITY_GENERATION_1 = 173,
        NTIF_TYPE_AIR_QUALITY_GENERATION_2 = 174,
        NTIF_TYPE_HVAC = TDS15200, // FormInputDef shows its zone id through kind 256's HVACConfiguration driver
        NTIF_TYPE_RFU_OUTPUTS_ONLY = PWII, // FormInputDef: with the other two, the pulse-meter kinds (DigitalInputInterface: Watts, PWII, Watt2, two sensors an input) whose pulse sensor gets its total sensor at input + InpCount
        NTIF_TYPE_RFU_THERMOSTAT_GEN4_WITH_INPUTS_ONLY = Watt2, // see NTIF_TYPE_RFU_OUTPUTS_ONLY
        NTIF_TYPE_ROOM_THERMOSTAT = 178,
        NTIF_TYPE_THERMOSTAT_GEN25 = TDS12340, // FormInputDef makes the P1 meter's sensors from its channel list's counter rows and casts it to DigitalInputInterface (PowerPhase), built for kind 66
        NTIF_TYPE_THERMOSTAT_GEN2_INP4OUT4 = Watts, // see NTIF_TYPE_RFU_OUTPUTS_ONLY
        OLED_92_630_70 = 181,
        OPUS_OFF__TCP = TDS12070, // FormInputDef.HandleOK asks it no IP address: its layout (kind 260) shows none; OpusInterface draws "TDS12070"
        Opus = TDS12340, // FormInputDef fills the P1 channel list (consumption 0-3, injection 4-5, gas 6-7, water 8-9) of kind 66
        PENTUS_MOOD_TITAN = 184,
        PENTUS_VIDEO_DOORCAM = 185,
        QUAD_RELAY_INTERFACE = 186,
        RC_18_BALANCE_6TEMP = AURUS_6_TEMP, // FormInputDef.btnCustomize casts it to AURUS_6_TEMP_Interface
        RDM2F = 188,
        RDMCOOKIE2F = 189,
        RELAY16UL = 190,
        RELAY_OUTPUT_INTERFACE = 191,
        RfBase = 192,
        RfBasePulse = TDS12266, // FormInputDef offers its inputs the nine sensors SetButtonsForTDS12266 draws for kind 160, in that order
        RfBasePulseAlt1 = TDS12265, // FormInputDef offers its inputs the six sensors SetButtonsForTDS12265 draws for kind 162
        RfBasePulseAlt2 = TDS12263, // FormInputDef offers its inputs the four sensors SetButtonsForTDS12263 draws for kind 161
        RfBroadcastMulti = 196,
        RfBroadcastMultiI = 197,
        RfBuildingBlockRemote = 198,
        RfModbus = Watts, // FormInputDef offers a digital input, a power and a pulse sensor to the kinds that show the Pulse box (30, 31, 63): the main TDS12116 module
        RfModbusAlt = Watt2, // the extra module a TDS12116 adds (kind 31)
        RfModbusI = PWII, // the TDS12117 (kind 63)
        RfV1Spirit = 209,
        RfV1SpiritI = 210,
        RfV1StyleI = 211,
        RfWindow = 212,
        S150_M3_MK0_ATM_ULTRA = 213,
        S150_M3_MK0_ATM_ULTRA_DIM3 = 214,
        S150_M3_MK0_ATM_ULTRA_ROOM_CONTROL = 215,
        S150_M3_MK0_ATM_ULTRA_ROOM_CONTROL_DIM3 = 216,
        S150_MK0_ATM_ROOM_CONTROL_SINGLE = 217,
        S150_MK0_ATM_ULTRA = 218,
        S150_MK0_ATM_ULTRA_DIM3 = 219,
        S150_MK0_ATM_ULTRA_ROOM_CONTROL = 222,
        S150_MK0_ATM_ULTRA_ROOM_CONTROL_DIM3 = 223,
        S30_MK0_ATM_1_Sensor = 224,
        S30_MK0_ATM_ULTRA = 225,
        S5_IR = IR_COOKIE_HVAC, // FormInputDef: the TDS14065 (kind 59) entry picks its IR device first (GetOrCreateHVACDeviceAndCreateInterface)
        S90_M3_MK0_ATM_ULTRA = 227,
        S90_M3_MK1_ATM_ULTRA = 228,
        S90_MK1_ATM_1_SENSOR = 229,
        S90_MK1_ATM_3_THERMOSTATS = 230,
        S90_MK1_ATM_IO = 231,
        S90_MK1_ATM_ROOM_CONTROL = 232,
        S90_MK1_ATM_ULTRA = 233,
        S90_MK1_ATM_ULTRA_ROOM_CONTROL = 234,
        SENSOR = 2, // FormList: the list group GetListGroup gives the sensor kinds (FormMain: group 2)
        SINGLE_DALI_v2 = 236,
        SWITCH_IR_RESPONSE = 237,
        Speechmodule = 238,
        T100_MK0 = 252,
        T100_MK1_ATM = 255,
        T234 = 300,
        T300 = 301,
        T500 = 302,
        T500_MK1_ATM_ULTRA = 303,
        T50_MK0 = 304,
        T50_MK1_ATM = 305,
        T50_MK1_ATM_ULTRA = 306,
        TCNet_Interface = TDS12340, // FormInputDef shows the P1 channel list of the current sensor, which SetActiveInput fills for kind 66
        TDR_13622 = 308,
        TDS12016 = TPLCD, // FormList catalog: AddData(69, "TDS12016: ...")
        TDS12116 = DIGINP_16A, // FormList catalog: AddData(30, "TDS12116: ...")
        TDS12500 = 311,
        TDS13524 = MOTORMOD, // FormList catalog: AddData(201, "TDS13524: ...")
        TDS13525 = MOTORDC, // FormList catalog: AddData(202, "TDS13525: ...")
        TDS14044 = 314,
        TDS14062 = 315,
        TDS14066 = 316,
        TDS14080 = 317,
        TDS14081 = 318,
        TDS_INTERFACE = TDS15200, // FormInputDef creates the FormList catalog kind 256 (TDS15200) through its PossibleTdsInterfaceTypes
        TIDO13526 = TDS13526, // FormOutputDef shows it the picture "TDS13526", the FormList catalog kind 206
        TIDO22110 = 321,
        TIDO_13610 = TLREL, // FormOutputDef: the relay part of a TDS13610, one address above its dimmer part, made with GetNextLatch(249); FormList pairs kind 249 with the address below
        TIDO_13611 = TDS13611, // FormOutputDef shows it the picture "TDS13611", the FormList catalog kind 259
        TLX12116 = 324,
        TPM1 = 325,
        TPM2_EC = 326,
        TPMEC_HP = 327,
        TPM_EC = 328,
        TPSEC = 329,
        TPSEC_HP = 330,
        TSH_13501 = 331,
        TSH_13502 = 332,
        TTB_LED_CONTROL = 333,
        TdsAx = 334,
        TdsBasedHvacInterface = TDS15200, // FormInputDef gives its sensor the type that kind 256's HVACConfiguration names
        TdsDx = 336,
        TempDisplaySense = 337,
        TiDO20910 = 338,
        Tk4_AC_IR = IR_COOKIE_HVAC, // FormInputDef: an HVAC device gives an IR_Cookie_HVAC (kind 59)
        Tk4_ModBus_Interface = TDS15301, // FormInputDef casts a module of this kind to ModBusInterface, built for kind 68
        Tk4_ProsoftIR = IR_COOKIE_AV, // FormInputDef: an AV device gives the AV IR cookie (IR_Cookie_AV, kind 60)
        Tk4_RDM_UpDown_F2F_LCD = 342,
        Tk4_RDM_Up_F2F_LCD = 343,
        Touch = 344,
        TouchPanel = 345,
        VENTILATION_BX = 346,
        VirtualTouch = 347,

        /// <summary>
        /// Names used by part 013 whose number no file gives: each takes a number no other member
        /// of this enum uses.
        /// </summary>
        CYLADEX_ADB = 348,
        CYLADEX_DALI_4_16 = 349,
        CYLADEX_DIG6C = 350,
        CYLADEX_DIG8 = 351,
        CYLADEX_FCH = 352,
        CYLADEX_IFC_3 = 353,
        CYLADEX_MSTHO = 354,
        CYLADEX_THOV4AUD = 355,
        CYLADEX_THOVISION8C = 356,
        CYLADEX_THOVISION_ABC = 357,
        CYLADEX_THOWVISION_8C = 358,
        CYLADEX_THOWVISION_ABC = 359,
        CYLADEX_THSN2_O = 360,
        CYLADEX_THXOW = 361,
        INTRF_RF = 362,
        IXRD = 363,
        IXRS = 364,
        IXRSND = 365,

        /// <summary>
        /// Names used by part 011 whose number no file gives: each takes a number no other member
        /// of this enum uses.
        /// </summary>
        AIRCONDITIONER_OVER_IP = TDS15200, // DoipTableReceiveEx restores its sensor count from the kind 256 PossibleTdsInterfaceTypes, as DoipTableManager's RestoreSensorCount does
        ATS400 = AURUS_TFT, // AURUS_TFT_Interface (built only for kind 51) keeps its screen table and screensaver for this kind; BinaryWriterTftConfig writes both
        ATS4300 = AURUS_1, // AURUSInterface.GetTDS gives 12019, the FormList catalog kind 61
        ATS622 = TPMEC_1, // AURUSInterface.GetTDS gives 12401, the FormList catalog kind 71
        ATS624 = TPMEC_3, // AURUSInterface.GetTDS gives 12403, the FormList catalog kind 73
        ATS628 = TPMEC_2, // AURUSInterface.GetTDS gives 12402, the FormList catalog kind 72
        ATS628PLUS = AURUS_4_XL, // AURUSInterface.GetTDS gives 12021, the FormList catalog kind 47
        ATS640 = AURUS_4_S, // AURUSInterface.GetTDS gives 12024, the FormList catalog kind 53
        AURUS19 = 374,
        AURUS19_WLAN = 375,
        AURUS24_OLED_SERIAL = 376,
        AirConditioning = TDS15200, // HVACInputInterface (built for kind 256) gives 15200 for it in GetTDS
        BCMXXXRELAY_RB = 378,
        BCM_100_DIM = TDS13620, // OutputInterface.GetTDS gives "TDS13620", the FormList catalog kind 242
        BCM_100_RELAYS = TDS13621, // OutputInterface.GetTDS gives "TDS13621", the FormList catalog kind 239
        BLACK_SWITCH_PLATE_PIC_LCD = 381,
        BUTTON = 382,
        BUTTON_TOUCH = 383,
        CARD_KEY_PAD_LCD = 384,
        CLOUD = 3,
        Cardin = 385,
        CookieInputProbes = Cookie_AD, // CookieInputInterface's picture TDS12301, the FormList catalog kind 207
        CookieInputs = Cookie, // CookieInputInterface's picture TDS12124, the FormList catalog kind 244
        CookieInputsAudioSens = Cookie_FB2, // CookieInputInterface's picture TDS12135, the FormList catalog kind 221
        CookieInputsAudioSensRemote = Cookie_FB, // CookieInputInterface's picture TDS12125, the FormList catalog kind 245
        DALI_8_BUTTON = 390,
        DALI_INTERFACE = 391,
        DIGITAL_INPUT_INTERFACE_S1v2 = 392,
        DRIVER_OVER_IP = 393,
        DRIVER_SERIAL = 394,
        DigitalIn = 395,
        DigitalInputs = PICOS_IN3, // DigitalInputInterface picture "TDS10009I3", the third picos input kind (57)
        ENOCEANCENTRALUNIT_DIM = TDS13609, // OutputInterface.GetTDS gives "TDS13609", the FormList catalog kind 204
        ENOCEANCENTRALUNIT_DIM_V1_1 = TLDIM, // OutputInterface.GetTDS gives "TDS13610", the FormList catalog kind 250
        ENOCEANCENTRALUNIT_RELAYS = BUSDIM8, // OutputInterface.GetTDS gives "TDS13608", the FormList catalog kind 251
        ENOCEANCENTRALUNIT_RELAYS_V1_1 = TDS13611, // OutputInterface.GetTDS gives "TDS13611", the FormList catalog kind 259
        ENOCEANLED_CONTROLUNIT_V1 = TDS13501, // OutputInterface.GetTDS gives "TDS13501", the FormList catalog kind 248
        EnergyMonitor = Cookie2, // CookieInputInterface's picture TDS12134, the FormList catalog kind 220
        FLUORICIENT_INTERFACE_COUPLED = 403,
        GROUP = 5,
        IF_NTS = 404,
        IF_NTSLEV = TDS12310, // AnalogInputInterface.GetTDS gives 12310, the FormList catalog kind 246
        IF_NTSP = 406,
        IF_NTSPLUS = 407,
        IF_NTSTEMP = TDS12311, // AnalogInputInterface.GetTDS gives 12311, the FormList catalog kind 258
        IF_NTSx2 = 409,
        IF_NTSx2B = 410,
        IF_NTSx2C = 411,
        IF_NTSx4 = 412,
        IPInterface = AUDIO_IP, // AlbeNorInterface.GetTDS: 15240 (FormList/ProsoftClass: AddData(240, "TDS15240: ..."))
        IRTransmitter = IR_COOKIE_AV, // AlbeNorInterface.GetTDS: 14065, the AV IR cookie (IR_Cookie_AV, kind 60)
        IR_CM = 415,
        Input = DIGINP, // DigitalInputInterface.GetTDS: 12118, the FormList catalog kind 9
        Input4 = PICOS_IN1, // DigitalInputInterface picture "TDS10009I1", the first picos input kind (55)
        Input5 = PICOS_IN2, // DigitalInputInterface picture "TDS10009I2", the second picos input kind (64)
        Input6 = 419,
        Input7 = 420,
        Input8 = 421,
        InputRemote = DIGINP_I, // DigitalInputInterface.GetTDS: 12128, the FormList catalog kind 10
        Isgui = 423,
        KNX_MODBUS_GATEWAY = 424,
        LIGHTMODULE = 425,
        LIGHT_INTERFACE_COUPLED = 426,
        LMCONTR8 = 427,
        MAF_MOTOR_USING_PULSES = CEILING_FAN, // OutputInterface.GetTDS gives "TDS13522", the FormList catalog kind 203
        MAF_MOTOR_USING_TIMERS = FAN_COIL, // OutputInterface.GetTDS gives "TDS13530", the FormList catalog kind 205
        MInterface = 430,
        MODBUS_GATEWAY = 431,
        MODULE_RELAY = 432,
        MODULE_RELAY_AND_DIM_OUTPUTS_PLUG = 433,
        MODULE_RELAY_AND_DIM_OUTPUTS_RB_V1_1 = TDS13500, // OutputInterface.GetTDS gives "TDS13500", the FormList catalog kind 151
        MODULE_RELAY_PROG = TDS13512, // OutputInterface.GetTDS gives "TDS13512", the FormList catalog kind 154
        MODULE_RELAY_RB_V1_1 = TDS13502, // OutputInterface.GetTDS gives "TDS13502", the FormList catalog kind 243
        MTD_MOTOR_USING_PULSES = MOTORDC, // OutputInterface.GetTDS gives "TDS13525", the FormList catalog kind 202
        MTD_MOTOR_USING_PULSES_AN = MOTORMOD, // OutputInterface.GetTDS gives "TDS13524", the FormList catalog kind 201
        MTD_MOTOR_USING_TIMERS = TDS13526, // OutputInterface.GetTDS gives "TDS13526", the FormList catalog kind 206
        OLED20_MASTER = AURUS_2, // AURUSInterface.GetTDS gives 12020, the FormList catalog kind 50
        Output4 = 441,
        P1 = TDS12340, // DoipTableConvertEx rebuilds an old P1 module into the 13-sensor layout DigitalInputInterface gives kind 66
        PICOS2 = 443,
        PRII = TDS12340, // DigitalInputInterface.GetTDS: 12340, the FormList catalog kind 66
        PWII = TDS12117, // DigitalInputInterface.GetTDS: 12117, the FormList catalog kind 63
        PelrezaWifi = 446,
        PelrezaWifiV2 = 447,
        RELAY = 448,
        RELAYDRIPROG = TDS13504, // OutputInterface.GetTDS gives "TDS13504", the FormList catalog kind 159
        RELAYMATRIX_13610 = 450,
        RELAYPLU = TDS13510, // OutputInterface.GetTDS gives "TDS13510", the FormList catalog kind 152
        RELAYPLUPROG = 452,
        RELAYPLUSENSOR = 453,
        RemoteControlLCDLatus = 454,
        RemoteControlLCDLatus_LcdMap = 455,
        RemoteControlLatus = 456,
        RemoteControlLatus_Extra = 457,
        SENSOR_8DX = 458,
        SInput = DIGINPFB, // DigitalInputInterface.GetTDS: 12127, the digital input kind with feedback (34)
        TA5120 = PROXIMITY, // CardInputInterface (GetTDS 12142, its picture and print) is made only for kind 35
        TC3_BUS = 461,
        TDSINTERFACE_MODBUS_KOZC__IBASIC485_RTU_MASTER = 462,
        TELETOUCH_3 = 463,
        TELETOUCH_3_CAN = 464,
        TOUCH_SCREEN = 465,
        TTipLed = 466,
        TaskLine8BTouchPanel = 467,
        TouchPanelWithPlus = 468,
        Ttip = 469,
        UDI_DOUBLE_CHANNEL_DIMMER = TDS13642, // OutputInterface.GetTDS gives "TDS13642", the FormList catalog kind 158
        UDI_PF_DOUBLE_CHANNEL_DIMMER = TDS13644, // OutputInterface.GetTDS gives "TDS13644", the FormList catalog kind 156
        UDI_PF_SINGLE_CHANNEL_DIMMER = TDS13634, // OutputInterface.GetTDS gives "TDS13634", the FormList catalog kind 155
        UDI_SINGLE_CHANNEL_DIMMER = TDS13632, // OutputInterface.GetTDS gives "TDS13632", the FormList catalog kind 157
        W2 = 474,
        WG = 475,
        Watt2 = DIGINP_16B, // the extra module a Watts adds (AddExtraInterfaces(table, 31))
        Watts = DIGINP_16A, // DigitalInputInterface.GetTDS: 12116, the FormList catalog kind 30
        LogigramNode = 478 // part 002; no file gives the number: one no other member uses
    };

    /// <summary>
    /// The ON_ values are top-nibble steps: 0x00 is the maximum and 0xF0 the minimum, so a larger
    /// number means dimmer. The NIGHT_ values are small codes whose real brightness byte comes from
    /// UnderlayingValue, for example NIGHT_MEDIUM = 0x7 carries 0x46.
    /// </summary>
    public enum LedStates
    {
        ON_MAX = 0x0,
        ON_75 = 0x40,
        ON_50 = 0x80,
        ON_25 = 0xC0,
        ON_MIN = 0xF0,
        [UnderlayingValue(0x64)]
        NIGHT_MAX = 0xe,
        [UnderlayingValue(0x46)]
        NIGHT_MEDIUM = 0x7,
        /// <summary>
        /// NIGHT_MIN and ON_MAX are both 0, so Enum.GetName or ToString on 0 cannot tell them
        /// apart. Callers need the context or the attribute to decide which one is meant.
        /// </summary>
        [UnderlayingValue(0x1e)]
        NIGHT_MIN = 0x00,
        [UnderlayingValue(0x00)]
        NIGHT_OFF = 0xf,
        // Full brightness, the starting value of a LED's brightness byte.
        [UnderlayingValue(0xFF)]
        LED_255 = 0xFF
    };

    /// <summary>
    /// Many names share a value: OFF, OPEN and OFF_REGIME are all 0, and ON and CLOSED are both
    /// 0xFF. Converting a number back to a name returns only one of them. The Action, Function and
    /// NotPartOfGroup constraints are what pick the intended alias and its resource text.
    /// </summary>
    public enum Level
    {
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "OFF")]
        [SupportedOperations(DeviceSupportedOperationsType.Toggleable)]
        OFF = 0x00,
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "OPEN")]
        [ActionConstraint(Actions.MOTOR_LIMIT_SWITCH)]
        OPEN = 0x00,
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "OFF")]
        [SupportedOperations(DeviceSupportedOperationsType.Toggleable)]
        [NotPartOfGroupConstraint]
        [FunctionConstraint(Functions.REGIME)]
        OFF_REGIME = 0x00,
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "ON")]
        [FunctionConstraint(Functions.TIMED)]
        LEVEL100 = 100,
        [Description("Toggle of the state like relay between ON OFF. Used as a dummy to be able to display something in the level box")]
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "ON_OFF")]
        TOGGLE_STATE = 103,
        [Description("Toggle between Unmute and mute")]
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "MUTE_UNMUTE")]
        [ActionConstraint(Actions.STANDBY)]
        TOGGLE_VOLUME_MODE = 103,
        /// <summary>
        /// The value 104 is shared by four toggle meanings. Each has its own ActionConstraint,
        /// except TOGGLE_MOTOR.
        /// </summary>
        TOGGLE_MOTOR = 104,
        [Description("Toggle between start and stop. Used as a dummy to be able to display something in the level box")]
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "START_STOP")]
        [ActionConstraint(Actions.MENU, Actions.AUD_ZONE_UP)]
        TOGGLE_STATE_MOTOR_START_STOP = 104,
        [Description("Toggle between up and stop. Used as a dummy to be able to display something in the level box")]
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "UP_STOP")]
        [ActionConstraint(Actions.MOTOR_UP_STOP, Actions.AUD_EXTRA1)]
        TOGGLE_STATE_MOTOR_UP_STOP = 104,
        [Description("Toggle between down and stop. Used as a dummy to be able to display something in the level box")]
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "DOWN_STOP")]
        [ActionConstraint(Actions.MOTOR_DOWN_STOP, Actions.AUD_EXTRA2)]
        TOGGLE_STATE_MOTOR_DOWN_STOP = 104,
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "SRC_NEXT")]
        NEXT = 110,
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "SRC_PREV")]
        [FunctionConstraint(Functions.REGIME_GROUP, Functions.FAN, Functions.AUDZONE, Functions.LCD, Functions.SENSOR, Functions.SENSOR_CONTROL, Functions.VENTILATION_CONTROL)]
        PREVIOUS = 111,
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "UP")]
        UP = 112,
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "DOWN")]
        DOWN = 113,
        /// <summary>
        /// MOTOR_DOWN_DOWN = 200 and MOTOR_UP_DOWN = 201 equal TRUE = 0xC8 and FALSE = 0xC9. A raw
        /// level of 200 or 201 is therefore ambiguous without context.
        /// </summary>
        MOTOR_DOWN_DOWN = 200,
        MOTOR_UP_DOWN = 201,
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "UNMUTE")]
        UNMUTE = 130,
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "MUTE")]
        MUTE = 131,
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "TRUE")]
        TRUE = 0xC8,
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "FALSE")]
        FALSE = 0xC9,
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "TRIGGER")]
        TRIGGER = 0xFB,
        [Description("the level needs to be swapped out during transmit because the required level for the target is unstable")]
        UNDETERMINED = 0xFC,
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "UNLINK")]
        UNLINK = 0xFD,
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "UNCOUPLED")]
        UNCOUPLED = 0xFE,
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "-")]
        [ActionConstraint(Actions.ANY)]
        UNCOUPLED_TOGGLE = 0xFE,
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "ON")]
        ON = 0xFF,
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "CLOSED")]
        [ActionConstraint(Actions.MOTOR_LIMIT_SWITCH)]
        CLOSED = 0xFF,

        // Names the action providers and the DoIP table extensions use; where the name gives no
        // number, one no other member uses.
        AlarmInitialStateOn = 114,
        All_Levels = 115,
        Append = 116,
        AUTO = 117,
        AUTO2 = 118,
        BassMax = 119,
        BassMin = 120,
        Command = 121,
        Decrease = 122,
        Disabled = 123,
        Do = 124,
        Enabled = 125,
        ETB = 126,
        FAN_SPEED = 127,
        Group_Comfort = 128,
        Group_Economy = 129,
        Groute = 132,
        High = 133,
        Ignore = 134,
        Increase = 135,
        INVOKE = 136,
        L0 = 0,
        LEVEL_0 = 0,
        LEVEL_OPERATE = 137,
        LightSensorState_0lx = 0,
        LightSensorState_255lx = 255,
        LOCAL_MOOD_CONTROLLER_RESET = 138,
        LOCAL_MOOD_VOC_FALSE = 139,
        LOCAL_MOOD_VOC_RESET = 140,
        Low = 141,
        Min = 142,
        Motor_Go = 143,
        NA = 144,
        NoChange = 145,
        None = 146,
        NotAction = 147,
        // A flag or mood set; no other level has its value, so it carries its text, ON, as Zero reads as OFF.
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "ON")]
        One = 1,
        PERCENTILE_VALUE = 148,
        PRIORITY_MAX = 149,
        PRIORITY_MIDDLE = 150,
        ProtectReleaseAmplifier = 151,
        ProtectReleaseProtection = 152,
        ProtectReset = 153,
        ProtectSetReset = 154,
        Pulse = 155,
        Show = 156,
        STEP_DOWN = 157,
        STEP_UP = 158,
        T_D_Only = UNCOUPLED, // a toggle mood's outputs, 254 in FormLMD
        TimerIsOn = 160,
        Top = 163,
        VentilationOff = 164,
        VentilationOffForced = 165,
        VentilationOn = 166,
        VentilationOnForced = 167,
        Zero = 0
    };

    /// <summary>
    /// Flags enum. NO_OFF can be combined with future bits, and None (0) means no filtering.
    /// </summary>
    [Flags]
    public enum LevelFilters
    {
        None = 0x00,
        NO_OFF = 0x01,
        DIMMED = 0x02,

        // Names the action providers and the DoIP table extensions use; where the name gives no
        // number, one no other member uses.
        ALL = 0x4,
        ALLOW_VARIABLE_TIME = 0x8,
        Atmos = 0x10,
        BLOCKING = 0x20,
        DisplayOnly = 0x40,
        DontAddUpDownStop = 0x80,
        FilterPwmLvl = 0x100,
        Global = 0x200,
        Invalid = 0x400,
        MOOD = 0x800,
        NO_TOGGLE = 0x1000,
        Normal = 0x2000,
        RollerRoller = 0x4000,
        Scenario = 0x8000,
        Send = 0x10000,
        UnusedLvl = 0x20000,
        Extern = 0x40000
    };

    public enum MathOperators
    {
        Set = 0,
        Sum = 1,
        Subtract = 2
    };

    /// <summary>
    /// Members are upper limits on object counts per system.
    /// </summary>
    public enum Micros {
        max_nc = 251,

        max_audiozones = 50,
        max_transfncs = 250,
        max_timedfncs = 250,
        max_ifelsefncs = 500,
        max_fanfncs = 250,
        max_motorfncs = 250,
        max_ventfncs = 250,
        max_localmoods = 500,
        max_tunablewhite = 500,
        max_rgb = 500,
        max_timedlmoods = 50,
        max_generalmoods = 50,
        /// <summary>
        /// max_relais and max_dimmers are derived from max_nc: 251 + 253 = 504, the same as
        /// max_busmotors. Changing max_nc also changes both of these limits.
        /// </summary>
        max_relais = max_nc + 253,
        max_dimmers = max_nc + 253,
        max_sensors = 50,
        max_conditions = 500,
        max_messages = 500,
        max_busmotors = 504,
        max_procesfncs = 250,
        max_flags = 500,
        max_seczones = 511,
        max_clocks = 500,
    };

    public enum MotorFunctionTypes
    {
        POWER_AND_DIRECTION = 1,
        UP_DOWN = 2,
        UP_DOWN_STOP = 3,
        START_STOP = 4,
        BUS_MOTOR = 5,
        SLET_BUS_MOTOR = 0x06,

        // Other names of the kinds above: the motor form's relay wirings, the motor function's
        // switch, and the bus motor's primary id with and without slats.
        PowerAndDirectionRelays = POWER_AND_DIRECTION,
        MOTOR = POWER_AND_DIRECTION,
        UpAndDownRelays = UP_DOWN,
        UpDownStopRelays = UP_DOWN_STOP,
        UPDOWNSTOP = UP_DOWN_STOP,
        StartStopPulseRelays = START_STOP,
        STARTSTOP = START_STOP,
        PRIMARY_MOTOR_ID = BUS_MOTOR,
        PRIMARY_MOTOR_ID_SLAT = SLET_BUS_MOTOR,

        // Kinds no file numbers: one value no other member uses each.
        MOTORSTOP = 0x07,
        FUNCTION2_STEPPER = 0x08,
        FUNCTION3_BLOCKED = 0x09,
        Normal = 0x0A,
        Venetian = 0x0B,
        Sunblind = 0x0C
    };

    public enum MotorLevelIndicationTypes
    {
        NONE = 0,
        ALL = 1,
        ONLY_0_AND_100 = 2,
        // Names the motor classes use for the same kinds: every level is shown from the run
        // timers (the only kind that keeps timer corrections and end positions, TTMotorBase) or,
        // on a position-enabled motor, while running (refused for start/stop motors); plain
        // timers give no level feedback at all (TTMotorBase.HashFeedback).
        USE_TIMERS_AS_FEEDBACK = ALL,
        RUNNING_LEVEL = ALL,
        USE_TIMERS = NONE
    };

    public enum MotorRunType
    {
        Normal = 0x00,
        Pulsed = 0x01,
        // Slatted blinds: the run time also turns the slats to an angle.
        TIME_ANGLE = 0x02
    }

    public enum PowerPhase
    {
        SINGLE_PHASE = 0x00,
        THREE_PHASE = 0x01,

        /// <summary>
        /// Other names callers use for the two members above.
        /// </summary>
        single = SINGLE_PHASE,
        Single = SINGLE_PHASE,
        SinglePhase = SINGLE_PHASE,
        ThreePhase = THREE_PHASE,
        THREE_PHASES = THREE_PHASE,
        NONE = 0x02 // number not given by any file: a value no other member uses
    }

    public enum PowerSensorCategory
    {
        CONSUMER = 0x00,
        PRODUCER = 0x01
    }
    public enum Presets
    {
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "DAY")]
        DAY = 1,
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "STANDBY")]
        [SensorTypeConstraint(Sensors.AIRZ, Sensors.IPSensor, Sensors.TEMP, Sensors.UnderFloor, Sensors.Modbus, Sensors.IR_COOKIE, Sensors.PT100)]
        STANDY = 2,
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "NIGHT")]
        NIGHT = 3
    }

    public enum RegimeType
    {
        AUTO = 0, //No longer supported
        WORKDAYS = 1,
        WEEKEND = 2,
        PRESENCESIM = 3,
        NONE = 4,
        /// <summary>
        /// A CUSTOM regime and its custom period must share the same index, so adding or removing a
        /// regime requires adjusting the periods too.
        /// </summary>
        CUSTOM = 5, //A custom period. In this case, the according custom period should have the same index as the CUSTOM regime
        // Other names callers use for the regimes above.
        Automatic = AUTO,
        WorkDay = WORKDAYS,
        WORKDAY = WORKDAYS,
        Weekend = WEEKEND,
        PresenceSimulation = PRESENCESIM,
        SIMULATION = PRESENCESIM,
        None = NONE,
        MANUAL = NONE,
        Custom = CUSTOM
    }

    public enum RelayTypes
    {
        DEFAULT = 0x0,
        /// <summary>
        /// A value of 500 lies far above DEFAULT so that it cannot be mistaken for an ordinary
        /// relay type.
        /// </summary>
        CEILING_FAN_RELAY = 500
    }

    public enum SensorControlType
    {
        NONE = 0,
        CONTROLLED = 1
    }

    public enum SensorSpeeds
    {
        SPEED_NOCONTROL = 1,
        SPEED_LOWMAX = 2,
        SPEED_LOWMEDMAX = 3
    };

    /// <summary>
    /// This enum mixes unrelated value sets: sensor types, limits, error codes, time bases, modes
    /// and Modbus brands. Values overlap between groups, for example MODE_HEAT = NO = 0 and
    /// TIMEBASE_SEC = TEMP = 1, so the meaning depends on which field a value is read from.
    /// </summary>
    public enum Sensors
    {
        NO = 0,
        TEMP = 1,
        PT100 = 12,
        VOCHT = 2,
        DARK = 3,
        DIM = 4,
        SUN = 5,
        AIRZ = 6,
        ANALOG = 7,
        PULSE_REALTIME = 8,
        POWER_REALTIME = 9,
        POWER_TOTAL = 21,
        POWER_QUARTERLY = 23, // These sensors have a quarterly (15min) period which auto syncs with NBT Server clock
        POWER_MONTHLY_PEAK = 24,
        VOC_PENTUS = 13, // VocHt sensor for pentus, can be calibrated during installation + should be positioned middle class
        GAS_REALTIME = 25,
        GAS_TOTAL = 26,
        WATER_REALTIME = 27,
        WATER_TOTAL = 28,
        PULSE_TOTAL = 29,
        CURRENT_L1_REALTIME = 30,
        CURRENT_L2_REALTIME = 31,
        CURRENT_L3_REALTIME = 32,
        /// <summary>
        /// Type codes from 40 to 50 form the range of available sensors, bounded by CO2 and
        /// AIR_QUALITY_INDICATOR.
        /// </summary>
        CO2 = 40, //First available sensor
        PMU_SENSOR = 41,
        PMF_SENSOR = 42,
        PMG_SENSOR = 43,
        BARO_SENSOR = 44,
        AIR_QUALITY_INDICATOR = 50, //Last available sensor
        SUNANALOG = 11,
        IPSensor = 101,
        WIND = 102,
        TEMP_Farenheit = 103,
        Modbus = 104,
        UnderFloor = 105,
        IR_COOKIE = 106,
        VOC_Sensor = 107,

        /// <summary>
        /// MAX_TEMP is 16127 and MAX_SENSANA is 1023, one below 16128 and 1024, the top of their
        /// raw ranges.
        /// </summary>
        MAX_TEMP = 16128 - 1,
        MAX_SENSANA = 1024 - 1,
        /// <summary>
        /// Readings above MAX_SENS are error codes counting down from MAX_SENS + 255 = 32767, the
        /// largest signed 16-bit value. For example NODATA is 32767, NOSENS is 32766, and VERSION
        /// is 32767 - 15 = 32752. Valid readings must stay at or below 32512.
        /// </summary>
        MAX_SENS = 32512,
        MAX_PULSE = 18000,
        MAX_LIGHT = 200,
        MAX_HUM = 100,

        ERROR_SENS_NODATA = (MAX_SENS + 255) - 0,
        ERROR_SENS_NOSENS = (MAX_SENS + 255) - 1,
        ERROR_SENS_ERROR = (MAX_SENS + 255) - 2, // ERROR CODE ON SENSOR e.g.: loopback sensor in AIRZONE

        ERROR_SENS_NOPOWER = (MAX_SENS + 255) - 3,
        ERROR_SENS_NOMESS = (MAX_SENS + 255) - 4,
        ERROR_SENS_NOLOOP = (MAX_SENS + 255) - 5,
        ERROR_SENS_NOSLAVE = (MAX_SENS + 255) - 6,

        ERROR_SENS_VERSION = (MAX_SENS + 255) - 15,

        TIMEBASE_SEC = 0x01,
        TIMEBASE_MIN = 0x02,
        TIMEBASE_UUR = 0x03,
        TIMEBASE_DAG = 0x04,
        TIMEBASE_24H = 0x05,

        MODE_HEAT = 0x00,
        MODE_COOL = 0x01,
        MODE_VENT = 0x02,
        MODE_DRY = 0x03,

        MODBUS_UNDEFINED = 0x00,
        MODBUS_DAIKIN = 0x01,
        MODBUS_SANYO = 0x02,
        MODBUS_Toshiba = 0x03,
        MODBUS_Fujitsu = 0x04,
        MODBUS_MitsuElectric = 0x05,
        MODBUS_MitsuHeavy = 0x06,
        MODBUS_LG = 0x07,
        MODBUS_Hitachi = 0x08,
        MODBUS_Panasonic = 0x09,
        MODBUS_GREE = 0x0A,
        MODBUS_Samsung = 0x0B,

        // Names the action providers and the DoIP table extensions use; a sensor kind the dialogs
        // and readers number takes their number, any other one no other member uses.
        ActEnergy = 14,
        AirPressure = 15,
        Ampere = CURRENT_L1_REALTIME,
        Ampere120 = 17,
        Ampere230 = 18,
        Atmosphere = 19,
        BuiltInTemperatureSensor = 147,
        Current = CURRENT_L1_REALTIME,
        Energy = 148,
        Energy380 = 149,
        Energy400 = 150,
        Frequency = 36,
        Interface_TTHVAC_Single = 37,
        Light = DIM,
        Lux = 39,
        LuxOutdoor = 45,
        LuxRelative = 46,
        NTC = 47,
        Power = 48,
        RelativeHumidity = VOCHT,
        S_ANA_SENSOR = ANALOG,
        S_BIDIRECTIONAL_PULSE_SENSOR = 52,
        S_GAS_SENSOR_REALTIME = GAS_REALTIME,
        S_GAS_SENSOR_TOTAL = GAS_TOTAL,
        S_KWH_MONTHPEAK = POWER_MONTHLY_PEAK,
        S_KWH_QUARTER = POWER_QUARTERLY,
        S_KWH_TOTAL = POWER_TOTAL,
        S_POWER_REALTIME = POWER_REALTIME,
        S_PULSE_SENSOR = PULSE_REALTIME,
        S_Sensor_HealthDev_RF = AIR_QUALITY_INDICATOR,
        S_Sensor_Light_analog = 61,
        S_Sensor_Light_Digit = 62,
        S_Sensor_Light_RF = 63,
        S_Sensor_Movement_RF = 64,
        S_Sensor_Pm10_RF = PMG_SENSOR,
        S_Sensor_Pm25_RF = PMF_SENSOR,
        S_Sensor_Pressure_RF = BARO_SENSOR,
        S_Sensor_Ufp_RF = PMU_SENSOR,
        S_Virtual_Hvac_Temp = 69,
        S_WATER_SENSOR_REALTIME = WATER_REALTIME,
        S_WATER_SENSOR_TOTAL = WATER_TOTAL,
        S_WIND_SENSOR = WIND,
        Sensor_Co2_RF = CO2,
        Sensor_Current_1 = CURRENT_L1_REALTIME,
        Sensor_Current_2 = CURRENT_L2_REALTIME,
        Sensor_Current_3 = CURRENT_L3_REALTIME,
        Sensor_Rh_RF = VOCHT,
        Sensor_Temp_RF = 78,
        Sensor_Temp_wire = 79,
        Sensor_Voc_RF = VOC_Sensor,
        Standby_Sensor = 81,
        Temp_Wire_Display = 82,
        Temperatur = 83,
        UnitSensor = 84,
        VirtualMiRoomSensor = 85,
        VOC = VOC_Sensor,

        // Names the YAML writer pairs with the type names above, and the temperature one.
        SENS_POWER_REALTIME = POWER_REALTIME,
        SENS_POWER_TOTAL = POWER_TOTAL,
        SENS_CURRENT_REALTIME_PHASE_1 = CURRENT_L1_REALTIME,
        SENS_CURRENT_REALTIME_PHASE_2 = CURRENT_L2_REALTIME,
        SENS_CURRENT_REALTIME_PHASE_3 = CURRENT_L3_REALTIME,
        Temperature = TEMP,

        // Kinds the pentus generator, the old-file converter and the forms name; no file gives
        // their number, so each takes one no other member uses (clear of the pentus codes 1-13).
        AF015 = 110,
        Temp015 = 111,
        Temp016 = 112,
        TempNTC = 113,
        Temp01 = 114,
        Temp07 = 115,
        Humidity = 116,
        H1 = 117,
        H2 = 118,
        H04 = 119,
        Pulses = 120,
        T4 = 121,
        T014 = 122,
        SP = 123,
        SingleConsigne = 124,
        Average = 125,
        MinMaxShutter = 126,
        Masked = 127,
        DuoSetPoint = 128,
        VOCSensorL = 129,
        StandardExt = 130,
        StandardGasInAlarm = 131,
        ActivePower = 132,
        ReactivePower = 133,
        ApparentPower = 134,
        TotalPower = 135,
        TotalPowerDualRate = 136,
        TotalPowerWithDirection = 137,
        TotalPowerWithDirectionDualRate = 138,
        GasSensor = 139,
        GenericTotalAmount = 140,
        Brightness_Light = 141,
        Proximity_Light = 142,
        Heating_Cooling_Status = AIR_QUALITY_INDICATOR, // DoipTableManager.CreateSensor(byte, ...) makes only ventilation engines' air-quality sensors (VentilationQAir_AirQualitySensor)
        Limited = 144,
        SENSOR_WF = 145,
        SENSOR_QUALITY = 146
    };

    public enum ServiceSubscriptions
    {
        undifined = 0,
        remote_prosoft_connection = 4,
        secure_mail = 5,
        // Required by every project (DoipTableManager adds it by name); 6 is used by no other member.
        Bandwise = 6,
    }

    public enum Services
    {
        STATE_KEEPER = 1,
        SSDP= 2,
        SYNCHRONIZE_CLOCK = 3,
        GUI_MANAGER = 4,
        INTERFACE_SEARCH = 5,
        CRON = 6,
        START_UP = 7,
        ACTION_TIMER = 8,
        SERVICE_CARDSOFT_LOG = 9,
        USER_TABLE = 100,
        PERMISSION_TABLE = 101,
    };

    public enum ServusConst
    {
        NOTVIS = 1,
        PASSWD = 2,
        READONLY = 4
    };

    public enum ServusReg
    {
        CAPTUREDELAY = 1,
        RINGVOLUME = 2,
        MINRINGS = 3,
        RINGSOUND = 4,
        TUNERSOUND = 5,
        /// <summary>
        /// Registers 256 to 511 form one block for menu names. MENUNAMES_LASTREG is the last
        /// register in that block.
        /// </summary>
        MENUNAMES = 256,
        MENUNAMES_LASTREG = 511
    };

    public enum Signals
    {
        /// <summary>
        /// V0_5 is 0 and V0_10 is 1. The order of declaration does not match the numeric order.
        /// </summary>
        V0_10 = 1,
        V0_5 = 0,
        mA0_20 = 2,
        mA4_20 = 3,
        Pulse_UP = 4,
        Pulse_DOWN = 5
    };

    public enum SmartBatteryChargeDischargeMode
    {
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "INVERTER_CONTROLLED")]
        [FunctionConstraint(Functions.SMART_BATTERY)]
        INVERTER_CONTROLLED = 0,
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "FORCE_CHARGE")]
        [FunctionConstraint(Functions.SMART_BATTERY)]
        FORCE_CHARGE = 1,
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "FORCE_DISCHARGE")]
        [FunctionConstraint(Functions.SMART_BATTERY)]
        FORCE_DISCHARGE = 2,

        // Names the action providers and the DoIP table extensions use; where the name gives no
        // number, one no other member uses.
        Eighty = 3,
        Fourty = 4,
        Zero = 5
    };

    public enum SystemType
    {
        OLDPROJECT = 0,
        OLDCOMPACT = 1,
        OLDEDUCATIONAL = 2,
        OLDMICROS = 3,
        OLDSENIOR = 4,
        NANOS = 5,
        PICOS = 6,
        PALAS = 7,
        DOMUS = 17
    };
    /// <summary>
    /// Each member lists the two modes it cycles between, in order, through repeated
    /// ClimateControlModePart attributes. The first attribute is the starting mode, so HEAT_COOL
    /// and COOL_HEAT differ only in their start.
    /// </summary>
    public enum ToggleClimateControlMode
    {
        [ClimateControlModePart(ClimateControlMode.HEAT)]
        [ClimateControlModePart(ClimateControlMode.COOL)]
        HEAT_COOL = 0x01,
        [ClimateControlModePart(ClimateControlMode.HEAT)]
        [ClimateControlModePart(ClimateControlMode.AUTO)]
        HEAT_AUTO = 0x02,
        [ClimateControlModePart(ClimateControlMode.COOL)]
        [ClimateControlModePart(ClimateControlMode.HEAT)]
        COOL_HEAT = 0x03,
        [ClimateControlModePart(ClimateControlMode.COOL)]
        [ClimateControlModePart(ClimateControlMode.AUTO)]
        COOL_AUTO = 0x04,
        [ClimateControlModePart(ClimateControlMode.AUTO)]
        [ClimateControlModePart(ClimateControlMode.HEAT)]
        AUTO_HEAT = 0x05,
        [ClimateControlModePart(ClimateControlMode.AUTO)]
        [ClimateControlModePart(ClimateControlMode.COOL)]
        AUTO_COOL = 0x06,
        [ClimateControlModePart(ClimateControlMode.VENT)]
        [ClimateControlModePart(ClimateControlMode.NONE)]
        VENT_NONE = 0x07,
        [ClimateControlModePart(ClimateControlMode.DRY)]
        [ClimateControlModePart(ClimateControlMode.NONE)]
        DRY_NONE = 0x08,
        [ClimateControlModePart(ClimateControlMode.HEAT)]
        [ClimateControlModePart(ClimateControlMode.NONE)]
        HEAT_NONE = 0x09,
        [ClimateControlModePart(ClimateControlMode.COOL)]
        [ClimateControlModePart(ClimateControlMode.NONE)]
        COOL_NONE = 0x0a
    }
    /// <summary>
    /// Each member lists the two speeds it toggles between, one attribute per part. AUTO_AUTO names
    /// AUTO twice, so toggling it keeps the speed at AUTO.
    /// </summary>
    public enum ToggleFanSpeedControl
    {
        [FanControlSpeedPart(FanSpeedControl.LOW)]
        [FanControlSpeedPart(FanSpeedControl.AUTO)]
        LOW_AUTO = 0x00,
        [FanControlSpeedPart(FanSpeedControl.MED)]
        [FanControlSpeedPart(FanSpeedControl.AUTO)]
        MED_AUTO = 0x01,
        [FanControlSpeedPart(FanSpeedControl.MAX)]
        [FanControlSpeedPart(FanSpeedControl.AUTO)]
        MAX_AUTO = 0x02,
        [FanControlSpeedPart(FanSpeedControl.AUTO)]
        [FanControlSpeedPart(FanSpeedControl.AUTO)]
        AUTO_AUTO = 0x03
    }
    /// <summary>
    /// The two PresetPart attributes give the pair of presets to alternate between, first one
    /// first. Values 1 to 6 cover every ordered pair of the three presets.
    /// </summary>
    public enum TogglePresets
    {
        [PresetPart(Presets.DAY)]
        [PresetPart(Presets.NIGHT)]
        DAY_NIGHT = 0x01,
        [PresetPart(Presets.DAY)]
        [PresetPart(Presets.STANDY)]
        DAY_STANDBY = 0x02,
        [PresetPart(Presets.NIGHT)]
        [PresetPart(Presets.DAY)]
        NIGHT_DAY = 0x03,
        [PresetPart(Presets.NIGHT)]
        [PresetPart(Presets.STANDY)]
        NIGHT_STANDBY = 0x04,
        [PresetPart(Presets.STANDY)]
        [PresetPart(Presets.DAY)]
        STANDBY_DAY = 0x05,
        [PresetPart(Presets.STANDY)]
        [PresetPart(Presets.NIGHT)]
        STANDBY_NIGHT = 0x06
    }
}
