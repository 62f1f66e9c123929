/*
 * Contract for parsing a configuration string into TTLicense entries and reporting the supported
 * format version; unlike the other readers it does not extend ILogProvider.
 */
using be.cyladex.nbtfile.doip;
using System.Collections.Generic;

namespace be.cyladex.NbtSerializers.Reader
{
    public interface ILicenseConfigReader
    {
        List<TTLicense> GetDoipLicences(string configuration);

        int SupportedVersion { get; }

    }
}
