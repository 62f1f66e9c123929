/*
 * Contract for parsing a configuration string into Settings and reporting which format version it
 * supports.
 */
using be.cyladex.nbtbase.interfaces;

namespace be.cyladex.NbtSerializers.Reader
{
    public interface ISettingsConfigReader : ILogProvider
    {
        Settings GetSettings(string configuration);

        int SupportedVersion { get; }
    }
}
