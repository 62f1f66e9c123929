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

        /// <summary>
        /// Returns the item whose selected value is nearest to value. On a tie the earlier item
        /// wins, and an empty list gives default.
        /// </summary>
        public static T Closest<T>(this IEnumerable<T> list, Func<T, float> selector, float value)
        {
            return list.OrderBy(item => Math.Abs(selector(item) - value)).FirstOrDefault();
        }

        /// <summary>
        /// Splits the sequence into runs of neighbours: an element joins the current run while
        /// adjacent(previous, element) holds, otherwise it starts a new run. With (x, y) => x + 1
        /// == y, 1,2,3,5,6 gives {1,2,3} and {5,6}. Runs are never empty.
        /// </summary>
        public static IEnumerable<IList<T>> GroupAdjacentBy<T>(this IEnumerable<T> source, Func<T, T, bool> adjacent)
        {
            List<T> run = null;
            foreach (var item in source)
            {
                if (run != null && adjacent(run[run.Count - 1], item))
                {
                    run.Add(item);
                    continue;
                }
                if (run != null)
                {
                    yield return run;
                }
                run = new List<T> { item };
            }
            if (run != null)
            {
                yield return run;
            }
        }
    }
}
