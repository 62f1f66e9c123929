/*
 * Lists the properties a condition can test, and uses attributes to say, for each one, which
 * function kinds it applies to, which comparison operators it allows, what value it starts from
 * and which display key it shows. Many members share a number across function groups; 0, for
 * example, is State, State_cp, State_ventilation, Mode_ventilation and InverterBatterySoc, and
 * only their FunctionConstraint tells them apart. Attributes hang on the named field, not on the
 * number, so code that reads them has to reach the field by name. Casting a stored number back to
 * this enum cannot say which of the sharing names was meant. The later members are further
 * numbered conditions and aliases, and they carry at most an operator list.
 */
using System.ComponentModel;
using be.cyladex.nbtbase.Attributes;

namespace be.cyladex.nbtbase.constants
{
    /// <summary>
    /// The underlying type is int. The numbers 0 to 15 are reused per function group, the explicit
    /// numbers from 17 to 73 each name one condition (the aliases among them reuse lower numbers),
    /// and 254 is UNCOUPLED.
    /// </summary>
    public enum ConditionPropertie
    {
        /// <summary>
        /// Marked Default for the many functions listed. Its DefaultValue is a Level member, so the
        /// value it is compared to is of that type, and only EQUALS_OP is allowed. FAN also appears
        /// under Level, which is marked Default too, so a fan function has two Default members:
        /// State (0) and Level (1).
        /// </summary>
        [Default]
        [DefaultValue(global::be.cyladex.nbtbase.constants.Level.ON)]
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "IDS_State")]
        [PossibleConditionalOperators(new[] { ConditionalOperator.EQUALS_OP })]
        [SensorControlTypeConstraint(new[] { SensorControlType.CONTROLLED })]
        [FunctionConstraint(new[] { Functions.ALARM, Functions.AUDZONE, Functions.COND, Functions.EXHAUST, Functions.FLAG, Functions.GMD, Functions.IFELSE, Functions.LMD, Functions.MOTION, Functions.MOTOR, Functions.MOTORGROUP, Functions.PROCES, Functions.REGIME, Functions.REL, Functions.SENSOR, Functions.SENSOR_CONTROL, Functions.STEP, Functions.TIMED, Functions.TLM, Functions.TRANS, Functions.FAN })]
        State = 0,
        
        /// <summary>
        /// The same number 0 as State, but for charging-point connectors, with a ChargingPointState
        /// default of READY, so the compared value is a charging state rather than a Level.
        /// </summary>
        [DefaultValue(ChargingPointState.READY)]
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "IDS_State")]
        [PossibleConditionalOperators(new[] { ConditionalOperator.EQUALS_OP })]
        [FunctionConstraint(new[] { Functions.CP_CONNECTOR })]
        State_cp = 0,

        /// <summary>
        /// Number 0 again, for ventilation functions; the compared value is a VentilationState that
        /// starts at AUTO.
        /// </summary>
        [DefaultValue(VentilationState.AUTO)]
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "IDS_State")]
        [PossibleConditionalOperators(new[] { ConditionalOperator.EQUALS_OP })]
        [FunctionConstraint(new[] { Functions.VENTILATION })]
        State_ventilation = 0,

        /// <summary>
        /// Number 0 for ventilation control. It shares the display key MODE with Mode (6), and its
        /// compared value is a VentilationEngineMode that starts at PILOT.
        /// </summary>
        [DefaultValue(VentilationEngineMode.PILOT)]
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "MODE")]
        [PossibleConditionalOperators(new[] { ConditionalOperator.EQUALS_OP })]
        [FunctionConstraint(new[] { Functions.VENTILATION_CONTROL })]
        Mode_ventilation = 0,

        /// <summary>
        /// Number 0 for smart batteries. Unlike the other 0 members, it allows equality and all
        /// four ordering comparisons, though not NOT_EQUALS, and it has no DefaultValue.
        /// </summary>
        [Description("Inverter battery SOC")]
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "IDS_BatterySoc")]
        [PossibleConditionalOperators(new[] { ConditionalOperator.EQUALS_OP, ConditionalOperator.GREATER_THEN, ConditionalOperator.LESS_THEN, ConditionalOperator.GREATER_OR_EQUALS_THEN, ConditionalOperator.LESS_OR_EQUALS_THEN })]
        [FunctionConstraint(new[] { Functions.SMART_BATTERY })]
        InverterBatterySoc = 0,

        /// <summary>
        /// The (byte) cast picks DefaultValueAttribute's byte constructor, so the stored default is
        /// a boxed byte 100 rather than an int, and code that unboxes it must read it as a byte.
        /// </summary>
        [Default]
        [DefaultValue((byte)100)]
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "IDS_Level")]
        [PossibleConditionalOperators(new[] { ConditionalOperator.EQUALS_OP, ConditionalOperator.GREATER_THEN, ConditionalOperator.LESS_THEN, ConditionalOperator.GREATER_OR_EQUALS_THEN, ConditionalOperator.LESS_OR_EQUALS_THEN })]
        [FunctionConstraint(new[] { Functions.DIM, Functions.DIM_GROUP, Functions.FAN })]
        Level = 1,
        
        /// <summary>
        /// Number 1 again, for tunable-white and RGB functions and their groups; it has the same
        /// byte 100 default as Level and its own display key.
        /// </summary>
        [Default]
        [DefaultValue((byte)100)]
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "IDS_Brightness")]
        [PossibleConditionalOperators(new[] { ConditionalOperator.EQUALS_OP, ConditionalOperator.GREATER_THEN, ConditionalOperator.LESS_THEN, ConditionalOperator.GREATER_OR_EQUALS_THEN, ConditionalOperator.LESS_OR_EQUALS_THEN })]
        [FunctionConstraint(new[] { Functions.TW, Functions.TWGROUP, Functions.RGB, Functions.RGBGROUP })]
        Brightness = 1,
        
        /// <summary>
        /// Number 2 for motors and motor groups, with a byte default of 100 and full comparisons.
        /// It is not marked Default, so for motors the Default member is State (0).
        /// </summary>
        [DefaultValue((byte)100)]
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "MOTOR_POSITION")]
        [PossibleConditionalOperators(new[] { ConditionalOperator.EQUALS_OP, ConditionalOperator.GREATER_THEN, ConditionalOperator.LESS_THEN, ConditionalOperator.GREATER_OR_EQUALS_THEN, ConditionalOperator.LESS_OR_EQUALS_THEN })]
        [FunctionConstraint(new[] { Functions.MOTOR, Functions.MOTORGROUP })]
        Position = 2,
        
        /// <summary>
        /// For sensors, LESS_OR_EQUALS_THEN is the operator this member starts with, and no
        /// DefaultValue is given. Six aliases equal this 3 (TEMPERATURE, SensorValue,
        /// IsDimvalueLarger, IsHigherThen, Light and Hogerdan), and so does CalculatedValue, so all
        /// of them compare equal to it.
        /// </summary>
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "IDS_TempState")]
        [PossibleConditionalOperators(new[] { ConditionalOperator.EQUALS_OP, ConditionalOperator.GREATER_THEN, ConditionalOperator.LESS_THEN, ConditionalOperator.GREATER_OR_EQUALS_THEN, ConditionalOperator.LESS_OR_EQUALS_THEN })]
        [DefaultConditionalOperator(ConditionalOperator.LESS_OR_EQUALS_THEN)]
        [FunctionConstraint(new[] { Functions.SENSOR, Functions.SENSOR_CONTROL })]
        MeasuredValue = 3,
        
        /// <summary>
        /// Shares 3 with MeasuredValue but applies to calculation functions; it has the same
        /// operators and starting operator, with its own display key.
        /// </summary>
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "IDS_CalcValue")]
        [PossibleConditionalOperators(new[] { ConditionalOperator.EQUALS_OP, ConditionalOperator.GREATER_THEN, ConditionalOperator.LESS_THEN, ConditionalOperator.GREATER_OR_EQUALS_THEN, ConditionalOperator.LESS_OR_EQUALS_THEN })]
        [DefaultConditionalOperator(ConditionalOperator.LESS_OR_EQUALS_THEN)]
        [FunctionConstraint(new[] { Functions.CALCULATION })]
        CalculatedValue = 3,
        
        /// <summary>
        /// Equality only, plus the controlled-sensor constraint; StatusTSensorMode is another name
        /// for this 4.
        /// </summary>
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "PRESET")]
        [PossibleConditionalOperators(new[] { ConditionalOperator.EQUALS_OP })]
        [SensorControlTypeConstraint(new[] { SensorControlType.CONTROLLED })]
        [FunctionConstraint(new[] { Functions.SENSOR, Functions.SENSOR_CONTROL })]
        Preset = 4,
        
        /// <summary>
        /// Number 5, with the same operator and constraint set as Preset; no alias points to it.
        /// </summary>
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "TEMPFROST")]
        [PossibleConditionalOperators(new[] { ConditionalOperator.EQUALS_OP })]
        [SensorControlTypeConstraint(new[] { SensorControlType.CONTROLLED })]
        [FunctionConstraint(new[] { Functions.SENSOR, Functions.SENSOR_CONTROL })]
        FrostProtection = 5,
        
        /// <summary>
        /// Number 6. Beyond the controlled constraint, it narrows to the seven sensor types listed,
        /// which ActiveMode repeats exactly; StatusClimatControl also names this value.
        /// </summary>
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "MODE")]
        [PossibleConditionalOperators(new[] { ConditionalOperator.EQUALS_OP })]
        [SensorControlTypeConstraint(new[] { SensorControlType.CONTROLLED })]
        [SensorTypeConstraint(new[] { Sensors.AIRZ, Sensors.IPSensor, Sensors.TEMP, Sensors.UnderFloor, Sensors.Modbus, Sensors.IR_COOKIE, Sensors.PT100 })]
        [FunctionConstraint(new[] { Functions.SENSOR, Functions.SENSOR_CONTROL })]
        Mode = 6,
        
        /// <summary>
        /// Number 7 for sensors, with full comparisons. It shares 7 with ChargingPowerLimit, so
        /// POWER, SensorValue2 and IsDimvalueSmaller, all defined as TargetValue, equal
        /// ChargingPowerLimit as well.
        /// </summary>
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "IS_MANUAL_TARGET")]
        [PossibleConditionalOperators(new[] { ConditionalOperator.EQUALS_OP, ConditionalOperator.GREATER_THEN, ConditionalOperator.LESS_THEN, ConditionalOperator.GREATER_OR_EQUALS_THEN, ConditionalOperator.LESS_OR_EQUALS_THEN })]
        [SensorControlTypeConstraint(new[] { SensorControlType.CONTROLLED })]
        [FunctionConstraint(new[] { Functions.SENSOR, Functions.SENSOR_CONTROL })]
        TargetValue = 7,
        
        /// <summary>
        /// The Default member for charging-point connectors, though State_cp (0) and VechiculStatus
        /// (14) also apply to them.
        /// </summary>
        [Default]
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "IDS_ChargingPowerLimit")]
        [PossibleConditionalOperators(new[] { ConditionalOperator.EQUALS_OP, ConditionalOperator.GREATER_THEN, ConditionalOperator.LESS_THEN, ConditionalOperator.GREATER_OR_EQUALS_THEN, ConditionalOperator.LESS_OR_EQUALS_THEN })]
        [FunctionConstraint(new[] { Functions.CP_CONNECTOR })]
        ChargingPowerLimit = 7,

        /// <summary>
        /// Number 8, and the only SENSOR member here that allows NOT_EQUALS; StatusClimatControl2
        /// names it too.
        /// </summary>
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "TEMP_REQUESTED")]
        [PossibleConditionalOperators(new[] { ConditionalOperator.EQUALS_OP, ConditionalOperator.NOT_EQUALS })]
        [SensorControlTypeConstraint(new[] { SensorControlType.CONTROLLED })]
        [SensorTypeConstraint(new[] { Sensors.AIRZ, Sensors.IPSensor, Sensors.TEMP, Sensors.UnderFloor, Sensors.Modbus, Sensors.IR_COOKIE, Sensors.PT100 })]
        [FunctionConstraint(new[] { Functions.SENSOR, Functions.SENSOR_CONTROL })]
        ActiveMode = 8,
        
        /// <summary>
        /// For audio zones, with a byte default of 100 and full comparisons; State, Linked and
        /// AudioSource are the other members that list AUDZONE.
        /// </summary>
        [DefaultValue((byte)100)]
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "AUDIOVOLUME")]
        [PossibleConditionalOperators(new[] { ConditionalOperator.EQUALS_OP, ConditionalOperator.GREATER_THEN, ConditionalOperator.LESS_THEN, ConditionalOperator.GREATER_OR_EQUALS_THEN, ConditionalOperator.LESS_OR_EQUALS_THEN })]
        [FunctionConstraint(new[] { Functions.AUDZONE })]
        Volume = 9,
        
        /// <summary>
        /// DefaultValue(true) selects the bool constructor, so the compared value is true or false,
        /// tested with EQUALS_OP only.
        /// </summary>
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "IDS_AudioLinked")]
        [PossibleConditionalOperators(new[] { ConditionalOperator.EQUALS_OP })]
        [DefaultValue(true)]
        [FunctionConstraint(new[] { Functions.AUDZONE })]
        Linked = 10,
        
        /// <summary>
        /// Number 11 for RGB functions, equality only. KelvinColor shares 11 for tunable white, so
        /// RGB_COLOR and GetCurrentRgbColor, both defined as Color, also equal KelvinColor.
        /// </summary>
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "IDS_Color")]
        [PossibleConditionalOperators(new[] { ConditionalOperator.EQUALS_OP })]
        [FunctionConstraint(new[] { Functions.RGB, Functions.RGBGROUP })]
        Color = 11,
        
        /// <summary>
        /// Colour temperature for tunable-white functions, with full comparisons.
        /// </summary>
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "IDS_ColorTemperature")]
        [PossibleConditionalOperators(new[] { ConditionalOperator.EQUALS_OP, ConditionalOperator.GREATER_THEN, ConditionalOperator.LESS_THEN, ConditionalOperator.GREATER_OR_EQUALS_THEN, ConditionalOperator.LESS_OR_EQUALS_THEN })]
        [FunctionConstraint(new[] { Functions.TW, Functions.TWGROUP })]
        KelvinColor = 11,
        
        /// <summary>
        /// Limited to SENSOR (not SENSOR_CONTROL), to controlled sensors and to fans with two,
        /// three or four steps, and it starts at FanSpeedControl.MAX. StatusFanSpeed names this 12.
        /// </summary>
        [Description("Fan speed mode")]
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "IDS_FanSpeedMode")]
        [DefaultValue(FanSpeedControl.MAX)]
        [FanSupportedSpeedConstraint(new[] { FanSupportedSpeeds.TWO_STEPS, FanSupportedSpeeds.THREE_STEPS, FanSupportedSpeeds.FOUR_STEPS })]
        [SensorControlTypeConstraint(new[] { SensorControlType.CONTROLLED })]
        [FunctionConstraint(new[] { Functions.SENSOR })]
        [PossibleConditionalOperators(new[] { ConditionalOperator.EQUALS_OP })]
        FanMode = 12,

        /// <summary>
        /// No DefaultValue, unlike Volume and Linked, and equality only.
        /// </summary>
        [Description("Audio source")]
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "IDS_AudioSource")]
        [FunctionConstraint(new[] { Functions.AUDZONE })]
        [PossibleConditionalOperators(new[] { ConditionalOperator.EQUALS_OP })]
        AudioSource = 13,
        
        /// <summary>
        /// Number 14 for charging points, tested with equal or not equal. It uses
        /// ChargingPowerLimit's display key, so both show the same text.
        /// </summary>
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "IDS_ChargingPowerLimit")]
        [PossibleConditionalOperators(new[] { ConditionalOperator.EQUALS_OP, ConditionalOperator.NOT_EQUALS })]
        [FunctionConstraint(new[] { Functions.CP_CONNECTOR })]
        VechiculStatus = 14,
        
        /// <summary>
        /// Number 15 for ventilation, equality only, starting at FilterState.Ok; 16 goes to no
        /// member before MOTION at 17.
        /// </summary>
        [Description("Filter state for ventilation")]
        [ResourceLocation("be.cyladex.resources.Resources", "be.cyladex.resources.NBTRes.ProSoftRes", "IDS_FilterState")]
        [DefaultValue(FilterState.Ok)]
        [FunctionConstraint(new[] { Functions.VENTILATION })]
        [PossibleConditionalOperators(new[] { ConditionalOperator.EQUALS_OP })]
        FilterStatus = 15,

        /// <summary>
        /// 254 is 0xFE, the same number ConditionalOperator.UNCOUPLED uses; NoCondition, Geen and
        /// NONE all equal this value.
        /// </summary>
        UNCOUPLED = 254,

        /// <summary>
        /// The names the project file reader uses: temperature and colour conditions are the
        /// measured value and colour above, a target condition the address the function-set writer
        /// writes under GetClosestSceneAddress; a power condition the second value condition, the
        /// target value (a charging point's power limit).
        /// </summary>
        TEMPERATURE = MeasuredValue,
        /// <summary>
        /// Equal to Color and therefore to KelvinColor (11), so comparing numbers cannot tell an
        /// RGB colour condition from a tunable-white one.
        /// </summary>
        RGB_COLOR = Color,
        /// <summary>
        /// Refers forward to GetClosestSceneAddress, which C# allows inside an enum as long as
        /// nothing is circular, so TARGET is 66.
        /// </summary>
        TARGET = GetClosestSceneAddress,
        POWER = TargetValue,

        /// <summary>
        /// Names the input forms use for a function set without a condition ("geen" is Dutch for
        /// none): both are UNCOUPLED.
        /// </summary>
        NoCondition = UNCOUPLED,
        Geen = UNCOUPLED,

        // Conditions the old-file converters and the function selector set; numbered on from 17.
        MOTION = 17,
        /// <summary>
        /// MOTION through SimpleBlind run from 17 to 26 in order and carry no attribute, so no
        /// function, operator list, default or display key is attached to them.
        /// </summary>
        CHOICE = 18,
        Boolean = 19,
        Float = 20,
        Condition_General_Mood = 21,
        Condition_MoodMotor = 22,
        Condition_ValueCondition = 23,
        Variable_0 = 24,
        TemperatureFunctionStatus = 25,
        SimpleBlind = 26,

        // Names the action providers and the DoIP table extensions use; where the name gives no
        // number, one no other member uses.
        [PossibleConditionalOperators(new[] { ConditionalOperator.EQUALS_OP, ConditionalOperator.GREATER_THEN, ConditionalOperator.LESS_THEN, ConditionalOperator.GREATER_OR_EQUALS_THEN, ConditionalOperator.LESS_OR_EQUALS_THEN })]
        AlarmLevelOrTime = 27,
        /// <summary>
        /// From AlarmLevelOrTime (27) to ZoneLevel (63), each explicit member carries only an
        /// operator list: equality plus the four ordering comparisons for amounts, and EQUALS_OP
        /// alone for states. None names functions, a display key or a default.
        /// </summary>
        [PossibleConditionalOperators(new[] { ConditionalOperator.EQUALS_OP, ConditionalOperator.GREATER_THEN, ConditionalOperator.LESS_THEN, ConditionalOperator.GREATER_OR_EQUALS_THEN, ConditionalOperator.LESS_OR_EQUALS_THEN })]
        BassLevel = 28,
        [PossibleConditionalOperators(new[] { ConditionalOperator.EQUALS_OP, ConditionalOperator.GREATER_THEN, ConditionalOperator.LESS_THEN, ConditionalOperator.GREATER_OR_EQUALS_THEN, ConditionalOperator.LESS_OR_EQUALS_THEN })]
        BattereisChargeLevel = 29,
        [PossibleConditionalOperators(new[] { ConditionalOperator.EQUALS_OP })]
        ButtonState = 30,
        [PossibleConditionalOperators(new[] { ConditionalOperator.EQUALS_OP })]
        ChargingState = 31,
        [PossibleConditionalOperators(new[] { ConditionalOperator.EQUALS_OP, ConditionalOperator.GREATER_THEN, ConditionalOperator.LESS_THEN, ConditionalOperator.GREATER_OR_EQUALS_THEN, ConditionalOperator.LESS_OR_EQUALS_THEN })]
        CONDITION_TWCPCURRENTLIMIT = 32,
        [PossibleConditionalOperators(new[] { ConditionalOperator.EQUALS_OP })]
        ConditionalEcoFilSolenoid = 33,
        [PossibleConditionalOperators(new[] { ConditionalOperator.EQUALS_OP })]
        ConditionalLvlVentilation = 34,
        [PossibleConditionalOperators(new[] { ConditionalOperator.EQUALS_OP, ConditionalOperator.GREATER_THEN, ConditionalOperator.LESS_THEN, ConditionalOperator.GREATER_OR_EQUALS_THEN, ConditionalOperator.LESS_OR_EQUALS_THEN })]
        FanCoilValue = 35,
        [PossibleConditionalOperators(new[] { ConditionalOperator.EQUALS_OP })]
        FUNCTION_IN_PROGRESS = 36,
        /// <summary>
        /// Invalid is 37 here, while ConditionalOperator.Invalid is UNCOUPLED (0xFE), so the same
        /// name stands for different numbers in the two enums.
        /// </summary>
        [PossibleConditionalOperators(new[] { ConditionalOperator.EQUALS_OP })]
        Invalid = 37,
        [PossibleConditionalOperators(new[] { ConditionalOperator.EQUALS_OP, ConditionalOperator.GREATER_THEN, ConditionalOperator.LESS_THEN, ConditionalOperator.GREATER_OR_EQUALS_THEN, ConditionalOperator.LESS_OR_EQUALS_THEN })]
        Lightness = 38,
        [PossibleConditionalOperators(new[] { ConditionalOperator.EQUALS_OP, ConditionalOperator.GREATER_THEN, ConditionalOperator.LESS_THEN, ConditionalOperator.GREATER_OR_EQUALS_THEN, ConditionalOperator.LESS_OR_EQUALS_THEN })]
        LightSensorValue = 39,
        [PossibleConditionalOperators(new[] { ConditionalOperator.EQUALS_OP, ConditionalOperator.GREATER_THEN, ConditionalOperator.LESS_THEN, ConditionalOperator.GREATER_OR_EQUALS_THEN, ConditionalOperator.LESS_OR_EQUALS_THEN })]
        MaxPower = 40,
        [PossibleConditionalOperators(new[] { ConditionalOperator.EQUALS_OP, ConditionalOperator.GREATER_THEN, ConditionalOperator.LESS_THEN, ConditionalOperator.GREATER_OR_EQUALS_THEN, ConditionalOperator.LESS_OR_EQUALS_THEN })]
        MoodLevel = 41,
        [PossibleConditionalOperators(new[] { ConditionalOperator.EQUALS_OP })]
        Motor_Movement = 42,
        [PossibleConditionalOperators(new[] { ConditionalOperator.EQUALS_OP, ConditionalOperator.GREATER_THEN, ConditionalOperator.LESS_THEN, ConditionalOperator.GREATER_OR_EQUALS_THEN, ConditionalOperator.LESS_OR_EQUALS_THEN })]
        Motor_Position = 43,
        [PossibleConditionalOperators(new[] { ConditionalOperator.EQUALS_OP })]
        PRCS_STATUS = 44,
        [PossibleConditionalOperators(new[] { ConditionalOperator.EQUALS_OP })]
        ScenarioValue = 45,
        // The sensor provider's conditions (SensorValue, SensorValue2, Status...) are the SENSOR members whose values its GetValue gives.
        [PossibleConditionalOperators(new[] { ConditionalOperator.EQUALS_OP, ConditionalOperator.GREATER_THEN, ConditionalOperator.LESS_THEN, ConditionalOperator.GREATER_OR_EQUALS_THEN, ConditionalOperator.LESS_OR_EQUALS_THEN })]
        SensorValue = MeasuredValue,
        /// <summary>
        /// Unlike SensorValue just above, this alias has no attribute, so reading attributes
        /// through its field finds none, even though its number is TargetValue's 7.
        /// </summary>
        SensorValue2 = TargetValue,
        /// <summary>
        /// Slider is 48. After ScenarioValue's 45 the two aliases above take 3 and 7, so no member
        /// is 46 or 47.
        /// </summary>
        [PossibleConditionalOperators(new[] { ConditionalOperator.EQUALS_OP, ConditionalOperator.GREATER_THEN, ConditionalOperator.LESS_THEN, ConditionalOperator.GREATER_OR_EQUALS_THEN, ConditionalOperator.LESS_OR_EQUALS_THEN })]
        Slider = 48,
        [PossibleConditionalOperators(new[] { ConditionalOperator.EQUALS_OP })]
        SourceAddress = 49,
        /// <summary>
        /// Status through StatusTSensorMode are aliases with no attributes. Status and
        /// StatusLampData equal State (0), the climate ones equal Mode (6) and ActiveMode (8),
        /// StatusFanSpeed equals FanMode (12) and StatusTSensorMode equals Preset (4). SwitchValue
        /// resumes at 56, leaving 50 to 55 unused.
        /// </summary>
        Status = State,
        StatusClimatControl = Mode,
        StatusClimatControl2 = ActiveMode,
        StatusFanSpeed = FanMode,
        StatusLampData = State,
        StatusTSensorMode = Preset,
        [PossibleConditionalOperators(new[] { ConditionalOperator.EQUALS_OP })]
        SwitchValue = 56,
        [PossibleConditionalOperators(new[] { ConditionalOperator.EQUALS_OP, ConditionalOperator.GREATER_THEN, ConditionalOperator.LESS_THEN, ConditionalOperator.GREATER_OR_EQUALS_THEN, ConditionalOperator.LESS_OR_EQUALS_THEN })]
        TEMP_GREATER_OR_EQUALS_THAN = 57,
        [PossibleConditionalOperators(new[] { ConditionalOperator.EQUALS_OP, ConditionalOperator.GREATER_THEN, ConditionalOperator.LESS_THEN, ConditionalOperator.GREATER_OR_EQUALS_THEN, ConditionalOperator.LESS_OR_EQUALS_THEN })]
        ThermometerDegree = 58,
        /// <summary>
        /// TunableWhite (59) and TunableWhiteTemperatureColor (60) have numbers of their own, apart
        /// from Brightness (1) and KelvinColor (11), the members the tunable-white functions are
        /// constrained to.
        /// </summary>
        [PossibleConditionalOperators(new[] { ConditionalOperator.EQUALS_OP, ConditionalOperator.GREATER_THEN, ConditionalOperator.LESS_THEN, ConditionalOperator.GREATER_OR_EQUALS_THEN, ConditionalOperator.LESS_OR_EQUALS_THEN })]
        TunableWhite = 59,
        [PossibleConditionalOperators(new[] { ConditionalOperator.EQUALS_OP, ConditionalOperator.GREATER_THEN, ConditionalOperator.LESS_THEN, ConditionalOperator.GREATER_OR_EQUALS_THEN, ConditionalOperator.LESS_OR_EQUALS_THEN })]
        TunableWhiteTemperatureColor = 60,
        // The flag, general mood and motion detector condition: State, whose functions they are.
        Value = State,
        /// <summary>
        /// VALUE (62) differs from Value (State, 0) only in letter case; C# keeps them as two
        /// members with different numbers, and the alias Value leaves 61 unused.
        /// </summary>
        [PossibleConditionalOperators(new[] { ConditionalOperator.EQUALS_OP, ConditionalOperator.GREATER_THEN, ConditionalOperator.LESS_THEN, ConditionalOperator.GREATER_OR_EQUALS_THEN, ConditionalOperator.LESS_OR_EQUALS_THEN })]
        VALUE = 62,
        [PossibleConditionalOperators(new[] { ConditionalOperator.EQUALS_OP, ConditionalOperator.GREATER_THEN, ConditionalOperator.LESS_THEN, ConditionalOperator.GREATER_OR_EQUALS_THEN, ConditionalOperator.LESS_OR_EQUALS_THEN })]
        ZoneLevel = 63,

        // Conditions the sensor links, motor limit switches, light sensors and the function-set
        // writer name; where no file gives the number, one no other member uses.
        AndBeforeEqual = 64,
        DisabledIf = 65,
        /// <summary>
        /// 66, which TARGET above also names.
        /// </summary>
        GetClosestSceneAddress = 66,
        // The function-set writer writes a sensor value under IsDimvalueLarger and IsDimvalueSmaller, which its reader reads as TEMPERATURE and POWER.
        IsDimvalueLarger = MeasuredValue,
        IsDimvalueSmaller = TargetValue,
        IsHigherThen = MeasuredValue,
        Light = MeasuredValue,
        /// <summary>
        /// OFF is 71. After GetClosestSceneAddress at 66, the four aliases sit where 67 to 70 would
        /// be, and no member takes those numbers.
        /// </summary>
        OFF = 71,
        Overig = 72,
        StartupValue = 73,
        // Other names of the members above (Hogerdan: "higher than").
        NONE = UNCOUPLED,
        /// <summary>
        /// Chains through IsHigherThen to MeasuredValue, so Hogerdan is 3.
        /// </summary>
        Hogerdan = IsHigherThen,
        GetCurrentRgbColor = Color,
        /// <summary>
        /// Equal to TunableWhiteTemperatureColor (60), not to KelvinColor (11), the member that
        /// carries the tunable-white colour constraint.
        /// </summary>
        GetTempColor = TunableWhiteTemperatureColor
    }
}
