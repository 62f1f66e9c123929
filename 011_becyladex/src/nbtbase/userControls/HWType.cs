using be.cyladex.nbtbase.constants;

namespace be.cyladex.nbtbase.usercontrols
{
    /// <summary>
    /// Hardware kinds of the parent (mParentOpt: an input's selectors get the interface kind) by
    /// which the function selector narrows its function list. The infrared kind is the infrared
    /// input of Interfaces; no file gives the others, so they take numbers above every
    /// Interfaces member.
    /// </summary>
    public enum HWType
    {
        INFRARED = Interfaces.INFRARED_INPUT,
        IO_INP4 = 1100,
        AURUS_MENU = 1101
    }
}
