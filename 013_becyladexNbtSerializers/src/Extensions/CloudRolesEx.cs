/*
 * Maps a CloudRoles value to its matching CloudRoleBase.
 */
using System.Linq;
using be.cyladex.nbtfile.users.cloud;

namespace be.cyladex.NbtSerializers.Extensions
{
    public static class CloudRolesEx
    {
        public static CloudRoleBase CreateCloudRole(this CloudRoles cloudrole)
        {
            // Returns the first entry of GetAllCloudRoles whose GetCloudRole equals the argument.
            // First throws InvalidOperationException when nothing matches.
            return CloudRoleBase.GetAllCloudRoles().First(x => x.GetCloudRole() == cloudrole);
        }
    }
}
