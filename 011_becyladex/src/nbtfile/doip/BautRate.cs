/*
 * Bus speed setting: NONE is 0, NORMAL 101 and HIGH 102.
 */
namespace be.cyladex.nbtfile.doip
{
    public enum BautRate
    {
        NONE = 0,
        NORMAL = 101,
        HIGH = 102
    }
}
