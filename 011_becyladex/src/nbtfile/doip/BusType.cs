/*
 * Kinds of bus with explicit numbers 0, 1, 2 and 99.
 */
namespace be.cyladex.nbtfile.doip
{
    public enum BusType
    {
        INTERNAL_BUS = 0,
        SERIAL_BUS = 1,
        EXTENDED_BUS = 2,
        SYSTEM_BUS = 99
    }
}
