/*
 * Changes nothing in the table on any path. With at most one daylight curve it returns at once;
 * otherwise it only looks up a curve before returning the same table.
 */
using System;
using System.Linq;
using be.cyladex.guitable.guitable;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtfile.doip;
using be.cyladex.nbtfile.doip.Extensions;
using be.cyladex.nbtfile.doip.interfaces;
using be.cyladex.nbtfile.interfaces;

namespace be.cyladex.nbtbase.interfaces.Fix
{
    public static partial class FixTools
    {
        public static DoipTable FixCtcDummyCurves(this DoipTable doipTable)
        {
            if (doipTable.DaylightCurves.Count <= 1)
            {
                return doipTable;
            }

            // First throws InvalidOperationException when more than one curve exists but none has
            // Centrale 0.
            var unconnectedCurves = doipTable.DaylightCurves.Select(x => x.Value).First(x => x.Centrale == 0);

            return doipTable;
        }

    }
}
