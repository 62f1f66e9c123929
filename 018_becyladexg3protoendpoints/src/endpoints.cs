/*
 * Declares the protobuf enums shared by the endpoint messages: actions, battery modes, boost
 * speeds, chart settings, climate modes, schedule tables, cloud and connection states, consumption
 * kinds, data kinds and weekdays. Each member carries its proto name through OriginalName, which
 * JSON formatting and reflection use, while binary messages carry only the integer. Because the
 * integers are what travel, renumbering a member changes the meaning of every value already stored
 * or sent. An unset field reads back as the member numbered 0.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pbr = global::Google.Protobuf.Reflection;

namespace be.cyladex.g3.proto.endpoints {

  #region Enums
  /// <summary>
  /// Set is 0, so default(Action) and an Action field left unset both read as Set.
  /// </summary>
  public enum Action {
    [pbr::OriginalName("SET")] Set = 0,
    [pbr::OriginalName("TOGGLE")] Toggle = 1,
    /// <summary>
    /// No member takes the value 2, so (Action)2 is an unnamed value whose ToString gives "2".
    /// </summary>
    [pbr::OriginalName("START")] Start = 3,
    [pbr::OriginalName("CYCLE")] Cycle = 4,
    [pbr::OriginalName("TOGGLE_MODE")] ToggleMode = 5,
    [pbr::OriginalName("TOGGLE_PRESET")] TogglePreset = 6,
    [pbr::OriginalName("TOGGLE_LAST")] ToggleLast = 7,
    [pbr::OriginalName("TOGGLE_REGIME")] ToggleRegime = 8,
    [pbr::OriginalName("TOGGLE_SENSOR_ZONE")] ToggleSensorZone = 9,
    [pbr::OriginalName("TOGGLE_AUDIO_ZONE")] ToggleAudioZone = 10,
    [pbr::OriginalName("TOGGLE_AUDIO_VOLUME_MODE")] ToggleAudioVolumeMode = 11,
    [pbr::OriginalName("TOGGLE_MOTOR_POSITION")] ToggleMotorPosition = 12,
    [pbr::OriginalName("TOGGLE_MOTOR_SUN_FUNCTION")] ToggleMotorSunFunction = 13,
    [pbr::OriginalName("TOGGLE_AUDIO_LINK_ZONE")] ToggleAudioLinkZone = 14,
    [pbr::OriginalName("SET_PRESET")] SetPreset = 15,
    [pbr::OriginalName("SET_MODE")] SetMode = 16,
    [pbr::OriginalName("SET_FAN_SPEED")] SetFanSpeed = 17,
    [pbr::OriginalName("SET_FAN_DIRECTION")] SetFanDirection = 18,
    [pbr::OriginalName("SET_VOLUME")] SetVolume = 19,
    [pbr::OriginalName("SET_SOURCE")] SetSource = 20,
    [pbr::OriginalName("SET_VOLUME_MODE")] SetVolumeMode = 21,
    [pbr::OriginalName("SET_ACTIVE_AUDIO_ZONE_AUDIO_PRESET")] SetActiveAudioZoneAudioPreset = 22,
    [pbr::OriginalName("SET_SLAT_POSITION")] SetSlatPosition = 23,
    [pbr::OriginalName("SET_AUTO_FUNCTION_STATE")] SetAutoFunctionState = 24,
    [pbr::OriginalName("DETAILS")] Details = 25,
    [pbr::OriginalName("SET_REGIME")] SetRegime = 26,
    [pbr::OriginalName("SET_AUTO_REGIME")] SetAutoRegime = 27,
    [pbr::OriginalName("SET_DISPLAY_TIMEOUT_GOTO_PAGE")] SetDisplayTimeoutGotoPage = 28,
    [pbr::OriginalName("SET_DISPLAY_TIMEOUT_OFF")] SetDisplayTimeoutOff = 29,
    [pbr::OriginalName("SET_LAST")] SetLast = 30,
    [pbr::OriginalName("SET_LAST_FULL")] SetLastFull = 31,
    [pbr::OriginalName("DIM_COLOR")] DimColor = 32,
    [pbr::OriginalName("SET_AUDIO_LINK_ZONE")] SetAudioLinkZone = 33,
    [pbr::OriginalName("AUDIOSRC_PLAYPREVIOUS")] AudiosrcPlayprevious = 34,
    [pbr::OriginalName("AUDIOSRC_PLAYNEXT")] AudiosrcPlaynext = 35,
    [pbr::OriginalName("TEMPWINDOWOPEN")] Tempwindowopen = 36,
    [pbr::OriginalName("MOTOR_UP_STOP")] MotorUpStop = 37,
    [pbr::OriginalName("MOTOR_DOWN_STOP")] MotorDownStop = 38,
    [pbr::OriginalName("MOTOR_OLD_SLAT_CONTROL")] MotorOldSlatControl = 39,
    [pbr::OriginalName("MOTOR_LIMIT_SWITCH")] MotorLimitSwitch = 40,
    [pbr::OriginalName("MOTOR_CALIBRATE")] MotorCalibrate = 41,
    [pbr::OriginalName("START_UP")] StartUp = 42,
    [pbr::OriginalName("START_DOWN")] StartDown = 43,
    [pbr::OriginalName("TARGET_MANUAL")] TargetManual = 44,
    [pbr::OriginalName("GOTO")] Goto = 45,
    [pbr::OriginalName("GOTO_MENU")] GotoMenu = 46,
    [pbr::OriginalName("REGIME_NEXT")] RegimeNext = 47,
    [pbr::OriginalName("SHOW_CAMERA")] ShowCamera = 48,
    [pbr::OriginalName("SHOW_CAMERA_AND_RECORD")] ShowCameraAndRecord = 49,
    [pbr::OriginalName("STEP")] Step = 50,
    [pbr::OriginalName("STEP_VOLUME")] StepVolume = 51,
    [pbr::OriginalName("STEP_TARGET")] StepTarget = 52,
    [pbr::OriginalName("CYCLE_PRESET")] CyclePreset = 53,
    [pbr::OriginalName("CYCLE_TRACK")] CycleTrack = 54,
    [pbr::OriginalName("CYCLE_MODE")] CycleMode = 55,
    [pbr::OriginalName("CYCLE_SPEED_CONTROL")] CycleSpeedControl = 56,
    [pbr::OriginalName("CYCLE_SENSOR_ZONE")] CycleSensorZone = 57,
    [pbr::OriginalName("CYCLE_AUDIO_ZONE")] CycleAudioZone = 58,
    [pbr::OriginalName("CYCLE_SENSOR_PRESET")] CycleSensorPreset = 59,
    [pbr::OriginalName("CYCLE_AUDIO_SOURCE")] CycleAudioSource = 60,
    [pbr::OriginalName("CYCLE_ACTIVE_AUDIO_ZONE_AUDIO_PRESET")] CycleActiveAudioZoneAudioPreset = 61,
    [pbr::OriginalName("STOP")] Stop = 62,
    [pbr::OriginalName("TRIGGER_ACTION")] TriggerAction = 63,
    [pbr::OriginalName("TRIGGER_RESET_ACTION_TIMER")] TriggerResetActionTimer = 64,
    [pbr::OriginalName("POWER_OFF")] PowerOff = 65,
    [pbr::OriginalName("TRIM_SENSOR_TOTALS")] TrimSensorTotals = 66,
    [pbr::OriginalName("OFF_ACTION")] OffAction = 67,
    [pbr::OriginalName("ON_ACTION")] OnAction = 68,
    [pbr::OriginalName("TEMPUP")] Tempup = 69,
    [pbr::OriginalName("TEMPDOWN")] Tempdown = 70,
    [pbr::OriginalName("SENS_VALUE")] SensValue = 71,
    [pbr::OriginalName("TEMPONOFF")] Temponoff = 72,
    [pbr::OriginalName("AUDIOSWITCH")] Audioswitch = 73,
    [pbr::OriginalName("INTERFACE_OUTPUT")] InterfaceOutput = 74,
  }

  /// <summary>
  /// InverterControlled is 0, so a message that omits the mode reads as InverterControlled rather
  /// than either forced mode.
  /// </summary>
  public enum BatteryControlMode {
    [pbr::OriginalName("INVERTER_CONTROLLED")] InverterControlled = 0,
    [pbr::OriginalName("FORCE_CHARGE")] ForceCharge = 1,
    [pbr::OriginalName("FORCE_DISCHARGE")] ForceDischarge = 2,
  }

  /// <summary>
  /// Values rise with the named level from NoBoost (0) to HighBoost (3), so numeric comparison
  /// orders them.
  /// </summary>
  public enum BoostSpeed {
    [pbr::OriginalName("NO_BOOST")] NoBoost = 0,
    [pbr::OriginalName("LOW_BOOST")] LowBoost = 1,
    [pbr::OriginalName("MEDIUM_BOOST")] MediumBoost = 2,
    [pbr::OriginalName("HIGH_BOOST")] HighBoost = 3,
  }

  /// <summary>
  /// Undifined sits at 99, apart from 0 and 1, and default(ChartType) is Line, not Undifined.
  /// </summary>
  public enum ChartType {
    [pbr::OriginalName("LINE")] Line = 0,
    [pbr::OriginalName("BLOCK")] Block = 1,
    [pbr::OriginalName("UNDIFINED")] Undifined = 99,
  }

  public enum ChartPeriod {
    [pbr::OriginalName("DAY")] Day = 0,
    [pbr::OriginalName("WEEK")] Week = 1,
    [pbr::OriginalName("MONTH")] Month = 2,
    [pbr::OriginalName("YEAR")] Year = 3,
  }

  /// <summary>
  /// Numbered 0 to 4 rather than as powers of two, so members cannot be OR-ed into one value. TrimY
  /// is 0 and is also the default.
  /// </summary>
  public enum ChartOptions {
    [pbr::OriginalName("TRIM_Y")] TrimY = 0,
    [pbr::OriginalName("EXCLUDE_MIN")] ExcludeMin = 1,
    [pbr::OriginalName("EXCLUDE_MAX")] ExcludeMax = 2,
    [pbr::OriginalName("INCLUDE_Y_LINES")] IncludeYLines = 3,
    [pbr::OriginalName("INCLUDE_X_LINES")] IncludeXLines = 4,
  }

  public enum ClimateMode {
    /// <summary>
    /// The proto name keeps its CLIMATE_MODE_ prefix while the C# member is plain Undefined, and
    /// JSON uses the prefixed name.
    /// </summary>
    [pbr::OriginalName("CLIMATE_MODE_UNDEFINED")] Undefined = 0,
    [pbr::OriginalName("HEAT")] Heat = 1,
    [pbr::OriginalName("COOL")] Cool = 2,
    [pbr::OriginalName("DRY")] Dry = 3,
    [pbr::OriginalName("VENT")] Vent = 4,
    [pbr::OriginalName("AUTO")] Auto = 5,
  }

  /// <summary>
  /// Continuous is 0, so an unset table type reads as Continuous.
  /// </summary>
  public enum ClockTableType {
    [pbr::OriginalName("CONTINUOUS")] Continuous = 0,
    [pbr::OriginalName("WORKDAY")] Workday = 1,
    [pbr::OriginalName("WEEKEND")] Weekend = 2,
    [pbr::OriginalName("PRESENCE")] Presence = 3,
    [pbr::OriginalName("SPECIAL")] Special = 4,
    [pbr::OriginalName("SYSTEM")] System = 5,
  }

  /// <summary>
  /// Numeric order follows the connection sequence from CloudUnavailable (0) to CloudRunning (4).
  /// CloudFaulted is 5, so a test such as state &gt;= CloudRunning also matches a faulted cloud.
  /// </summary>
  public enum CloudState {
    [pbr::OriginalName("CLOUD_UNAVAILABLE")] CloudUnavailable = 0,
    [pbr::OriginalName("CLOUD_DISCONNECTED")] CloudDisconnected = 1,
    [pbr::OriginalName("CLOUD_CONNECTING")] CloudConnecting = 2,
    [pbr::OriginalName("CLOUD_SYNCHRONIZING")] CloudSynchronizing = 3,
    [pbr::OriginalName("CLOUD_RUNNING")] CloudRunning = 4,
    [pbr::OriginalName("CLOUD_FAULTED")] CloudFaulted = 5,
  }

  /// <summary>
  /// Undefined is 0, which puts False at 1 and True at 2. Casting a bool's integer gives the wrong
  /// member: true (1) becomes False.
  /// </summary>
  public enum ConditionState {
    [pbr::OriginalName("UNDEFINED")] Undefined = 0,
    [pbr::OriginalName("FALSE")] False = 1,
    [pbr::OriginalName("TRUE")] True = 2,
  }

  public enum ConnectionState {
    [pbr::OriginalName("DISCONNECTED")] Disconnected = 0,
    [pbr::OriginalName("CONNECTED")] Connected = 1,
  }

  public enum ConsumptionCategory {
    [pbr::OriginalName("CONSUMER")] Consumer = 0,
    [pbr::OriginalName("PRODUCER")] Producer = 1,
  }

  /// <summary>
  /// Power is 0 and is the default material.
  /// </summary>
  public enum ConsumptionMaterial {
    [pbr::OriginalName("POWER")] Power = 0,
    [pbr::OriginalName("WATER")] Water = 1,
    [pbr::OriginalName("GAS")] Gas = 2,
    [pbr::OriginalName("CURRENT")] Current = 3,
  }

  public enum CycleDirection {
    [pbr::OriginalName("NEXT")] Next = 0,
    [pbr::OriginalName("PREVIOUS")] Previous = 1,
  }

  /// <summary>
  /// Min, Max, Description and Total are 0 to 3, and default(DataType) is Min.
  /// </summary>
  public enum DataType {
    [pbr::OriginalName("MIN")] Min = 0,
    [pbr::OriginalName("MAX")] Max = 1,
    [pbr::OriginalName("DESCRIPTION")] Description = 2,
    [pbr::OriginalName("TOTAL")] Total = 3,
  }

  /// <summary>
  /// Monday is 0 and Sunday 6, unlike System.DayOfWeek, where Sunday is 0 and Monday 1. A direct
  /// cast therefore shifts the day: System.DayOfWeek.Monday (1) becomes Tuesday. Code that imports
  /// both System and this namespace must qualify the name.
  /// </summary>
  public enum DayOfWeek {
    [pbr::OriginalName("MONDAY")] Monday = 0,
    [pbr::OriginalName("TUESDAY")] Tuesday = 1,
    [pbr::OriginalName("WEDNESDAY")] Wednesday = 2,
    [pbr::OriginalName("THURSDAY")] Thursday = 3,
    [pbr::OriginalName("FRIDAY")] Friday = 4,
    [pbr::OriginalName("SATURDAY")] Saturday = 5,
    [pbr::OriginalName("SUNDAY")] Sunday = 6,
  }
  #endregion

}

#endregion Designer generated code
