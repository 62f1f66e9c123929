/*
 * Stores a license code, PC code, activation code and device name, with equality that compares all
 * four strings.
 */
using System;
using System.Runtime.Serialization;

namespace be.cyladex.guitable.guitable
{
    [Serializable]
    public class GuiLicense
    {
        public String mLicCode;
        public String mPcCode;
        public String mActCode;
        /// <summary>
        /// Lets data written without this field still deserialize; because field initializers do
        /// not run during deserialization, it is then null, not an empty string.
        /// </summary>
        [OptionalField]
        public String mDeviceName = "";

        public GuiLicense(String lic, String pc, String act, String dev)
        {
            this.mLicCode = lic;
            this.mPcCode = pc;
            this.mActCode = act;
            this.mDeviceName = dev;
        }

        public object Clone()
        {
            return new GuiLicense(this.mLicCode, this.mPcCode, this.mActCode, this.mDeviceName);
        }

        public override bool Equals(Object o)
        {
            // Requires the exact type, so instances of a subclass are never equal to a GuiLicense.
            if (o == null || o.GetType() != typeof(GuiLicense)) return false;
            GuiLicense ol = (GuiLicense)o;
            if (ol.mLicCode == this.mLicCode && ol.mActCode == this.mActCode && ol.mDeviceName == this.mDeviceName && ol.mPcCode == this.mPcCode)
            {
                return true;
            }
            return false;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}
