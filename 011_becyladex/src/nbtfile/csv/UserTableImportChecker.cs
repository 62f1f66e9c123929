/*
 * Converts imported CSV user rows into User objects and cleans them, against each other and
 * against an existing UserTable, before they are returned. RetrieveValidUsers is the entry point.
 * It parses every row and runs the per-user repairs in VerifyUserTable. It then drops rows whose
 * names are not unique and strips duplicated emails, proximity tags and cards, first within the
 * import and then against the table's users. Each repair or removal is recorded in Logs with an
 * entry number equal to the user's position in the parsed list plus 2. indexEntryCsv, filled by
 * the name check, maps filtered positions back to those positions, so it must be filled before any
 * later duplicate check runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using be.cyladex.nbtfile.users;
using be.cyladex.nbtfile.users.cloud;

namespace be.cyladex.nbtfile.csv
{
    /// <summary>
    /// Calling RetrieveValidUsers a second time adds to the logs, validUsers and indexEntryCsv left
    /// by the first call, so one instance serves a single import.
    /// </summary>
    public class UserTableImportChecker
    {
        /// <summary>
        /// Holds one message per repaired or removed value, in the order the checks run; Logwriter
        /// puts two line breaks before every message except the first.
        /// </summary>
        private List<string> logs;
        private List<UserCsv> importedUsers;
        /// <summary>
        /// Holds every parsed row at first, then is replaced by the filtered list returned from
        /// UniqueEmailTagCardOfAllUsers.
        /// </summary>
        private List<User> validUsers;
        private UserTable userTable;
        /// <summary>
        /// For each position in the name-filtered list, holds that user's index in the unfiltered
        /// parsed list. For example, parsed rows Ann, Ann, Bob give [2], so Bob is reported as
        /// entry 4.
        /// </summary>
        private List<int> indexEntryCsv;
        public List<string> Logs => logs;
        public List<User> ValidUsers => validUsers;
        public UserTable UserTable => userTable;

        /// <summary>
        /// Keeps references to the given table and row list; nothing is parsed or checked until
        /// RetrieveValidUsers runs.
        /// </summary>
        public UserTableImportChecker(UserTable userTable, List<UserCsv> importedUsers)
        {
            this.userTable = userTable;
            this.importedUsers = importedUsers;
            validUsers = new List<User>();
            logs = new List<string>();
            indexEntryCsv = new List<int>();
        }

        /// <summary>
        /// Builds one User per CSV row in row order, so a user's position here equals its row
        /// position. It then repairs them in place and returns only the users that survive the
        /// uniqueness checks.
        /// </summary>
        public List<User> RetrieveValidUsers()
        {
            var index = 0;
            foreach (var userCsv in importedUsers)
            {
                var User = new User();
                User.Name = userCsv.Name;
                // A card value that uint.TryParse rejects still adds a card item, with number 0;
                // the duplicate checks treat 0 as no card.
                if (!string.IsNullOrEmpty(userCsv.ProximityCard))
                {
                    uint card = 0;
                    uint.TryParse(userCsv.ProximityCard, out card);
                    User.PortaAccessItems.Add(new PortaAccessItem() { ItemType = PortaAccessItem.Type.Card, Number = card });
                }
                if (!string.IsNullOrEmpty(userCsv.ProximityTag))
                {
                    uint tag = 0;
                    uint.TryParse(userCsv.ProximityTag, out tag);
                    User.PortaAccessItems.Add(new PortaAccessItem() { ItemType = PortaAccessItem.Type.Tag, Number = tag });
                }
                // An empty cell keeps the User's default. A non-empty cell that bool.TryParse
                // rejects, such as "yes", sets the flag to false.
                if (!string.IsNullOrEmpty(userCsv.IsSystemIntegrator))
                {
                    var sys = false;
                    bool.TryParse(userCsv.IsSystemIntegrator, out sys);
                    User.IsSystemIntegrator = sys;
                }
                if (!string.IsNullOrEmpty(userCsv.HasPin))
                {
                    var pin = false;
                    bool.TryParse(userCsv.HasPin, out pin);
                    User.HasPin = pin;
                }
                if (!string.IsNullOrEmpty(userCsv.AllowAccessLogging))
                {
                    var lg = false;
                    bool.TryParse(userCsv.AllowAccessLogging, out lg);
                    User.AllowLogging = lg;
                }
                // An expiry value that is not a valid ulong stores 0.
                if (!string.IsNullOrEmpty(userCsv.ExpireDate))
                {
                    ulong expire = 0;
                    ulong.TryParse(userCsv.ExpireDate, out expire);
                    User.ExpireDate = expire;
                }
                if (!string.IsNullOrEmpty(userCsv.GroupId))
                {
                    // Only the third dash-separated segment is used. "a-b-12" splits to three
                    // parts and gives group 12, while a value with fewer than three segments
                    // assigns no group. A segment that is not a short gives group 0.
                    var groupSplit = userCsv.GroupId.Split('-').Skip(2).Take(1).ToList();
                    if (groupSplit.Count > 0)
                    {
                        short group = 0;
                        short.TryParse(groupSplit[0], out group);
                        User.Group = new be.cyladex.nbtbase.classes.TTAdres(0, 0xF9, group); //external bus (0), group(249), address
                    }

                }
                // The PIN fields and the email are copied as text; the email is checked later by
                // ValidEmailSyntax and the duplicate checks.
                User.Pincode = userCsv.Pincode;
                User.PrefixPincode = userCsv.PrefixPincode;
                User.EmailAddress = userCsv.Email;
                validUsers.Add(User);
                index++;
            }

            // The per-user repairs run on the full parsed list before any name filtering, so their
            // entry numbers are list positions plus 2 with no indexEntryCsv lookup.
            VerifyUserTable();
            // The name check inside this call fills indexEntryCsv, which every later duplicate
            // check relies on. Its result, not the full list, becomes ValidUsers.
            validUsers = UniqueEmailTagCardOfAllUsers(validUsers);

            return validUsers;
        }

        /// <summary>
        /// Copies one property from a CSV row onto a User through reflection, choosing the
        /// conversion by the User property's type. A value that fails to parse leaves the property
        /// unchanged, except a cloud role, which Logwriter logs and sets to NoAccess. index is the
        /// row position, and 2 is added for the log.
        /// </summary>
        private User RetrieveParedValue(User user, UserCsv userCsv, PropertyInfo propertyInfoUser, PropertyInfo propertyInfoUserCsv, int index)
        {
            if (propertyInfoUser.PropertyType == typeof(string))
            {
                user.GetType().GetProperty(propertyInfoUser.Name).SetValue(user, propertyInfoUserCsv.GetValue(userCsv));
            }
            else if (propertyInfoUser.PropertyType.Name == "Nullable`1") //So, if Type is uint?
            {
                // Type.GetType of the full name resolves back to typeof(uint), which is the type
                // TryParseValue compares against.
                if (TryParseValue(propertyInfoUserCsv.GetValue(userCsv), System.Type.GetType(typeof(uint).FullName)))
                {
                    user.GetType().GetProperty(propertyInfoUser.Name).SetValue(user, uint.Parse(propertyInfoUserCsv.GetValue(userCsv).ToString()));
                }
            }
            else if (propertyInfoUser.PropertyType == typeof(int))
            {
                if (TryParseValue(propertyInfoUserCsv.GetValue(userCsv), System.Type.GetType(typeof(int).FullName)))
                {
                    user.GetType().GetProperty(propertyInfoUser.Name).SetValue(user, int.Parse(propertyInfoUserCsv.GetValue(userCsv).ToString()));
                }
            }
            else if (propertyInfoUser.PropertyType == typeof(bool))
            {
                if (TryParseValue(propertyInfoUserCsv.GetValue(userCsv), System.Type.GetType(typeof(bool).FullName)))
                {
                    user.GetType().GetProperty(propertyInfoUser.Name).SetValue(user, bool.Parse(propertyInfoUserCsv.GetValue(userCsv).ToString()));
                }
            }
            else if (propertyInfoUser.PropertyType.Name == typeof(CloudRoleBase).Name)
            {
                if (TryParseValue(propertyInfoUserCsv.GetValue(userCsv), typeof(CloudRoles)))
                {
                    var CloudRoleType = (CloudRoles)Enum.Parse(typeof(CloudRoles), propertyInfoUserCsv.GetValue(userCsv).ToString());
                    user.GetType().GetProperty(propertyInfoUser.Name).SetValue(user, CloudRoleBase.CreateCloudRole(CloudRoleType));
                }
                else
                {
                    Logwriter("CloudRole", user, index + 2);
                }
            }
            return user;
        }

        /// <summary>
        /// Reports only whether the value's text form parses as the given type and discards the
        /// result, so callers parse a second time. Types other than uint, int, bool and CloudRoles
        /// give false. Enum.TryParse also accepts numeric text, so "5" succeeds even when no role
        /// has that value.
        /// </summary>
        private bool TryParseValue<T>(T propertyValue, Type type)
        {
            if (type == typeof(uint))
            {
                return uint.TryParse(propertyValue.ToString(), out uint id);
            }
            else if (type == typeof(int))
            {
                return int.TryParse(propertyValue.ToString(), out int id);
            }
            else if (type == typeof(bool))
            {
                return bool.TryParse(propertyValue.ToString(), out bool id);
            }
            else if (type == typeof(CloudRoles))
            {
                return Enum.TryParse<CloudRoles>(propertyValue.ToString(), out CloudRoles id);
            }
            return false;
        }

        /// <summary>
        /// Runs three checks per user in list order. Each failing check calls Logwriter, which both
        /// logs and repairs the user, so a user can collect up to three messages here and is never
        /// dropped.
        /// </summary>
        private void VerifyUserTable()
        {
            var index = 0;
            foreach (var user in validUsers)
            {
                //check the groups
                if (!GroupsExists(userTable, user))
                {
                    Logwriter("group", user, index + 2);
                }

                //check Unique tag and card for user
                if (!UniqueTagCard(user))
                {
                    Logwriter("tagCard", user, index + 2);
                }

                //Check Email Address
                if (!ValidEmailSyntax(user))
                {
                    Logwriter("email", user, index + 2);
                }
                index++;
            }
        }

        /// <summary>
        /// Builds one message per call. For group, tagCard, email and CloudRole it also repairs the
        /// user. The four NotUnique kinds only describe, and their callers do the removal. The
        /// email, tag and card messages read the value being removed, so they must be written
        /// before it is cleared.
        /// </summary>
        private void Logwriter(string typeOfError, User user, int entry)
        {
            var log = "";
            if (logs.Count >= 1) {
                log += Environment.NewLine + Environment.NewLine;
            }
            if (typeOfError == "group")
            {
                log += $"=== Entry {entry} ==={Environment.NewLine}User {user.Name} has no group{Environment.NewLine}Reason: the user is member of a group that does not exists in the usertable";
                // The user is kept; only this part of its group address is changed.
                user.Group.mNr = 0; //0: "Don't Change!!"
            }
            else if (typeOfError == "tagCard")
            {
                log += $"=== Entry {entry} ==={Environment.NewLine}User {user.Name}'s tag/card is removed{Environment.NewLine}Reason: the user's tag and card number are identical, which is not possible";
                // This removes every access item the user has, tag and card alike.
                user.PortaAccessItems.Clear();
            }
            else if (typeOfError == "email")
            {
                log += $"=== Entry {entry} ==={Environment.NewLine}User {user.Name}'s email is removed{Environment.NewLine}Reason: the user's email has an invallid syntax";
                user.EmailAddress = null;
            }
            else if (typeOfError == "CloudRole")
            {
                log += $"=== Entry {entry} ==={Environment.NewLine}User {user.Name}'s Cloud Role is set to default (No Access){Environment.NewLine}Reason: the given role name does not exists as a Cloud Role";
                user.CloudRole = CloudRoleBase.CreateCloudRole(CloudRoles.NoAccess);
            }
            else if (typeOfError == "EmailNotUnique")
            {
                log += $"=== Entry {entry} ==={Environment.NewLine}User {user.Name}'s email is removed{Environment.NewLine}Reason: the email {user.EmailAddress} already exits";
            }
            else if (typeOfError == "TagNotUnique")
            {
                log += $"=== Entry {entry} ==={Environment.NewLine}User {user.Name}'s Proximity Tag is removed{Environment.NewLine}Reason: the Proximity Tag {user.PortaAccessItems.Where(x => x.ItemType == PortaAccessItem.Type.Tag).Select(x => x.Number).FirstOrDefault()} already exits";
            }
            else if (typeOfError == "CardNotUnique")
            {
                log += $"=== Entry {entry} ==={Environment.NewLine}User {user.Name}'s Proximity Card is removed{Environment.NewLine}Reason: the Proximity Card {user.PortaAccessItems.Where(x => x.ItemType == PortaAccessItem.Type.Card).Select(x => x.Number).FirstOrDefault()} already exits";
            }
            else if (typeOfError == "NameNotUnique")
            {
                log += $"=== Entry {entry} ==={Environment.NewLine}User {user.Name} is removed{Environment.NewLine}Reason: the user name {user.Name} is not unique thus it cannot be added";
            }
            if (log != "" || log != Environment.NewLine + Environment.NewLine)
                logs.Add(log);
        }

        /// <summary>
        /// A null from GetGroup counts as a missing group.
        /// </summary>
        private bool GroupsExists(UserTable userTable, User user)
        {
            if (userTable.GetGroup(user.Group) == null)
                return false;
            return true;
        }

        /// <summary>
        /// Compares the first tag number with the first card number, with FirstOrDefault giving 0
        /// for a missing kind. Tag 5 with no card compares 5 with 0 and passes. A card that failed
        /// to parse (0) with no tag compares 0 with 0, fails, and has its items cleared.
        /// </summary>
        private bool UniqueTagCard(User user)
        {
            if (user.PortaAccessItems.Count == 0)
            {
                return true;
            }
            if (user.PortaAccessItems.Where(x => x.ItemType == PortaAccessItem.Type.Tag).Select(x => x.Number).FirstOrDefault() != user.PortaAccessItems.Where(x => x.ItemType == PortaAccessItem.Type.Card).Select(x => x.Number).FirstOrDefault())
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Only the presence of an '@' is checked, so "a@" passes; a null or empty email counts as
        /// valid.
        /// </summary>
        private bool ValidEmailSyntax(User user)
        {
            if ((user.EmailAddress == null || user.EmailAddress == ""))
            {
                return true;
            }
            if (user.EmailAddress.Contains("@"))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Order matters. Name filtering fills indexEntryCsv, then the import is deduplicated
        /// within itself, and only then is it compared with the table.
        /// </summary>
        private List<User> UniqueEmailTagCardOfAllUsers(List<User> users)
        {
            var index = 0;
            var allUsers = UsersWithUniqueNames(users);
            allUsers = UniqueEmailTagCardOfImportedUsers(allUsers);

            // Passing -1 as indexInList matches no position, so every imported user sharing a
            // table user's email, tag or card loses that value. Table users themselves are never
            // changed.
            foreach (var user in UserTable.Users.Values)
            {
                UniqueEmailOfAllUsers(user, -1, allUsers);
                UniqueTagOfAllUsers(user, -1, allUsers);
                UniqueCardOfAllUsers(user, -1, allUsers);
                index++;
            }
            var proxTagNumbers = GetProximityTagNumbers(UserTable.Users.Values);
            // Table tags are checked against imported cards, and with the false flag, table cards
            // are checked against imported tags.
            allUsers = UniqueTagAndCardOfAllUsers(proxTagNumbers, allUsers, false);
            return allUsers;
        }

        /// <summary>
        /// First drops rows whose names repeat within the import; every copy goes, so Ann, Bob, Ann
        /// keeps only Bob. Then it drops rows whose names already exist in the table. Original
        /// positions are carried along into indexEntryCsv for the log.
        /// </summary>
        private List<User> UsersWithUniqueNames(List<User> users)
        {
            var uniqueNames = new List<User>();
            var possibleUsers = new List<User>();
            var validEntriesOfCSV = new List<int>();
            var index = 0;
            foreach (var user in users)
            {
                if (HasUserUniqueName(user, users, true, index))
                {
                    possibleUsers.Add(user);
                    validEntriesOfCSV.Add(index);
                }
                else
                {
                    Logwriter("NameNotUnique", user, index + 2);
                }
                index++;
            }
            // With an empty table the second pass is skipped; HasUserUniqueName reads the first
            // element before checking the count.
            if (userTable.Users.Count == 0)
            {
                indexEntryCsv = validEntriesOfCSV;
                return possibleUsers;
            }
            index = 0;
            foreach (var user in possibleUsers)
            {
                if (HasUserUniqueName(user, UserTable.Users.Values, false, index))
                {
                    uniqueNames.Add(user);
                    // indexEntryCsv is appended to here, so it lines up with uniqueNames position
                    // by position.
                    this.indexEntryCsv.Add(validEntriesOfCSV[index]);
                }
                else
                {
                    Logwriter("NameNotUnique", user, validEntriesOfCSV[index] + 2);
                }
                index++;
            }
            return uniqueNames;
        }

        /// <summary>
        /// Stops at the first match. With compareOwnList, the entry at index is the user itself and
        /// is ignored. A null or empty name is always unique, so several nameless rows all pass.
        /// The do-while reads users[0] before testing the count, so users must not be empty.
        /// </summary>
        private bool HasUserUniqueName(User userToCompare, IList<User> users, bool compareOwnList, int index)
        {
            var uniqueName = true;
            if (string.IsNullOrEmpty(userToCompare.Name))
            {
                return uniqueName;
            }
            var i = 0;
            do
            {
                if (userToCompare.Name == users[i].Name)
                {
                    if (compareOwnList && i != index)
                    {
                        uniqueName = false;
                    }
                    else if (!compareOwnList)
                    {
                        uniqueName = false;
                    }
                }
                i++;
            } while (uniqueName && i < users.Count);
            return uniqueName;
        }

        /// <summary>
        /// Each user clears its values from every other imported user. A later copy is cleared
        /// before its own turn, so the earliest entry keeps the value. For example, one email at
        /// positions 0 and 2 survives only at 0.
        /// </summary>
        private List<User> UniqueEmailTagCardOfImportedUsers(List<User> users)
        {
            var index = 0;

            foreach (var user in users)
            {
                UniqueEmailOfAllUsers(user, index, users);
                UniqueTagOfAllUsers(user, index, users);
                UniqueCardOfAllUsers(user, index, users);
                index++;
            }
            var proxTagNumbers = GetProximityTagNumbers(users);
            users = UniqueTagAndCardOfAllUsers(proxTagNumbers, users, true);
            return users;
        }

        //Only non-zero ProximityTag numbers are added to the list.
        private List<uint> GetProximityTagNumbers(IList<User> users)
        {
            // Every tag of every user is included, duplicates kept.
            return users
                .SelectMany(user => user.PortaAccessItems
                .Where(x => x.ItemType == PortaAccessItem.Type.Tag)
                .Where(x => x.Number != 0)
                .Select(x => x.Number))
                .ToList();
        }

        /// <summary>
        /// Removes imported cards whose number equals any listed tag. With removeAlsoTag, the
        /// imported tags that clashed are removed too. Without it, imported tags equal to any table
        /// card are removed. Positions in users must match indexEntryCsv.
        /// </summary>
        private List<User> UniqueTagAndCardOfAllUsers(List<uint> proxTagNumbers, List<User> users, bool removeAlsoTag)
        {
            var index = 0;
            var wrongCardNumbers = new List<uint>();

            //remove all cards that is equal to tagNumber.
            foreach (var user in users)
            {
                foreach (var tag in proxTagNumbers)
                {
                    // After the card is removed, FirstOrDefault gives 0, and no listed tag is 0,
                    // so a one-card user is not logged twice even when its number appears twice in
                    // the tag list.
                    if (user.PortaAccessItems.Where(x => x.ItemType == PortaAccessItem.Type.Card).Select(x => x.Number).FirstOrDefault() == tag)
                    {
                        Logwriter("CardNotUnique", user, indexEntryCsv[index] + 2);
                        wrongCardNumbers.Add(tag);
                        user.PortaAccessItems.Remove(user.PortaAccessItems.Where(x => x.ItemType == PortaAccessItem.Type.Card).FirstOrDefault());
                    }
                }
                index++;
            }

            // Distinct makes each clashing number cause a single scan below.
            wrongCardNumbers = wrongCardNumbers.Distinct().ToList();
            if (removeAlsoTag) //Note: I must go through all users with -List<User> users- WITHOUT the usertable, because this has to refer to the indexEntryCsv.
            {
                // Both sides of a clash lose their value. If user A has tag 7 and user B has card
                // 7, B's card went in the loop above and A's tag goes here.
                foreach (var wrongNbr in wrongCardNumbers)
                {
                    index = 0;
                    foreach (var user in users)
                    {
                        if (wrongNbr == user.PortaAccessItems.Where(x => x.ItemType == PortaAccessItem.Type.Tag).Select(x => x.Number).FirstOrDefault())
                        {
                            Logwriter("TagNotUnique", user, indexEntryCsv[index] + 2);
                            user.PortaAccessItems.Remove(user.PortaAccessItems.Where(x => x.ItemType == PortaAccessItem.Type.Tag).FirstOrDefault());
                        }
                        index++;
                    }
                }
            }
            else  //Note: In this case, I must go through all users that don't have these values, wthous the -List<User> users- (already all verified) of the csv.
            {
                // Here the numbers come from the table users' cards rather than wrongCardNumbers,
                // so an imported tag equal to any existing card is removed.
                foreach (var wrongCardNbr in userTable.Users.Values
                .SelectMany(user => user.PortaAccessItems
                .Where(x => x.ItemType == PortaAccessItem.Type.Card)
                .Select(x => x.Number))
                .ToList())
                {
                    index = 0;
                    // index counts every user, so indexEntryCsv[index] is the user's own row; users
                    // without a tag are skipped.
                    foreach (var user in users)
                    {
                        if (user.PortaAccessItems.Any(y => y.ItemType == PortaAccessItem.Type.Tag) && wrongCardNbr == user.PortaAccessItems.Where(x => x.ItemType == PortaAccessItem.Type.Tag).Select(x => x.Number).FirstOrDefault())
                        {
                            Logwriter("TagNotUnique", user, indexEntryCsv[index] + 2);
                            user.PortaAccessItems.Remove(user.PortaAccessItems.Where(x => x.ItemType == PortaAccessItem.Type.Tag).FirstOrDefault());
                        }
                        index++;
                    }
                }

            }
            return users;
        }

        /// <summary>
        /// Clears, at every other position, an email equal to userToCompare's, using exact
        /// case-sensitive string comparison. The list is changed in place and also returned, and
        /// the caller ignores the return value.
        /// </summary>
        private List<User> UniqueEmailOfAllUsers(User userToCompare, int indexInList, List<User> users)
        {
            var email = userToCompare.EmailAddress;
            if (string.IsNullOrEmpty(email))
            {
                return users;
            }
            for (var i = 0; i < users.Count; i++)
            {
                if (i != indexInList && users[i].EmailAddress == email)
                {
                    // Rows are reported through indexEntryCsv, so they match the spreadsheet
                    // even after name removal.
                    Logwriter("EmailNotUnique", users[i], indexEntryCsv[i] + 2);
                    users[i].EmailAddress = null;
                }
            }
            return users;
        }

        /// <summary>
        /// A first tag of 0, meaning none or unparsable, is never compared, and only other users'
        /// nonzero tags can match. Matching users lose their first tag after the message is logged.
        /// </summary>
        private List<User> UniqueTagOfAllUsers(User userToCompare, int indexInList, List<User> users)
        {
            // The first tag of userToCompare is compared with the tags of the other users.
            var tag = userToCompare.PortaAccessItems
                .Where(x => x.ItemType == PortaAccessItem.Type.Tag)
                .Select(x => x.Number)
                .FirstOrDefault();
            if (tag == 0)
            {
                return users;
            }
            uint? tagVal = null;
            if (tag > 0)
            {
                tagVal = tag;
            }
            if (tagVal != null)
            {
                for (var i = 0; i < users.Count; i++)
                {
                    if (i != indexInList)
                    {
                        var userTag = users[i].PortaAccessItems
                            .Where(x => x.ItemType == PortaAccessItem.Type.Tag)
                            .Select(x => x.Number)
                            .FirstOrDefault();
                        if (userTag != 0)
                        {
                            if (userTag == tagVal)
                            {
                                Logwriter("TagNotUnique", users[i], indexEntryCsv[i] + 2);
                                users[i].PortaAccessItems.Remove(users[i].PortaAccessItems.Where(x => x.ItemType == PortaAccessItem.Type.Tag).FirstOrDefault());
                            }
                        }
                    }
                }
            }
            return users;
        }

        /// <summary>
        /// Works like the tag check but on cards. A card of 0 is never compared, and a matching
        /// user loses its first card after the message is logged.
        /// </summary>
        private List<User> UniqueCardOfAllUsers(User userToCompare, int indexInList, List<User> users)
        {
            // The first card of userToCompare is compared with the cards of the other users.
            var cardVal = userToCompare.PortaAccessItems
                .Where(x => x.ItemType == PortaAccessItem.Type.Card)
                .Select(x => x.Number)
                .FirstOrDefault();
            if (cardVal == 0)
            {
                return users;
            }
            for (var i = 0; i < users.Count; i++)
            {
                if (i != indexInList)
                {
                    var userCard = users[i].PortaAccessItems
                        .Where(x => x.ItemType == PortaAccessItem.Type.Card)
                        .Select(x => x.Number)
                        .FirstOrDefault();
                    if (userCard != 0)
                    {
                        if (userCard == cardVal)
                        {
                            Logwriter("CardNotUnique", users[i], indexEntryCsv[i] + 2);
                            users[i].PortaAccessItems.Remove(users[i].PortaAccessItems.Where(x => x.ItemType == PortaAccessItem.Type.Card).FirstOrDefault());
                        }
                    }
                }
            }
            return users;
        }
    }
}
