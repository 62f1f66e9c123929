using System;
using System.Collections.Generic;

namespace be.cyladex.nbtbase.extensions
{
    public static class EnumerableEx
    {
        /// <summary>
        /// Runs the action on every element in order, like List.ForEach for any sequence.
        /// </summary>
        public static void ForEach<T>(this IEnumerable<T> source, Action<T> action)
        {
            foreach (var item in source)
            {
                action(item);
            }
        }
    }
}
