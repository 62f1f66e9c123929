using System;
using System.Collections.Generic;
using System.Linq;
using be.cyladex.nbtbase.classes;

namespace be.cyladex.nbtbase.Extensions
{
    public static class IEnumerableEx
    {
        /// <summary>
        /// Returns the item whose real value is nearest to val. On a tie the earlier item wins, and
        /// an empty list gives default.
        /// </summary>
        public static DudObject GetNearestValue(this IEnumerable<DudObject> list, float val)
        {
            return list.Select(item => new { item, floatValue = item.getRealValue() })
                .OrderBy(a => Math.Abs(a.floatValue - val))
                .Select(a => a.item).FirstOrDefault();
        }
    }
}
