/*
 * Gives numeric codes for kinds of components. The values are not sequential and are declared out
 * of order, so each member's explicit number matters, not its position. None is zero.
 */
namespace Cyladex.Doip.Connection.Core
{
  public enum ComponentType
  {
    None = 0,
    Relay = 1,
    Dimmer = 2,
    Motor = 6,
    LocalMood = 8,
    TimedLocalMood = 9,
    TimedFunction = 5,
    FanExhaust = 7,
    DimmerGroup = 13,
    Flag = 15,
    Fan = 19,
    Email = 62,
    Alarm = 59,
    Step = 118,
    IfThenElse = 4,
    Process = 3,
    Regime = 14,
    SenorControl = 17,
    VentilationController = 18,
    ConstantLightControl = 25,
    Display = 30,
    Ventilation = 33,
    Message = 54,
    Rgb = 217,
    RgbGroup = 41,
    RegimeGroup = 32,
    ClockTable = 69,
    GeneralMood = 10,
    TunableWhite = 220,
    MotorGroup = 40,
    TunableWhiteGroup = 42,
    HumanCentricLight = 26,
    AudioZone = 31,
    CpConnector = 80,
    Inverter = 81,
    SmartBattery = 82,
  }
}
