/*
 * Fan dimmer kind: NONE is 0, and ANALOG follows implicitly as 1.
 */
namespace be.cyladex.nbtbase.constants
{
    public enum FanDimmers{
        NONE = 0,
        ANALOG
    }
}
