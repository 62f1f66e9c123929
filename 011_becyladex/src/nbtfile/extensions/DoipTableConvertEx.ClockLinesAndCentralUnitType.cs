/*
 * Normalises a DoipTable in place, returning the same table for chaining: weekday and weekend
 * clock lines with repeat interval 3 get Days from their repeat count, and central units are moved
 * to type 10300 or 10309.
 */
using be.cyladex.guitable;
using be.cyladex.guitable.guitable;
using be.cyladex.nbtbase;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.doip.interfaces.audio;
using be.cyladex.nbtfile.doip;
using be.cyladex.nbtfile.doip.buttons;
using be.cyladex.nbtfile.doip.motors;
using be.cyladex.nbtfile.exceptions;
using be.cyladex.nbtfile.interfaces;
using be.cyladex.nbtfile.users;
using System;
using System.Linq;

namespace be.cyladex.nbtfile.Extensions
{
    public static partial class DoipTableConvertEx
    {
        /// <summary>
        /// Set the days of weekday and weekend clock lines with a repeat interval of 3 to 127, 85 or 73, depending on their repeat count.
        /// </summary>
        /// <returns></returns>
        static private DoipTable UpdateClockLines(this DoipTable doipTable) {
            // Only lines whose Days is still 0 are filled for RepCount 1; the RepCount 2 and 3
            // loops overwrite any existing Days.
            foreach (TTClockLine clockLine in doipTable.ClockLines.Values.Where(x =>
                 ((x.ClockList == ClockTableTypes.Weekday || x.ClockList == ClockTableTypes.Weekend)) 
                 && x.RepInterval == 3 && x.RepCount == 1 && x.Days == 0
             ))
            {
                // In binary 127 is 1111111, all seven low bits; 85 is 1010101 and 73 is 1001001,
                // every second and every third bit.
                clockLine.Days = 127;
            }
            // The filters differ only in RepCount, so no line matches two loops; lines with other
            // counts keep their Days.
            foreach (TTClockLine clockLine in doipTable.ClockLines.Values.Where(x =>
               ((x.ClockList == ClockTableTypes.Weekday || x.ClockList == ClockTableTypes.Weekend))
               && x.RepInterval == 3 && x.RepCount == 2
           ))
            {
                clockLine.Days = 85;
            }
            foreach (TTClockLine clockLine in doipTable.ClockLines.Values.Where(x =>
               ((x.ClockList == ClockTableTypes.Weekday || x.ClockList == ClockTableTypes.Weekend))
               && x.RepInterval == 3 && x.RepCount == 3
           ))
            {
                clockLine.Days = 73;
            }
            return doipTable;
        }

        /// <summary>
        /// Check the type of the central, if its 10200 => 10300, 10009 => 10309
        /// </summary>
        /// <returns></returns>
        static private DoipTable UpdateCentralUnitType(this DoipTable table)
        {
            foreach (var central in table.Centrales)
            {
                // Types already at 10300 or 10309 are skipped, so a second run changes nothing.
                if (central.Value.TdsType != 10300 && central.Value.TdsType != 10309)
                {
                    if (central.Value.TdsType == 10200)
                    {
                        central.Value.TdsType = 10300;
                    }
                    else if (central.Value.TdsType == 10009)
                    {
                        central.Value.TdsType = 10309;
                    }
                    else
                    {
                        // Centrals handled before the throw keep their new type, as the table is
                        // changed in place.
                        throw new NotImplementedException($"Unable to upgrade central unit of type {central.Value.TdsType} to generatinon 3");
                    }
                }
            }
            return table;
        }
    }
}
