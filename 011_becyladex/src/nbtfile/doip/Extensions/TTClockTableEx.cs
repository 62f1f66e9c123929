/*
 * A clock table counts as internal when its Load is 500 or more, so a Load of 499 does not.
 */
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtfile.doip.interfaces;

namespace be.cyladex.nbtfile.doip.Extensions
{
    public static class TTClockTableEx
    {
        public static bool IsInternalClockTable(this TTClockTable clockTable)
        {
            return clockTable.Load >= 500;
        }
    }
}
