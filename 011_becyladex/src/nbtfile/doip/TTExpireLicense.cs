/*
 * License whose string is slash-separated, with the issue date in field 6 and the expiry date in
 * field 7, both in "dd-M-yyyy". Two constructors build that string from TDS number, unit type and
 * serial; the string constructor hands it to TTLicense and parses the expiry back out.
 */
using System;
using System.Globalization;

namespace be.cyladex.nbtfile.doip
{
    public class TTExpireLicense : TTLicense
    {
        public DateTime ExpireDate { get; private set; }

        public TTExpireLicense(string tdsNumber, string cuType, string serialNumber)
        {
            // Without an explicit date the expiry is three days after the current local time.
            ExpireDate = DateTime.Now.AddDays(3);
            // Fields are unit type, TDS number, a fixed block, serial, a fixed text, "1", today's
            // date and the expiry, which puts the expiry at index 7 for the parsing constructor.
            this.mLicense = string.Format("{0}/{1}/0000-0000-0000-0000/{2}/3.0.0.70/1/{3}/{4}", cuType,
                                          tdsNumber, serialNumber, DateTime.Now.ToString("dd-M-yyyy"), ExpireDate.ToString("dd-M-yyyy"));
        }

        public TTExpireLicense(string tdsNumber, string cuType, string serialNumber, DateTime expireDate)
        {
            ExpireDate = expireDate;
            this.mLicense = string.Format("{0}/{1}/0000-0000-0000-0000/{2}/3.0.0.70/1/{3}/{4}", cuType,
                                          tdsNumber, serialNumber, DateTime.Now.ToString("dd-M-yyyy"), ExpireDate.ToString("dd-M-yyyy"));
        }

        public TTExpireLicense(string lic) : base(lic, null)
        {
            // Throws IndexOutOfRangeException if the string has fewer than eight fields, and
            // FormatException if field 7 does not match the format.
            ExpireDate = DateTime.ParseExact(lic.Split('/')[7], "dd-M-yyyy", CultureInfo.InvariantCulture);
        }

        public override object Clone()
        {
            // Returns this same instance, so the "clone" and the original share all state.
            return this;
        }
    }
}
