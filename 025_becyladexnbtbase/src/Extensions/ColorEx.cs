using System.Drawing;
using be.cyladex.nbtbase.classes;

namespace be.cyladex.nbtbase.Extensions
{
    public static class ColorEx
    {
        public static Color GetGrayScaleColor(this Color color)
        {
            // Weights 0.299/0.587/0.114 sum to 1, so the result stays 0 to 255; alpha is always
            // reset to opaque.
            var value = color.R * 0.299 + color.G * 0.587 + color.B * 0.114;
            return Color.FromArgb(255, (int) value, (int) value, (int) value);
        }

        /// <summary>
        /// The colour of white light at the given colour temperature in kelvin.
        /// </summary>
        public static Color ToRGBColorfromTemperature(this int kelvin)
        {
            var rgb = new TcToRgbConverter().GetRGBfromTemperature((uint)kelvin);
            return Color.FromArgb((int)rgb.Item1, (int)rgb.Item2, (int)rgb.Item3);
        }
    }
}
