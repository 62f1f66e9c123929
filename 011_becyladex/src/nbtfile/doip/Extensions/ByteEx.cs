/*
 * Casts any byte straight to Actions, even a value that Actions does not define.
 */
using be.cyladex.nbtbase.constants;

namespace be.cyladex.nbtfile.doip.Extensions
{
    public static class ByteEx
    {
        public static Actions ToActions(this byte value) { return (Actions)value; }
    }
}
