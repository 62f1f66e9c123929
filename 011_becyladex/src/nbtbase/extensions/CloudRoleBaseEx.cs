/*
 * Turns a list of role names into a cloud role. Names match case-insensitively, and Owner wins
 * over User when both appear. A list with neither, including an empty list, gives NoAccess.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using be.cyladex.nbtfile.users.cloud;

namespace be.cyladex.nbtbase.extensions
{
    public static class CloudRoleBaseEx
    {
        public static CloudRoleBase GetCloudRole(this List<string> roles)
        {
            if(roles.Any(x => x.ToLower() == CloudRoles.Owner.ToString().ToLower()))
                return CloudRoleBase.CreateCloudRole(CloudRoles.Owner);
            else if (roles.Any(x => x.ToLower() == CloudRoles.User.ToString().ToLower()))
                return CloudRoleBase.CreateCloudRole(CloudRoles.User);

            return CloudRoleBase.CreateCloudRole(CloudRoles.NoAccess);
        }
    }
}
