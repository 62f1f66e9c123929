/*
 * Base for one serial output of a table: mIndex numbers it and mDevices holds the devices attached
 * to it, in order. Concrete outputs supply the output kind and the three code lookups. The
 * protected Find helpers map a zone, source or other-device index counted over the whole output to
 * one device, then fetch the code part from that device's type in SerialLibrary.mSerialBrands.
 */
using System.Collections.Generic;

using be.cyladex.irtable.irtable.serialtype;
using be.cyladex.nbtbase.constants;

namespace be.cyladex.irtable.irtable
{
    public abstract class SerialOutput 
    {
        public abstract SerialOutputType SerialOutputType { get; }
        
        public int mIndex;

        public List<TTSerialDevice> mDevices = new List<TTSerialDevice>();

        
        public abstract SerialCodePart GetAmpCode(int zoneIndexTovOutput, int zoneIndexTovDevice, int code, int volgnr);

        public abstract SerialCodePart GetSrcCode(int sourceIndexTovOutput , int zoneIndexTovDevice, int code, int volgnr);

        public abstract SerialCodePart GetOtherCode(int IndexTovOutput, int code, int volgnr); 

        /// <summary>
        /// The codes of an output come from the library type of the device that owns the
        /// addressed zone, source or other device; indexes relative to the output count those of
        /// the devices in list order.
        /// </summary>
        protected SerialCodePart FindAmpCode(int zoneIndexTovOutput, int zoneIndexTovDevice, int code, int volgnr)
        {
            // Example: with devices of 2 and 3 zones and zoneIndexTovOutput 3, the first test
            // fails and 2 is subtracted; 1 is below 3, so the second device is used. The zone
            // passed on is zoneIndexTovDevice, not this remainder. The result is null when the
            // index runs past all devices, the type is not an amplifier type or it has no such
            // code; a brand or type missing from the library throws.
            foreach (TTSerialDevice device in mDevices)
            {
                if (zoneIndexTovOutput < device.mZones.Count)
                {
                    SerialTypeAmplifier type = SerialLibrary.mSerialBrands[device.mBrand].mTypes[device.mType] as SerialTypeAmplifier;
                    return type?.GetZoneCodeFor((Actions)code, zoneIndexTovDevice, true)?.GetCodeForNr(volgnr);
                }
                zoneIndexTovOutput -= device.mZones.Count;
            }
            return null;
        }

        protected SerialCodePart FindSrcCode(int sourceIndexTovOutput, int zoneIndexTovDevice, int code, int volgnr)
        {
            foreach (TTSerialDevice device in mDevices)
            {
                if (sourceIndexTovOutput < device.mSources.Count)
                {
                    SerialTypeAV type = SerialLibrary.mSerialBrands[device.mBrand].mTypes[device.mType] as SerialTypeAV;
                    return type?.GetSourceCodeForAction((Actions)code, zoneIndexTovDevice, true)?.GetCodeForNr(volgnr);
                }
                sourceIndexTovOutput -= device.mSources.Count;
            }
            return null;
        }

        protected SerialCodePart FindOtherCode(int IndexTovOutput, int code, int volgnr)
        {
            // Only devices that carry an other device (a non-zero key) are counted.
            foreach (TTSerialDevice device in mDevices)
            {
                if (device.mOtherDevice == 0)
                    continue;
                if (IndexTovOutput == 0)
                    return SerialLibrary.mSerialBrands[device.mBrand].mTypes[device.mType].GetOtherCodeForAction((Actions)code)?.GetCodeForNr(volgnr);
                IndexTovOutput--;
            }
            return null;
        }
    }
}
