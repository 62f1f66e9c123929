using System;

namespace be.cyladex.nbtbase.constants
{
    /// <summary>
    /// Day mask of a clock line, one bit a day. Monday to Friday take the low bits, so every mask of
    /// working days alone stays at or below Workdays.
    /// </summary>
    [Flags]
    public enum ClockDays
    {
        Mon = 0x01,
        Tue = 0x02,
        Wed = 0x04,
        Thu = 0x08,
        Fri = 0x10,
        Sat = 0x20,
        Sun = 0x40,
        Workdays = Mon | Tue | Wed | Thu | Fri
    }
}
