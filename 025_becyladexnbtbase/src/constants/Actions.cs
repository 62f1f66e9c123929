/*
 * Lists the action codes of the project model as one int-backed enum whose members carry their
 * rules as attributes instead of code. The number of a member is what gets stored and compared.
 * Its attributes say which functions it applies to (FunctionConstraint), which parent functions
 * may bind it (ParentFunctionConstraint), and which interface, sensor, motor or input source it
 * needs. They also give its ResourceLocation key and any default value or extra properties it
 * takes. Many members share one number, either as an alias written as another member's name or as
 * a per-function variant of one code, so only reflection over the member fields can tell them
 * apart.
 */
using System.ComponentModel;

using be.cyladex.nbtbase.Attributes;
namespace be.cyladex.nbtbase.constants
{
    /// <summary>
    /// No underlying type is written, so every member is an int and values such as 256 or 962 fit.
    /// An unchecked cast to byte keeps only the low eight bits, which turns 256 (Alert) into 0 and
    /// 257 (Click) into 1. Members written with the same number are one value at run time: ==,
    /// switch and dictionary keys cannot tell them apart, and two case labels for them do not
    /// compile. Enum.ToString or Enum.GetName returns one of the names with no stated choice
    /// between them.
    /// </summary>
    public enum Actions
    {

        /// <summary>
        /// Zero is default(Actions), so a field never assigned, a new array slot or the out value
        /// of a failed Enum.TryParse already reads as OFF. Its one FunctionConstraint names STEP.
        /// The alias Off and DIMMER_OFF share the number, and DIMMER_OFF is the member that carries
        /// the dimmer constraint for it.
        /// </summary>
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "Set_LVL_OFF")]
        [FunctionConstraint(Functions.STEP)]
        OFF = 0,

        /// <summary>
        /// 255 is the largest value a byte holds, so ON survives a one-byte field that members
        /// above 255 would not. It carries only a Description, with no FunctionConstraint or
        /// ResourceLocation. Slow and DIMMER_ON take the same number, and DIMMER_ON adds the dimmer
        /// constraint and a ResourceLocation key of its own.
        /// </summary>
        [System.ComponentModel.Description("Binding to output on")]
        ON = 255,

        /// <summary>
        /// UP (1) to RESET (10) count up in hex and reuse low numbers that other members also take.
        /// DOWN and MTR_DOWN are 2 like the TOGGLE_LAST group, MENU is 3 like TOGGLE and its
        /// function variants, ONOFF is 4 like TOGGLE_PRESET, MODE is 5 like TOGGLE_MODE, and SPEED
        /// is 6 like TOGGLE_REGIME. A stored 3 therefore cannot say by itself whether MENU or a
        /// toggle was meant.
        /// </summary>
        UP = 0x1,
        DOWN = 0x2,
        MENU = 0x3,
        ONOFF = 0x4,
        MODE = 0x5,
        SPEED = 0x6,
        /// <summary>
        /// DAY to RESET match the later toggles one for one: 7 TOGGLE_SENSOR_ZONE, 8
        /// TOGGLE_AUDIO_ZONE, 9 TOGGLE_AUDIO_VOLUME_MODE and its LCD twin, and 10
        /// TOGGLE_MOTOR_POSITION, DISPLAY_RESET and Toggle_Level_Confort.
        /// </summary>
        DAY = 0x7,
        NIGHT = 0x8,
        STANDBY = 0x9,
        RESET = 0xa,
        /// <summary>
        /// Written in decimal after the hex run, 11 is 0xB, one past RESET. It is also the value of
        /// TOGGLE_MOTOR_AUTO_FUNCTION, so a comparison against MENU_Struct is also true for that
        /// motor toggle.
        /// </summary>
        MENU_Struct = 11,

        /// <summary>
        /// MTR_UP and MTR_DOWN repeat the 1 and 2 of UP and DOWN, so they are second names for
        /// those values rather than codes of their own. A switch can hold a case for UP or for
        /// MTR_UP, but not both.
        /// </summary>
        MTR_UP = 0x1,
        MTR_DOWN = 0x2,

        /// <summary>
        /// 0x37 is 55, the same value as AUDIOVOL_UPSTOP, SENS_SPEED_DOWN and
        /// SET_DISPLAY_TIMEOUT_OFF. Up_Down further down is written as MOTOR_UP_DOWN and so is 55
        /// too, and Up_Down is the one that carries the motor constraint and a ResourceLocation
        /// key.
        /// </summary>
        MOTOR_UP_DOWN = 0x37,

        /// <summary>
        /// 12 and 13 are shared with AUD_SRC_UP and AUD_SRC_DOWN, and 12 also with
        /// TOGGLE_AUDIO_LINK_ZONE. These two speed codes add no attributes of their own.
        /// </summary>
        ACTIONS_SPEED_NEXT = 12,
        ACTIONS_SPEED_SET = 13,

        AUD_SRC_UP = 12,
        AUD_SRC_DOWN = 13,
        /// <summary>
        /// AUD_ZONE_UP is 16, the value of START and of the continuous-start members: START_MOTION,
        /// DIMUPDOWN, the continuous volume pair, MOTOR_CONTINUOUS_START_STOP and
        /// BOOST_MODE_ENGINE. AUD_ZONE_DOWN takes 17, one below START_UP at 18.
        /// </summary>
        AUD_ZONE_UP = 16,
        AUD_ZONE_DOWN = 17,

        /// <summary>
        /// 0x58 and 0x59 are 88 and 89, the values of TEMPSETSTANDBY and TEMPSPAUTO, so an audio
        /// next or previous compares equal to those temperature codes.
        /// </summary>
        AUD_NEXT = 0x58,
        AUD_PREV = 0x59,

        /// <summary>
        /// 32 and 33 are also TEMP_HEAT_REQUESTED and TEMP_COOL_REQUESTED.
        /// </summary>
        AUDIOUP = 32,
        AUDIODOWN = 33,

        /// <summary>
        /// A member may be defined from one declared later. The compiler evaluates AUDIOSRC1_FM +
        /// 0xF as 38 + 15 = 53 whatever the order, and reports an error only if definitions form a
        /// cycle. SRC_PLAY is written as AUDIOSRC_PLAY, so a change to AUDIOSRC1_FM moves
        /// AUDIOSRC_PLAY, SRC_PLAY and the AUDIOSRC*_PLAY codes below together.
        /// </summary>
        AUDIOSRC_PLAY = AUDIOSRC1_FM + 0xF,
        /// <summary>
        /// The volume start and stop codes run from 0x36 to 0x39, that is 54 to 57, and
        /// AUDIOSRC_STOP follows at 0x3A = 58. Each also equals a later code: 54
        /// SET_DISPLAY_TIMEOUT_GOTO_PAGE, 55 MOTOR_UP_DOWN, 56 SET_AUDIO_LINK_ZONE, 57
        /// SET_MOTOR_STATE and 58 SET_AUDIO_EXTRA_CODE.
        /// </summary>
        AUDIOVOL_UPSTART = 0x36,
        AUDIOVOL_UPSTOP = 0x37,
        AUDIOVOL_DOWNSTART = 0x38,
        AUDIOVOL_DOWNSTOP = 0x39,
        /// <summary>
        /// SRC_STOP is defined from this member, so both stay at 58 (0x3A) and change together.
        /// </summary>
        AUDIOSRC_STOP = 0x3A,

        /// <summary>
        /// 0x3D to 0x42 are 61 to 66. They overlap SET_LAST_FULL (61), DIMCOLOR (62),
        /// AUDIOSRC_PLAYPREVIOUS (63), AUDIOSRC_PLAYNEXT and SENS_PRESET_UP (64), SENS_LVLTARGET
        /// (65) and TEMPWINDOWOPEN (66).
        /// </summary>
        AUDIO_REPEAT_ON = 0x3D,
        AUDIO_REPEAT_OFF = 0x3E,
        AUDIO_REPEAT_TOGGLE = 0x3F,
        AUDIO_SHUFFLE_ON = 0x40,
        AUDIO_SHUFFLE_OFF = 0x41,
        AUDIO_SHUFFLE_TOGGLE = 0x42,
        /// <summary>
        /// 0x4D is 77. The key digits follow at 0x4E + n, so AUDIOKEY5 is 78 + 5 = 83 and AUDIOKEY9
        /// is 0x57 = 87, the value of TARGET_MANUAL_TEMPERATURE and TARGET_CLC_LIGHT.
        /// </summary>
        AUDIOMUTE = 0x4d,
        AUDIOKEY0 = 0x4E,
        AUDIOKEY1 = 0x4F,
        AUDIOKEY2 = 0x50,
        AUDIOKEY3 = 0x51,
        AUDIOKEY4 = 0x52,
        AUDIOKEY5 = 0x53,
        AUDIOKEY6 = 0x54,
        AUDIOKEY7 = 0x55,
        AUDIOKEY8 = 0x56,
        AUDIOKEY9 = 0x57,

        /// <summary>
        /// AUD_EXTRAn is 17 + n. So AUD_EXTRA1 is 18 (the START_UP group), AUD_EXTRA2 is 19 (the
        /// START_DOWN group), and AUD_EXTRA4 to AUD_EXTRA10 land on 21 to 27, the values of TEMPUP
        /// through TEMPSETNACHT.
        /// </summary>
        AUD_EXTRA1 = 18,
        AUD_EXTRA2 = 19,
        AUD_EXTRA3 = 20,
        AUD_EXTRA4 = 21,
        AUD_EXTRA5 = 22,
        AUD_EXTRA6 = 23,
        AUD_EXTRA7 = 24,
        AUD_EXTRA8 = 25,
        AUD_EXTRA9 = 26,
        AUD_EXTRA10 = 27,

        /// <summary>
        /// TEMPUP, TEMPDOWN and TEMPONOFF carry the same three attributes: they are offered for LCD
        /// functions and ask for a sensor address list as an extra property. The neighbouring TEMP*
        /// codes carry none, so a lookup of FunctionConstraint on those fields finds nothing.
        /// </summary>
        [AdditionalPropertieForAction(AdditionalProperties=AdditionalProperties.SensorAddressList)]
        [FunctionConstraint(Functions.LCD)]
        [Description("Binding for active heating output")]
        TEMPUP = 21,    //Temp+ (active heating output)
        [AdditionalPropertieForAction(AdditionalProperties = AdditionalProperties.SensorAddressList)]
        [FunctionConstraint(Functions.LCD)]
        [Description("Binding for active cooling output")]
        TEMPDOWN = 22,  //Temp- (active cooling output)
        /// <summary>
        /// TEMPDAYNIGHT to TEMPSETNACHT (23 to 27) equal AUD_EXTRA6 to AUD_EXTRA10 one for one,
        /// from 23 = AUD_EXTRA6 to 27 = AUD_EXTRA10.
        /// </summary>
        TEMPDAYNIGHT = 23, //Temp Day/Night
        TEMPFROST = 24,    //Temp Frost protect

        TEMPNACHT = 25,
        TEMPDAG = 26,
        TEMPSETNACHT = 27,
        /// <summary>
        /// SENS_LEVEL is 28, also the value of DigitalInput, so the two compare equal.
        /// </summary>
        SENS_LEVEL = 28,    //Temp Level
        TEMPSETDAG = 29,
        
        /// <summary>
        /// 30 is also the value of LcdText, so SENS_MODE_UP and LcdText compare equal.
        /// </summary>
        SENS_MODE_UP = 30,  //Temp Mode +
        SENS_SPEED_UP = 31, //Temp Speed +

        TEMP_HEAT_REQUESTED = 32,
        TEMP_COOL_REQUESTED = 33,

        /// <summary>
        /// 50 equals SET_AUTO_FUNCTION_STATE. The sensor codes 52 to 55 below equal SET_REGIME
        /// (52), SET_AUTO_REGIME (53), SET_DISPLAY_TIMEOUT_GOTO_PAGE and AUDIOVOL_UPSTART (54), and
        /// SET_DISPLAY_TIMEOUT_OFF, AUDIOVOL_UPSTOP and MOTOR_UP_DOWN (55).
        /// </summary>
        SENS_PRESET_DOWN = 50,

        SENS_MODE_DOWN = 52,
        SENS_ZONE_UP = 53,
        SENS_ZONE_DOWN = 54,
        SENS_SPEED_DOWN = 55,
        
        /// <summary>
        /// 64 is shared with AUDIOSRC_PLAYNEXT and AUDIO_SHUFFLE_ON, and 65 with AUDIO_SHUFFLE_OFF.
        /// </summary>
        SENS_PRESET_UP = 64,
        SENS_LVLTARGET = 65,

        TEMPSETSTANDBY = 88,

        /// <summary>
        /// TEMPSPAUTO equals AUD_PREV (89). TEMPSTANDBYNIGHT equals AUDIOSRC2_CD_PLAY, which works
        /// out to 38 + 0x35 = 91.
        /// </summary>
        TEMPSPAUTO = 89,
        TEMPDAYSTANDBY = 90,
        TEMPSTANDBYNIGHT = 91,

        /// <summary>
        /// 93 to 97 are also the computed play codes: AUDIOSRC4_MP3_PLAY 93, AUDIOSRC5_DVD_PLAY 94,
        /// AUDIOSRC6_VID_PLAY 95, AUDIOSRC7_SAT_PLAY 96 and AUDIOSRC8_AUX_PLAY 97. A change to
        /// AUDIOSRC1_FM shifts those play codes onto or away from these temperature numbers.
        /// </summary>
        TEMPSTANDBY = 93,           //Temp set standby
        TEMPAUTO = 94,
        TEMPHEAT = 95,              //Temp set heating
        TEMPCOOL = 96,              //Temp set cooling
        TEMPSPLOW = 97,
        TEMPSPMED = 98,
        TEMPSPHIGH = 99,
        
        [AdditionalPropertieForAction(AdditionalProperties = AdditionalProperties.SensorAddressList)]
        [FunctionConstraint(Functions.LCD)]
        [Description("Binding to active sensor zone state")]
        TEMPONOFF = 104,            //Temp On/Off
        TEMPVENT = 105,             //Temp Ventilation
        TEMPSTOP = 106,             //Temp Stop
        TEMPHEATP = 107,            //Temp Heat Pump
        TEMPDRY = 108,              //Temp Dry

        /// <summary>
        /// Declaration order sets no value: TEMPMODE is 100 although written after 104 to 108.
        /// Enum.GetValues and Enum.GetNames return members sorted by value, not in the order
        /// written.
        /// </summary>
        TEMPMODE = 100,

        SENS_SETTINGS = 120,

        /// <summary>
        /// 102 equals GOTO_MENU. IP_VIDEO_DOORPHONE jumps to 218, a number between MLocalUp (217)
        /// and MModeComfort (219).
        /// </summary>
        TS_POWER = 102,
        TS_SCREENSAVER = 103,
        IP_VIDEO_DOORPHONE = 218,
        /// <summary>
        /// URL to CAM (110 to 113) equal MENU_CLEAR, MENU_SNOOZE, MENU_DOWN and MENU_UP, in that
        /// order.
        /// </summary>
        URL = 110,
        EXT_PROGRAM = 111,
        GRAFIEK = 112,
        CAM = 113,

        /// <summary>
        /// The menu keys run from 110 to 119, one step apart, MENU_CLEAR = 110 through MENU_RIGHT =
        /// 119. The pairs for menus 2 and 3 are 114/115 and 116/117.
        /// </summary>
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

        /// <summary>
        /// AUDIOSWITCH mirrors TEMPONOFF: it is offered for LCD functions but asks for an audio
        /// address list instead of a sensor address list.
        /// </summary>
        [AdditionalPropertieForAction(AdditionalProperties = AdditionalProperties.AudioAddressList)]
        [FunctionConstraint(Functions.LCD)]
        [Description("Binding to active audio zone state")]
        AUDIOSWITCH = 34,
        AUDIOLAUX = 35,

        AUDIOON = 36,
        AUDIOOFF = 37,

        /// <summary>
        /// The source codes 38 to 42 fall into the set group. AUDIOSRC3_HDD is 40, the number of
        /// SET, SET_STATE, DIMLVL, TurnOn and the other set members. AUDIOSRC4_MP3 is 41 like
        /// SET_PRESET_SENSOR, and AUDIOSRC5_DVD is 42 like SET_MODE. AUDIOSRC1_FM is also the base
        /// from which AUDIOSRC_PLAY and the CD to DVD play codes are computed.
        /// </summary>
        AUDIOSRC1_FM = 38,
        AUDIOSRC2_CD = 39,
        AUDIOSRC3_HDD = 40,
        AUDIOSRC4_MP3 = 41,
        AUDIOSRC5_DVD = 42,
        /// <summary>
        /// AUDIOSRC6_VID is 0x47 = 71, AUDIOSRC7_SAT is 72 and AUDIOSRC8_AUX is 73, each defined as
        /// the one before plus 1. These are also the values of MOTOR_CALIBRATE, SET_COLOR and
        /// SET_MOTOR_POWER. Changing 0x47 moves all three.
        /// </summary>
        AUDIOSRC6_VID = (0x47),
        AUDIOSRC7_SAT = (AUDIOSRC6_VID + 1),
        AUDIOSRC8_AUX = (AUDIOSRC7_SAT + 1),

        /// <summary>
        /// The codes from AUDIOLVIDEO (43) to AUDIOLTAPE (49) equal, in order, SET_FAN_SPEED,
        /// SET_FAN_DIRECTION, SET_VOLUME, PLAY_SOURCE, SET_VOLUME_MODE,
        /// SET_ACTIVE_AUDIO_ZONE_AUDIO_PRESET and SET_SLAT_POSITION.
        /// </summary>
        AUDIOLVIDEO = 43,
        AUDIOKEY = 44,

        AUDIOLON = 45,
        AUDIOLOFF = 46,

        AUDIOLFM = 47,
        AUDIOLCD = 48,
        AUDIOLTAPE = 49,

        /// <summary>
        /// 0x4A is 74, followed by 75 and 76 through the same +1 chain as AUDIOSRC6 to AUDIOSRC8.
        /// 74 is also TSensorPWMTwo.
        /// </summary>
        AUDIOLSRC6 = (0x4A),
        AUDIOLSRC7 = (AUDIOLSRC6 + 1),
        AUDIOLSRC8 = (AUDIOLSRC7 + 1),

        /// <summary>
        /// Each play code is AUDIOSRC1_FM plus an offset: 38 + 0x35 = 91 for CD, then 92, 93 and 94
        /// for HDD, MP3 and DVD.
        /// </summary>
        AUDIOSRC2_CD_PLAY = AUDIOSRC1_FM + 0x35,
        AUDIOSRC3_HDD_PLAY = AUDIOSRC1_FM + 0x36,
        AUDIOSRC4_MP3_PLAY = AUDIOSRC1_FM + 0x37,
        AUDIOSRC5_DVD_PLAY = AUDIOSRC1_FM + 0x38,
        /// <summary>
        /// The VID, SAT and AUX play codes hang off AUDIOSRC2_CD_PLAY, not off AUDIOSRC6_VID: 91 +
        /// 4 = 95, then 96 and 97. They follow any change to AUDIOSRC1_FM or to the 0x35 offset,
        /// but not a change to 0x47.
        /// </summary>
        AUDIOSRC6_VID_PLAY = (AUDIOSRC2_CD_PLAY + 0x4),
        AUDIOSRC7_SAT_PLAY = (AUDIOSRC6_VID_PLAY + 1),
        AUDIOSRC8_AUX_PLAY = (AUDIOSRC7_SAT_PLAY + 1),

        CALCULATION_RESULT = 237,

        /// <summary>
        /// TOGGLE_LAST, TOGGLE_LAST_DIM and TOGGLE_LAST_TW_DIM are all 2 and share one
        /// ResourceLocation key. They differ only in FunctionConstraint (fan, dimmers, tunable
        /// white) and in extra properties. Code that must tell them apart has to read the
        /// attributes from each field, for example through typeof(Actions).GetField(name), because
        /// the value 2 alone maps back to a single name. Among the FAN members this one carries
        /// Default(Priority = 1), and CYCLE carries a plain Default.
        /// </summary>
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "IDS_DimToggleONOFF")]
        [Default(Priority = 1)]
        [ParentFunctionConstraint(Functions.IINTERF, Functions.TPKEY, Functions.DIGITAL_INPUT)]
        [FunctionConstraint(Functions.FAN)]
        [Description("Toggle between: LAST level / OFF")]
        TOGGLE_LAST = 2,
        
        
        /// <summary>
        /// The AdditionalProperties flags are combined with |, so the extra properties form a bit
        /// set. Each fade flag named there gets its own DefaultAdditionalPropertieValue: fade in
        /// Fade2, fade out Fade4. The same pair of fade defaults repeats on the dimmer, RGB and
        /// tunable-white members below that list the fade flags.
        /// </summary>
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "IDS_DimToggleONOFF")]
        [AdditionalPropertieForAction(AdditionalProperties = AdditionalProperties.FadeInSpeed | AdditionalProperties.FadeOutSpeed)]
        [Default]
        [DefaultAdditionalPropertieValue(AdditionalProperties.FadeInSpeed, FadeSpeed.Fade2)]
        [DefaultAdditionalPropertieValue(AdditionalProperties.FadeOutSpeed, FadeSpeed.Fade4)]
        [ParentFunctionConstraint(Functions.IINTERF, Functions.TPKEY, Functions.DIGITAL_INPUT)]
        [FunctionConstraint(Functions.DIM, Functions.DIM_GROUP)]
        [Description("Toggle between: LAST level / OFF")]
        TOGGLE_LAST_DIM = 2,
        
        /// <summary>
        /// The tunable-white variant adds TemperatureColor and HumanCentralicLight to the flag set.
        /// It gives defaults only for the two fade flags, so those two extra flags have no
        /// DefaultAdditionalPropertieValue here.
        /// </summary>
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "IDS_DimToggleONOFF")]
        [Default]
        [DefaultAdditionalPropertieValue(AdditionalProperties.FadeInSpeed, FadeSpeed.Fade2)]
        [DefaultAdditionalPropertieValue(AdditionalProperties.FadeOutSpeed, FadeSpeed.Fade4)]
        [AdditionalPropertieForAction(AdditionalProperties = AdditionalProperties.FadeInSpeed | AdditionalProperties.FadeOutSpeed | AdditionalProperties.TemperatureColor | AdditionalProperties.HumanCentralicLight)]
        [ParentFunctionConstraint(Functions.IINTERF, Functions.TPKEY, Functions.DIGITAL_INPUT)]
        [FunctionConstraint(Functions.TW,Functions.TWGROUP)]
        [Description("Toggle between: LAST level / OFF")]
        TOGGLE_LAST_TW_DIM = 2,

        /// <summary>
        /// TOGGLE itself carries no attributes, and Toggle and toggle are aliases of it. The
        /// function-specific toggles that follow, from TOGGLE_STATE to
        /// TOGGLE_STATE_VENTILATION_STATE, all reuse 3, as does MENU.
        /// </summary>
        TOGGLE = 3,
        /// <summary>
        /// Besides the three usual parents, TOGGLE_STATE also accepts ACCESS_CONTROL and one more
        /// parent function. It is marked Toggleable and needs a CONTROLLED sensor control type. The
        /// aliases Status, Action3, AddEventGroup, INVERTED_SET_LEVEL and TOGGLE_LIGHTNESS all come
        /// to 3 through it.
        /// </summary>
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "Toggle")]
        [SupportedOperations(DeviceSupportedOperationsType.Toggleable)]
        [SensorControlTypeConstraint(SensorControlType.CONTROLLED)]
        [ParentFunctionConstraint(Functions.IINTERF, Functions.TPKEY, Functions.DIGITAL_INPUT, Functions.ACCESS_CONTROL, Functions.CARDSOFT)]
        [FunctionConstraint(Functions.REL, Functions.ALARM, Functions.FLAG, Functions.IFELSE, Functions.PROCES, Functions.TIMED, Functions.TLM, Functions.CLC,Functions.LMD,Functions.EXHAUST,Functions.VENTILATION)]
        [Description("Toggle state: ON / OFF")]
        [Default]
        TOGGLE_STATE = 3,
        /// <summary>
        /// Same ResourceLocation key as TOGGLE_STATE, but for SERVICE functions, narrowed by
        /// AdressConstraint to one address name. That name is a plain string also used by
        /// SET_STATE_SYSTEM and TRIGGER_RESET_ACTION_TIMER. The compiler does not compare the three
        /// literals, so a change made in one place only leaves them out of step.
        /// </summary>
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "Toggle")]
        [SupportedOperations(DeviceSupportedOperationsType.Toggleable)]
        [SensorControlTypeConstraint(SensorControlType.CONTROLLED)]
        [ParentFunctionConstraint(Functions.IINTERF, Functions.TPKEY, Functions.DIGITAL_INPUT, Functions.ACCESS_CONTROL, Functions.CARDSOFT)]
        [AdressConstraint("ActionTimerService")]
        [FunctionConstraint(Functions.SERVICE)]
        [Description("Toggle state: ON / OFF")]
        [Default]
        TOGGLE_STATE_SYSTEM = 3,
        /// <summary>
        /// Toggles power for audio zones and sensors. Unlike TOGGLE_STATE it has no
        /// SupportedOperations attribute, and it uses a ResourceLocation key of its own.
        /// </summary>
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "TogglePower")]
        [SensorControlTypeConstraint(SensorControlType.CONTROLLED)]
        [ParentFunctionConstraint(Functions.IINTERF, Functions.TPKEY, Functions.DIGITAL_INPUT)]
        [FunctionConstraint(Functions.AUDZONE, Functions.SENSOR)]
        [Description("Toggle power: ON / OFF")]
        [Default]
        TOGGLE_POWER = 3,
        /// <summary>
        /// FanToggle is an alias of this member. Unlike TOGGLE_DIM, the fan toggle's DefaultValue
        /// is a FanSpeed member rather than a byte, and FANLVL uses the same FanSpeed.OFF.
        /// </summary>
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "IDS_DimToggleLVLOFF")]
        [DefaultValue(FanSpeed.OFF)]
        [ParentFunctionConstraint(Functions.IINTERF, Functions.TPKEY, Functions.DIGITAL_INPUT)]
        [FunctionConstraint(Functions.FAN)]
        [Description("Toggle between: SET level / OFF")]
        TOGGLE_FAN = 3,
        /// <summary>
        /// The (byte) cast makes the argument a byte constant rather than the int literal 100. The
        /// other percentage-style defaults below use the same cast.
        /// </summary>
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "IDS_DimToggleLVLOFF")]
        [AdditionalPropertieForAction(AdditionalProperties = AdditionalProperties.FadeInSpeed | AdditionalProperties.FadeOutSpeed)]
        [DefaultValue((byte)100)]
        [DefaultAdditionalPropertieValue(AdditionalProperties.FadeInSpeed, FadeSpeed.Fade2)]
        [DefaultAdditionalPropertieValue(AdditionalProperties.FadeOutSpeed, FadeSpeed.Fade4)]
        [ParentFunctionConstraint(Functions.IINTERF, Functions.TPKEY, Functions.DIGITAL_INPUT)]
        [FunctionConstraint(Functions.DIM, Functions.DIM_GROUP)]
        [Description("Toggle between: SET level / OFF")]
        TOGGLE_DIM = 3,
        /// <summary>
        /// Attribute arguments may be one-dimensional arrays of constants, so this three-byte array
        /// of 0x7F (127 each) is legal here. SET_RGB_COLOR uses the same three bytes, and
        /// ScenarioChoose is an alias of this member.
        /// </summary>
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "IDS_SetColorOFF")]
        [AdditionalPropertieForAction(AdditionalProperties = AdditionalProperties.FadeInSpeed | AdditionalProperties.FadeOutSpeed )]
        [DefaultValue(new byte[] {0x7f,0x7f,0x7f})]
        [DefaultAdditionalPropertieValue(AdditionalProperties.FadeInSpeed, FadeSpeed.Fade2)]
        [DefaultAdditionalPropertieValue(AdditionalProperties.FadeOutSpeed, FadeSpeed.Fade4)]
        [ParentFunctionConstraint(Functions.IINTERF, Functions.TPKEY, Functions.DIGITAL_INPUT)]
        [FunctionConstraint(Functions.RGB, Functions.RGBGROUP)]
        [Description("Toggle between: Set color / OFF")]
        [Default]
        TOGGLE_RGB_COLOR = 3,
        /// <summary>
        /// No DefaultValue is given, unlike TOGGLE_DIM's byte 100, though both list the same fade
        /// defaults.
        /// </summary>
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "IDS_DimToggleLVLOFF")]
        [DefaultAdditionalPropertieValue(AdditionalProperties.FadeInSpeed, FadeSpeed.Fade2)]
        [DefaultAdditionalPropertieValue(AdditionalProperties.FadeOutSpeed, FadeSpeed.Fade4)]
        [AdditionalPropertieForAction(AdditionalProperties = AdditionalProperties.FadeInSpeed | AdditionalProperties.FadeOutSpeed | AdditionalProperties.TemperatureColor | AdditionalProperties.HumanCentralicLight)]
        [ParentFunctionConstraint(Functions.IINTERF, Functions.TPKEY, Functions.DIGITAL_INPUT)]
        [FunctionConstraint(Functions.TW, Functions.TWGROUP)]
        [Description("Toggle between: SET level / OFF")]
        TOGGLE_TW_DIM = 3,
        /// <summary>
        /// Of the motor toggles (3, 10 and 11), only this one lists START_STOP among its motor
        /// types. It has [Default] but no ParentFunctionConstraint or Description.
        /// </summary>
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "START_STOP")]
        [Default]
        [FunctionConstraint(Functions.MOTOR, Functions.MOTORGROUP)]
        [MotorTypeConstraint(MotorFunctionTypes.SLET_BUS_MOTOR, MotorFunctionTypes.BUS_MOTOR, MotorFunctionTypes.START_STOP, MotorFunctionTypes.POWER_AND_DIRECTION, MotorFunctionTypes.UP_DOWN, MotorFunctionTypes.UP_DOWN_STOP)]
        TOGGLE_MOTOR_START_STOP = 3,
        /// <summary>
        /// TOGGLE_REGIME_STATE and TOGGLE_REGIME (6) both apply to REGIME functions from the same
        /// three parents. They carry opposite group attributes: NotPartOfGroupConstraint here and
        /// PartOfGroupConstraint there. A filter that honours both offers one or the other
        /// depending on the regime.
        /// </summary>
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "Toggle")]
        [SupportedOperations(DeviceSupportedOperationsType.Toggleable)]
        [SensorControlTypeConstraint(SensorControlType.CONTROLLED)]
        [ParentFunctionConstraint(Functions.IINTERF, Functions.TPKEY, Functions.DIGITAL_INPUT)]
        [NotPartOfGroupConstraint]
        [FunctionConstraint(Functions.REGIME)]
        [Description("Toggle state: ON / OFF")]
        [Default]
        TOGGLE_REGIME_STATE = 3,
        /// <summary>
        /// The VENTILATION_CONTROL mode toggle defaults to ToggleVentilationMode.SLEEP_PILOT. Its
        /// state counterpart for VENTILATION functions, TOGGLE_STATE_VENTILATION_STATE, defaults to
        /// ToggleVentilationState.AWAY_AUTO. Both are Toggleable and both are 3.
        /// </summary>
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "IDS_ToggleMode")]
        [DefaultValue(ToggleVentilationMode.SLEEP_PILOT)]
        [ParentFunctionConstraint(Functions.IINTERF, Functions.TPKEY, Functions.DIGITAL_INPUT)]
        [SupportedOperations(DeviceSupportedOperationsType.Toggleable)]
        [FunctionConstraint(Functions.VENTILATION_CONTROL)]
        [Description("Toggle mode")]
        TOGGLE_MODE_ENGINE = 3,
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "Toggle")]
        [DefaultValue(ToggleVentilationState.AWAY_AUTO)]
        [ParentFunctionConstraint(Functions.IINTERF, Functions.TPKEY, Functions.DIGITAL_INPUT)]
        [SupportedOperations(DeviceSupportedOperationsType.Toggleable)]
        [FunctionConstraint(Functions.VENTILATION)]
        [Description("Toggle state: ON / OFF")]
        TOGGLE_STATE_VENTILATION_STATE = 3,
        /// <summary>
        /// 4 and 5 are the sensor-only toggles, each needing a CONTROLLED sensor. TOGGLE_PRESET
        /// shares 4 with ONOFF and its aliases, and TOGGLE_MODE shares 5 with MODE.
        /// </summary>
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "IDS_TogglePreset")]
        [DefaultValue(TogglePresets.DAY_NIGHT)]
        [ParentFunctionConstraint(Functions.IINTERF, Functions.TPKEY, Functions.DIGITAL_INPUT)]
        [SensorControlTypeConstraint(SensorControlType.CONTROLLED)]
        [FunctionConstraint(Functions.SENSOR)]
        [Description("Toggle preset")]
        TOGGLE_PRESET = 4,
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "IDS_ToggleMode")]
        [DefaultValue(ToggleClimateControlMode.HEAT_COOL)]
        [ParentFunctionConstraint(Functions.IINTERF, Functions.TPKEY, Functions.DIGITAL_INPUT)]
        [SensorControlTypeConstraint(SensorControlType.CONTROLLED)]
        [FunctionConstraint(Functions.SENSOR)]
        [Description("Toggle climate control mode")]
        TOGGLE_MODE = 5,
        /// <summary>
        /// The default is the string "AutoRegime", the same text that SET_REGIME excludes with
        /// AdressNotConstraint and SET_AUTO_REGIME requires with AdressConstraint. The compiler
        /// does not check the string, so the three stay consistent only while it is spelled the
        /// same in each.
        /// </summary>
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "IDS_ToggleRegime")]
        [Default]
        [FunctionConstraint(Functions.REGIME)]
        [ParentFunctionConstraint(Functions.IINTERF, Functions.TPKEY, Functions.DIGITAL_INPUT)]
        [DefaultValue("AutoRegime")]
        [PartOfGroupConstraint]
        [Description("Toggle between 2 regimes")]
        TOGGLE_REGIME = 6,
        /// <summary>
        /// 7 and 8 are the LCD toggles for a sensor zone and an audio zone. The sensor one accepts
        /// four display interfaces and asks for a sensor address list. The audio one accepts two
        /// and asks for an audio address list.
        /// </summary>
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "IDS_ToggleSensor")]
        [AdditionalPropertieForAction(AdditionalProperties = AdditionalProperties.SensorAddressList)]
        [DisplayInterfaceConstraint(Interfaces.AURUS_OLED, Interfaces.AURUS_OLED_PLUS, Interfaces.AURUS_4_TEMP, Interfaces.AURUS_6_TEMP)]
        [FunctionConstraint(Functions.LCD)]
        [Description("Toggle power sensor zone")]
        TOGGLE_SENSOR_ZONE = 7,
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "IDS_ToggleAudio")]
        [AdditionalPropertieForAction(AdditionalProperties = AdditionalProperties.AudioAddressList)]
        [DisplayInterfaceConstraint(Interfaces.AURUS_OLED, Interfaces.AURUS_OLED_PLUS)]
        [FunctionConstraint(Functions.LCD)]
        [Description("Toggle power audio zone")]
        TOGGLE_AUDIO_ZONE = 8,
        /// <summary>
        /// 9 serves two bindings: this mute toggle for AUDZONE functions, and
        /// TOGGLE_ACTIVE_AUDIO_ZONE_VOLUME_MODE, the LCD form that also asks for an audio address
        /// list. The same AUDZONE/LCD pairing on one number returns for step volume (211), cycle
        /// track (222), volume stop (234) and the continuous volume codes (16, 18, 19).
        /// </summary>
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "IDS_ToggleMute")]
        [DisplayInterfaceConstraint(Interfaces.AURUS_OLED, Interfaces.AURUS_OLED_PLUS)]
        [ParentFunctionConstraint(Functions.IINTERF, Functions.TPKEY, Functions.DIGITAL_INPUT)]
        [FunctionConstraint(Functions.AUDZONE)]
        [Description("Toggle audio mute on or off")]
        TOGGLE_AUDIO_VOLUME_MODE=9,
         [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "IDS_ToggleAudioVolume")]
        [AdditionalPropertieForAction(AdditionalProperties=AdditionalProperties.AudioAddressList)]
        [DisplayInterfaceConstraint(Interfaces.AURUS_OLED, Interfaces.AURUS_OLED_PLUS)]
        [ParentFunctionConstraint(Functions.IINTERF, Functions.TPKEY, Functions.DIGITAL_INPUT)]
        [FunctionConstraint(Functions.LCD)]
        [Description("OLED Display Toggle audio mute on or off")]
        TOGGLE_ACTIVE_AUDIO_ZONE_VOLUME_MODE=9,
        /// <summary>
        /// 10 is also RESET, DISPLAY_RESET and Toggle_Level_Confort. The motor types listed leave
        /// out START_STOP, so a start/stop motor is not offered this toggle. The default is a byte
        /// 100.
        /// </summary>
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "TOGGLE_MOTOR_POSITION")]
        [DefaultValue((byte)100)]
        [MotorTypeConstraint(MotorFunctionTypes.SLET_BUS_MOTOR, MotorFunctionTypes.BUS_MOTOR, MotorFunctionTypes.POWER_AND_DIRECTION, MotorFunctionTypes.UP_DOWN, MotorFunctionTypes.UP_DOWN_STOP)]
        [ParentFunctionConstraint(Functions.IINTERF, Functions.TPKEY, Functions.DIGITAL_INPUT)]
        [FunctionConstraint(Functions.MOTOR, Functions.MOTORGROUP)]
        [Description("Toggle motor positions")]
        TOGGLE_MOTOR_POSITION = 10,
        /// <summary>
        /// 11, shared with MENU_Struct. The default is Level.TOGGLE_STATE, an enum value rather
        /// than a byte.
        /// </summary>
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "TOGGLE_MOTOR_SUN_FUNCTION")]
        [DefaultValue(Level.TOGGLE_STATE)]
        [MotorTypeConstraint(MotorFunctionTypes.SLET_BUS_MOTOR, MotorFunctionTypes.BUS_MOTOR, MotorFunctionTypes.POWER_AND_DIRECTION, MotorFunctionTypes.UP_DOWN, MotorFunctionTypes.UP_DOWN_STOP)]
        [ParentFunctionConstraint(Functions.IINTERF, Functions.TPKEY, Functions.DIGITAL_INPUT)]
        [FunctionConstraint(Functions.MOTOR, Functions.MOTORGROUP)]
        [Description("Toggle motor auto protection ON/OFF")]
        TOGGLE_MOTOR_AUTO_FUNCTION=11,
        /// <summary>
        /// DefaultFromPossibleValues stands where a DefaultValue would be, as on PLAY_SOURCE,
        /// SET_AUDIO_LINK_ZONE and the play previous/next pair. 12 is also AUD_SRC_UP and
        /// ACTIONS_SPEED_NEXT.
        /// </summary>
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "TOGGLE_AUDIO_LINK")]
        [DefaultFromPossibleValues]
        [ParentFunctionConstraint(Functions.IINTERF, Functions.TPKEY, Functions.DIGITAL_INPUT)]
        [FunctionConstraint(Functions.AUDZONE)]
        [Description("Toggle Link with audio zone")]
        TOGGLE_AUDIO_LINK_ZONE=12,
        /// <summary>
        /// SET has no attributes, and Set and Switch_Level are aliases of it. The set members
        /// below, from SET_POWER_LIMIT to SET_DISPLAY, are also 40, as are AUDIOSRC3_HDD and the
        /// aliases that go through SET_STATE.
        /// </summary>
        SET = 40,
        /// <summary>
        /// Offered for charging-point and solar-panel functions with no DefaultValue. MaxPower is
        /// written as this member.
        /// </summary>
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "IDS_SetPowerLimit")]
        [FunctionConstraint(Functions.CP_CONNECTOR,Functions.SOLAR_PANEL)]
        [Description("Set Power Limit")]
        SET_POWER_LIMIT=40,
        /// <summary>
        /// The smart battery's set actions spread over 40, 41 and 42: this low discharge limit
        /// (default byte 0), SET_CHARGE_DISCHARGE_MODE (41) and SET_MAX_CHARGE_DISCHARGE_POWER (42,
        /// default (short)0). The BBM* aliases map onto these three.
        /// </summary>
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "IDS_SetLowDischargeLimit")]
        [FunctionConstraint(Functions.SMART_BATTERY)]
        [DefaultValue((byte)0)]
        [Description("Set low discharge Limit")]
        SET_LOW_DISCHARGE_LIMIT = 40,
        /// <summary>
        /// The general set level for switching functions, defaulting to Level.ON, with no
        /// ParentFunctionConstraint. Through this member On, TurnOn, SET_LEVEL, LIGHTNESS_TO,
        /// LocalMood, SetAlarmLevelAndTime and SwitchValueIs are all 40, and so is SetFanStep
        /// through TurnOn.
        /// </summary>
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "IDS_DimSetLevel")]
        [FunctionConstraint(Functions.REL, Functions.ALARM, Functions.FLAG, Functions.IFELSE, Functions.PROCES, Functions.TIMED, Functions.TLM, Functions.CLC, Functions.STEP,Functions.LMD,Functions.GMD, Functions.EXHAUST,Functions.MOTION)]
        [DefaultValue(Level.ON)]
        [Description("Set level")]
        SET_STATE = 40,
        /// <summary>
        /// Unlike the other set members, its ParentFunctionConstraint lists outputs such as REL,
        /// ALARM and FLAG next to the interface parents. It defaults to
        /// VentilationEngineMode.PILOT, and SetMixedStageAndOffMode and SetStep are aliases of it.
        /// </summary>
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "IDS_SetMode")]
        [ParentFunctionConstraint(Functions.IINTERF, Functions.TPKEY, Functions.DIGITAL_INPUT,Functions.REL,Functions.ALARM,Functions.FLAG,Functions.IFELSE,Functions.PROCES,Functions.TIMED,Functions.TLM,Functions.CLC,  Functions.STEP,Functions.LMD,Functions.GMD, Functions.EXHAUST)]
        [DefaultValue(VentilationEngineMode.PILOT)]
        [FunctionConstraint(Functions.VENTILATION_CONTROL)]
        [Description("Set mode")]
        SET_MODE_ENGINE = 40,
        /// <summary>
        /// Set state for VENTILATION functions, marked [Default] and defaulting to
        /// VentilationState.AUTO. VENTIL_SET is an alias of it.
        /// </summary>
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "IDS_DimSetLevel")]
        [FunctionConstraint(Functions.VENTILATION)]
        [Default]
        [DefaultValue(VentilationState.AUTO)]
        [Description("Set level")]
        SET_STATE_VENTILATION = 40,
        /// <summary>
        /// Set level for the single SERVICE address named in its AdressConstraint, defaulting to
        /// Level.ON.
        /// </summary>
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "IDS_DimSetLevel")]
        [AdressConstraint("ActionTimerService")]
        [FunctionConstraint(Functions.SERVICE)]
        [DefaultValue(Level.ON)]
        [Description("Set level")]
        SET_STATE_SYSTEM = 40,
        /// <summary>
        /// This ParentFunctionConstraint overload takes two arrays: the parent functions, and a
        /// string array holding "CustomRegime", the same text REGIME_SHOWCLOCK uses in its
        /// AdressConstraint. The action applies to REGIME and CLOCK_TABLE functions.
        /// </summary>
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "IDS_DimSetLevel")]
        [ParentFunctionConstraint(new Functions[] { Functions.IINTERF, Functions.TPKEY, Functions.DIGITAL_INPUT }, new string[] { "CustomRegime" })]
        [FunctionConstraint(Functions.REGIME,Functions.CLOCK_TABLE)]
        [DefaultValue(Level.ON)]
        [Description("Set level")]
        SET_STATE_REGIME = 40,
        /// <summary>
        /// Fan set level with FanSpeed.OFF as its default. FanOn is written as this member.
        /// </summary>
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "IDS_DimSetLevel")]
        [FunctionConstraint(Functions.FAN)]
        [DefaultValue(FanSpeed.OFF)]
        [Description("Set level")]
        FANLVL = 40,
        /// <summary>
        /// Dimmer set level, default byte 100, with the same fade flags and defaults as the dimmer
        /// toggles. LEVEL is written as DIMLVL.
        /// </summary>
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "IDS_DimSetLevel")]
        [DefaultAdditionalPropertieValue(AdditionalProperties.FadeInSpeed, FadeSpeed.Fade2)]
        [DefaultAdditionalPropertieValue(AdditionalProperties.FadeOutSpeed, FadeSpeed.Fade4)]
        [AdditionalPropertieForAction(AdditionalProperties = AdditionalProperties.FadeInSpeed | AdditionalProperties.FadeOutSpeed)]
        [FunctionConstraint(Functions.DIM, Functions.DIM_GROUP)]
        [DefaultValue((byte)100)]
        [Description("Set level")]
        DIMLVL = 40,
        /// <summary>
        /// Tunable-white set level. It adds TemperatureColor and HumanCentralicLight to the fade
        /// flags and has its own ResourceLocation key. TWInfrared is written as TWDIMLVL.
        /// </summary>
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "IDS_TuneWhite")]
        [DefaultAdditionalPropertieValue(AdditionalProperties.FadeInSpeed, FadeSpeed.Fade2)]
        [DefaultAdditionalPropertieValue(AdditionalProperties.FadeOutSpeed, FadeSpeed.Fade4)]
        [AdditionalPropertieForAction(AdditionalProperties = AdditionalProperties.FadeInSpeed | AdditionalProperties.FadeOutSpeed | AdditionalProperties.TemperatureColor | AdditionalProperties.HumanCentralicLight)]
        [FunctionConstraint(Functions.TW, Functions.TWGROUP)]
        [DefaultValue((byte)100)]
        [Description("Tune white")]
        TWDIMLVL = 40,
        /// <summary>
        /// RGB set colour with the same three-byte default as TOGGLE_RGB_COLOR. SetColor and RGBSet
        /// are written as this member.
        /// </summary>
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "IDS_SetColor")]
        [AdditionalPropertieForAction(AdditionalProperties=AdditionalProperties.FadeInSpeed | AdditionalProperties.FadeOutSpeed)]
        [DefaultAdditionalPropertieValue(AdditionalProperties.FadeInSpeed, FadeSpeed.Fade2)]
        [DefaultAdditionalPropertieValue(AdditionalProperties.FadeOutSpeed, FadeSpeed.Fade4)]
        [FunctionConstraint(Functions.RGB, Functions.RGBGROUP)]
        [DefaultValue(new byte[] { 0x7f, 0x7f, 0x7f })]
        [Description("Set color")]
        SET_RGB_COLOR = 40,
        /// <summary>
        /// Power on or off for sensors (CONTROLLED only) and audio zones, marked [Default] and
        /// defaulting to Level.ON. SetPower is an alias of it.
        /// </summary>
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "IDS_SetPower")]
        [SensorControlTypeConstraint(SensorControlType.CONTROLLED)]
        [FunctionConstraint(Functions.SENSOR,Functions.AUDZONE)]
        [DefaultValue(Level.ON)]
        [Default]
        [Description("Set power")]
        SET_POWER = 40,
        /// <summary>
        /// Motor position, default byte 100. Among the members with a MotorTypeConstraint, only
        /// TOGGLE_MOTOR_START_STOP, MOTOR_LIMIT_SWITCH and MOTOR_CONTINUOUS_START_STOP list
        /// START_STOP; this one does not.
        /// </summary>
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "MOTOR_POSITION")]
        [FunctionConstraint(Functions.MOTOR, Functions.MOTORGROUP)]
        [MotorTypeConstraint(MotorFunctionTypes.SLET_BUS_MOTOR, MotorFunctionTypes.BUS_MOTOR, MotorFunctionTypes.UP_DOWN_STOP, MotorFunctionTypes.UP_DOWN, MotorFunctionTypes.POWER_AND_DIRECTION)]
        [DefaultValue((byte)100)]
        [Description("Set motor position")]
        SET_MOTOR_POSITION=40,
        /// <summary>
        /// Display on or off for touch-screen and LCD functions, marked [Default] and defaulting to
        /// Level.ON.
        /// </summary>
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "TS_DISPLAY")]
        [FunctionConstraint(Functions.TOUCHSCREEN_FUNCTIONS,Functions.LCD)]
        [DefaultValue(Level.ON)]
        [Description("Set display")]
        [Default]
        SET_DISPLAY=40,
        /// <summary>
        /// 41 holds three function-specific set actions: the sensor preset (default Presets.DAY,
        /// CONTROLLED sensors only), the audio preset with no default value, and the smart
        /// battery's charge/discharge mode. AUDIOSRC4_MP3 is 41 too.
        /// </summary>
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "IDS_SetPreset")]
        [SensorControlTypeConstraint(SensorControlType.CONTROLLED)]
        [FunctionConstraint(Functions.SENSOR)]
        [DefaultValue(Presets.DAY)]
        [Description("Set preset")]
        SET_PRESET_SENSOR = 41,
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "IDS_PlayAudioPreset")]
        [FunctionConstraint(Functions.AUDZONE)]
        [Description("Play preset (ignored when the zone is off)")]
        SET_PRESET_AUDIO = 41,
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "IDS_SetChargeDischargeMode")]
        [FunctionConstraint(Functions.SMART_BATTERY)]
        [DefaultValue(SmartBatteryChargeDischargeMode.INVERTER_CONTROLLED)]
        [Description("Set charge/discharge mode")]
        SET_CHARGE_DISCHARGE_MODE = 41,
        
        /// <summary>
        /// SET_MODE, CYCLE_MODE and TARGET_MANUAL_TEMPERATURE carry the same list of seven sensor
        /// types. The lists are separate literals, so a new sensor type has to be added to each.
        /// </summary>
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "IDS_SetMode")]
        [SensorControlTypeConstraint(SensorControlType.CONTROLLED)]
        [FunctionConstraint(Functions.SENSOR)]
        [SensorTypeConstraint(Sensors.AIRZ, Sensors.IPSensor, Sensors.TEMP, Sensors.UnderFloor, Sensors.Modbus, Sensors.IR_COOKIE,Sensors.PT100)]
        [DefaultValue(ClimateControlMode.HEAT)]
        [Description("Set mode")]
        SET_MODE = 42,
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "IDS_SetMaxChargeDischargePower")]
        [FunctionConstraint(Functions.SMART_BATTERY)]
        [DefaultValue((short)0)]
        [Description("Set maximum charge/discharge power")]
        SET_MAX_CHARGE_DISCHARGE_POWER = 42,
        /// <summary>
        /// SET_FAN_SPEED, SET_FAN_DIRECTION and CYCLE_SPEED_CONTROL_TYPE list fans of two, three or
        /// four steps. SET_FAN_DIRECTION further narrows this to the IPSensor sensor type.
        /// </summary>
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "IDS_SetFanSpeed")]
        [FanSupportedSpeedConstraint(FanSupportedSpeeds.TWO_STEPS, FanSupportedSpeeds.THREE_STEPS, FanSupportedSpeeds.FOUR_STEPS)]
        [SensorControlTypeConstraint(SensorControlType.CONTROLLED)]
        [FunctionConstraint(Functions.SENSOR)]
        [DefaultValue(FanSpeedControl.MAX)]
        [Description("Set fan speed level")]
        SET_FAN_SPEED = 43,
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "IDS_SetFanDirection")]
        [FanSupportedSpeedConstraint(FanSupportedSpeeds.TWO_STEPS, FanSupportedSpeeds.THREE_STEPS, FanSupportedSpeeds.FOUR_STEPS)]
        [SensorTypeConstraint(Sensors.IPSensor)]
        [SensorControlTypeConstraint(SensorControlType.CONTROLLED)]
        [FunctionConstraint(Functions.SENSOR)]
        [DefaultValue(FanDirection.TEMPDIR0)]
        [Description("Set fan direction")]
        SET_FAN_DIRECTION = 44,
        /// <summary>
        /// Volume with a default of byte 100. ChangeVolume is an alias of it.
        /// </summary>
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "AUDIO_VOL_SET")]
        [FunctionConstraint(Functions.AUDZONE)]
        [DefaultValue((byte)100)]
        [Description("Set volume")]
        SET_VOLUME = 45,
        /// <summary>
        /// There is no fixed default; DefaultFromPossibleValues takes its place. ChangeSource is an
        /// alias of it.
        /// </summary>
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "SRC_PLAY")]
        [DefaultFromPossibleValues]
        [FunctionConstraint(Functions.AUDZONE)]
        [Description("Play")]
        PLAY_SOURCE = 46,
        /// <summary>
        /// The default is Level.MUTE, an enum value like the other Level defaults rather than a
        /// byte.
        /// </summary>
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "IDS_SetVolumeMode")]
        [FunctionConstraint(Functions.AUDZONE)]
        [DefaultValue(Level.MUTE)]
        [Description("Set volume mode MUTE/UNMUTE")]
        SET_VOLUME_MODE = 47,
        /// <summary>
        /// Active audio zone preset on LCD functions, default byte 0, needing an audio address
        /// list. SET_PRESET_AUDIO is the AUDZONE form at 41.
        /// </summary>
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "IDS_SetAudioPreset")]
        [AdditionalPropertieForAction(AdditionalProperties=AdditionalProperties.AudioAddressList)]
        [FunctionConstraint(Functions.LCD)]
        [DisplayInterfaceConstraint(Interfaces.AURUS_OLED,Interfaces.AURUS_OLED_PLUS)]
        [DefaultValue((byte)0)]
        [Description("Play preset on the active audio zone (ignored when the zone is off)")]
        SET_ACTIVE_AUDIO_ZONE_AUDIO_PRESET = 48,
        /// <summary>
        /// Only the slat bus motor type is listed here, as on MOTOR_OLD_SLAT_CONTROL, and both
        /// default to byte 100.
        /// </summary>
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "MOTOR_SET_SLAT_POSITION")]
        [FunctionConstraint(Functions.MOTOR, Functions.MOTORGROUP)]
        [MotorTypeConstraint(MotorFunctionTypes.SLET_BUS_MOTOR)]
        [DefaultValue((byte)100)]
        [Description("Set slat position")]
        SET_SLAT_POSITION = 49,
        /// <summary>
        /// 50, also SENS_PRESET_DOWN, defaulting to Level.ON. The toggle form is
        /// TOGGLE_MOTOR_AUTO_FUNCTION (11).
        /// </summary>
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "SET_MOTOR_SUN_FUNCTION")]
        [MotorTypeConstraint(MotorFunctionTypes.SLET_BUS_MOTOR, MotorFunctionTypes.BUS_MOTOR, MotorFunctionTypes.POWER_AND_DIRECTION, MotorFunctionTypes.UP_DOWN, MotorFunctionTypes.UP_DOWN_STOP)]
        [DefaultValue(Level.ON)]
        [FunctionConstraint(Functions.MOTOR, Functions.MOTORGROUP)]
        [Description("Set auto function")]
        SET_AUTO_FUNCTION_STATE = 50,
        /// <summary>
        /// SET_REGIME (52) and SET_AUTO_REGIME (53) take the same mood-style parents and REGIME
        /// functions. They differ in their address attribute on the one string "AutoRegime":
        /// AdressNotConstraint here, AdressConstraint there. SET_REGIME also carries
        /// PartOfGroupConstraint and has no DefaultValue.
        /// </summary>
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "IDS_DimSetLevel")]
        [PartOfGroupConstraint]
        [ParentFunctionConstraint(Functions.LMD, Functions.TLM, Functions.GMD, Functions.PROCES, Functions.ASTRO_CLOCK)]
        [AdressNotConstraint("AutoRegime")]    
        [FunctionConstraint(Functions.REGIME)]
        [Description("Set Regime")]
        SET_REGIME= 52,
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "IDS_DimSetLevel")]
        [ParentFunctionConstraint(Functions.LMD, Functions.TLM, Functions.GMD, Functions.PROCES, Functions.ASTRO_CLOCK)]
        [AdressConstraint("AutoRegime")]
        [FunctionConstraint(Functions.REGIME)]
        [DefaultValue(Level.ON)]
        [Description("Set auto regime ON")]
        SET_AUTO_REGIME = 53,
        /// <summary>
        /// 101 is shared by GOTO_PAGE (LCD), GOTO_PAGE_PRESET (PRESET_MENU, asking for a target
        /// address) and GOTO_STEP (STEP, default byte 1). GOTOPAGE, ACTION_GOTO_PAGE_DEFAULT and
        /// GOTO_page are aliases.
        /// </summary>
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "TS_GOTO")]
        [FunctionConstraint(Functions.LCD)]
        [DisplayInterfaceConstraint(Interfaces.AURUS_OLED, Interfaces.AURUS_OLED_PLUS)]
        [Description("Go to page")]
        GOTO_PAGE = 101,
        [AdditionalPropertieForAction(AdditionalProperties = AdditionalProperties.TargetAdress)]
        [FunctionConstraint(Functions.PRESET_MENU)]
        GOTO_PAGE_PRESET = 101,
        /// <summary>
        /// 54 and 55 set what a display does on timeout, each asking for a page number. The goto
        /// form accepts two display interfaces, and the off form accepts two others.
        /// </summary>
        [AdditionalPropertieForAction(AdditionalProperties = AdditionalProperties.PageNumber)]
        [DisplayInterfaceConstraint(Interfaces.AURUS_OLED, Interfaces.AURUS_OLED_PLUS)]
        [FunctionConstraint(Functions.LCD)]
        SET_DISPLAY_TIMEOUT_GOTO_PAGE=54,
        [AdditionalPropertieForAction(AdditionalProperties = AdditionalProperties.PageNumber)]
        [DisplayInterfaceConstraint(Interfaces.AURUS_4_TEMP, Interfaces.AURUS_TFT)]
        [FunctionConstraint(Functions.LCD)]
        SET_DISPLAY_TIMEOUT_OFF = 55,
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "AUDIO_LINK")]
        [DefaultFromPossibleValues]
        [FunctionConstraint(Functions.AUDZONE)]
        [Description("Set Link with audio zone")]
        SET_AUDIO_LINK_ZONE = 56,
        /// <summary>
        /// SET_MOTOR_STATE has a Description and nothing else, so a FunctionConstraint lookup on it
        /// finds nothing. 57 is also AUDIOVOL_DOWNSTOP.
        /// </summary>
        [Description("Only the toggle start/stop is available, this is used for the binding with the toggle start/stop")]
        SET_MOTOR_STATE = 57,
        /// <summary>
        /// Uses InterfaceConstraint rather than DisplayInterfaceConstraint, with a default of byte
        /// 1. Its value 58 is shared with AUDIOSRC_STOP and SRC_STOP.
        /// </summary>
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "IDS_SetExtra")]
        [FunctionConstraint(Functions.AUDZONE)]
        [InterfaceConstraint(Interfaces.IR_COOKIE_AV)]
        [DefaultValue((byte)1)]
        [Description("Set audio extra code")]
        SET_AUDIO_EXTRA_CODE = 58,
        /// <summary>
        /// 60 is SET_LAST and its dimmer and tunable-white forms. Only the tunable-white form has a
        /// DefaultValue (byte 100).
        /// </summary>
        SET_LAST = 60,
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "IDS_DimSetLastLvl")]
        [AdditionalPropertieForAction(AdditionalProperties = AdditionalProperties.FadeInSpeed | AdditionalProperties.FadeOutSpeed)]
        [DefaultAdditionalPropertieValue(AdditionalProperties.FadeInSpeed, FadeSpeed.Fade2)]
        [DefaultAdditionalPropertieValue(AdditionalProperties.FadeOutSpeed, FadeSpeed.Fade4)]
        [ParentFunctionConstraint(Functions.IINTERF, Functions.TPKEY, Functions.DIGITAL_INPUT)]
        [FunctionConstraint(Functions.DIM, Functions.DIM_GROUP)]
        [Description("SET Last level")]
        DIMLVLLAST = 60,
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "IDS_DimSetLastLvl")]
        [DefaultValue((byte)100)]
        [DefaultAdditionalPropertieValue(AdditionalProperties.FadeInSpeed, FadeSpeed.Fade2)]
        [DefaultAdditionalPropertieValue(AdditionalProperties.FadeOutSpeed, FadeSpeed.Fade4)]
        [AdditionalPropertieForAction(AdditionalProperties = AdditionalProperties.FadeInSpeed | AdditionalProperties.FadeOutSpeed | AdditionalProperties.TemperatureColor | AdditionalProperties.HumanCentralicLight)]
        [ParentFunctionConstraint(Functions.IINTERF, Functions.TPKEY, Functions.DIGITAL_INPUT)]
        [FunctionConstraint(Functions.TW, Functions.TWGROUP)]
        [Description("SET Last level")]
        TWDIMLVLLAST = 60,
        /// <summary>
        /// 61, shared with AUDIO_REPEAT_ON. Neither the dimmer form nor the tunable-white form has
        /// a DefaultValue.
        /// </summary>
        SET_LAST_FULL = 61,
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "IDS_DimSetLastLvl100")]
        [AdditionalPropertieForAction(AdditionalProperties = AdditionalProperties.FadeInSpeed | AdditionalProperties.FadeOutSpeed)]
        [DefaultAdditionalPropertieValue(AdditionalProperties.FadeInSpeed, FadeSpeed.Fade2)]
        [DefaultAdditionalPropertieValue(AdditionalProperties.FadeOutSpeed, FadeSpeed.Fade4)]
        [ParentFunctionConstraint(Functions.IINTERF, Functions.TPKEY, Functions.DIGITAL_INPUT)]
        [FunctionConstraint(Functions.DIM, Functions.DIM_GROUP)]
        [Description("SET Last level / 100%")]
        DIMLVLLAST100 = 61,
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "IDS_DimSetLastLvl100")]
        [DefaultAdditionalPropertieValue(AdditionalProperties.FadeInSpeed, FadeSpeed.Fade2)]
        [DefaultAdditionalPropertieValue(AdditionalProperties.FadeOutSpeed, FadeSpeed.Fade4)]
        [AdditionalPropertieForAction(AdditionalProperties = AdditionalProperties.FadeInSpeed | AdditionalProperties.FadeOutSpeed | AdditionalProperties.TemperatureColor | AdditionalProperties.HumanCentralicLight)]
        [ParentFunctionConstraint(Functions.IINTERF, Functions.TPKEY, Functions.DIGITAL_INPUT)]
        [FunctionConstraint(Functions.TW, Functions.TWGROUP)]
        [Description("SET Last level / 100%")]
        TWDIMLVLLAST100 = 61,
        /// <summary>
        /// ParentFunctionConstraint is given an empty array, which is not the same as leaving the
        /// attribute off. Reading it yields an attribute object whose list has no entries, not a
        /// missing attribute.
        /// </summary>
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "IDS_DimColor")]
        [ParentFunctionConstraint(new Functions[] { })]
        [DefaultValue((byte)100)]
        [AdditionalPropertieForAction(AdditionalProperties = AdditionalProperties.FadeInSpeed | AdditionalProperties.FadeOutSpeed)]
        [DefaultAdditionalPropertieValue(AdditionalProperties.FadeInSpeed, FadeSpeed.Fade2)]
        [DefaultAdditionalPropertieValue(AdditionalProperties.FadeOutSpeed, FadeSpeed.Fade4)]
        [FunctionConstraint(Functions.RGB, Functions.RGBGROUP)]
        [Description("Dim color")]
        DIMCOLOR = 62,
        /// <summary>
        /// Previous and next source or preset (63, 64) step by StepSize, which defaults to byte 1.
        /// 63 is also AUDIO_REPEAT_TOGGLE, and 64 is also AUDIO_SHUFFLE_ON and SENS_PRESET_UP.
        /// </summary>
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "IDS_AUDIOSRC_PLAYPREVIOUS")]
        [AdditionalPropertieForAction(AdditionalProperties = AdditionalProperties.StepSize)]
        [DefaultAdditionalPropertieValue(AdditionalProperties.StepSize, (byte)1)]
        [DefaultFromPossibleValues]
        [FunctionConstraint(Functions.AUDZONE)]
        [Description("Play source / preset -")]
        AUDIOSRC_PLAYPREVIOUS = 63,
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "IDS_AUDIOSRC_PLAYNEXT")]
        [AdditionalPropertieForAction(AdditionalProperties = AdditionalProperties.StepSize)]
        [DefaultAdditionalPropertieValue(AdditionalProperties.StepSize, (byte)1)]
        [DefaultFromPossibleValues]
        [FunctionConstraint(Functions.AUDZONE)]
        [Description("Play source / preset +")]
        AUDIOSRC_PLAYNEXT = 64,
        /// <summary>
        /// Only a digital input may be the parent, and only a CONTROLLED sensor the target. 66 is
        /// also AUDIO_SHUFFLE_TOGGLE.
        /// </summary>
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "TEMPWINDOWOPEN")]
        [ParentFunctionConstraint(Functions.DIGITAL_INPUT)]
        [SensorControlTypeConstraint(SensorControlType.CONTROLLED)]
        [FunctionConstraint(Functions.SENSOR)]
        [Description("Window open: set frost protection")]
        TEMPWINDOWOPEN = 66,
        /// <summary>
        /// Up and Down are defined from these two members, so under either name MOTOR_UP_STOP is 67
        /// and MOTOR_DOWN_STOP is 68. Both share one ResourceLocation key.
        /// </summary>
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "MOTOR_GO_TOWARDS")]
        [ParentFunctionConstraint(Functions.IINTERF, Functions.TPKEY, Functions.DIGITAL_INPUT)]
        [MotorTypeConstraint(MotorFunctionTypes.SLET_BUS_MOTOR, MotorFunctionTypes.BUS_MOTOR, MotorFunctionTypes.POWER_AND_DIRECTION, MotorFunctionTypes.UP_DOWN, MotorFunctionTypes.UP_DOWN_STOP)]
        [FunctionConstraint(Functions.MOTOR, Functions.MOTORGROUP)]
        MOTOR_UP_STOP = 67,
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "MOTOR_GO_TOWARDS")]
        [ParentFunctionConstraint(Functions.IINTERF, Functions.TPKEY, Functions.DIGITAL_INPUT)]
        [MotorTypeConstraint(MotorFunctionTypes.SLET_BUS_MOTOR, MotorFunctionTypes.BUS_MOTOR, MotorFunctionTypes.POWER_AND_DIRECTION, MotorFunctionTypes.UP_DOWN, MotorFunctionTypes.UP_DOWN_STOP)]
        [FunctionConstraint(Functions.MOTOR, Functions.MOTORGROUP)]
        MOTOR_DOWN_STOP = 68,
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "MOTOR_OLD_SLAT_CONTROL")]
        [DefaultValue((byte)100)]
        [MotorTypeConstraint(MotorFunctionTypes.SLET_BUS_MOTOR)]
        [FunctionConstraint(Functions.MOTOR, Functions.MOTORGROUP)]
        MOTOR_OLD_SLAT_CONTROL = 69,
        /// <summary>
        /// Only a digital input may be the parent. LIMIT and LimitSwitch are aliases of it.
        /// </summary>
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "LIMIT_SWITCH")]
        [MotorTypeConstraint(MotorFunctionTypes.SLET_BUS_MOTOR, MotorFunctionTypes.BUS_MOTOR, MotorFunctionTypes.START_STOP, MotorFunctionTypes.POWER_AND_DIRECTION, MotorFunctionTypes.UP_DOWN, MotorFunctionTypes.UP_DOWN_STOP)]
        [ParentFunctionConstraint(Functions.DIGITAL_INPUT)]
        [FunctionConstraint(Functions.MOTOR, Functions.MOTORGROUP)]
        MOTOR_LIMIT_SWITCH = 70,
        /// <summary>
        /// The InputSourceConstraint names a single input source, Undifined. 71 is also
        /// AUDIOSRC6_VID.
        /// </summary>
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "IDS_MOTOR_CALIBRATE")]
        [MotorTypeConstraint(MotorFunctionTypes.SLET_BUS_MOTOR, MotorFunctionTypes.BUS_MOTOR)]
        [FunctionConstraint(Functions.MOTOR, Functions.MOTORGROUP)]
        [InputSourceConstraint(InputSource.Undifined)]
        MOTOR_CALIBRATE = 71,
        /// <summary>
        /// SET_COLOR and SET_MOTOR_POWER carry no attributes. 72 and 73 are also AUDIOSRC7_SAT and
        /// AUDIOSRC8_AUX.
        /// </summary>
        SET_COLOR = 72,
        SET_MOTOR_POWER = 73,
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "IDS_Goto_Step")]
        [ParentFunctionConstraint(Functions.IINTERF, Functions.TPKEY, Functions.DIGITAL_INPUT)]
        [FunctionConstraint(Functions.STEP)]
        [DefaultValue((byte)1)]
        GOTO_STEP = 101,
        /// <summary>
        /// Default byte 5. 102 is also TS_POWER.
        /// </summary>
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "IDS_Goto_Menu")]
        [DisplayInterfaceConstraint(Interfaces.AURUS_OLED, Interfaces.AURUS_OLED_PLUS)]
        [FunctionConstraint(Functions.LCD)]
        [DefaultValue((byte)5)]
        GOTO_MENU = 102,
        /// <summary>
        /// The parents include CALCULATION as well as interfaces and touch-panel keys, and the
        /// interface limit uses InterfaceConstraint.
        /// </summary>
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "SENS_Value")]
        [ParentFunctionConstraint(Functions.IINTERF, Functions.TPKEY, Functions.CALCULATION)]
        [InterfaceConstraint(Interfaces.AURUS_OLED, Interfaces.AURUS_OLED_PLUS)]
        [FunctionConstraint(Functions.SENSOR)]
        SENS_VALUE = 109,
        [Description("Used in the oled table")]
        REGIME_NEXT = 121,

        /// <summary>
        /// 122 to 124 show a camera on a display and differ in which display interfaces accept
        /// them.
        /// </summary>
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "TS_CAMERA")]
        [FunctionConstraint(Functions.TOUCHSCREEN_FUNCTIONS, Functions.LCD)]
        [DisplayInterfaceConstraint(Interfaces.TDS12070, Interfaces.AURUS_TFT)]
        [Description("Show camera on Display")]
        SHOW_CAMERA = 122,
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "TS_CAMERA_RECORD")]
        [FunctionConstraint(Functions.TOUCHSCREEN_FUNCTIONS, Functions.LCD)]
        [DisplayInterfaceConstraint(Interfaces.TDS12070)]
        [Description("Show camera on Display and send email of snapshot")]
        SHOW_CAMERA_AND_RECORD = 123,
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "TS_CAMERA_MAIL")]
        [FunctionConstraint(Functions.TOUCHSCREEN_FUNCTIONS, Functions.LCD)]
        [DisplayInterfaceConstraint(Interfaces.AURUS_TFT)]
        [Description("Show camera on Display and start recording")]
        SHOW_CAMERA_AND_EMAIL = 124,
        /// <summary>
        /// The fan step (210) and the step and target codes 211 to 213 default to Level.UP, with
        /// StepSize defaulting to byte 1.
        /// </summary>
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "LVL_STEP")]
        [ParentFunctionConstraint(Functions.IINTERF, Functions.TPKEY, Functions.DIGITAL_INPUT)]
        [AdditionalPropertieForAction(AdditionalProperties = AdditionalProperties.StepSize)]
        [FunctionConstraint(Functions.FAN)]
        [DefaultValue(Level.UP)]
        [DefaultAdditionalPropertieValue(AdditionalProperties.StepSize, (byte)1)]
        [Description("Step down/up")]
        STEP = 210,
        /// <summary>
        /// STEP_VOLUME (AUDZONE) and STEP_ACTIVE_AUDIO_ZONE_VOLUME (LCD, which adds an audio
        /// address list to StepSize) are both 211.
        /// </summary>
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "LVL_STEP_VOLUME")]
        [AdditionalPropertieForAction(AdditionalProperties = AdditionalProperties.StepSize)]
        [FunctionConstraint(Functions.AUDZONE)]
        [DefaultValue(Level.UP)]
        [DefaultAdditionalPropertieValue(AdditionalProperties.StepSize, (byte)1)]
        [DisplayInterfaceConstraint(Interfaces.AURUS_OLED,Interfaces.AURUS_OLED_PLUS)]
        [Description("Step volume")]
        STEP_VOLUME = 211,
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "IDS_StepAudioZoneVolume")]
        [AdditionalPropertieForAction(AdditionalProperties=AdditionalProperties.StepSize | AdditionalProperties.AudioAddressList)]
        [FunctionConstraint(Functions.LCD)]
        [DefaultValue(Level.UP)]
        [DefaultAdditionalPropertieValue(AdditionalProperties.StepSize, (byte)1)]
        [DisplayInterfaceConstraint(Interfaces.AURUS_OLED,Interfaces.AURUS_OLED_PLUS)]
        [Description("Step volume")]
        STEP_ACTIVE_AUDIO_ZONE_VOLUME = 211,
        /// <summary>
        /// 212 is the target step from interface parents for sensors and sensor controls, from
        /// PRESET_MENU (which also asks for RequiredMode), and from LCD functions (with a sensor
        /// address list). STEP_TARGET keeps the same function list but takes the mood-style parents
        /// and the number 213, so the parent decides between 212 and 213.
        /// </summary>
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "LVL_STEP_TARGET")]
        [SensorControlTypeConstraint(SensorControlType.CONTROLLED)]
        [DefaultValue(Level.UP)]
        [DefaultAdditionalPropertieValue(AdditionalProperties.StepSize, (byte)1)]
        [AdditionalPropertieForAction(AdditionalProperties = AdditionalProperties.StepSize)]
        [ParentFunctionConstraint(Functions.IINTERF, Functions.TPKEY, Functions.DIGITAL_INPUT)]
        [FunctionConstraint(Functions.SENSOR, Functions.SENSOR_CONTROL)]
        [Description("Step target for interfaces")]
        STEP_TARGET_ON = 212,
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "LVL_STEP_TARGET")]
        [DefaultValue(Level.UP)]
        [DefaultAdditionalPropertieValue(AdditionalProperties.StepSize, (byte)1)]
        [AdditionalPropertieForAction(AdditionalProperties = AdditionalProperties.StepSize | AdditionalProperties.RequiredMode)]
        [FunctionConstraint(Functions.PRESET_MENU)]
        [Description("Step target for preset menu (not visible in PROSOFT)")]
        STEP_PRESET_TARGET = 212,
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "IDS_StepSensorTarget")]
        [DefaultValue(Level.UP)]
        [AdditionalPropertieForAction(AdditionalProperties = AdditionalProperties.StepSize | AdditionalProperties.SensorAddressList)]
        [DisplayInterfaceConstraint(Interfaces.AURUS_OLED, Interfaces.AURUS_OLED_PLUS, Interfaces.AURUS_4_TEMP, Interfaces.AURUS_6_TEMP)]
        [FunctionConstraint(Functions.LCD)]
        [DefaultAdditionalPropertieValue(AdditionalProperties.StepSize, (byte)1)]
        [Description("Step target")]
        STEP_ACTIVE_SENSOR_TARGET = 212,
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "LVL_STEP_TARGET")]
        [SensorControlTypeConstraint(SensorControlType.CONTROLLED)]
        [DefaultValue(Level.UP)]
        [DefaultAdditionalPropertieValue(AdditionalProperties.StepSize, (byte)1)]
        [AdditionalPropertieForAction(AdditionalProperties = AdditionalProperties.StepSize)]
        [ParentFunctionConstraint(Functions.LMD, Functions.TLM, Functions.GMD, Functions.PROCES, Functions.ASTRO_CLOCK)]
        [FunctionConstraint(Functions.SENSOR, Functions.SENSOR_CONTROL)]
        [Description("Step target for moods")]
        STEP_TARGET = 213,
        /// <summary>
        /// 220 is the cycle code for regime groups, fans, LCD pages, step functions, ventilation
        /// engine modes and audio sources, each defaulting to Level.NEXT. STEP_LIGHTNESS is an
        /// alias of CYCLE_STEP. All of them carry [Default] except CYCLE_PAGE.
        /// </summary>
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "IDS_Regime_Cycle")]
        [Default]
        [DefaultValue(Level.NEXT)]
        [ParentFunctionConstraint(Functions.IINTERF, Functions.TPKEY, Functions.DIGITAL_INPUT)]
        [FunctionConstraint(Functions.REGIME_GROUP)]
        REGIME_CYCLE = 220,
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "IDS_Cycle")]
        [Default]
        [DefaultValue(Level.NEXT)]
        [ParentFunctionConstraint(Functions.IINTERF, Functions.TPKEY, Functions.DIGITAL_INPUT)]
        [FunctionConstraint(Functions.FAN)]
        CYCLE = 220,
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "IDS_Cycle")]
        [DisplayInterfaceConstraint(Interfaces.AURUS_OLED, Interfaces.AURUS_OLED_PLUS)]
        [FunctionConstraint(Functions.LCD)]
        [DefaultValue(Level.NEXT)]
        [Description("Cycle page")]
        CYCLE_PAGE = 220,
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "IDS_Cycle")]
        [Default]
        [DefaultValue(Level.NEXT)]
        [FunctionConstraint(Functions.STEP)]
        CYCLE_STEP = 220,
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "IDS_CycleMode")]
        [DefaultValue(Level.NEXT)]
        [ParentFunctionConstraint(Functions.IINTERF, Functions.TPKEY, Functions.DIGITAL_INPUT)]
        [FunctionConstraint(Functions.VENTILATION_CONTROL)]
        [Default]
        CYCLE_VENTILATION_MODE = 220,
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "IDS_CycleAudioSource")]
        [DefaultValue(Level.NEXT)]
        [DisplayInterfaceConstraint(Interfaces.AURUS_OLED,Interfaces.AURUS_OLED_PLUS)]
        [FunctionConstraint(Functions.AUDZONE)]
        [Default]
        [Description("Cycle over the audio sources")]
        CYCLE_AUDIO_SOURCE = 220,
        /// <summary>
        /// 221 cycles presets on sensors, audio zones and preset menus alike.
        /// </summary>
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "IDS_CyclePreset")]
        [DefaultValue(Level.NEXT)]
        [SensorControlTypeConstraint(SensorControlType.CONTROLLED)]
        [DisplayInterfaceConstraint(Interfaces.AURUS_OLED,Interfaces.AURUS_OLED_PLUS)]
        [FunctionConstraint(Functions.SENSOR,Functions.AUDZONE,Functions.PRESET_MENU)]
        [Default]
        [Description("Cycle over the presets")]
        CYCLE_PRESET = 221,
        /// <summary>
        /// 222 pairs an AUDZONE form with an LCD form, as 211 and 9 do.
        /// </summary>
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "IDS_CycleTrack")]
        [DefaultValue(Level.NEXT)]
        [DisplayInterfaceConstraint(Interfaces.AURUS_OLED, Interfaces.AURUS_OLED_PLUS)]
        [FunctionConstraint(Functions.AUDZONE)]
        [Description("Cycle over the tracks. In case end or beginning has reached it wil jump to the next or previous preset")]
        CYCLE_TRACK = 222,
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "IDS_AudioCycleTrack")]
        [AdditionalPropertieForAction(AdditionalProperties = AdditionalProperties.AudioAddressList)]
        [DefaultValue(Level.NEXT)]
        [DisplayInterfaceConstraint(Interfaces.AURUS_OLED, Interfaces.AURUS_OLED_PLUS)]
        [FunctionConstraint(Functions.LCD)]
        [Description("Cycle over the tracks. In case end or beginning has reached it wil jump to the next or previous preset")]
        CYCLE_ACTIVE_AUDIO_ZONE_TRACK = 222,
        /// <summary>
        /// 223 serves sensors and sensor controls with the seven-type sensor list, and LCD
        /// functions with a sensor address list. Both forms list four display interfaces.
        /// </summary>
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "IDS_CycleMode")]
        [SensorControlTypeConstraint(SensorControlType.CONTROLLED)]
        [SensorTypeConstraint(Sensors.AIRZ, Sensors.IPSensor, Sensors.TEMP, Sensors.UnderFloor, Sensors.Modbus, Sensors.IR_COOKIE, Sensors.PT100)]
        [DefaultValue(Level.NEXT)]
        [DisplayInterfaceConstraint(Interfaces.AURUS_OLED, Interfaces.AURUS_OLED_PLUS, Interfaces.AURUS_4_TEMP, Interfaces.AURUS_6_TEMP)]
        [FunctionConstraint(Functions.SENSOR, Functions.SENSOR_CONTROL)]
        [Description("Cycle over the climate control modes")]
        CYCLE_MODE = 223,
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "IDS_CycleSensorMode")]
        [DefaultValue(Level.NEXT)]
        [AdditionalPropertieForAction(AdditionalProperties = AdditionalProperties.SensorAddressList)]
        [SensorControlTypeConstraint(SensorControlType.CONTROLLED)]
        [DisplayInterfaceConstraint(Interfaces.AURUS_OLED, Interfaces.AURUS_OLED_PLUS, Interfaces.AURUS_4_TEMP, Interfaces.AURUS_6_TEMP)]
        [FunctionConstraint(Functions.LCD)]
        [Description("Cycle over the climate control modes")]
        CYCLE_ACTIVE_CLIMATE_CONTROL_MODE = 223,
        /// <summary>
        /// 224: the LCD form has no SensorControlTypeConstraint, while the SENSOR form at the same
        /// number needs a CONTROLLED sensor and a fan of two to four steps.
        /// </summary>
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "IDS_CycleSensorSpeedMode")]
        [DefaultValue(Level.NEXT)]
        [AdditionalPropertieForAction(AdditionalProperties = AdditionalProperties.SensorAddressList)]
        [DisplayInterfaceConstraint(Interfaces.AURUS_OLED, Interfaces.AURUS_OLED_PLUS, Interfaces.AURUS_4_TEMP, Interfaces.AURUS_6_TEMP)]
        [FunctionConstraint(Functions.LCD)]
        [Description("Cycle over the climate control speed modes")]
        CYCLE_ACTIVE_CLIMATE_CONTROL_SPEED_CONTROL_TYPE = 224,
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "IDS_CycleSpeedMode")]
        [DefaultValue(Level.NEXT)]
        [SensorControlTypeConstraint(SensorControlType.CONTROLLED)]
        [FanSupportedSpeedConstraint(FanSupportedSpeeds.TWO_STEPS, FanSupportedSpeeds.THREE_STEPS, FanSupportedSpeeds.FOUR_STEPS)]
        [FunctionConstraint(Functions.SENSOR)]
        [Description("Cycle over the climate control speed modes")]
        CYCLE_SPEED_CONTROL_TYPE = 224,
        /// <summary>
        /// 225: the LCD form cycles sensor zones, and the preset menu form at the same number asks
        /// for a target address instead.
        /// </summary>
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "IDS_CycleSensorZone")]
        [DefaultValue(Level.NEXT)]
        [DisplayInterfaceConstraint(Interfaces.AURUS_OLED,Interfaces.AURUS_OLED_PLUS)]
        [FunctionConstraint(Functions.LCD)]
        [Description("Cycle over sensor zones")]
        CYCLE_SENSOR_ZONE = 225,
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "IDS_CycleSensorZone")]
        [AdditionalPropertieForAction(AdditionalProperties = AdditionalProperties.TargetAdress)]
        [DefaultValue(Level.NEXT)]
        [DisplayInterfaceConstraint(Interfaces.AURUS_OLED, Interfaces.AURUS_OLED_PLUS)]
        [FunctionConstraint(Functions.PRESET_MENU)]
        [Description("Cycle over sensor zones")]
        CYCLE_SENSOR_ZONE_ON_PRESET_MENU = 225,
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "IDS_CycleAudioZone")]
        [DefaultValue(Level.NEXT)]
        [DisplayInterfaceConstraint(Interfaces.AURUS_OLED,Interfaces.AURUS_OLED_PLUS)]
        [FunctionConstraint(Functions.LCD)]
        [Description("Cycle over audio zones")]
        CYCLE_AUDIO_ZONE = 226,
        /// <summary>
        /// 227 to 229 cycle within the active sensor or audio zone. Each is LCD-only, carries
        /// [Default] and asks for its address list.
        /// </summary>
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "IDS_CycleSensorPreset")]
        [Default]
        [DefaultValue(Level.NEXT)]
        [AdditionalPropertieForAction(AdditionalProperties = AdditionalProperties.SensorAddressList)]
        [DisplayInterfaceConstraint(Interfaces.AURUS_OLED, Interfaces.AURUS_OLED_PLUS, Interfaces.AURUS_4_TEMP, Interfaces.AURUS_6_TEMP)]
        [FunctionConstraint(Functions.LCD)]
        [Description("Cycle sensor preset")]
        CYCLE_ACTIVE_SENSOR_PRESET = 227,
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "IDS_CycleAudioZoneSource")]
        [Default]
        [DefaultValue(Level.NEXT)]
        [AdditionalPropertieForAction(AdditionalProperties = AdditionalProperties.AudioAddressList)]
        [DisplayInterfaceConstraint(Interfaces.AURUS_OLED, Interfaces.AURUS_OLED_PLUS)]
        [FunctionConstraint(Functions.LCD)]
        [Description("Cycle over the sources of the active audio zone")]
        CYCLE_ACTIVE_AUDIO_ZONE_SOURCE = 228,
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "IDS_CycleAudioPreset")]
        [Default]
        [DefaultValue(Level.NEXT)]
        [AdditionalPropertieForAction(AdditionalProperties = AdditionalProperties.AudioAddressList)]
        [DisplayInterfaceConstraint(Interfaces.AURUS_OLED, Interfaces.AURUS_OLED_PLUS)]
        [FunctionConstraint(Functions.LCD)]
        [Description("Cycle over the presets of the active audio zone")]
        CYCLE_ACTIVE_AUDIO_ZONE_AUDIO_PRESET = 229,
        /// <summary>
        /// 234 is the release code: each member here has InputSourceConstraint(Release). They split
        /// by function into transparent and sensor, dimmers and colour lights, audio zone, LCD
        /// audio, motion and CLC, and motors. Stop is an alias.
        /// </summary>
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "STOP")]
        [InputSourceConstraint(InputSource.Release)]
        [ParentFunctionConstraint(Functions.IINTERF, Functions.TPKEY, Functions.DIGITAL_INPUT)]
        [SensorControlTypeConstraint(SensorControlType.CONTROLLED)]
        [FunctionConstraint(Functions.TRANS, Functions.SENSOR)]
        STOP = 234,
        /// <summary>
        /// DIMSTOP, DIMUPDOWN, DIMUP and DIMDOWN list the same seven functions and are all
        /// Dimmable. A continuous dim started on 16, 18 or 19 therefore has a release code at 234
        /// for the same functions.
        /// </summary>
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "IDS_DimStop")]
        [InputSourceConstraint(InputSource.Release)]
        [ParentFunctionConstraint(Functions.IINTERF, Functions.TPKEY, Functions.DIGITAL_INPUT)]
        [SupportedOperations(DeviceSupportedOperationsType.Dimmable)]
        [FunctionConstraint(Functions.DIM, Functions.DIM_GROUP, Functions.RGB, Functions.RGBGROUP, Functions.TW, Functions.TWGROUP, Functions.LMD)]
        DIMSTOP = 234,
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "IDS_VolumeStop")]
        [InputSourceConstraint(InputSource.Release)]
        [ParentFunctionConstraint(Functions.IINTERF, Functions.TPKEY, Functions.DIGITAL_INPUT)]
        [DisplayInterfaceConstraint(Interfaces.AURUS_OLED, Interfaces.AURUS_OLED_PLUS)]
        [FunctionConstraint(Functions.AUDZONE)]
        AUDIOSTOP = 234,
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "IDS_VolumeStop")]
        [InputSourceConstraint(InputSource.Release)]
        [AdditionalPropertieForAction(AdditionalProperties=AdditionalProperties.AudioAddressList)]
        [ParentFunctionConstraint(Functions.IINTERF, Functions.TPKEY, Functions.DIGITAL_INPUT)]
        [DisplayInterfaceConstraint(Interfaces.AURUS_OLED, Interfaces.AURUS_OLED_PLUS)]
        [FunctionConstraint(Functions.LCD)]
        AUDIOSTOP_ACTIVE_AUDIO_ZONE = 234,
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "IDS_MotionStop")]
        [InputSourceConstraint(InputSource.Release)]
        [ParentFunctionConstraint(Functions.IINTERF, Functions.TPKEY, Functions.DIGITAL_INPUT)]
        [FunctionConstraint(Functions.CLC, Functions.MOTION)]
        STOP_MOTION = 234,
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "IDS_MotionStop")]
        [InputSourceConstraint(InputSource.Release)]
        [ParentFunctionConstraint(Functions.IINTERF, Functions.TPKEY, Functions.DIGITAL_INPUT)]
        [FunctionConstraint(Functions.MOTOR,Functions.MOTORGROUP)]
        STOP_MOTOR=234,
        /// <summary>
        /// 16 is the press code: its members take InputSource.Start and split by function much as
        /// the 234 release codes do. AUD_ZONE_UP is 16 too.
        /// </summary>
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "START")]
        [InputSourceConstraint(InputSource.Start)]
        [ParentFunctionConstraint(Functions.IINTERF, Functions.TPKEY, Functions.DIGITAL_INPUT)]
        [FunctionConstraint(Functions.TRANS)]
        START = 16,
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "IDS_MotionStart")]
        [InputSourceConstraint(InputSource.Start)]
        [ParentFunctionConstraint(Functions.IINTERF, Functions.TPKEY, Functions.DIGITAL_INPUT)]
        [FunctionConstraint(Functions.CLC, Functions.MOTION)]
        [Description("Start motion detected")]
        START_MOTION = 16,
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "IDS_DimUpDown")]
        [InputSourceConstraint(InputSource.Start)]
        [ParentFunctionConstraint(Functions.IINTERF, Functions.TPKEY, Functions.DIGITAL_INPUT)]
        [SupportedOperations(DeviceSupportedOperationsType.Dimmable)]
        [FunctionConstraint(Functions.DIM, Functions.DIM_GROUP, Functions.RGB, Functions.RGBGROUP, Functions.TW, Functions.TWGROUP, Functions.LMD)]
        [Description("Continuous Dimming")]
        DIMUPDOWN=16,
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "IDS_VolumeUpDown")]
        [InputSourceConstraint(InputSource.Start)]
        [ParentFunctionConstraint(Functions.IINTERF, Functions.TPKEY, Functions.DIGITAL_INPUT)]
        [FunctionConstraint(Functions.AUDZONE)]
        [Description("Continuous volume")]
        AUDIO_VOLUME_CONTINUES_UPDOWN = 16,
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "IDS_AudioZoneVolumeUpDown")]
        [AdditionalPropertieForAction(AdditionalProperties = AdditionalProperties.AudioAddressList)]
        [InputSourceConstraint(InputSource.Start)]
        [ParentFunctionConstraint(Functions.IINTERF, Functions.TPKEY, Functions.DIGITAL_INPUT)]
        [DisplayInterfaceConstraint(Interfaces.AURUS_OLED, Interfaces.AURUS_OLED_PLUS)]
        [FunctionConstraint(Functions.LCD)]
        [Description("Continuous volume")]
        AUDIO_VOLUME_CONTINUES_UPDOWN_ACTIVE_AUDIO_ZONE = 16,
        /// <summary>
        /// The continuous motor codes 16, 18 and 19 ask for MotorRunType, defaulting to
        /// MotorRunType.Normal. Only the start/stop form lists START_STOP motors.
        /// </summary>
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "CONT_START_STOP")]
        [InputSourceConstraint(InputSource.Start)]
        [AdditionalPropertieForAction(AdditionalProperties = AdditionalProperties.MotorRunType)]
        [DefaultAdditionalPropertieValue(AdditionalProperties.MotorRunType,MotorRunType.Normal)]
        [ParentFunctionConstraint(Functions.IINTERF, Functions.TPKEY, Functions.DIGITAL_INPUT)]
        [MotorTypeConstraint(MotorFunctionTypes.SLET_BUS_MOTOR, MotorFunctionTypes.BUS_MOTOR, MotorFunctionTypes.START_STOP, MotorFunctionTypes.POWER_AND_DIRECTION, MotorFunctionTypes.UP_DOWN, MotorFunctionTypes.UP_DOWN_STOP)]
        [FunctionConstraint(Functions.MOTOR, Functions.MOTORGROUP)]
        MOTOR_CONTINUOUS_START_STOP=16,
        /// <summary>
        /// Boost for ventilation engines, defaulting to VentilationState.HIGH. Its parents include
        /// MOTION, which the other 16 codes do not list.
        /// </summary>
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "IDS_SetBoost")]
        [DefaultValue(VentilationState.HIGH)]
        [InputSourceConstraint(InputSource.Start)]
        [ParentFunctionConstraint(Functions.MOTION,Functions.IINTERFACES,Functions.DIGITAL_INPUT,Functions.TPKEY)]
        [FunctionConstraint(Functions.VENTILATION_CONTROL)]
        [Description("Boost")]
        BOOST_MODE_ENGINE = 16,
        /// <summary>
        /// 18 and 19 are the directional press codes. START_UP and START_DOWN carry no attributes,
        /// while the dimmer, audio, LCD audio and motor forms do. AUD_EXTRA1 and AUD_EXTRA2 are
        /// also 18 and 19. DIM_UP, DIM_DOWN, Level_Confort_On and Level_Confort_Off alias the
        /// dimmer and motor forms.
        /// </summary>
        START_UP = 18,
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "IDS_DimUp")]
        [InputSourceConstraint(InputSource.Start)]
        [ParentFunctionConstraint(Functions.IINTERF, Functions.TPKEY, Functions.DIGITAL_INPUT)]
        [SupportedOperations(DeviceSupportedOperationsType.Dimmable)]
        [FunctionConstraint(Functions.DIM, Functions.DIM_GROUP, Functions.RGB, Functions.RGBGROUP, Functions.TW, Functions.TWGROUP, Functions.LMD)]
        [Description("Continuous Dimming up")]
        DIMUP =18,
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "IDS_VolumeUp")]
        [InputSourceConstraint(InputSource.Start)]
        [ParentFunctionConstraint(Functions.IINTERF, Functions.TPKEY, Functions.DIGITAL_INPUT)]
        [FunctionConstraint(Functions.AUDZONE)]
        [Description("Continuous Changing volume up")]
        AUDIO_VOLUME_CONTINUES_UP=18,
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "IDS_AudioZoneVolumeUp")]
        [AdditionalPropertieForAction(AdditionalProperties = AdditionalProperties.AudioAddressList)]
        [InputSourceConstraint(InputSource.Start)]
        [ParentFunctionConstraint(Functions.IINTERF, Functions.TPKEY, Functions.DIGITAL_INPUT)]
        [DisplayInterfaceConstraint(Interfaces.AURUS_OLED, Interfaces.AURUS_OLED_PLUS)]
        [FunctionConstraint(Functions.LCD)]
        [Description("OLED Display Continuous Changing volume up")]
        AUDIO_VOLUME_CONTINUES_UP_ACTIVE_AUDIO_ZONE = 18,
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "MOTOR_GO_TOWARDS_CONT")]
        [InputSourceConstraint(InputSource.Start)]
        [AdditionalPropertieForAction(AdditionalProperties = AdditionalProperties.MotorRunType)]
        [DefaultAdditionalPropertieValue(AdditionalProperties.MotorRunType,MotorRunType.Normal)]
        [ParentFunctionConstraint(Functions.IINTERF, Functions.TPKEY, Functions.DIGITAL_INPUT)]
        [MotorTypeConstraint(MotorFunctionTypes.SLET_BUS_MOTOR, MotorFunctionTypes.BUS_MOTOR, MotorFunctionTypes.POWER_AND_DIRECTION, MotorFunctionTypes.UP_DOWN, MotorFunctionTypes.UP_DOWN_STOP)]
        [FunctionConstraint(Functions.MOTOR, Functions.MOTORGROUP)]
        MOTOR_CONTINUOUS_UP_STOP=18,
        START_DOWN = 19,
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "IDS_DimDown")]
        [InputSourceConstraint(InputSource.Start)]
        [ParentFunctionConstraint(Functions.IINTERF, Functions.TPKEY, Functions.DIGITAL_INPUT)]
        [SupportedOperations(DeviceSupportedOperationsType.Dimmable)]
        [FunctionConstraint(Functions.DIM, Functions.DIM_GROUP, Functions.RGB, Functions.RGBGROUP, Functions.TW, Functions.TWGROUP, Functions.LMD)]
        [Description("Continuous Dimming down")]
        DIMDOWN =19,
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "IDS_VolumeDown")]
        [InputSourceConstraint(InputSource.Start)]
        [ParentFunctionConstraint(Functions.IINTERF, Functions.TPKEY, Functions.DIGITAL_INPUT)]
        [FunctionConstraint(Functions.AUDZONE)]
        [Description("Continuous Changing volume down")]
        AUDIO_VOLUME_CONTINUES_DOWN=19,
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "IDS_AudioZoneVolumeDown")]
        [AdditionalPropertieForAction(AdditionalProperties = AdditionalProperties.AudioAddressList)]
        [InputSourceConstraint(InputSource.Start)]
        [ParentFunctionConstraint(Functions.IINTERF, Functions.TPKEY, Functions.DIGITAL_INPUT)]
        [DisplayInterfaceConstraint(Interfaces.AURUS_OLED, Interfaces.AURUS_OLED_PLUS)]
        [FunctionConstraint(Functions.LCD)]
        [Description("OLED Continuous Changing volume down")]
        AUDIO_VOLUME_CONTINUES_DOWN_ACTIVE_AUDIO_ZONE=19,
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "MOTOR_GO_TOWARDS_CONT")]
        [InputSourceConstraint(InputSource.Start)]
        [AdditionalPropertieForAction(AdditionalProperties = AdditionalProperties.MotorRunType)]
        [DefaultAdditionalPropertieValue(AdditionalProperties.MotorRunType, MotorRunType.Normal)]
        [ParentFunctionConstraint(Functions.IINTERF, Functions.TPKEY, Functions.DIGITAL_INPUT)]
        [MotorTypeConstraint(MotorFunctionTypes.SLET_BUS_MOTOR, MotorFunctionTypes.BUS_MOTOR, MotorFunctionTypes.POWER_AND_DIRECTION, MotorFunctionTypes.UP_DOWN, MotorFunctionTypes.UP_DOWN_STOP)]
        [FunctionConstraint(Functions.MOTOR, Functions.MOTORGROUP)]
        MOTOR_CONTINUOUS_DOWN_STOP = 19,
        /// <summary>
        /// 51 is the details code. Each form is limited by InterfaceConstraint to one interface,
        /// and to interface or touch-panel-key parents with no digital input. It splits by function
        /// into tunable white, RGB, regime (address "CustomRegime" only), sensor and audio.
        /// </summary>
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "TW_Details")]
        [ParentFunctionConstraint(Functions.IINTERF, Functions.TPKEY)]
        [InterfaceConstraint(Interfaces.AURUS_TFT)]
        [FunctionConstraint(Functions.TW, Functions.TWGROUP)]
        TW_DETAILS=51,
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "RGB_Details")]
        [ParentFunctionConstraint(Functions.IINTERF, Functions.TPKEY)]
        [InterfaceConstraint(Interfaces.AURUS_TFT)]
        [FunctionConstraint(Functions.RGB, Functions.RGBGROUP)]
        RGB_DETAILS=51,

        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "R_SHOW_CLOCK")]
        [ParentFunctionConstraint(Functions.IINTERF, Functions.TPKEY)]
        [InterfaceConstraint(Interfaces.AURUS_TFT)]
        [FunctionConstraint(Functions.REGIME)]
        [AdressConstraint("CustomRegime")]
        REGIME_SHOWCLOCK=51,
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "SENS_Details")]
        [ParentFunctionConstraint(Functions.IINTERF, Functions.TPKEY)]
        [InterfaceConstraint(Interfaces.AURUS_TFT)]
        [FunctionConstraint(Functions.SENSOR)]
        SENS_DETAILS = 51,

        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "AUDIO_Details")]
        [ParentFunctionConstraint(Functions.IINTERF, Functions.TPKEY)]
        [InterfaceConstraint(Interfaces.AURUS_TFT)]
        [FunctionConstraint(Functions.AUDZONE)]
        AUDIO_DETAILS=51,

        /// <summary>
        /// Two float targets share 87 and are told apart only by FunctionConstraint: SENSOR here
        /// with default 293.0f, and CLC below with default 58.57f. The f suffix makes each a float
        /// constant. STORE_NORMAL_LEVEL, SetCLCLuxValue and fncSetLuxLevel go through these two.
        /// </summary>
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "TEMPMANUAL_TARGET")]
        [SensorControlTypeConstraint(SensorControlType.CONTROLLED)]
        [SensorTypeConstraint(Sensors.AIRZ, Sensors.IPSensor, Sensors.TEMP, Sensors.UnderFloor, Sensors.Modbus, Sensors.IR_COOKIE, Sensors.PT100)]
        [FunctionConstraint(Functions.SENSOR)]
        [DefaultValue(293.0f)]
        [Description("Set target and activate manual preset")]
        TARGET_MANUAL_TEMPERATURE = 87,

        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "IDS_CLCTarget")] 
        [FunctionConstraint(Functions.CLC)]
        [DefaultValue(58.57f)]
        [Description("Set target for clc (lux)")]
        TARGET_CLC_LIGHT = 87,

        /// <summary>
        /// 242 is the trigger code for messages and e-mail, ventilation engines, motion, CLC
        /// motion, buzzers and the action timer service. ALARM, Enable and BuzzerVolumeChange are
        /// aliases. The ventilation, motion and CLC forms accept Pulse or Undifined as input
        /// source.
        /// </summary>
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "TRIGGER")]
        [Default]
        [FunctionConstraint(Functions.MESSAGE, Functions.EMAIL)]
        TRIGGER = 242,
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "IDS_TriggerVentilation")]
        [DefaultValue(VentilationState.HIGH)]
        [InputSourceConstraint(InputSource.Pulse,InputSource.Undifined)]
        [FunctionConstraint(Functions.VENTILATION_CONTROL)]
        TRIGGER_VENTILATION = 242,
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "IDS_TriggerMotion")]
        [Default(1)]
        [InputSourceConstraint(InputSource.Pulse,InputSource.Undifined)]
        [FunctionConstraint(Functions.MOTION)]
        TRIGGER_MOTION=242,
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "IDS_TriggerMotion")]
        [InputSourceConstraint(InputSource.Pulse, InputSource.Undifined)]
        [FunctionConstraint(Functions.CLC)]
        TRIGGER_CLC_MOTION = 242,
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "IDS_TriggerBuzzer")]
        [Default(1)]
        [FunctionConstraint(Functions.TPBEEP)]
        TRIGGER_BUZZER=242,
        /// <summary>
        /// The third member keyed to the timer service address string, alongside
        /// TOGGLE_STATE_SYSTEM and SET_STATE_SYSTEM.
        /// </summary>
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "RESETTIMER")]
        [Default(1)]
        [AdressConstraint("ActionTimerService")]
        [FunctionConstraint(Functions.SERVICE)]
        TRIGGER_RESET_ACTION_TIMER=242,
        /// <summary>
        /// 243, for a second SERVICE address named by a string of its own.
        /// </summary>
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "IDS_EmailPorta")]
        [AdressConstraint("PortaEmailService")]
        [FunctionConstraint(Functions.SERVICE)]
        TRIGGER_EMAIL_PORTA_LOG = 243,
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "SHUFFLE")]
        [FunctionConstraint(Functions.AUDZONE)]
        SHUFFLE = 244,
        /// <summary>
        /// ACT_ACCESS_USE is written as this member. Its parents include logic and mood functions
        /// next to the interfaces.
        /// </summary>
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "IDS_MockAccessControl")]
        [Default(1)]
        [ParentFunctionConstraint(Functions.IINTERF, Functions.TPKEY, Functions.DIGITAL_INPUT, Functions.LMD,Functions.PROCES,Functions.IFELSE,Functions.TLM,Functions.GMD)]
        [FunctionConstraint(Functions.ACCESS_CONTROL)]
        MOCK_ACCESS_CONTROL = 247,
        /// <summary>
        /// 248 to 255 fill the top of the byte range: AUTO_DISPLAY_ON 248, INTERFACE_OUTPUT 249,
        /// POWER_OFF 250, TRIM_DATA 251, CRON_OUTPUT 252, ANY 253, UNCOUPLED 254 and ON 255. All
        /// eight still fit in a byte.
        /// </summary>
        AUTO_DISPLAY_ON = 248,
        INTERFACE_OUTPUT = 249,
        /// <summary>
        /// POWER_OFF applies to EXHAUST functions under GMD parents. AUDIO_ZONE_POWER_OFF gives the
        /// same 250 an AUDZONE constraint, and PowerOff is a plain alias.
        /// </summary>
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "IDS_PowerOff")]
        [FunctionConstraint(Functions.EXHAUST)]
        [ParentFunctionConstraint(Functions.GMD)]
        POWER_OFF = 250,
        /// <summary>
        /// TRIM_DATA has a FunctionConstraint but no ResourceLocation.
        /// </summary>
        [FunctionConstraint(Functions.SENSOR, Functions.CHARTS)]
        TRIM_DATA = 251,
        CRON_OUTPUT = 252,
        ANY = 253,
        UNCOUPLED = 254,
        SEND_MESSAGE_TO_ADDRESSABLE_DISPLAY = 131,
        SEND_EMAIL_TO_SECURE_SERVER = 132,

        /// <summary>
        /// Actions that the project readers, the regime provider and TTFncSet name. Each takes a
        /// number that no other member uses, so a comparison with one of them never matches
        /// another action.
        /// </summary>
        NONE = 133,
        /// <summary>
        /// AUTO to PRESS_REGIME (134 to 139) are REGIME actions whose ResourceLocation key repeats
        /// the member name.
        /// </summary>
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "AUTO")]
        [FunctionConstraint(Functions.REGIME)]
        AUTO = 134,
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "AUTO_ONE_BTN")]
        [FunctionConstraint(Functions.REGIME)]
        AUTO_ONE_BTN = 135,
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "DAY_REGIME")]
        [FunctionConstraint(Functions.REGIME)]
        DAY_REGIME = 136,
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "WEND_REGIME")]
        [FunctionConstraint(Functions.REGIME)]
        WEND_REGIME = 137,
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "WEND_REGIME2")]
        [FunctionConstraint(Functions.REGIME)]
        WEND_REGIME2 = 138,
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "PRESS_REGIME")]
        [FunctionConstraint(Functions.REGIME)]
        PRESS_REGIME = 139,
        WASHING_MACHINE_START = 140,
        DRYING_MACHINE_START = 141,
        STORE_NORMAL_LEVEL = TARGET_MANUAL_TEMPERATURE, // the readers' float target (sensor temperature, CLC lux)
        MIXED_MODE = 143,
        MISCELLANEOUSS = 144,
        MISCELLANEOUSS2 = 145,
        FADE = 146,
        GUI_SHOW_TABLE_ON_EXTERNAL_UNIT = 147,
        GUI_SHOW_TABLE_ON_EXTERNAL_UNIT2 = 148,

        /// <summary>
        /// Amplifier zone actions that SerialTypeAmplifier names and no other member stands for,
        /// each on a number of its own.
        /// </summary>
        SELECT_AMP_INPUT = 149,
        SELECT_AMP_PROGRAM = 150,
        AMP_WAKEUP = 151,
        AMP_SELECT_PSL1 = 152,
        AMP_SELECT_PSL2 = 153,
        AMP_SELECT_PSL3 = 154,
        ALL_ZONES_OFF = 155,

        /// <summary>
        /// Older or differently spelled names that callers use for other members of this enum; each
        /// carries the value of the member it names.
        /// </summary>
        GOTOPAGE = GOTO_PAGE,
        /// <summary>
        /// Each alias resolves at compile time to its target's number, even when the target is
        /// declared later; MUTE, Geen_Actie, Invalid, NoAction and PRESET0 all point further down.
        /// An alias and its target are therefore the same value, and Enum.GetName returns only one
        /// of the two names.
        /// </summary>
        None = NONE,
        Toggle = TOGGLE,
        VideoDoorPhone = VIDEODOORPHONE,
        toggle = TOGGLE,
        ACTION_GOTO_PAGE_DEFAULT = GOTO_PAGE,
        ACTION_NONE = NONE,
        Stop = STOP,
        DIM_DOWN = DIMDOWN,
        Off = OFF,
        On = SET_STATE, // the relay and service providers' set level (Level.ON / OFF)
        OnOff = ONOFF,
        SetColor = SET_RGB_COLOR, // IniWriterFunctionSet: an RGB row's colour, the RGB provider's set colour
        /// <summary>
        /// Mute is 187 and carries the AUDZONE constraint, but attributes belong to a field, not to
        /// its number. Reading them from the MUTE field finds none.
        /// </summary>
        MUTE = Mute,
        DIM_UP = DIMUP,
        Down = MOTOR_DOWN_STOP, // the motor provider's direction actions: "go towards" the motor type's end texts
        GOTO_page = GOTO_PAGE,
        Geen_Actie = GeenActie,
        Invalid = INVALID,
        NoAction = NO_ACTION,
        ON_OFF = ONOFF,
        /// <summary>
        /// PRESETn and Presetn both go to PRESET_n, which is 328 + n: PRESET0 is 328, PRESET9 is
        /// 337 and Preset1 is 329. There is no Preset0 spelling.
        /// </summary>
        PRESET0 = PRESET_0,
        PRESET1 = PRESET_1,
        PRESET2 = PRESET_2,
        PRESET3 = PRESET_3,
        PRESET4 = PRESET_4,
        PRESET5 = PRESET_5,
        PRESET6 = PRESET_6,
        PRESET7 = PRESET_7,
        PRESET8 = PRESET_8,
        PRESET9 = PRESET_9,
        Play = PLAY,
        PowerOff = POWER_OFF,
        Preset1 = PRESET_1,
        Preset2 = PRESET_2,
        Preset3 = PRESET_3,
        Preset4 = PRESET_4,
        Preset5 = PRESET_5,
        Preset6 = PRESET_6,
        Preset7 = PRESET_7,
        Preset8 = PRESET_8,
        Preset9 = PRESET_9,
        Previous = PREVIOUS,
        Recall = RECALL,
        Set = SET,
        SetLevel = SET_LEVEL,
        SetPower = SET_POWER,
        Start = START,
        UNDEFINED = Undefined,
        Up = MOTOR_UP_STOP, // see Down
        /// <summary>
        /// Up_Down takes MOTOR_UP_DOWN's 55 but carries its own attributes, while MOTOR_UP_DOWN
        /// itself has none. Reading attributes from the field named MOTOR_UP_DOWN therefore finds
        /// nothing.
        /// </summary>
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "Up_Down")]
        [FunctionConstraint(Functions.MOTOR, Functions.MOTORGROUP)]
        Up_Down = MOTOR_UP_DOWN, // the motor provider's up/down, with Level.MOTOR_UP_DOWN as its value

        /// <summary>
        /// Names used by part 002 whose number no file gives: each takes a number no other member
        /// without a FunctionConstraint uses (an action of one function may share it).
        /// </summary>
        ALL = SEND_CURRENT_HEATING_TEMP_SELECTED_ON_CHANNEL, // FormClock: a new clock in a thermostat zone, a zone clock from the start
        /// <summary>
        /// APP_501 to APP_601 (170 to 172) share their numbers with LCD and AUDZONE members such as
        /// BACKGROUND_SELECT and PowerOn, which carry FunctionConstraint.
        /// </summary>
        APP_501 = 170,
        APP_502 = 171,
        APP_601 = 172,
        A_GOTO_PROSOFT_GUI_PAGE = 173,
        A_GRAPH = 174,
        A_OPEN_EXTERN_PROGRAM = 175,
        A_OPEN_URL = 176,
        A_VIDEO_DOORPHONE = 177,
        A_WEBCAMIMAGE = 178,
        AudioPlayStream = 179,
        CALCULATION = 180,
        DoorPhoneQueryImage = 181,
        GRAPH = 182,
        GalaxyActEvent = 183,
        GeenActie = 184,
        LONGPRESS_START = 185,
        Microphone = 186,
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "MUTE")]
        [FunctionConstraint(Functions.AUDZONE)]
        Mute = 187,
        Nothing = 188,
        PRESS_AND_RELEASE = 189,
        SENSOR_UDMI = 190,
        STANDARD_ACTION_DOOR_BELL = 191,
        STANDARD_ACTION_LOGIC_INPUT = 192,
        STANDARD_ACTION_ON_ON = 193,
        STANDARD_ACTION_ROOM_SELECT = 194,
        Store = 195,
        Switch_Level = SET, // FormGMD: the level a general mood sets each output to, asked of the dimmer and tunable-white providers
        Temp = 197,
        Thermostat_pXX_ChangeSetpoint = TSensorData, // TIMESOFT_ThermostatClockPanel: the sensor's preset, its level the Presets value (1 day, 2 standby, 3 night)
        Undefined = 199,
        VIDEODOORPHONE = 200,
        ZeroCrossToggle = 201,
        wv = 202,

        /// <summary>
        /// Names used by part 007 whose number no file gives: each takes a number no other member
        /// without a FunctionConstraint uses (an action of one function may share it).
        /// </summary>
        ACTION_GENERIC_FUNCTION = 203,
        /// <summary>
        /// 203 to 206 line up with SENSOR members (TSensorMaxWS 203, TSensorAlarm 204,
        /// TSensorLightSens 205, TSensorAirQuality 206), and Open's 209 lines up with
        /// StateChangeGroupRegime. Those members carry FunctionConstraint.
        /// </summary>
        ACTION_GOTO_MAIN_PAGE = 204,
        ACTION_GOTO_PREV_PAGE = 205,
        ClockClient = 206,
        Close = 207,
        Execute_Basic_Adres = 208,
        Open = 209,
        /// <summary>
        /// 214 and 215 follow the step and target codes 210 to 213.
        /// </summary>
        SetMotorDirection = 214,
        SetPos = 215,

        /// <summary>
        /// Names used by part 009 whose number no file gives: each takes a number no other member
        /// without a FunctionConstraint uses (an action of one function may share it).
        /// </summary>
        MLocalDown = 216,
        /// <summary>
        /// These fill gaps among the codes from 216 to 245. MModeComfort takes 219, next to
        /// IP_VIDEO_DOORPHONE's 218. MModeEco to MModeNV take 230 to 233, after the cycle codes at
        /// 220 to 229. ThermostWWDeg takes 245, after SHUFFLE (244).
        /// </summary>
        MLocalUp = 217,
        MModeComfort = 219,
        MModeEco = 230,
        MModeNE = 231,
        MModeNK = 232,
        MModeNV = 233,
        MModeOccupation = 235,
        MModeStandby = 236,
        RelLocalDown = 238,
        RelLocalUp = 239,
        ThermostFreezeDeg = 240,
        ThermostNightDeg = 241,
        ThermostWWDeg = 245,

        /// <summary>
        /// Names used by part 013 whose number no file gives: each takes a number no other member
        /// without a FunctionConstraint uses (an action of one function may share it).
        /// </summary>
        Add = 246,
        Alert = 256,
        Click = 257,
        CyladexRegimeGoto = 258,
        /// <summary>
        /// DATCENTRALET and HVACMETHOD_SET take 14 and 15, between ACTIONS_SPEED_SET (13) and the
        /// 16 press codes.
        /// </summary>
        DATCENTRALET = 14,
        DIM = 156,
        DIM_CONSTANT_DOWN = 157,
        DIM_STEP_DOWN = 259,
        HVACMETHODFANCOIL_SET = 260,
        HVACMETHODFANCOIL_SET_OK = 261,
        HVACMETHOD_SET = 15,
        INFRA_MULTI = 262,
        LEVEL = DIMLVL, // DimmerActionProvider's set level (0 to 101), with DIMLVL's fade-in and fade-out
        MEMORY_CALL = 263,
        MOOD_SET = 264,
        MOTOR_CHANGE_DIR = 265,
        MULTI_FIRST_PAGE = 266,
        MULTI_GOTO = A_GOTO_PROSOFT_GUI_PAGE, // the item editor's "Go to page" action, which the GUI reader gives a page jump
        MULTI_PREVIOUS_PAGE = 268,
        NOVOTRANSCEIVER_Settings_Temp_add = 269,
        /// <summary>
        /// OVERRIDE_STATUS takes 59, between SET_AUDIO_EXTRA_CODE (58) and SET_LAST (60).
        /// OVERRIDE_TOGGLE, THERMOSTAT_SET to THERMOSTAT_SET_OK_2 and the two vacation codes fill
        /// 125 to 130.
        /// </summary>
        OVERRIDE_STATUS = 59,
        OVERRIDE_TOGGLE = 125,
        Presetmenusense = 270,
        RECALL = 271,
        RECALL_UP = 272,
        Radio12 = 273,
        SIMPLE = 274,
        SIMPLE_MACRO_BURST = 275,
        SelectATrackViaSource = 276,
        SelectAddressForChain = 277,
        SelectSrcForATrackAndPlaylist = 278,
        SelectTrackInASourcePlayList = 279,
        SetAudioTrackViaSource = 280,
        SetCLCLuxValue = TARGET_CLC_LIGHT, // the writers' float target (CLC lux, sensor temperature)
        SetDisplaySlideShowFunctionSets = 282,
        SetPowerControlPowerRange = 283,
        SetSmartBatteryPowerRange = 284,
        SetSolarPanelPowerRange = 285,
        ShowColorFunction = 286,
        ShowHumidityFunction = 287,
        ShowTempertureFunction = 288,
        Snapshot = 159,
        Status = TOGGLE_STATE, // the relay and service providers' toggle, with Level.TOGGLE_STATE as its value
        THERMOSTAT_SET = 126,
        THERMOSTAT_SET_OK = 127,
        THERMOSTAT_SET_OK_2 = 128,
        UNO_IO_STA = 290,
        UNTIMERLEVEL = 291,
        UP_DOWN = 292,
        VACATIONCOOLING = 129,
        VACATIONHEATING = 130,

        /// <summary>
        /// Names used by part 014 whose number no file gives: each takes a number no other member
        /// without a FunctionConstraint uses (an action of one function may share it).
        /// </summary>
        ALL_AMP_SELECT_SRC1 = 293,
        /// <summary>
        /// ALL_AMP_SELECT_SRCn is 292 + n, from SRC1 at 293 to SRC8 at 300.
        /// </summary>
        ALL_AMP_SELECT_SRC2 = 294,
        ALL_AMP_SELECT_SRC3 = 295,
        ALL_AMP_SELECT_SRC4 = 296,
        ALL_AMP_SELECT_SRC5 = 297,
        ALL_AMP_SELECT_SRC6 = 298,
        ALL_AMP_SELECT_SRC7 = 299,
        ALL_AMP_SELECT_SRC8 = 300,
        ALL_AMP_STANDBY = 301,
        ALL_AMP_WAKEUP = 302,
        AMP_MUTE = 303,
        AMP_STANDBY = 304,
        AMP_VOLUME_DOWN = 305,
        AMP_VOLUME_SET = 306,
        AMP_VOLUME_UP = 307,
        /// <summary>
        /// The numbers here follow the alphabetical order of the names, not the digit: COMMV4_USR1
        /// is 308, USR10 is 309, USR2 is 310, and so on up to USR9 at 317. EXTRA_FUNCTION1 to
        /// EXTRA_FUNCTION10 below do the same from 318, with EXTRA_FUNCTION10 at 319.
        /// </summary>
        COMMV4_USR1 = 308,
        COMMV4_USR10 = 309,
        COMMV4_USR2 = 310,
        COMMV4_USR3 = 311,
        COMMV4_USR4 = 312,
        COMMV4_USR5 = 313,
        COMMV4_USR6 = 314,
        COMMV4_USR7 = 315,
        COMMV4_USR8 = 316,
        COMMV4_USR9 = 317,
        EXTRA_FUNCTION1 = 318,
        EXTRA_FUNCTION10 = 319,
        EXTRA_FUNCTION2 = 320,
        EXTRA_FUNCTION3 = 321,
        EXTRA_FUNCTION4 = 322,
        EXTRA_FUNCTION5 = 323,
        EXTRA_FUNCTION6 = 324,
        EXTRA_FUNCTION7 = 325,
        EXTRA_FUNCTION8 = 326,
        EXTRA_FUNCTION9 = 327,
        /// <summary>
        /// PRESET_n is 328 + n and PRESET_NRn is 340 + n, both in digit order.
        /// </summary>
        PRESET_0 = 328,
        PRESET_1 = 329,
        PRESET_2 = 330,
        PRESET_3 = 331,
        PRESET_4 = 332,
        PRESET_5 = 333,
        PRESET_6 = 334,
        PRESET_7 = 335,
        PRESET_8 = 336,
        PRESET_9 = 337,
        PRESET_DOWN = 338,
        PRESET_DOWNDATE = 339,
        PRESET_NR0 = 340,
        PRESET_NR1 = 341,
        PRESET_NR2 = 342,
        PRESET_NR3 = 343,
        PRESET_NR4 = 344,
        PRESET_NR5 = 345,
        PRESET_NR6 = 346,
        PRESET_NR7 = 347,
        PRESET_NR8 = 348,
        PRESET_NR9 = 349,
        PRESET_STOP = 350,
        PRESET_UP = 351,
        PRESET_UPDATE = 352,
        SET_SOURCE_PLAY = 353,
        SET_SOURCE_STOP = 354,
        /// <summary>
        /// SRCn is 354 + n, so SRC8 is 362.
        /// </summary>
        SRC1 = 355,
        SRC2 = 356,
        SRC3 = 357,
        SRC4 = 358,
        SRC5 = 359,
        SRC6 = 360,
        SRC7 = 361,
        SRC8 = 362,
        SYSTEM_OFF = 363,
        SYSTEM_ON = 364,
        TUNER_BAND = 365,
        VOLUME_DOWN = 366,
        VOLUME_DOWN_START = 367,
        VOLUME_DOWN_STOP = 368,
        VOLUME_UP = 369,
        VOLUME_UP_START = 370,
        VOLUME_UP_STOP = 371,

        /// <summary>
        /// Names used by part 011 whose number no file gives: each takes a number no other member
        /// without a FunctionConstraint uses (an action of one function may share it).
        /// </summary>
        ACCESS_CONTROL_READ_RFID_BUS = 372,
        /// <summary>
        /// The LCD members ACTION_CALL_MATRIX to SHUTDOWN_SYSTEM take 160 to 177 in alphabetical
        /// order of their names. 160 is also BassGain (AUDZONE), FanOff (FAN), GetDimmerLvl (DIM),
        /// fncAllLevelsOff (CLC) and others. For a given function, only the FunctionConstraint on
        /// each field tells which action a stored 160 stands for.
        /// </summary>
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "ACTION_CALL_MATRIX")]
        [FunctionConstraint(Functions.LCD)]
        ACTION_CALL_MATRIX = 160,
        ACTION_SENSOR_BLIND = 374,
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "ACTION_VECTOR")]
        [FunctionConstraint(Functions.LCD)]
        ACTION_VECTOR = 161,
        ACT_ACCESS_USE = MOCK_ACCESS_CONTROL, // the access control provider's use of an access code
        ACT_ACM = 377,
        ACT_CLOCKLINE = 378,
        ACT_COMMAND = 379,
        ACT_SCEN_SAVE = 380,
        ACT_SET = 381,
        ACT_SETTINGS = 382,
        ACT_TOP_ACTION_MODE_NEW_SEQUENCE_FUNCTION = 383,
        ALARM = TRIGGER, // the e-mail provider's send with a priority
        ALIGN_FOR_BLIND = 385,
        ALL_SCROLLING = 386,
        ALL_SCROLLING_STOP = 387,
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "ANIMATION_ADVANCED")]
        [FunctionConstraint(Functions.LCD)]
        ANIMATION_ADVANCED = 162,
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "ANIMATION_DOWN")]
        [FunctionConstraint(Functions.LCD)]
        ANIMATION_DOWN = 163,
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "ANIMATION_LEFT")]
        [FunctionConstraint(Functions.LCD)]
        ANIMATION_LEFT = 164,
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "ANIMATION_RIGHT")]
        [FunctionConstraint(Functions.LCD)]
        ANIMATION_RIGHT = 165,
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "ANIMATION_STOP_ADVANCED")]
        [FunctionConstraint(Functions.LCD)]
        ANIMATION_STOP_ADVANCED = 166,
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "ANIMATION_UP")]
        [FunctionConstraint(Functions.LCD)]
        ANIMATION_UP = 167,
        AUDIO_EXTRA_VOLUME = 393,
        AUDIO_MODE = 394,
        AUDIO_MUTE_HOLD = 395,
        AUDIO_MUTE_ON = 396,
        AUDIO_PLAY = 397,
        AUDIO_POWER_ON_DELAY = 398,
        AUDIO_REMOVE_ERRORBAR = 399,
        AUDIO_SOURCE = 400,
        AUTO_ON_FUNCTION_SET = 401,
        AVLOCALAUX = 402,
        AVLOCALCD = 403,
        AVLOCALFM = 404,
        AVLOCALMD = 405,
        AVLOCALSOURCE6 = 406,
        AVLOCALSOURCE7 = 407,
        AVLOCALSOURCE8 = 408,
        AVLOCALVIDEO = 409,
        AVMUTE = 410,
        /// <summary>
        /// AVSOURCE6 takes 161 and has no attributes. It shares that number with ACTION_VECTOR,
        /// ChangeOverloadLevel and the other function-specific 161 members.
        /// </summary>
        AVSOURCE6 = 161,
        AVSOURCE7 = 411,
        AVSOURCE8 = 412,
        AVSOURCEAUX = 413,
        AVSOURCECD = 414,
        AVSOURCEFM = 415,
        AVSOURCEMD = 416,
        AVSOURCEOFF = 417,
        AVSOURCESWITCH = 418,
        AVSOURCEVIDEO = 419,
        AVSYNCHRONAUX = 420,
        AVSYNCHRONCD = 421,
        AVSYNCHRONFM = 422,
        AVSYNCHRONMD = 423,
        AVSYNCHRONSOURCE6 = 424,
        AVSYNCHRONSOURCE7 = 425,
        AVSYNCHRONSOURCE8 = 426,
        AVSYNCHRONVIDEO = 427,
        AVVOLUMEDOWN = 428,
        AVVOLUMEUP = 429,
        A_CTC_OLED = 430,
        A_CUSTOM_PT_PL_TRANSPARANT = 431,
        A_CUSTOM_PT_PROG = 432,
        A_CUSTOM_PT_P_TRANSPARANT = 433,
        A_CUSTOM_PT_ROLLER_DOWN = 434,
        A_CUSTOM_PT_ROLLER_UP = 435,
        A_MODE_MEM4_SELECT = 436,
        A_OLED_MENU_BACK = 437,
        A_OLED_MENU_ENTER = 438,
        A_OLED_MENU_MINUS = 439,
        A_SET_NO_PULSE_MODE = 440,
        A_SWITCH_PANEL_JOIN = 441,
        A_TP_OLED = 442,
        A_TP_OLED_DWN = 443,
        A_TP_OLED_UP = 444,
        A_TT6_TEMP_CHANGE_LED_BRIGHTNESS = 445,
        A_TT6_TEMP_CHANGE_TEMPERATURE_DEVICE = 446,
        A_TT6_TEMP_COMFORT_MODE = 447,
        A_TT6_TEMP_ROOM_SETTEMP_DOWN = 448,
        A_TT6_TEMP_ROOM_SETTEMP_UP = 449,
        Action3 = TOGGLE_STATE, // the flag provider's action 3: toggle
        AddEventGroup = TOGGLE_STATE, // the local mood provider's toggle (Level.TOGGLE_STATE)
        /// <summary>
        /// The MOTOR-constrained codes in this range are spread out: Decrement 158, Increment 159,
        /// Alarm_Rf_Toggle 162, Toggle_Block_Level_Confort 169, Level_Confort_Combo_On 180,
        /// Alarm_Rf_Toggle_Combo 181 and Level_Confort_Toggle 196. MOTOR_CLOSE to MOTOR_STOP (163
        /// to 168) carry no motor constraint.
        /// </summary>
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "Alarm_Rf_Toggle")]
        [FunctionConstraint(Functions.MOTOR, Functions.MOTORGROUP)]
        Alarm_Rf_Toggle = 162, // the motor provider's RF alarm toggle
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "Alarm_Rf_Toggle_Combo")]
        [FunctionConstraint(Functions.MOTOR, Functions.MOTORGROUP)]
        Alarm_Rf_Toggle_Combo = 181, // the motor provider's RF alarm combo
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "BACKGROUND")]
        [FunctionConstraint(Functions.LCD)]
        BACKGROUND = 168,
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "BACKGROUND_IMAGE_ADVANCED")]
        [FunctionConstraint(Functions.LCD)]
        BACKGROUND_IMAGE_ADVANCED = 169,
        BACKGROUND_LEVEL_ADVANCED = 456,
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "BACKGROUND_SELECT")]
        [FunctionConstraint(Functions.LCD)]
        BACKGROUND_SELECT = 170,
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "BACKLIGHT_INTENSITY_SELECT")]
        [FunctionConstraint(Functions.LCD)]
        BACKLIGHT_INTENSITY_SELECT = 171,
        BASS = 459,
        BBMEnableBoostMode = SET_MAX_CHARGE_DISCHARGE_POWER, // the smart battery provider's power (a short)
        BBMSetChargeControlMode = SET_CHARGE_DISCHARGE_MODE, // the smart battery provider's charge/discharge mode
        BBMSetChargeLimitsAbsolute = SET_LOW_DISCHARGE_LIMIT, // the smart battery provider's charge limits
        BIS_STABLE_FUNCTION = 463,
        BLIND_PERC = 464,
        BLIND_POS = 465,
        BLIND_Z_M_TILT_POS = 466,
        BOOST_ON = 467,
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "BRIGHTNESS_SELECT")]
        [FunctionConstraint(Functions.LCD)]
        BRIGHTNESS_SELECT = 172,
        Backlight_Toccata = 469,
        /// <summary>
        /// The AUDZONE members from BassGain to TrebleGain take 160 to 176 in alphabetical order of
        /// their names.
        /// </summary>
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "BassGain")]
        [FunctionConstraint(Functions.AUDZONE)]
        BassGain = 160,
        Big_Movement = 471,
        Bistable_MELD_CONDITION_EN_RESET = 472,
        Blinking = 473,
        BtnBack = 474,
        BtnDown = 475,
        BtnExit = 476,
        BtnHome = 477,
        BtnInfo = 478,
        BtnLeft = 479,
        BtnMenu = 480,
        BtnN = 481,
        BtnOk = 482,
        BtnP = 483,
        BtnR = 484,
        BtnRight = 485,
        BtnUp = 486,
        Burst = 487,
        Button_on = 488,
        BuzzerVolumeChange = TRIGGER_BUZZER, // the buzzer provider's beep count 1..200
        CLEAR_OPPOSITE_ACTION = 490,
        CLOSEBUTTON = 491,
        CURRENT_WEATHER_PAGE = 492,
        /// <summary>
        /// TOUCH_SCREEN_FNC codes: CUST_WRITE_VAR_DATA 158, SET_OSD_LOCAL_NAME 159, SET_SCREEN_PAGE
        /// 162, SET_VAR_INSIDE_VAR_DATA_NAME 169 and VARIABLE_CONTROL 196.
        /// </summary>
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "CUST_WRITE_VAR_DATA")]
        [FunctionConstraint(Functions.TOUCH_SCREEN_FNC)]
        CUST_WRITE_VAR_DATA = 158, // the touch screen provider's variable data
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "Cancel")]
        [FunctionConstraint(Functions.RGB, Functions.RGBGROUP)]
        Cancel = 162, // the RGB provider's cancel
        ChangeFlags = 495,
        /// <summary>
        /// REGIME_GROUP has ChangeGroupRegime (196), StateChangeGroupRegime (209) and REGIME_CYCLE
        /// (220).
        /// </summary>
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "ChangeGroupRegime")]
        [FunctionConstraint(Functions.REGIME_GROUP)]
        ChangeGroupRegime = 196, // the regime group provider's comfort or economy
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "ChangeOverloadLevel")]
        [FunctionConstraint(Functions.AUDZONE)]
        ChangeOverloadLevel = 161,
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "ChangeProgram")]
        [FunctionConstraint(Functions.AUDZONE)]
        ChangeProgram = 162,
        ChangeSource = PLAY_SOURCE, // the audio zone provider's play of one of its sources
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "ChangeStatus")]
        [FunctionConstraint(Functions.AUDZONE)]
        ChangeStatus = 163,
        ChangeVolume = SET_VOLUME, // the audio zone provider's volume 0..101
        Changed = 502,
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "ClearChannelMask")]
        [FunctionConstraint(Functions.AUDZONE)]
        ClearChannelMask = 164,
        ClearSource = 504,
        ComputerShortcutInteger = 505,
        Condition = 506,
        ConditionBlock = 507,
        /// <summary>
        /// The FAN codes in this range run FanOff 160, VentilationOff 161, VentilationOn 162,
        /// ConditionOnChange 163 and CondtionIsEqual 164.
        /// </summary>
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "ConditionOnChange")]
        [FunctionConstraint(Functions.FAN)]
        ConditionOnChange = 163,
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "CondtionIsEqual")]
        [FunctionConstraint(Functions.FAN)]
        CondtionIsEqual = 164,
        ConstantLightControlToggle = 510,
        ConstantLightSetScene = 511,
        Control = 512,
        Cooling = 513,
        DATA_REFRESH = 514,
        DEVICE_SELECT = 515,
        DFLT_TEXT = 516,
        DIM_STEP_UP = 517,
        DIM_Toccata = 518,
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "Decrement")]
        [FunctionConstraint(Functions.MOTOR, Functions.MOTORGROUP)]
        Decrement = 158, // the motor provider's decrement by a percentage
        /// <summary>
        /// For TRANS functions, DevFunc1 takes 196 and DevFunc2 takes 158. TRANS also has START
        /// (16) and STOP (234).
        /// </summary>
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "DevFunc1")]
        [FunctionConstraint(Functions.TRANS)]
        DevFunc1 = 196, // the transparent function provider's first device function
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "DevFunc2")]
        [FunctionConstraint(Functions.TRANS)]
        DevFunc2 = 158, // the transparent function provider's second device function
        DevNot = 522,
        DigitalInput = 28, // the digital input function (Functions.DIGITAL_INPUT) that the buttons of touch panels, displays and remotes carry in their addresses
        DimValue = 523,
        Dimmer = 524,
        /// <summary>
        /// RGB codes here: ScenarioBlink 158, Disable 159, Cancel 162, RGBFade 169 and
        /// ScenarioToggle 196, plus Enable, which carries the RGB constraint but the value of
        /// TRIGGER (242).
        /// </summary>
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "Disable")]
        [FunctionConstraint(Functions.RGB, Functions.RGBGROUP)]
        Disable = 159, // the RGB provider's disable
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "Disimmu")]
        [FunctionConstraint(Functions.LMD)]
        Disimmu = 160,
        DisplayAudioS_1 = 527,
        DisplayAudioS_2 = 528,
        DisplayTimeOut = 529,
        DoSpecial = 530,
        DoUp2 = 531,
        DoUpDown = 532,
        Down_Press = 533,
        Downup = 534,
        EDGE_ACTION = 535,
        EMPTY = 536,
        EVENT_CONDITION = 537,
        EVENT_INFORMATION = 538,
        Email = 539,
        Empty13 = 540,
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "Empty6")]
        [FunctionConstraint(Functions.MOTION)]
        Empty6 = 196, // the motion provider's third action, next to trigger (242) and start (16)
        /// <summary>
        /// Enable is written as TRIGGER, so its RGB constraint sits on 242, the number of every
        /// trigger member. For a stored 242 on an RGB function, only this attribute points to
        /// Enable.
        /// </summary>
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "Enable")]
        [FunctionConstraint(Functions.RGB, Functions.RGBGROUP)]
        Enable = TRIGGER, // the message and motion providers' trigger (TRIGGER, TRIGGER_MOTION); the RGB provider's enable
        EnableDisable = 543,
        Enable_Motion = 544,
        Event = 545,
        Executed = 546,
        FLAG_CHECK = 547,
        FLAG_DELAY = 548,
        FLAG_RESET = 549,
        FLAG_TOGGLE = 550,
        FORCAST_WEATHER_PAGE = 551,
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "FORGROUND")]
        [FunctionConstraint(Functions.LCD)]
        FORGROUND = 173,
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "FORGROUND_SELECT")]
        [FunctionConstraint(Functions.LCD)]
        FORGROUND_SELECT = 174,
        FUNCTION_KEY_STATE = 554,
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "FadingDown")]
        [FunctionConstraint(Functions.AUDZONE)]
        FadingDown = 165,
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "FadingUp")]
        [FunctionConstraint(Functions.AUDZONE)]
        FadingUp = 166,
        /// <summary>
        /// The FAN_COIL codes run from FanCoilSetFanSpeed at 160, through the next two names at 161
        /// and 162, to SetFanSpeedDown at 163 and SetFanSpeedUp at 164.
        /// </summary>
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "FanCoilSetFanSpeed")]
        [FunctionConstraint(Functions.FAN_COIL)]
        FanCoilSetFanSpeed = 160,
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "FanCoilSetFanSpeedСtrl")]
        [FunctionConstraint(Functions.FAN_COIL)]
        FanCoilSetFanSpeedСtrl = 161,
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "FanOff")]
        [FunctionConstraint(Functions.FAN)]
        FanOff = 160,
        FanOn = FANLVL, // the fan provider's set fan speed
        FanToggle = TOGGLE_FAN, // the fan provider's toggle fan speed / OFF
        FavNext = 562,
        FavPrev = 563,
        FctCoolStart = 564,
        FctHeatStart = 565,
        FctNone = 566,
        FctVoid = 567,
        Forced_Refresh_3_Html = 568,
        FormatStrStatus = 569,
        GOTO_standalone_DALI_page = 570,
        /// <summary>
        /// TLM has GO_TO_LOCAL_MOOD (158) and VARIABLE_CONTROL (196) in this range.
        /// </summary>
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "GO_TO_LOCAL_MOOD")]
        [FunctionConstraint(Functions.TLM)]
        GO_TO_LOCAL_MOOD = 158, // the timed local mood provider's go to local mood
        GO_To_Position = 572,
        G_MOTION = 573,
        G_SCENARIO = 574,
        G_VALUE = 575,
        GetAlert = 576,
        GetButtonBackLight = 577,
        GetCountDark = 578,
        GetCountDown = 579,
        GetData_resp = 580,
        /// <summary>
        /// DIM codes here: GetDimmerLvl 160, Hi 161, Min 162, T_Down 163, T_Min 164 and T_Up 165.
        /// </summary>
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "GetDimmerLvl")]
        [FunctionConstraint(Functions.DIM, Functions.DIM_GROUP)]
        GetDimmerLvl = 160,
        GetEvent = 582,
        GetEventLedState = 583,
        GetHvac = 584,
        GetLightingStatus = 585,
        GetOstatus = 586,
        GetPower = 587,
        GetRawData = 588,
        GetRgbw = 589,
        GetStandalone = 590,
        GetStatus = 591,
        GetThermo = 592,
        GetTime = 593,
        GetUdpChannel = 594,
        GetVolume = 595,
        HISTORY_WEATHER_PAGE = 596,
        HardStop = 597,
        Heating = 598,
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "Hi")]
        [FunctionConstraint(Functions.DIM, Functions.DIM_GROUP)]
        Hi = 161,
        INPUT_PAGE = 600,
        INVALID = 601,
        INVERTED_SET_LEVEL = TOGGLE_STATE, // the process provider's inverted level, with Level.TOGGLE_STATE as its value
        /// <summary>
        /// LMD codes here: Disimmu 160, Immuni 161, RemoveEventGroup 162 and TuneMoodEventGroups
        /// 163.
        /// </summary>
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "Immuni")]
        [FunctionConstraint(Functions.LMD)]
        Immuni = 161,
        Increase = 604,
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "Increment")]
        [FunctionConstraint(Functions.MOTOR, Functions.MOTORGROUP)]
        Increment = 159, // the motor provider's increment by a percentage
        Jazz = 606,
        LIGHTNESS_TO = SET_STATE, // the timed and step functions' set level (Level 100 / 0)
        LIMIT = MOTOR_LIMIT_SWITCH, // the motor's limit switch action, on a digital input's short set
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "LOAD_PROJECT_DOWN")]
        [FunctionConstraint(Functions.LCD)]
        LOAD_PROJECT_DOWN = 175,
        LVL_75_FADE = 610,
        Last_Source = 611,
        LcdText = 30, // the panels write the LCD text line as "+;1;30;…" (GuiInput, Pentus)
        LedControl = 613,
        LedInterface = 614,
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "Level_Confort_Combo_On")]
        [FunctionConstraint(Functions.MOTOR, Functions.MOTORGROUP)]
        Level_Confort_Combo_On = 180, // the motor provider's comfort level combo
        Level_Confort_Off = MOTOR_CONTINUOUS_DOWN_STOP, // the motor provider's continuous "go towards" the end texts
        Level_Confort_On = MOTOR_CONTINUOUS_UP_STOP,
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "Level_Confort_Toggle")]
        [FunctionConstraint(Functions.MOTOR, Functions.MOTORGROUP)]
        Level_Confort_Toggle = 196, // the motor provider's comfort level toggle
        LightingControl_Get_Level_Status = 619,
        LimitSwitch = MOTOR_LIMIT_SWITCH,
        LocalMood = SET_STATE, // the local mood provider's set mood (Top / Min)
        LogicReturnLevel = 622,
        LongImpulse = 623,
        MANU = 624,
        MEDIA_CTRL = 625,
        MEM_CHECK = 626,
        MOOD = 627,
        MOTION_WITHOUT_TIMEOUT = 628,
        MOTORUP_PI_NEGATIV = 629,
        MOTOR_CLOSE = 163,
        MOTOR_DOWN = 630,
        MOTOR_GO_TO_POSITION = 631,
        MOTOR_OPEN = 164,
        MOTOR_SHORT_CLOSE = 165,
        MOTOR_SHORT_OPEN = 166,
        MOTOR_SHORT_STOP = 167,
        MOTOR_STOP = 168,
        MOTOR_TOGGLE = 632,
        MOTOR_UP = 633,
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "MasterVolume")]
        [FunctionConstraint(Functions.AUDZONE)]
        MasterVolume = 167,
        MaxPower = SET_POWER_LIMIT, // the charging point provider's power limit
        MeasuredValue = 636,
        MessageBox_CLEAR_measured_sensor = 637,
        MessageBox_Clear = 638,
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "Min")]
        [FunctionConstraint(Functions.DIM, Functions.DIM_GROUP)]
        Min = 162,
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "Mono")]
        [FunctionConstraint(Functions.AUDZONE)]
        Mono = 168,
        MoodLevel = 641,
        MoodPrev = 642,
        Motor = 643,
        MotorChoice = 644,
        NEXT = 645,
        NEXT_DIM_STEP = 646,
        NEXT_LONG = 647,
        NO_ACTION = 648,
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "NextSource")]
        [FunctionConstraint(Functions.AUDZONE)]
        NextSource = 169,
        NightMode = 650,
        OA_DALI_CMD = 651,
        OA_DALI_RETURN = 652,
        OA_DALI_RETURN_BACNET = 653,
        OA_DALI_RETURN_KNX = 654,
        /// <summary>
        /// EXHAUST codes: OPT_CO2 160 and OPT_SETTINGS 161, next to EXHAUST_ON_OFF (4), POWER_OFF
        /// (250) and the shared toggle and set codes.
        /// </summary>
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "OPT_CO2")]
        [FunctionConstraint(Functions.EXHAUST)]
        OPT_CO2 = 160,
        OPT_ENABLED = 656,
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "OPT_SETTINGS")]
        [FunctionConstraint(Functions.EXHAUST)]
        OPT_SETTINGS = 161,
        O_I_Dimwaarde_Aan = 658,
        O_I_Dimwaarde_Aan_Uit_Toggle = 659,
        O_I_Donkerder = 660,
        O_I_Flag_Toggle = 661,
        O_I_Heldering = 662,
        O_I_Lastlevel = 663,
        O_I_Stemming_Aan = 664,
        O_I_Stemming_Doven = 665,
        O_I_Stemming_Toggle = 666,
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "PING")]
        [FunctionConstraint(Functions.LCD)]
        PING = 176,
        PLAY = 668,
        PLAYMP3 = 669,
        PLAY_ON_TOP = 670,
        POWER = 671,
        PRESENCE_SENSOR_THERMOSTAT_ON_FUNCTION = 672,
        PRESETAUTO = 673,
        PRESETCOMFORT = 674,
        PRESETECO = 675,
        PRESETECO1 = 676,
        PRESETECO2 = 677,
        PRESETECO3 = 678,
        PRESETHEATP = 679,
        PRESETMANUAL = 680,
        PRESETONOFF = 681,
        PRESET_1_LONG = 682,
        PRESET_2_LONG = 683,
        PRESET_3_LONG = 684,
        PRESSED_DOWN = 685,
        PRESSED_HOLD_DOWN = 686,
        PRESSED_HOLD_UP = 687,
        PRESSED_UP = 688,
        PREVIOUS = 689,
        PREVIOUS_LONG = 690,
        PT_P_TRANSPARANT = 691,
        PULSE = 692,
        Pause = 693,
        Perm = 694,
        PlayPause = 695,
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "PowerOn")]
        [FunctionConstraint(Functions.AUDZONE)]
        PowerOn = 170,
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "PowerOnVolume")]
        [FunctionConstraint(Functions.AUDZONE)]
        PowerOnVolume = 171,
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "PowerToggle")]
        [FunctionConstraint(Functions.AUDZONE)]
        PowerToggle = 172,
        Preset10 = 699,
        Preset11 = 700,
        Preset12 = 701,
        PrevSource = 702,
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "PreviousSource")]
        [FunctionConstraint(Functions.AUDZONE)]
        PreviousSource = 173,
        Program = 704,
        RAMP_TO_LEVEL = 705,
        RECALL_PREV = 706,
        REVERSE_TOGGLE = 707,
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "RGBFade")]
        [FunctionConstraint(Functions.RGB, Functions.RGBGROUP)]
        RGBFade = 169, // the RGB provider's fade to a percentage
        RGBSet = SET_RGB_COLOR, // the RGB provider's set colour
        /// <summary>
        /// The tunable-white codes list Functions.tunablewhite with TWGROUP and take 158 to 166:
        /// RGBW_HSV, RGBW_RGB, SetBrightnessWhite, SetColorHUEWhite, SetColorTempUltradimmerWhite,
        /// SetColorTemperatureWhite, SetSchedualeWhite, TWB and TWTemp.
        /// </summary>
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "RGBW_HSV")]
        [FunctionConstraint(Functions.tunablewhite, Functions.TWGROUP)]
        RGBW_HSV = 158, // the tunable-white provider's colour as hue, saturation and value
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "RGBW_RGB")]
        [FunctionConstraint(Functions.tunablewhite, Functions.TWGROUP)]
        RGBW_RGB = 159, // the tunable-white provider's colour as red, green and blue
        ROLLER_DOWN = 712,
        ROLLER_UP = 713,
        RegimeActivate = 714,
        RegimeVariant = 715,
        RegimeVariantTemporary = 716,
        Relay_DC_Bistability_State_Toggle = 717,
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "RemoveEventGroup")]
        [FunctionConstraint(Functions.LMD)]
        RemoveEventGroup = 162,
        RepeatOff = 719,
        RepeatOn = 720,
        ReplaceGcbeByGpos = 721,
        Response = 722,
        RgbW_Toggle_Off = 723,
        SDAYNIGHT = 724,
        SELECT = 725,
        SELECTED_SOURCE = 726,
        SEND_CURRENT_HEATING_TEMP_SELECTED_ON_CHANNEL = TSensorData, // a thermostat zone's clock (TTClockLine.IsThermoStatActionClock): the sensor's preset
        SEND_CUR_AND_SET_HEATING_TMP_SELECTED_ON_CHANNEL = TSensorCurrent, // and the sensor's set temperature
        SETAUTO = 729,
        SETDAY = 730,
        SETFANSPEEDAUTO = 731,
        SETFANSPEEDHIGH = 732,
        SETFANSPEEDLOW = 733,
        SETFANSPEEDMED = 734,
        SETFROSTPROTECTION = 735,
        SETNIGHT = 736,
        SETSTANDBY = 737,
        SETWINDOWOPEN = 738,
        SET_DISPLAY_TIMEOUT = 739,
        SET_LEVEL = SET_STATE, // the process provider's set level (Level.ON / OFF), as TTFncSetEx's SetLevel
        SET_OPPOSITE_ACTION = 741,
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "SET_OSD_LOCAL_NAME")]
        [FunctionConstraint(Functions.TOUCH_SCREEN_FNC)]
        SET_OSD_LOCAL_NAME = 159, // the touch screen provider's OSD name
        SET_PRESENCE_SENSOR_THERMOSTAT_ON = 743,
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "SET_SCREEN_PAGE")]
        [FunctionConstraint(Functions.TOUCH_SCREEN_FNC)]
        SET_SCREEN_PAGE = 162, // the touch screen provider's screen page
        SET_THERMOSTAT_COOLING = 745,
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "SET_VAR_INSIDE_VAR_DATA_NAME")]
        [FunctionConstraint(Functions.TOUCH_SCREEN_FNC)]
        SET_VAR_INSIDE_VAR_DATA_NAME = 169, // the touch screen provider's variable name
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "SHUTDOWN_SYSTEM")]
        [FunctionConstraint(Functions.LCD)]
        SHUTDOWN_SYSTEM = 177,
        SLAT = 748,
        SOUND_ENHANCEMENT = 749,
        SRC_ASPECTRATIO = 750,
        SRC_ASPECTRATIO_INCREMENT = 751,
        SRC_BACKWARD = 752,
        SRC_BACKWARDSTART = 753,
        SRC_BRIGHTNESS = 754,
        SRC_BRIGHTNESS_INCREMENT = 755,
        SRC_CHANGE = 756,
        SRC_CHANNEL = 757,
        SRC_CHANNEL_INCREMENT = 758,
        SRC_CHANNEL_SEARCH = 759,
        SRC_CONTRAST = 760,
        SRC_CONTRAST_INCREMENT = 761,
        SRC_FORWARD = 762,
        SRC_FORWARDSTART = 763,
        SRC_INPUT = 764,
        SRC_INPUT_INCREMENT = 765,
        SRC_PAUSE = 766,
        SRC_PLAY = AUDIOSRC_PLAY, // the source's PLAY code (SerialTypeAV.GetCodeForSourceAction)
        SRC_POWER = 768,
        SRC_SATURATION = 769,
        SRC_SKIPBACK = 770,
        SRC_SKIPFORWARD = 771,
        SRC_STOP = AUDIOSRC_STOP, // the source's STOP code (SerialTypeAV.GetCodeForSourceAction)
        SRC_VOLUME = 773,
        SRC_VOLUME_INCREMENT = 774,
        STEP_LIGHTNESS = CYCLE_STEP, // the step provider's step up / down
        SWITCHGET = 776,
        SWITCH_LIGHT_EXECUTE_FUNCTION = 777,
        S_O_Verwarming_Manual = 778,
        SaveMotionDetector = 779,
        SavePreset = 780,
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "ScenarioBlink")]
        [FunctionConstraint(Functions.RGB, Functions.RGBGROUP)]
        ScenarioBlink = 158, // the RGB provider's scenario blink
        ScenarioChoose = TOGGLE_RGB_COLOR, // the RGB provider's colour / black pair: toggle between a colour and off
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "ScenarioFanCoilSetFanSpeed")]
        [FunctionConstraint(Functions.FAN_COIL)]
        ScenarioFanCoilSetFanSpeed = 162,
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "ScenarioToggle")]
        [FunctionConstraint(Functions.RGB, Functions.RGBGROUP)]
        ScenarioToggle = 196, // the RGB provider's scenario toggle
        SceneSet = 785,
        Send_Message = 786,
        ServiceToggle = 787,
        /// <summary>
        /// ALARM has SetAlarmLevel at 160, while SetAlarmLevelAndTime goes to SET_STATE (40).
        /// </summary>
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "SetAlarmLevel")]
        [FunctionConstraint(Functions.ALARM)]
        SetAlarmLevel = 160,
        SetAlarmLevelAndTime = SET_STATE, // the alarm provider's set level (ON / OFF)
        SetBackgroundColor = 790,
        SetBackgroundImage = 791,
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "SetBrightnessWhite")]
        [FunctionConstraint(Functions.tunablewhite, Functions.TWGROUP)]
        SetBrightnessWhite = 160, // the tunable-white provider's brightness
        SetClimateControlMode = 793,
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "SetColorHUEWhite")]
        [FunctionConstraint(Functions.tunablewhite, Functions.TWGROUP)]
        SetColorHUEWhite = 161, // the tunable-white provider's colour hue
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "SetColorTempUltradimmerWhite")]
        [FunctionConstraint(Functions.tunablewhite, Functions.TWGROUP)]
        SetColorTempUltradimmerWhite = 162, // the tunable-white provider's ultradimmer colour temperature
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "SetColorTemperatureWhite")]
        [FunctionConstraint(Functions.tunablewhite, Functions.TWGROUP)]
        SetColorTemperatureWhite = 163, // the tunable-white provider's colour temperature
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "SetFanSpeedDown")]
        [FunctionConstraint(Functions.FAN_COIL)]
        SetFanSpeedDown = 163,
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "SetFanSpeedUp")]
        [FunctionConstraint(Functions.FAN_COIL)]
        SetFanSpeedUp = 164,
        SetFanStep = TurnOn, // GetOutputBinding/GetOpposite: a fan step is its relay turned on at Lvl 255, off at OppositLvl 0
        SetHvacMode = 800,
        SetHvacTemperature = 801,
        /// <summary>
        /// VENTILATION_CONTROL codes in this range: SetOnMode 158, SetMaxMode 159 and SetOffMode
        /// 196.
        /// </summary>
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "SetMaxMode")]
        [FunctionConstraint(Functions.VENTILATION_CONTROL)]
        SetMaxMode = 159, // the ventilation engine provider's max mode
        SetMixedStageAndOffMode = SET_MODE_ENGINE, // the ventilation engine provider's engine mode
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "SetOffMode")]
        [FunctionConstraint(Functions.VENTILATION_CONTROL)]
        SetOffMode = 196, // the ventilation engine provider's off mode
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "SetOnMode")]
        [FunctionConstraint(Functions.VENTILATION_CONTROL)]
        SetOnMode = 158, // the ventilation engine provider's on mode
        /// <summary>
        /// Of the tunable-white codes from 158 to 166, only this one has a DefaultValue (byte 100),
        /// and its flags leave out the fades.
        /// </summary>
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "SetSchedualeWhite")]
        [AdditionalPropertieForAction(AdditionalProperties = AdditionalProperties.TemperatureColor | AdditionalProperties.HumanCentralicLight)]
        [FunctionConstraint(Functions.tunablewhite, Functions.TWGROUP)]
        [DefaultValue((byte)100)]
        SetSchedualeWhite = 164, // the tunable-white provider's level pair on a daylight schedule
        SetStep = SET_MODE_ENGINE, // a ventilation engine's motion detector sets the engine to its level; GetOutputBinding's function-18 branch takes it as TurnOn (40)
        SetTimer = 808,
        SetVal = 809,
        SetValue = 810,
        SetValue_repons = 811,
        Set_slat_angle = 812,
        ShortImpulse = 813,
        ShuffleOff = 814,
        ShuffleOn = 815,
        Skip = 816,
        Slide = 817,
        Slow = ON, // GetOutputBinding: "Binding to output on" (255), the dimmer provider's ON, shown as On for a dimmer, tunable white or ventilation
        SourceDown = 819,
        SourceFav = 820,
        SourceFav2 = 821,
        SourceNext = 822,
        SourcePrev = 823,
        SourceSelect = 824,
        Speaker = 825,
        StartTimedSceneMin = 826,
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "StartUpDelay")]
        [FunctionConstraint(Functions.AUDZONE)]
        StartUpDelay = 174,
        /// <summary>
        /// Constrained to COND and REGIME_GROUP at 209, the number Open also takes.
        /// </summary>
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "StateChangeGroupRegime")]
        [FunctionConstraint(Functions.COND, Functions.REGIME_GROUP)]
        StateChangeGroupRegime = 209,
        /// <summary>
        /// SERVICE uses 158 and 196 for the two stop-fading forms.
        /// </summary>
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "StopFadingToStatusFromOtherAddress")]
        [FunctionConstraint(Functions.SERVICE)]
        StopFadingToStatusFromOtherAddress = 158, // the system service provider's stop fading (Level 251)
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "StopFadingToStatusFromThisAddress")]
        [FunctionConstraint(Functions.SERVICE)]
        StopFadingToStatusFromThisAddress = 196, // the system service provider's stop fading (Level 251)
        SunMode = 831,
        Switch = 832,
        SwitchValueIs = SET_STATE, // the if-then-else provider's set level (ON / OFF)
        THERMOSTAT_EXECUTE_TEMPERATURE = 834,
        TOGGLE_LIGHTNESS = TOGGLE_STATE, // the timed function's toggle, with Level.TOGGLE_STATE as its value
        TSTAT_COR = 836,
        /// <summary>
        /// The SENSOR value codes are not in name order: TSensorTH 158, TSensorData 159,
        /// TSensorPress 162, TSensorPower 169, TSensorCurrent 180, TSensorFlowOne 181,
        /// TSensorFlowTwo 183, TSensorWindDir 189, TSensorPWM 190, TSensorWater 192, TSensorPWMOne
        /// 193, TSensorActEnergy 196, TSensorFlow 197, TSensorMaxWS to TSensorAirQuality 203 to
        /// 206, and TSensorPWMTwo 74.
        /// </summary>
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "TSensorActEnergy")]
        [FunctionConstraint(Functions.SENSOR)]
        TSensorActEnergy = 196, // the sensor provider's active energy value
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "TSensorAirQuality")]
        [FunctionConstraint(Functions.SENSOR)]
        TSensorAirQuality = 206, // the sensor provider's air quality value
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "TSensorAlarm")]
        [FunctionConstraint(Functions.SENSOR)]
        TSensorAlarm = 204, // the sensor provider's alarm value
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "TSensorCurrent")]
        [FunctionConstraint(Functions.SENSOR)]
        TSensorCurrent = 180, // the sensor provider's current value
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "TSensorData")]
        [FunctionConstraint(Functions.SENSOR)]
        TSensorData = 159, // the sensor provider's data value
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "TSensorFlow")]
        [FunctionConstraint(Functions.SENSOR)]
        TSensorFlow = 197, // the sensor provider's flow value
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "TSensorFlowOne")]
        [FunctionConstraint(Functions.SENSOR)]
        TSensorFlowOne = 181, // the sensor provider's flow 1 value
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "TSensorFlowTwo")]
        [FunctionConstraint(Functions.SENSOR)]
        TSensorFlowTwo = 183, // the sensor provider's flow 2 value
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "TSensorLightSens")]
        [FunctionConstraint(Functions.SENSOR)]
        TSensorLightSens = 205, // the sensor provider's light sensor value
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "TSensorMaxWS")]
        [FunctionConstraint(Functions.SENSOR)]
        TSensorMaxWS = 203, // the sensor provider's maximum wind speed value
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "TSensorPWM")]
        [FunctionConstraint(Functions.SENSOR)]
        TSensorPWM = 190, // the sensor provider's PWM value
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "TSensorPWMOne")]
        [FunctionConstraint(Functions.SENSOR)]
        TSensorPWMOne = 193, // the sensor provider's PWM 1 value
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "TSensorPWMTwo")]
        [FunctionConstraint(Functions.SENSOR)]
        TSensorPWMTwo = 74, // the sensor provider's PWM 2 value
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "TSensorPower")]
        [FunctionConstraint(Functions.SENSOR)]
        TSensorPower = 169, // the sensor provider's power value
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "TSensorPress")]
        [FunctionConstraint(Functions.SENSOR)]
        TSensorPress = 162, // the sensor provider's pressure value
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "TSensorTH")]
        [FunctionConstraint(Functions.SENSOR)]
        TSensorTH = 158, // the sensor provider's temperature / humidity value
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "TSensorWater")]
        [FunctionConstraint(Functions.SENSOR)]
        TSensorWater = 192, // the sensor provider's water value
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "TSensorWindDir")]
        [FunctionConstraint(Functions.SENSOR)]
        TSensorWindDir = 189, // the sensor provider's wind direction value
        TTSTART_BLIND_VALUE = 855,
        TTSTART_CHANGE = 856,
        TTSTART_CLIMATE = 857,
        TTSTART_CLIMATE_TIMER = 858,
        TTSTART_LEVEL = 859,
        TTSTART_MOTION = 860,
        TTSTART_SCENARIO_GROUP = 861,
        TTSTART_TEMPERATURE_GROUP = 862,
        TTSTART_VALUE = 863,
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "TWB")]
        [FunctionConstraint(Functions.tunablewhite, Functions.TWGROUP)]
        TWB = 165, // the tunable-white provider's brightness step
        TWInfrared = TWDIMLVL, // TunableWhiteActionProvider's set level (0 to 101), with TWDIMLVL's fades
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "TWTemp")]
        [FunctionConstraint(Functions.tunablewhite, Functions.TWGROUP)]
        TWTemp = 166, // the tunable-white provider's temperature step
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "T_Down")]
        [FunctionConstraint(Functions.DIM, Functions.DIM_GROUP)]
        T_Down = 163,
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "T_Min")]
        [FunctionConstraint(Functions.DIM, Functions.DIM_GROUP)]
        T_Min = 164,
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "T_Up")]
        [FunctionConstraint(Functions.DIM, Functions.DIM_GROUP)]
        T_Up = 165,
        TargetedCall = 870,
        TargetedCallExtended = 871,
        TextAudio = 872,
        TextDown = 873,
        TextJoystick = 874,
        TextUp = 875,
        TextVideo = 876,
        Thermo = 877,
        /// <summary>
        /// IFELSE has TimerValueIs at 160, while SwitchValueIs goes to SET_STATE (40).
        /// </summary>
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "TimerValueIs")]
        [FunctionConstraint(Functions.IFELSE)]
        TimerValueIs = 160,
        Toccata_SET_language = 879,
        ToggleBlinking = 880,
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "ToggleMono")]
        [FunctionConstraint(Functions.AUDZONE)]
        ToggleMono = 175,
        ToggleShorpress = 882,
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "Toggle_Block_Level_Confort")]
        [FunctionConstraint(Functions.MOTOR, Functions.MOTORGROUP)]
        Toggle_Block_Level_Confort = 169, // the motor provider's comfort level block, on or off
        Toggle_Level_Confort = TOGGLE_MOTOR_POSITION, // the motor provider's toggle between two positions
        Toogl = 885,
        TransparentOff = 886,
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "TrebleGain")]
        [FunctionConstraint(Functions.AUDZONE)]
        TrebleGain = 176,
        TunableWhite = 888,
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "TuneMoodEventGroups")]
        [FunctionConstraint(Functions.LMD)]
        TuneMoodEventGroups = 163,
        TurnOff = 890,
        TurnOn = SET_STATE, // GetOutputBinding/GetOpposite: a relay, flag or mood set to Lvl 255 (on) or 0 (off), as the reader sets a thermostat's outputs (action 40)
        UPNP = 892,
        UPnP_2 = 893,
        Unknown = 894,
        Up1 = 895,
        Up_Press = 896,
        UpdatedFanSpeed = 897,
        UpdatedOperationMode = 898,
        UseDfltContent = 899,
        UsePowerFunction = 900,
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "VARIABLE_CONTROL")]
        [FunctionConstraint(Functions.TLM, Functions.TOUCH_SCREEN_FNC)]
        VARIABLE_CONTROL = 196, // the timed local mood and touch screen providers' variable control
        VENTILATION_ECO = 902,
        VENTILATION_IN = 903,
        VENTILATION_OUT = 904,
        VENTILATION_SLC_COMFORT = 905,
        VENTIL_COND_TIMER = 906,
        VENTIL_SET = SET_STATE_VENTILATION, // the ventilation provider's set state
        VENTIL_TOGGLE = TOGGLE_STATE_VENTILATION_STATE, // the ventilation provider's toggle state
        VOICE_NEXT_MESSAGE = 909,
        VOICE_PAUSE_PLAY = 910,
        VOICE_RECORD = 911,
        VOICE_REPLAY_MESSAGE = 912,
        VOICE_STOP = 913,
        VOLUME_DOWN_LONG = 914,
        VOLUME_UP_LONG = 915,
        VOL_CHANGE = 916,
        VOL_SET = 917,
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "VentilationOff")]
        [FunctionConstraint(Functions.FAN)]
        VentilationOff = 161,
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "VentilationOn")]
        [FunctionConstraint(Functions.FAN)]
        VentilationOn = 162,
        VentilationRegime = 920,
        VentilationRegimeForced = 921,
        Voice_ADC_Pause = 922,
        WEATHER_PAGE = 923,
        WEATHER_SENSOR_PAGE = 924,
        ZONECONFIG_SET = 925,
        ZONE_NAME = 926,
        ZONE_STATUS_SET = 927,
        /// <summary>
        /// _n is 928 + n, so _5 is 933.
        /// </summary>
        _0 = 928,
        _1 = 929,
        _2 = 930,
        _3 = 931,
        _4 = 932,
        _5 = 933,
        _6 = 934,
        _7 = 935,
        _8 = 936,
        _9 = 937,
        /// <summary>
        /// CLC codes: fncAllLevelsOff 160, fncSetGroute 161, fncSetHighEnd 162, fncSetOff 163 and
        /// fncSetOn 164. fncSetLuxLevel goes to TARGET_CLC_LIGHT (87) instead.
        /// </summary>
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "fncAllLevelsOff")]
        [FunctionConstraint(Functions.CLC)]
        fncAllLevelsOff = 160,
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "fncSetGroute")]
        [FunctionConstraint(Functions.CLC)]
        fncSetGroute = 161,
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "fncSetHighEnd")]
        [FunctionConstraint(Functions.CLC)]
        fncSetHighEnd = 162,
        fncSetLuxLevel = TARGET_CLC_LIGHT, // the constant light control provider's lux target
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "fncSetOff")]
        [FunctionConstraint(Functions.CLC)]
        fncSetOff = 163,
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "fncSetOn")]
        [FunctionConstraint(Functions.CLC)]
        fncSetOn = 164,
        /// <summary>
        /// sweep to ttSwitchOn run from 944 to 962 with no gaps, and ttSwitchOn's 962 is the
        /// highest number in the enum.
        /// </summary>
        sweep = 944,
        t_02_Down = 945,
        t_02_Up = 946,
        t_03_Down = 947,
        t_03_Up = 948,
        t_06_Down = 949,
        t_06_Down_Long = 950,
        t_06_Up = 951,
        t_06_Up_Long = 952,
        t_08_Down = 953,
        t_08_Up = 954,
        ttBroadcast = 955,
        ttDataReply = 956,
        ttDecrStart = 957,
        ttDevice = 958,
        ttGotoPage = 959,
        ttIncrStart = 960,
        ttStop = 961,
        ttSwitchOn = 962,

        /// <summary>
        /// Texts for first-commit actions that a provider offers where the member has none for the
        /// provider's function; each carries the value of the member it names.
        /// </summary>
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "ON")]
        [FunctionConstraint(Functions.DIM, Functions.DIM_GROUP)]
        DIMMER_ON = ON,
        /// <summary>
        /// DIMMER_OFF gives 0 the dimmer constraint and ResourceLocation key that OFF, constrained
        /// to STEP, lacks. DIMMER_ON does the same for ON (255).
        /// </summary>
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "OFF")]
        [FunctionConstraint(Functions.DIM, Functions.DIM_GROUP)]
        DIMMER_OFF = OFF,
        /// <summary>
        /// DISPLAY_RESET gives RESET's 10 an LCD constraint. For motors, the same 10 is
        /// TOGGLE_MOTOR_POSITION.
        /// </summary>
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "RESET")]
        [FunctionConstraint(Functions.LCD)]
        DISPLAY_RESET = RESET,
        /// <summary>
        /// AUDIO_ZONE_POWER_OFF reuses POWER_OFF's ResourceLocation key, for audio zones.
        /// </summary>
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "IDS_PowerOff")]
        [FunctionConstraint(Functions.AUDZONE)]
        AUDIO_ZONE_POWER_OFF = POWER_OFF,
        /// <summary>
        /// EXHAUST_ON_OFF is 4, the value of ONOFF, OnOff, ON_OFF and TOGGLE_PRESET, here with an
        /// EXHAUST constraint.
        /// </summary>
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "ON_OFF")]
        [FunctionConstraint(Functions.EXHAUST)]
        EXHAUST_ON_OFF = ONOFF,
    }
}
