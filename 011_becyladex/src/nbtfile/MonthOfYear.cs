/*
 * Months of the year with implicit values: January is 0 and December is 11.
 */
namespace be.cyladex.nbtfile
{
    public enum MonthOfYear
    {
        January,
        February,
        March,
        April,
        May,
        June,
        July,
        August,
        September,
        October,
        November,
        December
    }
}
