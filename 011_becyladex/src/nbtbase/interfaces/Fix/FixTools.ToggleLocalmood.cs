/*
 * Keeps the OppositLvl of local mood function sets consistent with each mood's Toggle flag. For a
 * mood that is not a toggle, every set with a device loses its OppositLvl. For a toggle mood, a
 * set with a device, no OppositLvl and a level of 255 or 0 gets a new one-byte array, whose
 * element starts at 0.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using be.cyladex.nbtfile.doip;
using be.cyladex.nbtfile.doip.Extensions;
using be.cyladex.nbtbase.classes;

namespace be.cyladex.nbtbase.interfaces.Fix
{
    public static partial class FixTools
    {
        public static DoipTable FixToggleLocalmood(this DoipTable doipTable)
        {
            foreach (KeyValuePair<int, TTLocalMood> localmood in doipTable.Localmoods)
            {
                if (!localmood.Value.Toggle)
                {
                    foreach (var fncSet in localmood.Value.GetAllFunctionSets().Where(x => x.HasDevice()))
                    {
                        if (fncSet.OppositLvl != null)
                        {
                            fncSet.OppositLvl = null;
                        }
                    }
                    continue;
                }

                // Existing OppositLvl values are kept. Sets with any level other than 255 or 0
                // keep a null OppositLvl.
                foreach (var fncSet in localmood.Value.GetAllFunctionSets().Where(x => x.HasDevice()))
                {
                    if (fncSet.OppositLvl == null)
                    {
                        if (fncSet.Lvl == 255 || fncSet.Lvl == 0)
                        {
                            fncSet.OppositLvl = new Byte[1];
                        }
                    }
                }
            }

            return doipTable;
        }
    }
}
