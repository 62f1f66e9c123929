/*
 * Role with no cloud access, reporting "none" as its backend name.
 */
namespace be.cyladex.nbtfile.users.cloud
{
    class NoAccesCloudRole : CloudRoleBase
    {
        public override string GetBackendName()
        {
            return "none";
        }

        public override CloudRoles GetCloudRole()
        {
            return CloudRoles.NoAccess;
        }
    }
}
