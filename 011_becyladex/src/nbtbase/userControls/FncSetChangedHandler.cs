/*
 * Reports changed short and long function sets, plus an fsNew flag.
 */
using be.cyladex.nbtbase.classes;

namespace be.cyladex.nbtbase.userControls
{
    public delegate void FncSetChangedHandler(TTFncSet fsShort, TTFncSet fsLong, bool fsNew);
}
