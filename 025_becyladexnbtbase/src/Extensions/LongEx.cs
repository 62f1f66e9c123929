using System;

namespace be.cyladex.nbtbase.Extensions
{
    public static class LongEx
    {
        /// <summary>
        /// A cloud time stamp in milliseconds since 1970-01-01 UTC, as local time.
        /// </summary>
        public static DateTime UnixTicksToDateTime(this long unixTicks)
        {
            return DateTimeOffset.FromUnixTimeMilliseconds(unixTicks).LocalDateTime;
        }
    }
}
