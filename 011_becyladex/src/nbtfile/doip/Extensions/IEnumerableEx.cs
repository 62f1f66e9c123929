/*
 * Extension methods over sequences. GetNextStart finds the lowest block of consecutive free
 * numbers in a key range. The sensor Compact drops sensors that repeat an owner interface's master
 * index, Do runs a side effect per item, and the generic Compact keeps the first item per key.
 * Every method but GetNextStart is a lazy iterator: its work runs only while the result is
 * enumerated, and runs again on each new enumeration.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.doip;
using be.cyladex.nbtbase.Extensions;

namespace be.cyladex.nbtfile.doip.Extensions
{
    public static class IEnumerableEx
    {
        /// <summary>
        /// Candidates are startRange up to startRange + maxKey - 1, because Range takes a count,
        /// not an end. The free numbers are split into runs of consecutive values, and the first
        /// run at least amount long gives the start. Example: keys {1,2,5}, maxKey 8, amount 2
        /// leave free 3,4,6,7,8, in runs [3,4] and [6,7,8], so the result is {3,4}. When no run is
        /// long enough, amount copies of -1 are returned.
        /// </summary>
        public static short[] GetNextStart(this IEnumerable<int> currentKeys, int maxKey, int amount, int startRange = 1)
        {
            var index = Enumerable.Range(startRange, maxKey)
              .Except(currentKeys)
              .GroupAdjacentBy((x, y) => x + 1 == y)
              .Select(g => new[] { g.First(), g.Last() })
              .Where(x => (x[1] - x[0] + 1) >= amount)
              .Select(x => (int?)x[0])
              .FirstOrDefault();
            // FirstOrDefault yields null when no run qualifies, so a free run beginning at 0 is
            // still returned.
            if (index == null)
            {
                return Enumerable.Repeat(-1, amount).Select(x => (short)x).ToArray();
            }
            return Enumerable.Range(index.Value, amount).Select(x => (short)x).ToArray();
        }


        /// <summary>
        /// The same search over load numbers kept as short.
        /// </summary>
        public static short[] GetNextStart(this IEnumerable<short> currentKeys, int maxKey, int amount, int startRange = 1)
        {
            return currentKeys.Select(x => (int)x).GetNextStart(maxKey, amount, startRange);
        }

        /// <summary>
        /// Passes sensors through, except for sensors that are part of an owner interface: of
        /// those, only the first per owner bus address and MasterIndexOnInterface is kept. Sensors
        /// that are not part of one, or whose owner lookup returns null, are always yielded.
        /// </summary>
        public static IEnumerable<TTSensor> Compact(this IEnumerable<TTSensor> currentKeys, DoipTable doip)
        {

            var ownerInterfaceOfPartOf = new Dictionary<BusAdres, List<int>>();
            foreach (TTSensor sensor in currentKeys)
            {
                if (sensor.IsPartOf())
                {
                    Tuple<int, Interface> temp = doip.GetOwnerInterface<Interface>(sensor.Address);
                    if (temp == null)
                    {
                        yield return sensor;
                        continue;
                    }

                    if (ownerInterfaceOfPartOf.ContainsKey(temp.Item2.BusAddress))
                    {
                        if (!ownerInterfaceOfPartOf[temp.Item2.BusAddress].Contains(sensor.MasterIndexOnInterface))
                        {
                            ownerInterfaceOfPartOf[temp.Item2.BusAddress].Add(sensor.MasterIndexOnInterface);
                            yield return sensor;
                        }
                    }
                    else
                    {
                        ownerInterfaceOfPartOf[temp.Item2.BusAddress] = new List<int>() { sensor.MasterIndexOnInterface };
                        yield return sensor;
                    }
                }
                else
                {
                    yield return sensor;
                }
            }
        }

        /// <summary>
        /// Runs action on each item just before yielding it, so nothing runs until the result is
        /// enumerated.
        /// </summary>
        public static IEnumerable<T> Do<T>(this IEnumerable<T> values, Action<T> action)
        {
            foreach (var value in values)
            {
                action(value);
                yield return value;
            }
        }

        /// <summary>
        /// Passes items through lazily, keeping only the first item of each key, and gives the
        /// selected value of each kept item.
        /// </summary>
        public static IEnumerable<TValue> Compact<T, TKey, TValue>(this IEnumerable<T> source, Func<T, TKey> keySelector, Func<T, TValue> valueSelector)
        {
            // A new set is made per enumeration, so enumerating the result twice gives the same
            // items.
            var seen = new HashSet<TKey>();
            foreach (T item in source)
            {
                if (seen.Add(keySelector(item)))
                {
                    yield return valueSelector(item);
                }
            }
        }
    }
}
