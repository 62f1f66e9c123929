/*
 * Contract for parsing a configuration string into a UserTable and reporting which format version
 * the reader supports.
 */
using be.cyladex.nbtbase.interfaces;
using be.cyladex.nbtfile.users;

namespace be.cyladex.NbtSerializers.Reader
{
    public interface IUserTableReader : ILogProvider
    {
        UserTable GetUserTabels(string configuration);

        int SupportedVersion { get; }
    }
}
