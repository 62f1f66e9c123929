using System;

namespace be.cyladex.nbtbase.constants
{
    /// <summary>
    /// Values are single bits so several properties can be combined with bitwise OR and tested with
    /// a mask; None (0) means no extra property.
    /// </summary>
    [Flags]
    public enum AdditionalProperties : long
    {
        None = 0,
        FadeInSpeed = 1 << 0,
        FadeOutSpeed = 1 << 1,
        TemperatureColor = 1 << 2,
        HumanCentralicLight = 1 << 3,
        StepSize = 1 << 4,
        SensorAddressList = 1 << 5,
        AudioAddressList = 1 << 6,
        RequiredMode = 1 << 7,
        TargetAdress = 1 << 8,
        PageNumber = 1 << 9,
        MotorRunType = 1 << 10,

        // Names the action providers and the DoIP table extensions use; where the name gives no
        // number, one no other member uses.
        ClearChannelMask = 1 << 11,
        DaylightSchedule = HumanCentralicLight,
        FadeIn = FadeInSpeed,
        FadeOut = FadeOutSpeed,
        FadeSpeedDown = 1 << 15,
        FadeSpeedUp = 1 << 16,
        FromLvl = 1 << 17,
        MATRIX_IO = 1 << 18,
        Mode = 1 << 19,
        MULTIPLE_LEVEL_WITHOUT_FILTERS = 1 << 20,
        NEED_AUDIO_DISPLAY = 1 << 21,
        NEED_SENSOR_CONTROL_DISPLAY = 1 << 22,
        Speed = 1 << 23,
        SYSTEM_SOFT_BUTTON = 1 << 24,
        Type = 1 << 25,
        Value = 1 << 26,

        // Names the function-set writer, the moods and the function selector test; the bits past
        // 31 are why the enum is long. The fade names, RED and BLUE here and FadeIn, FadeOut,
        // DaylightSchedule above are other names of the attributes' FadeInSpeed, FadeOutSpeed,
        // TemperatureColor and HumanCentralicLight, so a value set under one is read under the
        // other (Enum.GetValues lists such a name twice, on the same dictionary key).
        AdditionalProperty1 = FadeInSpeed,
        AdditionalProperty2 = FadeOutSpeed,
        RED = TemperatureColor, // FillAdditionalProperties: the tunable-white provider's keys show its preview
        BLUE = HumanCentralicLight,
        DIMMING = 1L << 31,
        FadeInFadeOut = FadeInSpeed, // the writer's test for an action with fades: each carries both
        HoldTime = 1L << 33,
        LIST = 1L << 34,
        LISTADRESSED = 1L << 35,
        MOTORINST = 1L << 36,
        SELECTFUNCTION = 1L << 37,
        SpeedLower = FadeOutSpeed,
        SpeedUpper = FadeInSpeed,
        TimeOut = 1L << 40
    }
}
