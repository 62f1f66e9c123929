/*
 * Contract for parsing a configuration string into a PermissionsTable and reporting which format
 * version the reader supports.
 */
using be.cyladex.nbtbase.interfaces;
using be.cyladex.nbtfile.users;

namespace be.cyladex.NbtSerializers.Reader
{
    public interface IPermissionsTableReader : ILogProvider
    {
        PermissionsTable GetPermissionsTable(string configuration);

        int SupportedVersion { get; }
    }
}
