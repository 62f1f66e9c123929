/*
 * Rebuilds each clock table's clock-line entries from the clock lines. First, each clock line
 * writes a toggle entry under its own address into the table its ClockList resolves to, replacing
 * any entry already there. Then each table drops entries that no clock line resolving to that same
 * table has.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using be.cyladex.nbtfile.doip;
using be.cyladex.nbtfile.doip.Extensions;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;

namespace be.cyladex.nbtbase.interfaces.Fix
{
    public static partial class FixTools
    {

        public static DoipTable FixClockTableRelations(this DoipTable doipTable)
        {
            foreach (KeyValuePair<int, TTClockLine> item in doipTable.ClockLines)
            {
                var clockTable = doipTable.GetClockTable(item.Value.ClockList);
                clockTable.ClockLines[item.Value.Address] = new TTFncSet(item.Value.Address, Actions.toggle, 0, 0);
            }

            foreach (KeyValuePair<int, TTClockTable> item in doipTable.ClockTables)
            {
                // ToList copies the entries, so removing from ClockLines inside the loop is
                // allowed.
                foreach (KeyValuePair<TTAdres, TTFncSet> rel in item.Value.ClockLines.ToList())
                {
                    if (!doipTable.ClockLines.Any(x => x.Value.Address.Equals(rel.Key) && ReferenceEquals(doipTable.GetClockTable(x.Value.ClockList), item.Value)))
                    {
                        item.Value.ClockLines.Remove(rel.Key);
                    }
                }
            }

            return doipTable;
        }
    }
}
