/*
 * Finds every fan function whose fan output exists, has a nonzero function and has level 0, and
 * sets that level to 255. Other outputs are left as they are, and the table is returned.
 */
using System.Linq;
using be.cyladex.nbtfile.doip;
using be.cyladex.nbtfile.doip.Extensions;

namespace be.cyladex.nbtbase.interfaces.Fix
{
    public static partial class FixTools
    {
        public static DoipTable FixFanCeilingSweepLevel(this DoipTable doipTable)
        {
            foreach (var item in from TTFanFnc item in doipTable.FanFncs.Select(x => x.Value) where item.mOutpfan != null && item.mOutpfan.mFnc != 0 && item.mOutpfan.Lvl == 0 select item)
            {
                item.mOutpfan.Lvl = 255;
            }
            return doipTable;
        }
    }
}
