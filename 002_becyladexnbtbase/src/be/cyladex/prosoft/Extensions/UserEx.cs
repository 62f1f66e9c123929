/*
 * Maps a user and the list of groups to an InstallationUser, filling in ids, names, access card
 * and tag numbers, email and role strings.
 */
using System;
using be.cyladex.nbtfile.doip;
using System.Collections.Generic;
using System.Linq;
using be.cyladex.cloud.Models;
using be.cyladex.nbtfile.users;
using be.cyladex.nbtfile.users.cloud;


namespace be.cyladex.prosoft.Extensions
{
    public static class UserEx
    {
        public static InstallationUser ToInstallationUser(this User user, IList<Group> groups)
        {
            // First throws InvalidOperationException when no group's Address equals the user's
            // group, so the list must contain that group.
            var role = groups.First(x => x.Address.Equals(user.Group));
            // Only the first card number and the first tag number are kept; either one stays null
            // when the user has no access item of that type.
            var installationUser = new InstallationUser()
            {
                CardNumber =
                    user.PortaAccessItems.Where(x => x.ItemType == PortaAccessItem.Type.Card)
                        .Select(x => x.Number.ToString()).FirstOrDefault(),
                TagNumber =
                    user.PortaAccessItems.Where(x => x.ItemType == PortaAccessItem.Type.Tag)
                        .Select(x => x.Number.ToString()).FirstOrDefault(),
                IdInProsoft = user.Address.mNr,
                Name = user.Name,
                PortaEnabled = user.AllowLogging,
                InstallationGroup = new InstallationGroup
                {
                    IdInProsoft = user.Group.mNr,
                    Name = role.Name
                },
                Roles = new List<string>()
            };
            if (!String.IsNullOrEmpty(user.EmailAddress))
            {
                installationUser.User = new UserInfo();
                installationUser.User.Email = user.EmailAddress;
            }
            // Roles collects "si" for a system integrator, plus at most one of "user" or "owner"
            // taken from the cloud role. Any other cloud role adds nothing, so Roles may end up
            // empty.
            if (user.IsSystemIntegrator)
            {
                installationUser.Roles.Add("si");
            }
            if (user.CloudRole.GetCloudRole() == CloudRoles.User)
            {
                installationUser.Roles.Add("user");
            }
            else if (user.CloudRole.GetCloudRole() == CloudRoles.Owner)
            {
                installationUser.Roles.Add("owner");
            }

            return installationUser;
        }
    }
}
