/*
 * Repeat units from once (0) through minute, hour, day and month to year (5).
 */
namespace be.cyladex.nbtbase.constants
{
    public enum ClockRepeatCountType
    {
        RP_ONCE = 0,
        RP_MIN,
        RP_HOUR,
        RP_DAYS,
        RP_MONTH,
        RP_YEAR,
    }
}
