/*
 * Converts between a sensor's numeric fields (SystemNr and mExternalZoneNr) and the text id that
 * one HVAC driver uses. Each converter class carries an HVACDriverAttribute holding a driver name
 * string. Each converter supports four operations: format the id of a sensor, propose the id after
 * a last sensor, check whether a text id is well formed, and parse a text id back into the sensor.
 * The parse methods do no checking and throw on malformed text, so IsSensorIdValid has to accept a
 * string before SetExternalSensorId can take it without an exception.
 */
using System;
using be.cyladex.nbtfile.doip.ExternalHvacSensorConverters.Attributes;
using be.cyladex.nbtfile.interfaces;

namespace be.cyladex.nbtfile.doip.ExternalHvacSensorConverters
{
    namespace Attributes
    {
        /// <summary>
        /// Only classes can carry this attribute, and each class carries at most one, so each
        /// converter has a single driver name.
        /// </summary>
        [AttributeUsage(AttributeTargets.Class,AllowMultiple=false)]
        public class HVACDriverAttribute : Attribute
        {
            public string DriverName { get; private set; }
            public HVACDriverAttribute(string driverName)
            {
                this.DriverName = driverName;
            }
        }

    }

    [HVACDriver("CoolMasterHUBDriver")]
    public class CoolMasterHubConverter : IExternalHvacSensorIdConverter
    {
        public string GetExternalSensorId(TTSensor sensor)
        {
            // Produces "L", the link number, a dot and the zone padded to three digits. For
            // example, SystemNr 2 and zone 7 give "L2.007". A zone of 1000 or more, or a link of
            // 10 or more, produces a longer string, which IsSensorIdValid rejects because it is
            // not six characters.
            return "L" + sensor.SystemNr.ToString() + "." + (sensor.mExternalZoneNr).ToString("000");
        }

        public string GetNextSensorId(TTSensor lastSensor)
        {
            // With no previous sensor the first proposed id is "L1.100". Otherwise the link is
            // kept and the zone goes up by one, so "L2.007" is followed by "L2.008".
            if (lastSensor == null)
                return "L1.100";

            return "L" + lastSensor.SystemNr.ToString() + "." + (lastSensor.mExternalZoneNr + 1).ToString("000");
        }

        public bool IsSensorIdValid(string externalSensorId)
        {
            char[] externalSensorIdAsCharArray = externalSensorId.ToCharArray();
            int result = 0;

            // The accepted shape is exactly six characters: "L", one link digit, ".", then three
            // zone digits.
            if (externalSensorIdAsCharArray.Length != 6)
                return false;
            if (externalSensorIdAsCharArray[0] != 'L')
                return false;
            if (externalSensorIdAsCharArray[2] != '.')
                return false;
            // Joins the link digit and the three zone digits and requires the result to parse as
            // an integer. This rejects letters in any of those four positions.
            if (!Int32.TryParse
                  (externalSensorIdAsCharArray[1].ToString() +
                    externalSensorIdAsCharArray[3].ToString() +
                        externalSensorIdAsCharArray[4].ToString() +
                            externalSensorIdAsCharArray[5].ToString(), out result))
                return false;

            // If the single link character does not parse, result is set to 0, and the range check
            // below rejects that. Only links 1 to 8 pass, so "L9.100" is invalid.
            Int32.TryParse(externalSensorIdAsCharArray[1].ToString(),out result);
            if (result < 1 || result > 8)
                return false;

            return true;
        }

        public void SetExternalSensorId(string externalSensorId, TTSensor sensor)
        {
            char[] externalSensorIdAsCharArray = externalSensorId.ToCharArray();

            // Parses the fixed positions without checks. "L2.045" gives LinkNr 2 and UnitNr 45. A
            // shorter string throws IndexOutOfRangeException, and a non-digit throws
            // FormatException.
            int LinkNr = Int32.Parse(externalSensorIdAsCharArray[1].ToString());
            int UnitNr =
                Int32.Parse(externalSensorIdAsCharArray[3].ToString() 
                    + externalSensorIdAsCharArray[4].ToString() + externalSensorIdAsCharArray[5].ToString() );
            sensor.mExternalZoneNr = UnitNr;
            sensor.SystemNr = LinkNr;
        }
            
    }

    /// <summary>
    /// Uses the same "Lx.yyy" format, the same first id "L1.100" and the same link range 1 to 8 as
    /// the hub converter above.
    /// </summary>
    [HVACDriver("CoolMasterNetDriver")]
    public class CoolMasterConverter : IExternalHvacSensorIdConverter
    {
        public string GetExternalSensorId(TTSensor sensor)
        {
            return "L" + sensor.SystemNr.ToString() + "." + (sensor.mExternalZoneNr).ToString("000");
        }

        public string GetNextSensorId(TTSensor lastSensor)
        {
            if (lastSensor == null)
                return "L1.100";

            return "L" + lastSensor.SystemNr.ToString() + "." + (lastSensor.mExternalZoneNr + 1).ToString("000");
        }

        public bool IsSensorIdValid(string externalSensorId)
        {
            char[] externalSensorIdAsCharArray = externalSensorId.ToCharArray();
            int result = 0;

            if (externalSensorIdAsCharArray.Length != 6)
                return false;
            if (externalSensorIdAsCharArray[0] != 'L')
                return false;
            if (externalSensorIdAsCharArray[2] != '.')
                return false;
            if (!Int32.TryParse
                  (externalSensorIdAsCharArray[1].ToString() +
                    externalSensorIdAsCharArray[3].ToString() +
                        externalSensorIdAsCharArray[4].ToString() +
                            externalSensorIdAsCharArray[5].ToString(), out result))
                return false;

            Int32.TryParse(externalSensorIdAsCharArray[1].ToString(),out result);
            if (result < 1 || result > 8)
                return false;

            return true;
        }

        public void SetExternalSensorId(string externalSensorId, TTSensor sensor)
        {
            char[] externalSensorIdAsCharArray = externalSensorId.ToCharArray();

            int LinkNr = Int32.Parse(externalSensorIdAsCharArray[1].ToString());
            int UnitNr =
                Int32.Parse(externalSensorIdAsCharArray[3].ToString()
                    + externalSensorIdAsCharArray[4].ToString() + externalSensorIdAsCharArray[5].ToString());
            sensor.mExternalZoneNr = UnitNr;
            sensor.SystemNr = LinkNr;
        }
    }
    [HVACDriver("DaikinDriver")]
    public class DaikinConverter : IExternalHvacSensorIdConverter
    {
        private string GetExternalSensorId(int ld)
        {
            string result = "";
            //LD = 0-63 => Line 1 && LD = 64-127 => Line 2
            if (ld < 64)
            {
                result += "1:";
            }
            else
            {
                result += "2:";
                ld -= 64;
            }

            int CSCU = (ld / 16) + 1;
            int CSAD = ld % 16;

            result += CSCU.ToString() + "-" + CSAD.ToString("00");
            return result;
        }

        public string GetExternalSensorId(TTSensor sensor)
        {
            // Only mExternalZoneNr is encoded; SystemNr plays no part in Daikin ids.
            return GetExternalSensorId(sensor.mExternalZoneNr);
        }

        public string GetNextSensorId(TTSensor lastSensor)
        {
            // The first id is 0, which is "1:1-00". Stepping past 63 ("1:4-15") rolls over to 64
            // ("2:1-00").
            if (lastSensor == null)
                return GetExternalSensorId(0);

            return GetExternalSensorId(lastSensor.mExternalZoneNr + 1);
        }

        public bool IsSensorIdValid(string externalSensorId)
        {
            // The accepted shape is "d:d-dd", six characters with ':' at index 1 and '-' at index
            // 3.
            if (externalSensorId.Length != 6)
                return false;
            char[] externalSensorIdAsCharArray = externalSensorId.ToCharArray();
            int result = 0;

            if (externalSensorIdAsCharArray.Length != 6)
                return false;
            if (externalSensorIdAsCharArray[1] != ':')
                return false;
            if (externalSensorIdAsCharArray[3] != '-')
                return false;

            if (!Int32.TryParse(externalSensorIdAsCharArray[0].ToString(), out result))
                return false;
            if (!Int32.TryParse(externalSensorIdAsCharArray[2].ToString(), out result))
                return false;
            if (!Int32.TryParse(externalSensorIdAsCharArray[4].ToString() +
                                externalSensorIdAsCharArray[5].ToString(), out result))
                return false;

            // Once the shape is confirmed, the three numbers are parsed again and range-checked:
            // LD must be 1 to 2, CWKN 1 to 4, and CSAD 0 to 15.
            int LD = Int32.Parse(externalSensorId.Substring(0, 1));
            int CWKN = Int32.Parse(externalSensorId.Substring(2, 1));
            int CSAD = Int32.Parse(externalSensorId.Substring(4, 2));

            if (LD < 1 || LD > 2)
                return false;
            if (CWKN < 1 || CWKN > 4)
                return false;
            if (CSAD < 0 || CSAD > 15)
                return false;
            return true;
        }

        public void SetExternalSensorId(string externalSensorId, TTSensor sensor)
        {
            int LD = Int32.Parse(externalSensorId.Substring(0, 1));
            int CWKN = Int32.Parse(externalSensorId.Substring(2, 1));
            int CSAD = Int32.Parse(externalSensorId.Substring(4, 2));


            // Reverses the private formatter. "2:1-06" gives 64*1 + 16*0 + 6 = 70. The input is
            // not checked here, so malformed text throws.
            sensor.mExternalZoneNr = (64 * (LD - 1)) + (16 * (CWKN - 1)) + CSAD;

        }
    }

    [HVACDriver("MitsubishiDriver")]
    public class MitsubishiConverter : IExternalHvacSensorIdConverter
    {
        /// <summary>
        /// The id is simply the zone number in decimal, and SystemNr is not used.
        /// </summary>
        public string GetExternalSensorId(TTSensor sensor)
        {
            return sensor.mExternalZoneNr.ToString();
        }

        public string GetNextSensorId(TTSensor lastSensor)
        {
            // The first id is "1", and each next id is the last zone plus one.
            if (lastSensor == null)
                return "1";

            return (lastSensor.mExternalZoneNr + 1).ToString();
        }

        public bool IsSensorIdValid(string externalSensorId)
        {
            int result = 0;
            // Any text that Int32.TryParse accepts is valid, including negative numbers.
            return Int32.TryParse(externalSensorId, out result);
        }

        public void SetExternalSensorId(string externalSensorId, TTSensor sensor)
        {
            // Throws FormatException or OverflowException on text that IsSensorIdValid would
            // reject.
            sensor.mExternalZoneNr = Int32.Parse(externalSensorId);
        }
    }
}
