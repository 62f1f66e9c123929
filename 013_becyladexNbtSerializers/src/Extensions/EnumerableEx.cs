/*
 * LINQ-style helpers: a lazy SkipLast and a formatter that joins integer checksums into one
 * string.
 */
using System.Collections.Generic;
using System.Text;

namespace be.cyladex.NbtSerializers.Extensions
{
    public static class EnumerableEx
    {
        /// <summary>
        /// Holds up to count items in a queue and yields the oldest one only once more than count
        /// are buffered, so the last count items are never returned. Example: count 2 over 1..5
        /// yields 1, 2, 3.
        /// </summary>
        public static IEnumerable<T> SkipLast<T>(this IEnumerable<T> source, int count)
        {
            var e = source.GetEnumerator();
            var q = new Queue<T>(count + 1);
            while (e.MoveNext())
            {
                q.Enqueue(e.Current);
                if (q.Count > count)
                    yield return q.Dequeue();
            }
        }

        /// <summary>
        /// Writes "s" and then ";value" for each checksum. For example, {3, 7} gives "s;3;7" and an
        /// empty sequence gives "s".
        /// </summary>
        public static string ToBmpCheckSumString(this IEnumerable<int> result)
        {
            var stringBuilder = new StringBuilder();
            stringBuilder.Append("s");
            foreach (var checksum in result)
            {
                stringBuilder.Append(";");
                stringBuilder.Append(checksum);
            }

            return stringBuilder.ToString();
        }
    }
}
