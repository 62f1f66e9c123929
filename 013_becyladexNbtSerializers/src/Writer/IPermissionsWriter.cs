/*
 * Contract for serializing a PermissionsTable into a single permission-table configuration result.
 */
using be.cyladex.nbtbase.interfaces;
using be.cyladex.nbtfile.users;

namespace be.cyladex.NbtSerializers.Writer
{
    public interface IPermissionsWriter : ILogProvider
    {
        SerializedPermissionTableConfigResult GetConfig(PermissionsTable tabel);
    }
}
