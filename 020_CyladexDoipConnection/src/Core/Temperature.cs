/*
 * Holds a temperature value with its unit, both set only by the constructor, and the float
 * constant NO_DATA.
 */
namespace Cyladex.Doip.Connection.Core
{
    public class Temperature
    {
        public enum TemperatureUnit { Kelvin, Celsius, Fahrenheit };
        public const float NO_DATA = -99999f;
        public TemperatureUnit Unit { get; private set; }
        public float Value { get; private set; }
        public Temperature(TemperatureUnit unit, float value)
        {
            Unit = unit;
            Value = value;
        }
    }
}
