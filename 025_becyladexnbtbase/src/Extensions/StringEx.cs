using System;
using System.Reflection;
using be.cyladex.nbtbase.classes;

namespace be.cyladex.nbtbase.Extensions
{
    public static class StringEx
    {
        /// <summary>
        /// The UTF-8 bytes of a project part as it is written to the central unit; the receiver
        /// reads the parts back as UTF-8.
        /// </summary>
        public static byte[] ToBytes(this string content)
        {
            return System.Text.Encoding.UTF8.GetBytes(content);
        }

        /// <summary>
        /// Pads the number a text starts with on the left up to width characters, so the numbers
        /// of a combo list line up ("5 s" gives "  5 s"). A text not starting with a digit is
        /// returned as it is.
        /// </summary>
        public static string RightAlignNumber(this string text, char padding = ' ', int width = 3)
        {
            if (string.IsNullOrEmpty(text)) return text;
            int digits = 0;
            while (digits < text.Length && char.IsDigit(text[digits])) digits++;
            if (digits == 0 || digits >= width) return text;
            return new string(padding, width - digits) + text;
        }

        /// <summary>
        /// Reads one log line of a central unit: "key:value" fields separated by tabs, starting
        /// with "timestamp:". The level, category, component and message fields are taken where
        /// present, and every field is kept as a tag; the entry comes from the central unit
        /// (Origin.SERVER, the origin the log viewer shows). A line without a readable timestamp gives null.
        /// </summary>
        public static LogEntry ToLogEntry(this string logLine)
        {
            var fields = new System.Collections.Generic.Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (var field in logLine.Split('\t'))
            {
                int colon = field.IndexOf(':');
                if (colon > 0) fields[field.Substring(0, colon).Trim()] = field.Substring(colon + 1).Trim();
            }
            if (!fields.TryGetValue("timestamp", out var timestamp)
                || !DateTime.TryParse(timestamp, System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out var createdOn))
                return null;
            LogLevel level = LogLevel.INFO;
            if (fields.TryGetValue("level", out var levelText)) Enum.TryParse(levelText, true, out level);
            fields.TryGetValue("category", out var category);
            fields.TryGetValue("component", out var component);
            fields.TryGetValue("message", out var message);
            var entry = new LogEntry(Origin.SERVER, category, component, message, level, createdOn);
            // Every field is also a tag, in line order: the log viewer reads project, original.message and ids from them.
            foreach (var field in fields) entry.Tags[field.Key] = field.Value;
            return entry;
        }

        /// <summary>
        /// Turns the string form used in attributes into an address: either the name of one of the
        /// fixed TTAdresses (for example "AutoRegime") or "centrale;function;number" as written by
        /// TTAdres.GetNbtString. Anything else throws a FormatException.
        /// </summary>
        public static TTAdres ToAdres(this string adres)
        {
            PropertyInfo known = typeof(TTAdresses).GetProperty(adres, BindingFlags.Public | BindingFlags.Static);
            if (known != null && known.PropertyType == typeof(TTAdres))
            {
                return (TTAdres)known.GetValue(null, null);
            }

            string[] parts = adres.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
            if (parts.Length != 3)
            {
                throw new FormatException("Not an address: " + adres);
            }
            return new TTAdres(Byte.Parse(parts[0]), Byte.Parse(parts[1]), Int16.Parse(parts[2]));
        }
    }
}
