/*
 * Cleans a list of user rows: it drops rows without a usable name, blanks malformed emails and
 * rewrites one cloud role label.
 */
namespace be.cyladex.nbtfile.csv
{
    using System.Collections.Generic;
    using System.Linq;
    using be.cyladex.nbtbase.extensions;
    using be.cyladex.nbtfile.users.cloud;

    public class UserTableExportChecker
    {
        public UserTableExportChecker()
        {
        }

        public static List<UserCsv> ValidateUserData(List<UserCsv> users)
        {
            // Only a Name of exactly "" or " " is dropped, and a null Name passes. The list is
            // new, but it holds the caller's UserCsv objects, so the edits below change the
            // caller's rows too.
            users = users.Select(user => user).Where(user => user.Name != "" && user.Name != " ").ToList();

            // An Email with a space or without "@" becomes empty, while a null Email stays null.
            users.Where(user => user.Email != null).Where(user => user.Email.Contains(" ")).ForEach(user => { user.Email = string.Empty; });
            users.Where(user => user.Email != null).Where(user => !user.Email.Contains("@")).ForEach(user => { user.Email = string.Empty; });

            // The literal label "No access" becomes the name of CloudRoles.NoAccess, and other
            // roles are kept.
            users.Where(user => user.CloudRole == "No access").ForEach(user => { user.CloudRole = CloudRoles.NoAccess.ToString(); });

            return users;
        }
    }
}
