/*
 * Splits a log line at the word "level" to pair the timestamp before it with the full line.
 */
using System;
using Cyladex.Doip.Connection.Core;

namespace Cyladex.Doip.Connection.Extensions {
    public static class LogResponseEx {

        /// <returns>
        /// A Tuple Of the datetime and the Logline.
        /// </returns>
        static Tuple<System.DateTime, string> ToSort(this string logLine)
        {
            var l = logLine.IndexOf("level");
            if (l == -1)
                return null;

            // l - 1 excludes the single character before "level". If the line starts with "level",
            // Substring gets -1 and throws.
            var dateString = logLine.Substring(0, l - 1);
            // The first ten characters are dropped and the rest is parsed by ToDateTime.
            var second = dateString.Substring(10);

            return new Tuple<System.DateTime, string>(second.ToDateTime(), logLine);
        }
    }
}
