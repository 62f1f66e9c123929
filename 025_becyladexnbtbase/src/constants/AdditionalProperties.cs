using System;

namespace be.cyladex.nbtbase.constants
{
    /// <summary>
    /// Values are single bits so several properties can be combined with bitwise OR and tested with
    /// a mask; None (0) means no extra property.
    /// </summary>
    [Flags]
    public enum AdditionalProperties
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
    }
}
