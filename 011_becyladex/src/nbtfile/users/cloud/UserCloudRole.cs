/*
 * Plain user role, reporting "user" as its backend name.
 */
namespace be.cyladex.nbtfile.users.cloud
{
    class UserCloudRole : CloudRoleBase
    {
        public override string GetBackendName()
        {
            return "user";
        }
        public override CloudRoles GetCloudRole()
        {
            return CloudRoles.User;
        }
    }
}
