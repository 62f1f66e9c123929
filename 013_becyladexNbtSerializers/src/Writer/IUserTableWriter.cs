/*
 * Contract for serializing a UserTable into a single user-table configuration result.
 */
using be.cyladex.nbtbase.interfaces;
using be.cyladex.nbtfile.users;

namespace be.cyladex.NbtSerializers.Writer
{
    public interface IUserTableWriter : ILogProvider
    {
        SerializedUserTableConfigResult GetConfig(UserTable tabel);
    }
}
