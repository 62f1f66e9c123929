/*
 * Holds the configuration and current state of one device sensor and turns its raw readings into
 * short display strings. Callers pick a constructor that fills the fields they have, then call
 * GetDisplayVal, which routes by mType to temperature, percentage, lux, analog or pulse
 * formatting. The analog and pulse paths read the shared fields mMin, mMax, mSignal, mDecimals and
 * the unit strings. The same mMin, mMax and mSignal fields hold an analog range and signal kind
 * for analog sensors, and a pulse calibration and time base for consumption sensors. Static
 * helpers convert both ways between raw sensor values and temperature, humidity, lux and dim
 * percentages.
 */
using System;

namespace Cyladex.SmartLogic
{
    public class Sensor
    {
        public bool hasCharts = false;

        /// <summary>
        /// Leaves mUnit empty, mDecimals at 0 and mMin and mMax at 0, so the pulse calibration must
        /// be set through the properties before ConvertSensValToPulse gives a finite result.
        /// </summary>
        public Sensor(string name, int type, int speedcount, bool isControlled, bool hasCharts)
        {
            this.mName = name;
            this.mType = type;
            this.mSpeedcount = speedcount;
            this.isControlled = isControlled;
            this.hasCharts = hasCharts;
        }

        public string mName;

        /// <summary>
        /// Switches pulse conversion and formatting between a total shown with mUnit and a rate
        /// over the time base shown with mRTUnit.
        /// </summary>
        public bool mShowRealTime;
        public int mType;
        /// <summary>
        /// Signal kind read by ConvertSensValToAnalog (0 or 1, 2, 3); TimeBase exposes the same
        /// field for pulse sensors.
        /// </summary>
        public int mSignal;
        /// <summary>
        /// A value of 2 or 1 selects that many decimals in the analog and pulse formatters; any
        /// other value truncates to an integer.
        /// </summary>
        public int mDecimals;
        public string mUnit = "";
        public string mRTUnit = "";
        /// <summary>
        /// Low end of the scaled analog range; PulseCountPerTotalUnit reads and writes this same
        /// field.
        /// </summary>
        private float mMin;
        /// <summary>
        /// High end of the analog range; also the storage behind RTUnitsPerTotalUnit.
        /// </summary>
        private float mMax;
        public bool isControlled;
        public int mLevel;


        /// <summary>
        /// Numeric mode code that getModeString maps to a label.
        /// </summary>
        public int mMode;

        public int mPreset;
        public float mTarget;

        public float mValue;
        public bool mProtection;
        public int mSpeedcount;
        public int mCurrentSpeed;

        /// <summary>
        /// Pulses per total unit, stored in mMin; ConvertSensValToPulse divides by it in both
        /// display modes.
        /// </summary>
        public float PulseCountPerTotalUnit
        {
            get
            {
                return this.mMin;
            }
            set
            {
                this.mMin = value;
            }
        }

        /// <summary>
        /// Stored in mMax; scales the real-time rate in ConvertSensValToPulse.
        /// </summary>
        public float RTUnitsPerTotalUnit
        {
            get
            {
                return this.mMax;
            }
            set
            {
                this.mMax = value;
            }
        }

        /// <summary>
        /// Stored in mSignal; SecondsPerTimeBase turns it into the seconds of one rate period.
        /// </summary>
        public int TimeBase
        {
            get
            {
                return this.mSignal;
            }
            set
            {
                this.mSignal = value;
            }
        }

        /// <summary>
        /// Like the other constructors, this one sets hasCharts from its argument.
        /// </summary>
        public Sensor(string name, int type, float min, float max, string unit, int dec, int sign, bool isControlled, bool hasCharts)
        {
            // Sets the full analog scaling (min, max and signal kind) that ConvertSensValToAnalog
            // needs.
            this.mName = name;
            this.mType = type;
            this.mMax = max;
            this.mMin = min;
            this.mUnit = unit;
            this.mDecimals = dec;
            this.mSignal = sign;
            this.isControlled = isControlled;
            this.hasCharts = hasCharts;
        }
        public Sensor(string name, int type, string unit,int dec, bool isControlled, bool hasCharts)
        {
            // Leaves mMin, mMax and mSignal at zero, so ConvertSensValToAnalog scales over 0..1023
            // into a zero-width range and returns 0 for any input.
            this.mName = name;
            this.mType = type;
            this.mUnit = unit;
            this.mDecimals = dec;
            this.isControlled = isControlled;
            this.hasCharts = hasCharts;
        }

        public string getModeString()
        {
            // Codes not listed, including the default 0, fall through to the generic label MODE.
            switch (this.mMode)
            {
                case 95: return "HEAT";
                case 96: return "COOL";
                case 105: return "VENT";
                case 107: return "HEAT +";
                case 106: return "STOP";
                case 94: return "AUTO";
                case 108: return "DRY";
            }

            return "MODE";
        }

        public bool IsTempSensor()
        {
            // Same type set that GetDisplayVal formats in degrees Celsius.
            if (mType == 1 || mType == 6 || mType == 101)
            {
                return true;
            }
            return false;
        }


        /// <summary>
        /// Static so a type code can be classified without an instance; GetDisplayVal uses it to
        /// send these types to pulse formatting rather than analog.
        /// </summary>
        public static bool IsConsumptionType(int type)
        {
            switch (type)
            {
                case 8:
                case 9:
                case 21:
                case 23:
                case 24:
                case 25:
                case 26:
                case 27:
                case 28:
                case 29:
                case 30:
                case 31:
                case 32:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Formats an already converted value: unlike the float overload it neither filters status
        /// codes nor subtracts the temperature offset, and humidity is truncated, so 45.9 shows as
        /// 45%.
        /// </summary>
        public string GetDisplayVal(double value)
        {
            string text = "";
            switch (mType)
            {
                case 1:
                case 6:
                case 101:
                    text = value.ToString("0.0") + "°C";
                    break;
                case 2:
                    text = ((int)value) + "%";
                    break;
                case 7:
                case 102:
                    text = GetAnalogDisplayVal(value);
                    break;
                case 3:
                case 4:
                case 5:
                    text = GetLuxString(value);
                    break;
                default:
                    if (IsConsumptionType(mType))
                    {
                        text = GetPulseDisplayVal(value);
                    }
                    else
                    {
                        text = GetAnalogDisplayVal(value);
                    }
                    break;

            }
            return text;
        }

        /// <summary>
        /// Formats a raw reading: temperatures go through ConvertSensValToTemp first, so a raw 295
        /// shows as 22.0°C, while other types format the value as it is.
        /// </summary>
        public string GetDisplayVal(float value)
        {
            string text = "";
            // Status codes are checked before the type switch so they never reach numeric
            // formatting; 16126 yields an empty string and unlisted codes from 32512 up yield
            // Error.
            if (value >= 32512f || value == 16126f)
            {

                switch (value)
                {
                    case 16126f:
                        text = "";
                        break;
                    case 32767f:
                        text = "Data?";
                        break;
                    case 32762f:
                        text = "Loop?";
                        break;
                    case 32763f:
                        text = "Wait.";
                        break;
                    case 32766f:
                        text = "Sens?";
                        break;
                    case 32764f:
                        text = "Power?";
                        break;
                    case 32752f:
                        text = "Version?";
                        break;
                    default:
                        text = "Error";
                        break;
                }
                return text;
            }

            switch (mType)
            {
                case 1:
                case 6:
                case 101:
                    text = ConvertSensValToTemp(value).ToString("0.0") + "°C";
                    break;
                case 2:
                    // Humidity keeps the float's own text, so fractional values keep their
                    // decimals.
                    text = value.ToString() + "%";
                    break;
                case 7:
                case 102:
                    text = GetAnalogDisplayVal(value);
                    break;
                case 3:
                case 4:
                case 5:
                    text = GetLuxString(value);
                    break;
                default:
                    if (IsConsumptionType(mType))
                    {
                        text = GetPulseDisplayVal(value);
                    }
                    else
                    {
                        text = GetAnalogDisplayVal(value);
                    }
                    break;
            }
            return text;
        }

        /// <summary>
        /// Picks precision by magnitude: above 20 rounds to whole units, from 1 to 20 to one
        /// decimal, below 1 (including negatives) to two decimals, and exactly 0 keeps the text 0.
        /// </summary>
        private string GetLuxString(double lux)
        {
            string unit = "Lux";
            string value = "" + lux;
            // From 10000 up the unit shortens to L, e.g. 12345.6 becomes 12346L.
            if (lux >= 10000)
            {
                unit = "L";
            }
            try
            {
                if (lux > 20)
                {
                    value = Math.Round(lux, 0) + "";
                }
                else if (lux >= 1)
                {
                    value = Math.Round(lux, 1) + "";
                }
                else if (lux == 0)
                {
                    lux = 0;
                }
                else
                {
                    value = Math.Round(lux, 2) + "";
                }
            }
            catch (Exception)
            {

            }
            return value + unit;
        }


        /// <summary>
        /// Formats to mDecimals places, appends mUnit and replaces anything over six characters
        /// with OVERFL; e.g. 1234.5 with one decimal and unit kW gives 1234.5kW, eight characters,
        /// so OVERFL.
        /// </summary>
        private string GetAnalogDisplayVal(double value)
        {
            string text = "";
            if (mDecimals == 2)
            {
                text = value.ToString("0.00");
            }
            else if (mDecimals == 1)
            {
                text = value.ToString("0.0");
            }
            else
            {
                text = "" + (int)value;
            }
            text += mUnit;
            if (text.Length > 6)
            {
                text = "OVERFL";
            }
            return text;
        }

        /// <summary>
        /// Like the analog formatter, but the unit follows mShowRealTime and an over-long result
        /// gets a second try without its unit.
        /// </summary>
        private string GetPulseDisplayVal(double value)
        {
            string text = "";
            if (mDecimals == 2)
            {
                text = value.ToString("0.00");
            }
            else if (mDecimals == 1)
            {
                text = value.ToString("0.0");
            }
            else
            {
                text = "" + (int)value;
            }
            if (mShowRealTime)
            {
                text += mRTUnit;
            }
            else
            {
                text += mUnit;
            }
            // E.g. 123.45 plus m3 is eight characters; dropping the unit leaves 123.45, which
            // fits, while 12345.67 stays too long and becomes HIGH.
            if (text.Length > 6)
            {
                if (mShowRealTime)
                {
                    text = string.IsNullOrEmpty(mRTUnit) ? text : text.Replace(mRTUnit, "");
                }
                else
                {
                    text = string.IsNullOrEmpty(mUnit) ? text : text.Replace(mUnit, "");
                }
                if (text.Length > 6)
                {
                    text = "HIGH";
                }
            }
            return text;
        }


        /// <summary>
        /// Seconds in one period of the time base: 1 gives 1, 2 gives 60, 3 gives 3600, 4 and 5
        /// give 86400; any other code counts as one second.
        /// </summary>
        private int SecondsPerTimeBase(int timebase)
        {
            switch (timebase)
            {
                case 1:
                    return 1;
                case 2:
                    return 60;
                case 3:
                    return 60 * 60;
                case 4:
                case 5:
                    return 60 * 60 * 24;
            }
            return 1;
        }

        /// <summary>
        /// Inverse of ConvertPercToDimVal: the table index is the percentage, so an exact match
        /// returns it, e.g. 127 gives 50.
        /// </summary>
        public static int ConvertDimValToPerc(int val)
        {
            int[] dims = new int[] {
                0,
                2,
                5,
                7,
                10,
                12,
                15,
                17,
                20,
                22,
                25,
                28,
                30,
                33,
                35,
                38,
                40,
                43,
                45,
                48,
                51,
                53,
                56,
                58,
                61,
                63,
                66,
                68,
                71,
                73,
                76,
                79,
                81,
                84,
                86,
                89,
                91,
                94,
                96,
                99,
                102,
                104,
                107,
                109,
                112,
                114,
                117,
                119,
                122,
                124,
                127,
                130,
                132,
                135,
                137,
                140,
                142,
                145,
                147,
                150,
                153,
                155,
                158,
                160,
                163,
                165,
                168,
                170,
                173,
                175,
                178,
                181,
                183,
                186,
                188,
                191,
                193,
                196,
                198,
                201,
                204,
                206,
                209,
                211,
                214,
                216,
                219,
                221,
                224,
                226,
                229,
                232,
                234,
                237,
                239,
                242,
                244,
                247,
                249,
                252,
                255
            };
            for (int i = 0; i < dims.Length; i++)
            {
                // Returns the first matching index; the table rises strictly, so no value matches
                // twice.
                if (val == dims[i]) return i;
            }
            // 3 is not in the table; it maps to 255, the reverse of ConvertPercToDimVal(255).
            if (val == 3) return 255;
            // Other values fall back to linear scaling, e.g. 100 gives 100 / 255 * 100 = 39.2,
            // rounded to 39.
            return (int)Math.Round(((double)val / 255) * 100d, 0);
        }

        public static int ConvertPercToDimVal(int val)
        {
            int[] dims = new int[] {
                0, 2, 5, 7, 10, 12, 15, 17, 20, 22, 25, 28, 30, 33, 35, 38, 40, 43, 45, 48,
                51, 53, 56, 58, 61, 63, 66, 68, 71, 73, 76, 79, 81, 84, 86, 89, 91, 94, 96, 99,
            102, 104, 107, 109, 112, 114, 117, 119, 122, 124, 127, 130, 132, 135, 137, 140, 142, 145, 147, 150,
            153, 155, 158, 160, 163, 165, 168, 170, 173, 175, 178, 181, 183, 186, 188, 191, 193, 196, 198, 201,
            204, 206, 209, 211, 214, 216, 219, 221, 224, 226, 229, 232, 234, 237, 239, 242, 244, 247, 249, 252,
            255, 3
            };

            // Percentages 0..100 index the table, e.g. 50 gives 127; 255 gives 3; every other
            // input, including negatives and 101..254, gives 0.
            if (val >= 0 && val <= 100) return dims[val];
            if (val == 255) return 3;
            return 0;
        }

        /// <summary>
        /// convert a sensor value to the corresponding celsius temperature
        /// </summary>
        public static double ConvertSensValToTemp(float val)
        {
            // Raw temperatures below 32765 are offset by 273, e.g. 295 gives 22.0; from 32765 up
            // the value passes through unchanged.
            if (val < 32765f)
            {
                return val - 273.0;
            }
            return val;
        }

        /// <summary>
        /// convert celsius temperature to temperature-sensor data
        /// </summary>
        public static int ConvertTempToSensVal(double val)
        {
            // Inputs outside -40..80 give 0, which is also the result for exactly -40.
            if (val < -40 || val > 80)
            {
                return 0;
            }
            // Half-degree steps from -40, truncated toward zero: 21.3 gives 61.3 * 2 = 122.6,
            // returned as 122.
            return (int)((val + 40) * 2);
        }

        /// <summary>
        /// convert a sensor value to the corresponding humidity
        /// </summary>
        public static int ConvertSensValToHum(int val)
        {
            // Negative inputs pass through unchanged; anything above 100 becomes 0.
            if (val <= 100)
            {
                return val;
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// convert humitdity percentage to sensor value
        /// </summary>
        public static int ConvertHumToSensVal(double val)
        {
            if (val < 0 || val > 100)
            {
                return 0;
            }
            else
            {
                // Math.Round defaults to rounding half to even, so 50.5 gives 50 and 51.5 gives
                // 52.
                return (int)Math.Round(val, 0);
            }
        }

        /// <summary>
        /// convert a sensor value to the corresponding illumination
        /// </summary>
        public static double ConvertSensValToLux(int val)
        {
            double lux = 0;
            // Readings above 240 give 0; within range the scale is logarithmic, e.g. 80 gives 10^2
            // - 1 = 99 and 240 gives 999999.
            if (val <= 240)
            {
                lux = Math.Pow(10, (val / 40d)) - 1;
                if (lux == 255)
                {
                    lux = 254;
                }
                // Same rounding tiers as GetLuxString.
                if (lux > 20)
                {
                    lux = Math.Round(lux, 0);
                }
                else if (lux >= 1)
                {
                    lux = Math.Round(lux, 1);
                }
                else
                {
                    lux = Math.Round(lux, 2);
                }
            }
            return lux;
        }

        /// <summary>
        /// convert luxvalue to sensorvalue
        /// </summary>
        public static int ConvertLuxToSensVal(double val)
        {
            // Inverse of ConvertSensValToLux, truncated: 99 gives log10(100) * 40 = 80; negatives
            // give 0 and values over 999999 clamp to 240.
            if (val < 0)
            {
                return 0;
            }
            if (val > 999999)
            {
                return 240;
            }
            return (int)(Math.Log10(val + 1) * 40);
        }

        /// <summary>
        /// convert a sensor value to the corresponding analog value (0-10V, 0-20mA, 4-20mA)
        /// </summary>
        public double ConvertSensValToAnalog(int value)
        {
            double text = 0;
            // Signal 0 or 1 spans raw 0..1023, signal 2 spans 0..880, and signal 3 spans 176..880
            // with 176 mapping to mMin; other signal codes give 0. E.g. with mMin 0, mMax 10 and
            // signal 1, a raw 512 gives about 5.0.
            if (mSignal == 1 || mSignal == 0)
            {
                text = ((mMax - mMin) / 1023 * value) + mMin;
            }
            else if (mSignal == 2)
            {
                text = ((mMax - mMin) / 880d * value) + mMin;
            }
            else if (mSignal == 3)
            {
                text = ((mMax - mMin) / (880f - 176f) * (value - 176)) + mMin;
            }
            return text;
        }

        /// <summary>
        /// convert a sensor value to the corresponding pulse value
        /// </summary>
        public double ConvertSensValToPulse(int value)
        {
            double text = 0;
            if (mShowRealTime)
            {
                // Turns pulses per time-base period into a rate, value * RTUnitsPerTotalUnit *
                // seconds / (3600 * PulseCountPerTotalUnit): with 1000 pulses per unit, 1 RT unit
                // per unit and time base 3, a reading of 500 gives 500 * 3600 / 3600000 = 0.5.
                text = ((value * ((double)RTUnitsPerTotalUnit * SecondsPerTimeBase(TimeBase))) / (3600d * PulseCountPerTotalUnit));
            }
            else
            {
                // Total mode divides pulses by the calibration, e.g. 500 / 1000 = 0.5; a
                // calibration of 0 gives infinity or NaN, not an exception.
                text = (double)value / PulseCountPerTotalUnit;
            }
            return text;
        }
    }
}
