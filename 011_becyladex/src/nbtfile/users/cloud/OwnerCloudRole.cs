/*
 * Owner role, whose backend name lists both "owner" and "user".
 */
namespace be.cyladex.nbtfile.users.cloud
{
    class OwnerCloudRole : CloudRoleBase
    {
        public override string GetBackendName()
        {
            return "owner,user";
        }

        public override CloudRoles GetCloudRole()
        {
            return CloudRoles.Owner;
        }
    }
}
