/*
 * Extension methods for AlbeNorInterface that look up the audio driver of the devices on its IR
 * table outputs and copy a HEOS identifier between interfaces. Each lookup flattens every output
 * into its devices, resolves the brand in SerialLibrary.mSerialBrands by mBrand and the type by
 * mType, then casts it to SerialTypeAV. The driver and dedication queries swallow any exception
 * and return a default, while the copy path lets lookup failures propagate.
 */
using be.cyladex.irtable.irtable;
using be.cyladex.irtable.irtable.serialtype;
using be.cyladex.nbtbase.doip.interfaces.audio;
using System;
using System.Linq;

namespace be.cyladex.nbtfile.doip.Extensions
{
    public static class AlbeNorInterfaceEx
    { 
        public static DedicatedDriver GetAudioDriver(this AlbeNorInterface avInterface)
        {
            try
            {
                // Evaluation is lazy, so FirstOrDefault resolves only the first device of the
                // first output that has devices; later devices never decide the result.
                return avInterface.IRtable.mOutputs.SelectMany(output => output.mDevices, (output, device) => new { output, device })
                              .Select(a => new { a, serialBrand = SerialLibrary.mSerialBrands[a.device.mBrand] })
                              .Select(a => new { a, serialType = (SerialTypeAV)a.serialBrand.mTypes[a.a.device.mType] })
                              .Select(a => a.serialType.mDriver).FirstOrDefault();
            }
            catch (Exception) { }
            // Reached when the lookup throws, for example on a missing brand or type key or a type
            // that is not SerialTypeAV, and yields the enum's zero value.
            return default(DedicatedDriver);
        }

        public static bool IsDedicated(this AlbeNorInterface avInterface)
        {
            try
            {
                return avInterface.IRtable.mOutputs.SelectMany(output => output.mDevices, (output, device) => new { output, device })
                              .Select(a => new { a, serialBrand = SerialLibrary.mSerialBrands[a.device.mBrand] })
                              .Select(a => new { a, serialType = (SerialTypeAV)a.serialBrand.mTypes[a.a.device.mType] })
                              .Select(a => a.serialType.IsDedicated).FirstOrDefault();
            }
            catch (Exception) { }
            // Also reached on any exception; FirstOrDefault already gives false when there are no
            // devices.
            return false;
        }

        public static DedicatedDriver ToDicatedDriver(this string driverAsString)
        {
            DedicatedDriver driver;
            // The return value is ignored, so an unparsable string yields the enum's zero value
            // rather than an error.
            Enum.TryParse(driverAsString, out driver);
            return driver;
        }

        public static void CopyUUIDFromOtherInterface(this AlbeNorInterface targettInterface, AlbeNorInterface sourceInterface)
        {
            if (targettInterface == null)
            {
                throw new ArgumentNullException("targetInterface");
            }
            if (sourceInterface == null)
            {
                throw new ArgumentNullException("sourceInterface");
            }
            // Unlike the queries above, this checks every device and has no try/catch, so a
            // missing brand or type key or a bad cast throws here.
            if (targettInterface.IRtable.mOutputs.SelectMany(output => output.mDevices, (output, device) => new { output, device })
                          .Select(a => new { a, serialBrand = SerialLibrary.mSerialBrands[a.device.mBrand] })
                          .Select(a => new { a, serialType = (SerialTypeAV)a.serialBrand.mTypes[a.a.device.mType] })
                          .Where(a => a.serialType.mDriver == DedicatedDriver.DENON_HEOS).Select(a => a.a.a.output).Any())
                {
                CopyUUIForHeosFromOtherInterface(targettInterface, sourceInterface);
                return;
            }
            // Non-HEOS interfaces are rejected after the null checks, leaving the target
            // unchanged.
            throw new NotImplementedException(String.Format("Copy of UUID is not supported for interface {0}", targettInterface.Name));
        }

        static void CopyUUIForHeosFromOtherInterface(this AlbeNorInterface albeNorInterface, AlbeNorInterface sourceInterface)
        {
            // An empty source identifier is a silent no-op rather than an error.
            if (String.IsNullOrEmpty(sourceInterface.BusAddress.UUID))
            {
                return;
            }
            String[] targetUUIDarr = null;
            if (albeNorInterface.BusAddress != null && !String.IsNullOrEmpty(albeNorInterface.BusAddress.UUID))
            {
                targetUUIDarr = albeNorInterface.BusAddress.UUID.Split(':');
            } 
            String[] sourceUUIDarr = sourceInterface.BusAddress.UUID.Split(':');
            // The source identifier must have at least three colon-separated segments (a user
            // name may hold colons), or a FormatException is thrown and the target is not changed.
            if (sourceUUIDarr.Length < 3)
            {
                throw new FormatException(String.Format("Invalid UUID format of HEOS interface {0}", sourceInterface.Name));
            }
            if (targetUUIDarr != null && targetUUIDarr.Length > 0)
            {
                // Keeps the target's own first segment and takes the rest from the source,
                // e.g. target "a:b:c" and source "x:y:z" give "a:y:z".
                albeNorInterface.BusAddress.UUID = targetUUIDarr[0] + sourceInterface.BusAddress.UUID.Substring(sourceUUIDarr[0].Length);
            } 
            else
            {
                // With no target identifier, the source's first segment is dropped but its colon
                // kept, e.g. source "x:y:z" gives ":y:z".
                albeNorInterface.BusAddress.UUID = sourceInterface.BusAddress.UUID.Substring(sourceUUIDarr[0].Length);
            }
        } 
    }
}
