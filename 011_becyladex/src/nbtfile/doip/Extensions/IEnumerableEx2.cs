using System;
using System.Collections.Generic;
using System.Linq;

namespace be.cyladex.nbtfile.doip.Extensions
{
    public static class IEnumerableEx2
    {
        /// <summary>
        /// One key/value pair per key, from the first item that gives that key; later items with
        /// a key already seen are left out.
        /// </summary>
        public static IEnumerable<KeyValuePair<TKey, TValue>> Distinct<TSource, TKey, TValue>(this IEnumerable<TSource> source, Func<TSource, TKey> keySelector, Func<TSource, TValue> valueSelector)
        {
            var seen = new HashSet<TKey>();
            foreach (var item in source)
            {
                var key = keySelector(item);
                if (seen.Add(key))
                    yield return new KeyValuePair<TKey, TValue>(key, valueSelector(item));
            }
        }

        /// <summary>
        /// The pairs as a dictionary; a key given twice throws, as Enumerable.ToDictionary does.
        /// </summary>
        public static Dictionary<TKey, TValue> ToDictionary<TKey, TValue>(this IEnumerable<KeyValuePair<TKey, TValue>> pairs)
        {
            return pairs.ToDictionary(x => x.Key, x => x.Value);
        }
    }
}
