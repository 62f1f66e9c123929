/*
 * Minimum dim level support kinds with implicit values: NONE 0, VOLTAGE 1, PROCENT 2.
 */
namespace be.cyladex.nbtfile.doip
{
    public enum MinDimLevelSupport
    {
        NONE,
        VOLTAGE,
        PROCENT
    }
}
