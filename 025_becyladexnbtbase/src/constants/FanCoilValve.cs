/*
 * Valve numbers: VALVE1 is 4 and VALVE2 is 5, set explicitly.
 */
namespace be.cyladex.nbtbase.constants
{
    public enum FanCoilValve
    {
        VALVE1 = 4,
        VALVE2 = 5
    }
}
