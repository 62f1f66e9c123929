/*
 * Converts between Kelvin, Celsius and Fahrenheit temperatures and the protocol float value. The
 * protocol value is treated as Kelvin, using an offset of 273.
 */
using System;
using Cyladex.Doip.Connection.Core;

namespace Cyladex.Doip.Connection.Extensions {
    public static class TemperatureEx {

        public static float ToDoipValue(this Temperature temperature) {
           
            //doop interna protocol is kelvin
            if (temperature.Unit == Temperature.TemperatureUnit.Kelvin)
                return temperature.Value;
            
            // Example: 20 °C becomes 293.
            if (temperature.Unit == Temperature.TemperatureUnit.Celsius)
                return temperature.Value + 273;
            
            // Example: 68 °F gives (68 - 32) / 1.8 + 273 = 293.
            if (temperature.Unit == Temperature.TemperatureUnit.Fahrenheit)
                return (temperature.Value - 32) / 1.8f + 273;

            // Reached by any unit other than the three handled above.
            throw new NotImplementedException("Conversion from temperature unit " +
                                              temperature.Unit.ToString() + " is not implemented");
        }

        public static Temperature ToKelvin(this float doipValue) {
            // Wraps the raw value unchanged.
            return new Temperature(Temperature.TemperatureUnit.Kelvin, doipValue);
        }

        public static Temperature ToCelsius(this float doipValue) {
            // The subtraction is done in decimal before converting back, so 293.5 gives 20.5.
            var value = (decimal)doipValue - 273;
            return new Temperature(Temperature.TemperatureUnit.Celsius, (float)value);
        }

        public static Temperature ToFahrenheit(this float doipValue) {
            // Multiplying by 18 and dividing by 10 applies the factor 1.8, so 293 gives 20 * 1.8 +
            // 32 = 68.
            decimal value = ((decimal)doipValue - 273) * 18 / 10 + 32;
            return new Temperature(Temperature.TemperatureUnit.Fahrenheit, (float)value);
        }
    }
}
