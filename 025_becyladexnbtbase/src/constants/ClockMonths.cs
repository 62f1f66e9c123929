using System;

namespace be.cyladex.nbtbase.constants
{
    /// <summary>
    /// Month mask of a yearly clock line, one bit a month from January upwards.
    /// </summary>
    [Flags]
    public enum ClockMonths
    {
        January = 0x001,
        February = 0x002,
        March = 0x004,
        April = 0x008,
        May = 0x010,
        June = 0x020,
        July = 0x040,
        August = 0x080,
        September = 0x100,
        October = 0x200,
        November = 0x400,
        December = 0x800
    }
}
