using System;

namespace be.cyladex.nbtbase.classes
{
	public class TcToRgbConverter
	{
		public Tuple<uint, uint, uint> GetRGBfromTemperature(uint tmpKelvin)
		{
			// Values are clamped at both ends; values below 1000 K are raised to 1000 K.
			if(tmpKelvin < 1000) tmpKelvin = 1000;
			if(tmpKelvin > 40000) tmpKelvin = 40000;
			// Temperature must fit between 1000 and 40000 degrees
			tmpKelvin = tmpKelvin / 100;
			// All calculations require tmpKelvin \ 100, so only do the conversion once
			// Calculate each color in turn
			// First: red
			uint red;
			if(tmpKelvin <= 66) {
				red = 255;
			} else {
				// Note: the R-squared value for this approximation is .988
				double tmpCalc = tmpKelvin - 60;
				tmpCalc = 329.698727446 * Math.Pow(tmpCalc, -0.1332047592);
				red = (uint)tmpCalc;
				if(red > 255) red = 255;
			}

			// Second: green
			uint green;
			if(tmpKelvin <= 66) {
				// Note: the R-squared value for this approximation is .996
				double tmpCalc = tmpKelvin;
				// At tmpKelvin 0 the log is negative infinity, and casting that to uint is
				// undefined, so inputs are clamped to at least 1000 K above.
				tmpCalc = 99.4708025861 * Math.Log(tmpCalc) - 161.1195681661;
				green = (uint)tmpCalc;
				if(green > 255) green = 255;
			} else {
				// Note: the R-squared value for this approximation is .987
				double tmpCalc = tmpKelvin - 60;
				tmpCalc = 288.1221695283 * Math.Pow(tmpCalc, -0.0755148492);
				green = (uint)tmpCalc;
				if(green > 255) green=255;
			}

			uint blue;
			// Third: blue
			if(tmpKelvin >= 66) {
				blue = 255;
			} else if(tmpKelvin <= 19) {
				blue = 0;
			} else {
				// Note: the R-squared value for this approximation is .998
				double tmpCalc = tmpKelvin - 10;
				tmpCalc = 138.5177312231 * Math.Log(tmpCalc) - 305.0447927307;
				blue = (uint)tmpCalc;
				if(blue > 255) blue = 255;
			}

			return new Tuple<uint, uint, uint>(red, green, blue);
		}
	}
}
