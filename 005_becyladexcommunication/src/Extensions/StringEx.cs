/*
 * Independent string extensions: hex fingerprints to bytes, year and month log-folder checks and
 * day-path dates from backslash segments, the last non-blank output line, and version parsing
 * where null or empty text gives 0.0.
 */
namespace be.cyladex.communication.Extensions
{
    using System;
    using System.Linq;

    /// <summary>
    ///     String Extensions (Pfff)
    /// </summary>
    public static class StringEx
    {
        /// <summary>
        /// Each colon-separated part is read as hex, so "0a:ff" gives {10, 255}; a part that is not
        /// hex or is above ff throws.
        /// </summary>
        public static byte[] ToFingerPrintBytes(this string fingerprint)
        {
            return fingerprint.Split(':').Select(s => Convert.ToByte(s, 16)).ToArray();
        }

        /// <summary>
        /// Only the last segment counts, and it must be four characters that int.TryParse accepts:
        /// "logs\1234" passes, while "logs\123" and a path ending in a backslash fail.
        /// </summary>
        public static bool IsLogYearDirectory(this string path)
        {
            var value = path.Split('\\').LastOrDefault();
            if (value == null) return false;
            if (value.Length != 4) return false;
            var year = 0;
            return int.TryParse(value, out year);
        }

        /// <summary>
        /// The last segment must be two characters parsing to 1 through 12: "07" passes, while "13"
        /// and "7" fail.
        /// </summary>
        public static bool IsMonthDirectory(this string path)
        {
            var value = path.Split('\\').LastOrDefault();
            if (value == null) return false;
            if (value.Length != 2) return false;
            var month = 0;
            if (!int.TryParse(value, out month)) return false;
            if (month < 1 || month > 12) return false;
            return true;
        }

        /// <summary>
        /// The last three segments are read as year, month and day, using the first digit run of
        /// the day: "1234\05\09.log" gives day 9; too few segments or an impossible date throw.
        /// </summary>
        public static DateTime ToDateTimeFromDayPath(this string dayPath)
        {
            var split = dayPath.Split('\\');
            int year, month, day;
            var dayString = split[split.Length - 1];
            var monthString = split[split.Length - 2];
            var yearString = split[split.Length - 3];
            year = int.Parse(yearString);
            month = int.Parse(monthString);
            day = int.Parse(System.Text.RegularExpressions.Regex.Match(dayString, @"\d+").Value);
            return new DateTime(year, month, day);
        }

        public static bool IsNullOrEmpty(this string value)
        {
            return string.IsNullOrEmpty(value);
        }

        /// <summary>
        /// The last non-blank line of a command's output so far, trimmed; empty when there is none.
        /// </summary>
        public static string GetLatestLine(this string output)
        {
            // Splitting on '\n' leaves '\r' on each line for Trim to remove, so "a\r\nb\r\n  \n"
            // yields "b".
            return (output ?? string.Empty).Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(x => x.Trim()).LastOrDefault(x => x.Length > 0) ?? string.Empty;
        }

        /// <summary>
        /// Non-empty text needs two to four numeric parts, so "1" or "1.x" throw.
        /// </summary>
        public static Version ToVersion(this string verionAsString)
        {
            if(string.IsNullOrEmpty(verionAsString))
            {
                return new Version();
            }

            return new Version(verionAsString);
        }

        /// <summary>
        /// As <see cref="ToVersion(string)"/>; with trimDots a version cut out of a package name
        /// such as "1.2.3." (the dot before the architecture) loses its leading and trailing dots.
        /// </summary>
        public static Version ToVersion(this string verionAsString, bool trimDots)
        {
            // Trim('.') touches only the ends; null stays null and so becomes 0.0.
            return (trimDots ? verionAsString?.Trim('.') : verionAsString).ToVersion();
        }
    }
}
