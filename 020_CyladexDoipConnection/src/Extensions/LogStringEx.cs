/*
 * Parses timestamps of the form day-month-year|hour:minute:second.fraction into local DateTime
 * values, and splits tab-separated key:value log lines into a dictionary.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Cyladex.Doip.Connection.Extensions {
    public static class LogStringEx {
         /// <summary>
        /// Convert Tds log to datetime
        /// </summary>
        /// <param name="tdsLogTimeStamp">eg. 09-06-2017|16:33:48.151</param>
        /// <returns>Timestap as DateTime Value</returns>
        public static System.DateTime ToDateTime(this string tdsLogTimeStamp)
        {
            var split = tdsLogTimeStamp.Split('|');
            var date = split[0].Split('-');
            var time = split[1].Split(':');
            // If the seconds part has no dot, IndexOf returns -1 and Substring throws.
            var fractionalPos = time[2].IndexOf('.');
            var second = time[2].Substring(0, fractionalPos);
            // The fraction digits become milliseconds as an integer. So .151 gives 151 ms, .5
            // gives 5 ms, and any value above 999 throws.
            var fraction = time[2].Substring(fractionalPos + 1);

            // The date parts are reversed, so 09-06-2017 becomes year 2017, month 6, day 9.
            return new System.DateTime(int.Parse(date[2]), int.Parse(date[1]), int.Parse(date[0]), int.Parse(time[0]),
                int.Parse(time[1]), int.Parse(second), int.Parse(fraction), DateTimeKind.Local);
        }

        public static System.Collections.Generic.IDictionary<string, string> ToMap(this string tdsLogLine) {
            // Pieces with no colon or with several colons are dropped. A repeated key makes
            // ToDictionary throw.
            return tdsLogLine.Split('\t')
                .Select(x => x.Split(':'))
                .Where(x => x.Length == 2)
                .ToDictionary(x => x[0], x => x[1]);
        }
    }
}
