/*
 * Brings the local user table in line with a list of remote users and reports whether anything
 * changed. FixCloudUsers runs first and handles users identified by email. FixLocalUsers then runs
 * the tag, card and id passes for users without email. The email and tag passes each add missing
 * remote users, delete local ones no longer in the list, and, where a local user already holds the
 * remote IdInProsoft number, either extend it or move it to the highest number plus one. The card
 * pass mirrors the tag pass.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using be.cyladex.guitable.guitable;
using be.cyladex.nbtbase;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.extensions;
using be.cyladex.nbtfile.doip;
using be.cyladex.nbtfile.doip.Extensions;
using be.cyladex.nbtfile.users;
using be.cyladex.nbtfile.users.cloud;

namespace be.cyladex.nbtbase.interfaces.Fix
{
    public static partial class FixTools
    {

        /// <summary>
        /// Both passes always run. The result is true if either one changed the table.
        /// </summary>
        public static Boolean FixUserTable(this DoipTable doipTable, List<CloudUserInfo> remoteUsers)
        {
            Boolean userTableChanged = doipTable.FixCloudUsers(remoteUsers);
            if (doipTable.FixLocalUsers(remoteUsers))
            {
                userTableChanged = true;
            }
            return userTableChanged;
        }

        /// <summary>
        /// Adds remote users with an email that are missing locally, deletes local users the remote
        /// list no longer has, and refreshes the roles of those still present.
        /// </summary>
        private static Boolean FixCloudUsers(this DoipTable doipTable, List<CloudUserInfo> remoteUsers)
        {
            Boolean userTableChanged = false;

            // The list is materialized with ToList before any user is added. A remote entry whose
            // email already exists locally is not added again.
            var userToAdds = remoteUsers.Where(x => !String.IsNullOrEmpty(x.Email)).Where(x => { return !doipTable.UserTable.Users.Any(y => y.Value.EmailAddress == x.Email); }).ToList();
            var usersCreatedAndAdded = new List<User>();

            foreach (var userToAdd in userToAdds)
            {

                User user = null;


                // A local user already at number IdInProsoft, of any function type, moves to the
                // highest number plus one. For example, numbers 1, 3 and 7 give 8. The new user
                // then takes IdInProsoft.
                var idInProsoft = doipTable.UserTable.Users.FirstOrDefault(x => x.Value.Address.mNr == userToAdd.IdInProsoft).Value;
                if (idInProsoft != null)
                {
                    idInProsoft.Address = new TTAdres(0, (byte)Interfaces.CLOUD, (short)(doipTable.UserTable.Users.Select(x => x.Value.Address.mNr).Max() + 1));
                }

                // user is still null here on every path, so a new user is always created.
                if (user == null)
                {
                    user = new User(new TTAdres(0, (byte)Interfaces.CLOUD, (short)userToAdd.IdInProsoft), userToAdd.Name);
                }


                user.EmailAddress = userToAdd.Email;

                // Card and tag are each optional, and each one becomes its own access item.
                if (userToAdd.CardNumber != null)
                {
                    user.PortaAccessItems.Add(new PortaAccessItem()
                    {
                        ItemType = PortaAccessItem.Type.Card,
                        Number = userToAdd.CardNumber.Value
                    });
                }

                if (userToAdd.TagNumber != null)
                {
                    user.PortaAccessItems.Add(new PortaAccessItem()
                    {
                        ItemType = PortaAccessItem.Type.Tag,
                        Number = userToAdd.TagNumber.Value
                    });
                }

                user.AllowLogging = userToAdd.PortaEnabled;
                // The system integrator check compares each role case-insensitively with the name
                // of CloudRoles.Si.
                user.IsSystemIntegrator = userToAdd.Roles.Any(x => x.ToLower() == CloudRoles.Si.ToString().ToLower());
                user.CloudRole = userToAdd.Roles.GetCloudRole();

                // A GroupId of 0 leaves the new user without a group.
                if (userToAdd.GroupId != 0)
                {
                    user.Group = new TTAdres(0, (byte)be.cyladex.nbtbase.constants.Interfaces.GROUP, (short)userToAdd.GroupId);
                }

                usersCreatedAndAdded.Add(user);

                doipTable.UserTable.AddUser(user, 2);
                userTableChanged = true;
            }

            // Deletions are collected and applied after the loop, because removing entries while
            // enumerating Users could invalidate the enumeration.
            var usersToDelete = new List<User>();

            foreach (var user in doipTable.UserTable.Users)
            {
                // A local user with no email never matches here; one holding a tag or card is left
                // to the tag and card passes.
                var remoteUser = remoteUsers.FirstOrDefault(x => user.Value.EmailAddress == x.Email && !String.IsNullOrEmpty(user.Value.EmailAddress));


                // Also deleted here: a user with no email that holds no tag or card, since nothing
                // else can match it.
                if (remoteUser == null && !usersCreatedAndAdded.Any(x => x == user.Value) && (!String.IsNullOrEmpty(user.Value.EmailAddress) || !user.Value.PortaAccessItems.Any(y => y.ItemType == PortaAccessItem.Type.Tag || y.ItemType == PortaAccessItem.Type.Card)))
                {
                    usersToDelete.Add(user.Value);
                    continue;
                }

                // A matched user only gets its role fields refreshed. Name, access items and group
                // are left unchanged.
                if (remoteUser != null)
                {
                    user.Value.IsSystemIntegrator = remoteUser.Roles.Any(x => x.ToLower() == CloudRoles.Si.ToString().ToLower());
                    user.Value.CloudRole = remoteUser.Roles.GetCloudRole();
                }

            }

            foreach (var item in usersToDelete)
            {
                // Removal uses the user's current Address as the key.
                doipTable.UserTable.Users.Remove(item.Address);
                userTableChanged = true;
            }

            return userTableChanged;
        }

        /// <summary>
        /// Runs the tag, card and id passes in that order and combines their results. Every pass
        /// runs no matter what the earlier ones returned.
        /// </summary>
        private static Boolean FixLocalUsers(this DoipTable doipTable, List<CloudUserInfo> remoteUsers)
        {
            Boolean userTableChanged = false;

            if (doipTable.FixLocalUsersByTag(remoteUsers))
            {
                userTableChanged = true;
            }

            if (doipTable.FixLocalUsersByCard(remoteUsers))
            {
                userTableChanged = true;
            }

            if (doipTable.FixLocalUsersById(remoteUsers))
            {
                userTableChanged = true;
            }

            return userTableChanged;
        }

        /// <summary>
        /// Handles users without email by tag number, in the same way FixCloudUsers handles users
        /// by email.
        /// </summary>
        private static Boolean FixLocalUsersByTag(this DoipTable doipTable, List<CloudUserInfo> remoteUsers)
        {
            Boolean userTableChanged = false;

            // This query is not materialized, so each remote entry is tested against the table
            // after earlier entries were added. A second remote entry with a tag that was just
            // added is skipped.
            var userToAdds = remoteUsers.Where(x => String.IsNullOrEmpty(x.Email) && x.TagNumber != null).Where(x => !doipTable.UserTable.Users.Any(y => String.IsNullOrEmpty(y.Value.EmailAddress) && y.Value.PortaAccessItems.Any(z => z.ItemType == PortaAccessItem.Type.Tag && z.Number == x.TagNumber)));
            var usersCreatedAndAdded = new List<User>();

            foreach (var userToAdd in userToAdds)
            {

                User user = null;

                // A local user at number IdInProsoft with the same name only gains the tag. user
                // then stays null, and nothing is added below.
                var idInProsoft = doipTable.UserTable.Users.FirstOrDefault(x => x.Value.Address.mNr == userToAdd.IdInProsoft).Value;
                if (idInProsoft != null)
                {
                    if (idInProsoft.Name == userToAdd.Name)
                    {
                        idInProsoft.PortaAccessItems.Add(new PortaAccessItem()
                        {
                            ItemType = PortaAccessItem.Type.Tag,
                            Number = userToAdd.TagNumber.Value
                        });
                    }
                    else
                    {
                        // With a different name, the old user moves to the highest number plus one
                        // and a new user takes IdInProsoft.
                        idInProsoft.Address = new TTAdres(0, (byte)Interfaces.CLOUD, (short)(doipTable.UserTable.Users.Select(x => x.Value.Address.mNr).Max() + 1));
                        user = new User(new TTAdres(0, (byte)Interfaces.CLOUD, (short)userToAdd.IdInProsoft), userToAdd.Name);

                        user.PortaAccessItems.Add(new PortaAccessItem()
                        {
                            ItemType = PortaAccessItem.Type.Tag,
                            Number = userToAdd.TagNumber.Value
                        });

                        if (userToAdd.CardNumber != null)
                        {
                            user.PortaAccessItems.Add(new PortaAccessItem()
                            {
                                ItemType = PortaAccessItem.Type.Card,
                                Number = userToAdd.CardNumber.Value
                            });
                        }


                        // Email is null or empty for every entry in this pass, so the new user
                        // stays in the email-less group that the delete pass checks.
                        user.EmailAddress = userToAdd.Email;

                        user.AllowLogging = userToAdd.PortaEnabled;
                        user.IsSystemIntegrator = userToAdd.Roles.Any(x => x.ToLower() == CloudRoles.Si.ToString().ToLower());
                        user.CloudRole = userToAdd.Roles.GetCloudRole();
                        // Unlike FixCloudUsers, Group is set to null explicitly when GroupId is 0.
                        user.Group = userToAdd.GroupId == 0 ? null : new TTAdres(0, (byte)be.cyladex.nbtbase.constants.Interfaces.GROUP, (short)userToAdd.GroupId);

                    }
                }else
                {
                    user = new User(new TTAdres(0, (byte)Interfaces.CLOUD, (short)userToAdd.IdInProsoft), userToAdd.Name);
                    user.PortaAccessItems.Add(new PortaAccessItem()
                    {
                        ItemType = PortaAccessItem.Type.Tag,
                        Number = userToAdd.TagNumber.Value
                    });

                    if (userToAdd.CardNumber != null)
                    {
                        user.PortaAccessItems.Add(new PortaAccessItem()
                        {
                            ItemType = PortaAccessItem.Type.Card,
                            Number = userToAdd.CardNumber.Value
                        });
                    }


                    user.EmailAddress = userToAdd.Email;

                    user.AllowLogging = userToAdd.PortaEnabled;
                    user.IsSystemIntegrator = userToAdd.Roles.Any(x => x.ToLower() == CloudRoles.Si.ToString().ToLower());
                    user.CloudRole = userToAdd.Roles.GetCloudRole();
                    user.Group = userToAdd.GroupId == 0 ? null : new TTAdres(0, (byte)be.cyladex.nbtbase.constants.Interfaces.GROUP, (short)userToAdd.GroupId);


                }


                // user is null only when the tag went onto an existing user.
                if (user != null) {
                    usersCreatedAndAdded.Add(user);
                    doipTable.UserTable.AddUser(user, 2);
                    userTableChanged = true;
                }

            }

            var usersToDelete = new List<User>();

            // Only email-less users holding a tag are candidates. A user is kept while any remote
            // entry has one of its tag numbers, including a user that just gained its tag above.
            foreach (var user in doipTable.UserTable.Users.Where(x => String.IsNullOrEmpty(x.Value.EmailAddress) && x.Value.PortaAccessItems.Any(y => y.ItemType == PortaAccessItem.Type.Tag)))
            {
                var remoteUser = remoteUsers.FirstOrDefault(x => user.Value.PortaAccessItems.Any(y => y.ItemType == PortaAccessItem.Type.Tag && y.Number == x.TagNumber) && String.IsNullOrEmpty(user.Value.EmailAddress));
                if (remoteUser == null && !usersCreatedAndAdded.Any(x => x == user.Value))
                    usersToDelete.Add(user.Value);
            }

            foreach (var item in usersToDelete)
            {
                doipTable.UserTable.Users.Remove(item.Address);
                userTableChanged = true;
            }

            return userTableChanged;
        }

        /// <summary>
        /// Mirrors the tag pass, keyed on card numbers. A user holding both a tag and a card is
        /// checked by both passes, and is removed if either pass finds no remote match.
        /// </summary>
        private static Boolean FixLocalUsersByCard(this DoipTable doipTable, List<CloudUserInfo> remoteUsers)
        {
            Boolean userTableChanged = false;

            // Not materialized, as in the tag pass, so duplicate card numbers in the remote list
            // add only one user.
            var userToAdds = remoteUsers.Where(x => String.IsNullOrEmpty(x.Email) && x.CardNumber != null).Where(x => !doipTable.UserTable.Users.Any(y => String.IsNullOrEmpty(y.Value.EmailAddress) && y.Value.PortaAccessItems.Any(z => z.ItemType == PortaAccessItem.Type.Card && z.Number == x.CardNumber)));
            var usersCreatedAndAdded = new List<User>();

            foreach (var userToAdd in userToAdds)
            {
                User user = null;

                // With the same name, the existing user only gains the card, and user stays null.
                var idInProsoft = doipTable.UserTable.Users.FirstOrDefault(x => x.Value.Address.mNr == userToAdd.IdInProsoft).Value;
                if (idInProsoft != null)
                {
                    if (idInProsoft.Name == userToAdd.Name)
                    {
                        idInProsoft.PortaAccessItems.Add(new PortaAccessItem()
                        {
                            ItemType = PortaAccessItem.Type.Card,
                            Number = userToAdd.CardNumber.Value
                        });
                    }
                    else
                    {
                        // In this branch the old user moves to max + 1, and the card and tag go
                        // onto the new user.
                        idInProsoft.Address = new TTAdres(0, (byte)Interfaces.CLOUD, (short)(doipTable.UserTable.Users.Select(x => x.Value.Address.mNr).Max() + 1));

                        user = new User(new TTAdres(0, (byte)Interfaces.CLOUD, (short)userToAdd.IdInProsoft), userToAdd.Name);

                        user.PortaAccessItems.Add(new PortaAccessItem()
                        {
                            ItemType = PortaAccessItem.Type.Card,
                            Number = userToAdd.CardNumber.Value
                        });

                        if (userToAdd.TagNumber != null)
                        {
                            user.PortaAccessItems.Add(new PortaAccessItem()
                            {
                                ItemType = PortaAccessItem.Type.Tag,
                                Number = userToAdd.TagNumber.Value
                            });
                        }


                        user.EmailAddress = userToAdd.Email;
                        user.AllowLogging = userToAdd.PortaEnabled;
                        user.IsSystemIntegrator = userToAdd.Roles.Any(x => x.ToLower() == CloudRoles.Si.ToString().ToLower());
                        user.CloudRole = userToAdd.Roles.GetCloudRole();
                        user.Group = userToAdd.GroupId == 0 ? null : new TTAdres(0, (byte)be.cyladex.nbtbase.constants.Interfaces.GROUP, (short)userToAdd.GroupId);

                    }
                }
                else
                {
                    user = new User(new TTAdres(0, (byte)Interfaces.CLOUD, (short)userToAdd.IdInProsoft), userToAdd.Name);

                    user.PortaAccessItems.Add(new PortaAccessItem()
                    {
                        ItemType = PortaAccessItem.Type.Card,
                        Number = userToAdd.CardNumber.Value
                    });

                    if (userToAdd.TagNumber != null)
                    {
                        user.PortaAccessItems.Add(new PortaAccessItem()
                        {
                            ItemType = PortaAccessItem.Type.Tag,
                            Number = userToAdd.TagNumber.Value
                        });
                    }


                    user.EmailAddress = userToAdd.Email;
                    user.AllowLogging = userToAdd.PortaEnabled;
                    user.IsSystemIntegrator = userToAdd.Roles.Any(x => x.ToLower() == CloudRoles.Si.ToString().ToLower());
                    user.CloudRole = userToAdd.Roles.GetCloudRole();
                    user.Group = userToAdd.GroupId == 0 ? null : new TTAdres(0, (byte)be.cyladex.nbtbase.constants.Interfaces.GROUP, (short)userToAdd.GroupId);
                }


                if (user != null)
                {
                    usersCreatedAndAdded.Add(user);
                    doipTable.UserTable.AddUser(user, 2);
                    userTableChanged = true;
                }

            }

            var usersToDelete = new List<User>();

            // A user already removed by the tag pass no longer appears here.
            foreach (var user in doipTable.UserTable.Users.Where(x => String.IsNullOrEmpty(x.Value.EmailAddress) && x.Value.PortaAccessItems.Any(y => y.ItemType == PortaAccessItem.Type.Card)))
            {
                var remoteUser = remoteUsers.FirstOrDefault(x => user.Value.PortaAccessItems.Any(y => y.ItemType == PortaAccessItem.Type.Card && y.Number == x.CardNumber) && String.IsNullOrEmpty(user.Value.EmailAddress));
                if (remoteUser == null && !usersCreatedAndAdded.Any(x => x == user.Value))
                    usersToDelete.Add(user.Value);
            }

            foreach (var item in usersToDelete)
            {
                doipTable.UserTable.Users.Remove(item.Address);
                userTableChanged = true;
            }

            return userTableChanged;
        }

        /// <summary>
        /// Makes no change and always reports false, so FixLocalUsers' result comes from the tag
        /// and card passes alone.
        /// </summary>
        private static Boolean FixLocalUsersById(this DoipTable doipTable, List<CloudUserInfo> remoteUsers)
        {
            return false;
        }



    }
}
