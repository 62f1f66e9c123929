/*
 * A device placed on a serial output. Its brand and type names are keys into
 * SerialLibrary.mSerialBrands, and the counts of its zones and sources let SerialOutput map
 * output-wide indexes onto devices.
 */
using System.Collections.Generic;

using be.cyladex.nbtbase.classes;
using be.cyladex.irtable.irtable;

namespace be.cyladex.irtable.irtable
{
    public class TTSerialDevice
    {
        public string mBrand;

        public string mType;

        public List<int> mZones = new List<int>();

        public List<int> mSources = new List<int>();

        /// <summary>
        /// FindOtherCode skips devices where this is 0.
        /// </summary>
        public int mOtherDevice;

        public TTSerialDevice()
        {
            mBrand = "";
            mType = "";
        }

        public TTSerialDevice(string brand, string type)
        {
            mBrand = brand;
            mType = type;
        }
    }
}
