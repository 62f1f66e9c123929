/*
 * Extension kinds with implicit values: NONE is 0 and AUTO_2 is 1.
 */
namespace be.cyladex.nbtfile.doip
{
    public enum ExtensionType
    {
        NONE,
        AUTO_2
    }
}
