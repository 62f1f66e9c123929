/*
 * Combines load with central shifted left 12 bits, e.g. load 5, central 2 gives 8197.
 */
namespace be.cyladex.nbtfile.doip.Extensions
{
    public static class ShortEx
    {
        public static short GetHashForFncSet(this short load, byte central)
        {
            return (short)(load | (central << 12));
        }
    }
}
