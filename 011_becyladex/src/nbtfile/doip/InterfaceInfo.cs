/*
 * Pairs a bus address key with a visibility flag, which defaults to visible when the flag is not
 * given.
 */
using be.cyladex.nbtbase.doip;

namespace be.cyladex.nbtfile.doip
{
    public class InterfaceInfo
    {
        public BusAdres mKey;
        public bool mVisible;

        public InterfaceInfo(BusAdres key)
        {
            mKey = key;
            mVisible = true;
        }

        public InterfaceInfo(BusAdres key, bool vis)
        {
            mKey = key;
            mVisible = vis;
        }

        public InterfaceInfo Clone()
        {
            // The new instance receives the same mKey value that this one holds.
            return new InterfaceInfo(mKey, mVisible);
        }
    }
}
