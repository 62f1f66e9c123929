using System.Globalization;

namespace be.cyladex.nbtfile.doip.Extensions
{
    public static class FloatEx
    {
        /// <summary>
        /// The value as shown next to its unit (lux levels of the constant light control), in the
        /// user's culture, as DudObject shows its numbers.
        /// </summary>
        public static string GetString(this float value)
        {
            return value.ToString(CultureInfo.CurrentCulture);
        }
    }
}
