/*
 * Adds each list item to the sorted list under the key from keySelector, then returns that same
 * sorted list for chaining.
 */
using be.cyladex.nbtbase.classes;
using System;
using System.Collections.Generic;
using System.Linq;

namespace be.cyladex.NbtSerializers.Extensions
{
    public static class TTSoredListEx
    {
        public static TTSortedList<T, U> AddRange<T, U>(this TTSortedList<T, U> sortedList, List<U> list, Func<U, T> keySelector)
        {
            // ToDictionary is built in full first, so duplicate keys throw before anything is
            // added.
            foreach (var dice in list.ToDictionary(keySelector))
            {
                sortedList.Add(dice.Key, dice.Value);
            }
            return sortedList;
        }
    }
}
