/*
 * Holds a configuration's users and groups, each keyed by an address, and keeps a single
 * card-management mode that three mutually exclusive boolean properties expose to data binding.
 * New members get addresses from the existing numbers, and group passwords are checked before they
 * are stored. The table writes itself as NBT lines (mode record, then groups, then users) or as
 * XML, and prints a summary. ReadFromNbt parses the line stream record by record, feeding
 * follow-up lines to the current user or group. It then turns the collected reader access rules
 * into group behaviours and deny permission rules in the shared DoipTable.
 */
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.interfaces;
using be.cyladex.nbtbase.MetaData;
using be.cyladex.nbtbase.usercontrols;
using be.cyladex.nbtfile.doip;
using be.cyladex.nbtfile.exceptions;
using be.cyladex.nbtfile.extensions;
using be.cyladex.nbtfile.doip.Extensions;
using be.cyladex.nbtfile.interfaces;
using be.cyladex.nbtfile.old;
using be.cyladex.print.print;
using be.cyladex.resources.Resources;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Resources;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;

namespace be.cyladex.nbtfile.users
{
    /// <summary>
    /// Card-management changes raise PropertyChanged so bound controls can refresh; the other
    /// members act on Users and Groups directly.
    /// </summary>
    public class UserTable : NbtObject, INotifyPropertyChanged, IPrintable
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Does nothing when no handler is attached.
        /// </summary>
        protected void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        public UserTable()
        {
            Users = new TTSortedList<TTAdres, User>();
            Groups = new TTSortedList<TTAdres, Group>();
            // Supplies the localized labels used by Print and GetPrintTexts.
            Rsm = new ResourceManager("be.cyladex.resources.Resources.CardSoftRes", typeof(ProsoftNames).Assembly);
        }

        /// <summary>
        /// Makes a deep copy. Mode, password management and Address go through CopyStateTo, and
        /// every user and group is copied with its own Clone under its current address.
        /// </summary>
        public override object Clone()
        {
            UserTable userTable = new UserTable();
            CopyStateTo(userTable);
            foreach (User user in Users.Values)
            {
                userTable.Users.Add(user.Address, (User)user.Clone());
            }
            userTable.Groups.Clear();
            foreach (Group group in Groups.Values)
            {
                userTable.Groups.Add(group.Address, (Group)group.Clone());
            }
            return userTable;
        }

        /// <summary>
        /// Copies only these three values; the member collections are left to the caller.
        /// </summary>
        internal void CopyStateTo(UserTable ut)
        {
            ut.PassWordManagement = PassWordManagement;
            ut.mCardsoftManagement = mCardsoftManagement;
            ut.Address = Address;
        }

        public ulong Id { get; set; }

        public TTAdres Address { get; set; }

        public TTSortedList<TTAdres, User> Users { get; set; }

        public TTSortedList<TTAdres, Group> Groups { get; set; }

        public int TdsNumber => 90003;

        public string Name => "User table";

        /// <summary>
        /// The three ManageCardSoftBy setters act only on true. Setting one to true switches the
        /// mode, which turns the other two getters false; setting false is ignored. If the user
        /// declines the confirmation, the mode stays and all three events fire so bound controls
        /// revert.
        /// </summary>
        public bool ManageCardSoftByUsers
        {
            get
            {
                return mCardsoftManagement == CardsoftManagement.Users;
            }
            set
            {
                if (value && CheckCardsoftManageChange(CardsoftManagement.Users))
                {
                    SetCardSoftManagement(CardsoftManagement.Users);
                }
            }
        }

        public bool ManageCardSoftByGroups
        {
            get
            {
                return mCardsoftManagement == CardsoftManagement.Groups;
            }
            set
            {
                if (value && CheckCardsoftManageChange(CardsoftManagement.Groups))
                {
                    SetCardSoftManagement(CardsoftManagement.Groups);
                }
            }
        }

        public bool ManageCardSoftByUsersAndGroups
        {
            get
            {
                return mCardsoftManagement == CardsoftManagement.Both;
            }
            set
            {
                if (value && CheckCardsoftManageChange(CardsoftManagement.Both))
                {
                    SetCardSoftManagement(CardsoftManagement.Both);
                }
            }
        }

        /// <summary>
        /// Backed by mPwdManagement, which starts at PWD_BASIC (1); CheckPassWordProtectable treats
        /// 1 differently from every other value.
        /// </summary>
        public int PassWordManagement
        {
            get
            {
                return mPwdManagement;
            }
            set
            {
                mPwdManagement = value;
            }
        }

        public int RequiredPages => 1;

        /// <summary>
        /// Names are compared with string.Equals, so "Admin" and "admin" count as different groups.
        /// A repeated exact name throws before an ID is allocated.
        /// </summary>
        public void AddGroup(string name)
        {
            if (GetGroup(name) != null)
            {
                throw new UserAlreadyExistsException();
            }
            TTAdres newGroupID = GetNewGroupID();
            Group group = new Group(name, newGroupID);
            Groups.Add(newGroupID, group);
        }

        /// <summary>
        /// Returns names in the order Groups.Values enumerates, as a new list each call.
        /// </summary>
        public IEnumerable<string> GetGroups()
        {
            List<string> list = new List<string>();
            foreach (Group group in Groups.Values)
            {
                list.Add(group.Name);
            }
            return list;
        }

        /// <summary>
        /// Lengths 4 to 10 pass the length checks, and uint.Parse then decides the rest. For
        /// example, "4294967295" (10 digits) parses and is stored, while "5000000000" overflows and
        /// gets the too-long message. "12a4" raises FormatException and gets the format message.
        /// </summary>
        public void SetPassWordForGroup(TTAdres GroupId, string pwd)
        {
            Group group = GetGroup(GroupId);
            if (group == null)
            {
                throw new UserDoesNotExistsException(GroupId?.ToString() ?? "");
            }
            if (pwd == null || pwd.Length < 4)
            {
                throw new InvalidPassWordException("The given password is too short, a valid password contains 4 - 9 digits");
            }
            if (pwd.Length > 10)
            {
                throw new InvalidPassWordException("The given password is too long, a valid password contains 4 - 9 digits");
            }
            try
            {
                uint.Parse(pwd);
            }
            catch (FormatException)
            {
                throw new InvalidPassWordException("The given password is not in the correct format, a valid password only contains numbers 0-9");
            }
            catch (OverflowException)
            {
                throw new InvalidPassWordException("The given password is too long, a valid password contains 4 - 9 digits");
            }
            group.SetPassWord(pwd);
        }

        /// <summary>
        /// Gathers every existing group number, asks GetNextStart for a free one up to 32767
        /// starting from 1, and takes the first result. The 249 here matches the group addresses
        /// built in CheckPassWordProtectable and ReadFromNbt.
        /// </summary>
        private TTAdres GetNewGroupID()
        {
            int max = 32767;
            short nextStart = Groups.Values.Select((Group x) => x.Address).Select((TTAdres x) => (int)x.mNr).ToList<int>().GetNextStart(max, 1, 1)[0];
            return new TTAdres(0, 249, nextStart);
        }

        /// <summary>
        /// Same scheme as GetNewGroupID, but with 248 and a caller-chosen start. ReadFromNbt treats
        /// 248 as marking user-level rules.
        /// </summary>
        private TTAdres GetNewUserID(int startRange)
        {
            int max = 32767;
            short nextStart = Users.Values.Select((User x) => x.Address).Select((TTAdres x) => (int)x.mNr).ToList<int>().GetNextStart(max, 1, startRange)[0];
            return new TTAdres(0, 248, nextStart);
        }

        /// <summary>
        /// Linear scan using TTAdres.Equals; returns null when no group matches, so callers must
        /// handle null.
        /// </summary>
        public Group GetGroup(TTAdres nr)
        {
            foreach (Group group in Groups.Values)
            {
                if (group.Address.Equals(nr))
                {
                    return group;
                }
            }
            return null;
        }

        /// <summary>
        /// An mNr of 0 means "not yet numbered". Such users get a fresh ID searched from startRange
        /// (2 by default) before being stored under that address.
        /// </summary>
        public void AddUser(User u, int startRange = 2)
        {
            if (u.Address.mNr == 0)
            {
                u.Address = GetNewUserID(startRange);
            }
            Users[u.Address] = u;
        }

        /// <summary>
        /// Same numbering rule as AddUser; groups always search from 1.
        /// </summary>
        public void AddGroup(Group g)
        {
            if (g.Address.mNr == 0)
            {
                g.Address = GetNewGroupID();
            }
            Groups[g.Address] = g;
        }

        /// <summary>
        /// Case-sensitive exact match; used by AddGroup to reject duplicates.
        /// </summary>
        private Group GetGroup(string name)
        {
            foreach (Group group in Groups.Values)
            {
                if (group.Name.Equals(name))
                {
                    return group;
                }
            }
            return null;
        }

        /// <summary>
        /// Skips the first group in Values order and returns the rest; Print lists and prints rules
        /// only for these. Values must be a List&lt;Group&gt; for the cast. With no groups,
        /// GetRange(1, -1) throws ArgumentOutOfRangeException.
        /// </summary>
        private ReadOnlyCollection<Group> GetRealGroups()
        {
            return ((List<Group>)Groups.Values).GetRange(1, Groups.Count - 1).AsReadOnly();
        }

        /// <summary>
        /// The "o" record carries the mode as its enum integer, which ReadFromNbt casts back.
        /// Groups are written before users.
        /// </summary>
        public override void WriteToNbt(NbtStreamWriter stwr, DoipTable table)
        {
            stwr.WriteLine(table.NbtMetaData.GetFileVersion(FileVersionTypes.Users));
            stwr.WriteData(new object[] { "o", (int)mCardsoftManagement });
            foreach (Group group in Groups.Values)
            {
                group.WriteToNbt(stwr, table);
            }
            foreach (User user in Users.Values)
            {
                user.WriteToNbt(stwr, table);
            }
        }

        /// <summary>
        /// A dialog appears only when leaving Both or when switching to Groups. For example,
        /// Users→Groups and Both→Users ask; Groups→Users and Users→Both do not. Re-selecting the
        /// current mode returns true at once.
        /// </summary>
        private bool CheckCardsoftManageChange(CardsoftManagement newMode)
        {
            if (newMode == mCardsoftManagement)
            {
                return true;
            }
            if (mCardsoftManagement == CardsoftManagement.Both || newMode == CardsoftManagement.Groups)
            {
                // The dialog texts come from the InputDefForm resources, not from Rsm.
                ResourceManager resourceManager = new ResourceManager("be.cyladex.resources.Resources.InputDefForm", typeof(ProsoftNames).Assembly);
                if (TTMessageBox.Show(resourceManager.GetString("msbtext1") + "\n" + resourceManager.GetString("msbtext2"), MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)
                {
                    // Re-announces all three flags so controls that already toggled read the
                    // unchanged mode back.
                    RaiseCardSoftManagementPropertyChanges();
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// All three flags derive from one field, so any change affects all of them.
        /// </summary>
        private void RaiseCardSoftManagementPropertyChanges()
        {
            OnPropertyChanged("ManageCardSoftByUsers");
            OnPropertyChanged("ManageCardSoftByGroups");
            OnPropertyChanged("ManageCardSoftByUsersAndGroups");
        }

        /// <summary>
        /// Events fire only on a real change, so a repeated selection stays silent.
        /// </summary>
        private void SetCardSoftManagement(CardsoftManagement cardsoftManagement)
        {
            if (mCardsoftManagement != cardsoftManagement)
            {
                mCardsoftManagement = cardsoftManagement;
                RaiseCardSoftManagementPropertyChanges();
            }
        }

        /// <summary>
        /// Reads until the end of the stream and then closes the reader it was given. Each record
        /// line starts a User or Group that becomes "current". Later untagged lines go to that
        /// record, and access-rule tuples it returns are collected for conversion after the loop.
        /// </summary>
        internal static UserTable ReadFromNbt(DoipTable table, System.IO.StreamReader strd, int version)
        {
            UserTable userTable = new UserTable();
            // The read table always gets this fixed address, whatever the file holds.
            userTable.Address = new TTAdres(0, 53, 100);
            userTable.Groups.Clear();
            object lastResult = null;
            INbtWritable current = null;
            bool endFound = false;
            List<Tuple<TTAccessControl.AccessItem, AccessRule>> accessRules = new List<Tuple<TTAccessControl.AccessItem, AccessRule>>();
            while (!strd.EndOfStream)
            {
                string line = strd.ReadLine();
                string[] fields = line.Split(new char[] { ';' });
                // The mode record counts only before any user or group has been read. After
                // setting the mode the line falls through the chain below without further effect,
                // because current is still null.
                if (current == null && fields[0].Equals("o"))
                {
                    current = null;
                    lastResult = current;
                    userTable.mCardsoftManagement = (CardsoftManagement)int.Parse(fields[1]);
                }
                // Email lines add their address to one shared entry keyed by
                // TTEmail.GetHashCode(501), creating that entry with number 501 on first use.
                if (fields[0].Equals("e"))
                {
                    lastResult = current;
                    if (!table.Emails.ContainsKey(TTEmail.GetHashCode(501)))
                    {
                        TTEmail email = new TTEmail("PORTA csv", 501, 1);
                        table.Emails[email.GetHashCode()] = email;
                    }
                    table.Emails[TTEmail.GetHashCode(501)].EMailAdressen.Add(fields[1]);
                }
                else if (fields[0].Equals("u"))
                {
                    current = new User();
                    lastResult = current;
                    current.InitFromNbt(line, version);
                    // A user stored without a number gets 32737 so it still has a distinct key.
                    if (((User)current).Address.mNr == 0)
                    {
                        ((User)current).Address.mNr = 32737;
                    }
                    userTable.Users.Add(((User)current).Address, (User)current);
                }
                else if (fields[0].Equals("g"))
                {
                    current = new Group();
                    lastResult = current;
                    current.InitFromNbt(line, version);
                    userTable.Groups.Add(((Group)current).Address, (Group)current);
                }
                else if (fields[0].Equals("TTHIF"))
                {
                    // The end marker is only recorded; reading continues to the end of the stream,
                    // and a missing marker is reported after the loop.
                    endFound = true;
                }
                else if (current != null)
                {
                    // lastResult keeps the last tuple from ProcesLineFromNbt, so consecutive "-"
                    // lines all refine that same rule. A "+" line, or any line while lastResult is
                    // not a tuple, goes to the current record instead.
                    Tuple<TTAccessControl.AccessItem, AccessRule> currentRule = lastResult as Tuple<TTAccessControl.AccessItem, AccessRule>;
                    if (currentRule != null && !line.StartsWith("+"))
                    {
                        if (line.StartsWith("-"))
                        {
                            // A throwaway access control supplies context for converting old
                            // function sets. Only "-" lines whose second field is "c" (condition)
                            // or "f" (group function) change the rule; other "-" lines are
                            // dropped.
                            TTAccessControl accessControl = new TTAccessControl("", new TTAdres(58, 0, 1));
                            if (fields[1].Equals("c"))
                            {
                                currentRule.Item1.Condition = new old.TTFncSet(fields, true).ToTTFncSet(accessControl, Views.Condition, table);
                            }
                            else if (fields[1].Equals("f"))
                            {
                                currentRule.Item1.GroupFunction = new old.TTFncSet(fields, true).ToTTFncSet(accessControl, Views.Function, table);
                            }
                        }
                    }
                    else
                    {
                        lastResult = current.ProcesLineFromNbt(table, line, version, false);
                        Tuple<TTAccessControl.AccessItem, AccessRule> rule = lastResult as Tuple<TTAccessControl.AccessItem, AccessRule>;
                        if (rule != null)
                        {
                            accessRules.Add(rule);
                        }
                    }
                }
            }
            strd.Close();
            // The exception carries the partly read table so the caller can still use it.
            if (!endFound)
            {
                throw new IncompleteIniFileException(userTable);
            }
            // Only readers with at least one access control take part in the rule conversion
            // below.
            List<InputInterface> readers = (from x in table.InputInterfaces.Values
                                            where x.AccessControlCount > 0
                                            select x).ToList<InputInterface>();
            foreach (KeyValuePair<int, TTAccessControl> accessControl in readers.SelectMany((InputInterface x) => x.mAccesssControls))
            {
                // Every access control of those readers gets a Denied rule for group number 0.
                // Storing by hash code means an identical rule overwrites instead of duplicating.
                PermissionRule permissionRule = new PermissionRule(new TTAdres(0, 249, 0), PermissionRule.Type.Denied, accessControl.Value.Address);
                table.PermmissionsTable.PermissionRules[permissionRule.GetHashCode()] = permissionRule;
            }
            // User rules (248) are only announced here; they are filtered out of the conversion
            // below.
            if (accessRules.Any((Tuple<TTAccessControl.AccessItem, AccessRule> x) => x.Item1.UserOrGroupId.mFnc == 248))
            {
                TTMessageBox.Show("User access rules will not be converted, only group access rules", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            foreach (IGrouping<TTAdres, Tuple<TTAccessControl.AccessItem, AccessRule>> grouping in from x in accessRules
                                                                                                   where x.Item1.UserOrGroupId.mFnc != 248
                                                                                                   group x by x.Item1.UserOrGroupId)
            {
                // A group with rules on several readers gets behaviour 2 and is denied on every
                // reader its rules do not name. For example, with readers A, B and C and rules on
                // A and B, deny rules are added for C's controls.
                if (grouping.Count<Tuple<TTAccessControl.AccessItem, AccessRule>>() > 1)
                {
                    userTable.GetGroup(grouping.Key).AccessRuleBehavior = 2;
                    IEnumerable<KeyValuePair<int, TTAccessControl>> otherControls = readers
                        .Where((InputInterface x) => !grouping.ToList<Tuple<TTAccessControl.AccessItem, AccessRule>>().Any((Tuple<TTAccessControl.AccessItem, AccessRule> y) => y.Item2.ReaderKey == x.BusAddress.GetHashCode()))
                        .ToList<InputInterface>()
                        .SelectMany((InputInterface x) => x.mAccesssControls);
                    foreach (KeyValuePair<int, TTAccessControl> accessControl in otherControls)
                    {
                        PermissionRule denyRule = new PermissionRule(grouping.Key, PermissionRule.Type.Denied, accessControl.Value.Address);
                        table.PermmissionsTable.PermissionRules[denyRule.GetHashCode()] = denyRule;
                    }
                    continue;
                }
                if (grouping.Count<Tuple<TTAccessControl.AccessItem, AccessRule>>() == 0)
                {
                    userTable.GetGroup(grouping.Key).AccessRuleBehavior = 0;
                    foreach (KeyValuePair<int, TTAccessControl> accessControl in readers.SelectMany((InputInterface x) => x.mAccesssControls))
                    {
                        PermissionRule denyRule = new PermissionRule(grouping.Key, PermissionRule.Type.Denied, accessControl.Value.Address);
                        table.PermmissionsTable.PermissionRules[denyRule.GetHashCode()] = denyRule;
                    }
                    continue;
                }
                // With a single rule, a global rule gives behaviour 1. Otherwise the behaviour
                // becomes the hash of the first access control's address on the reader whose
                // BusAddress hash equals the rule's ReaderKey; First throws if no such reader
                // exists.
                if (grouping.ToList<Tuple<TTAccessControl.AccessItem, AccessRule>>()[0].Item1.IsGlobalRule)
                {
                    userTable.GetGroup(grouping.Key).AccessRuleBehavior = 1;
                }
                else
                {
                    InputInterface reader = readers.Where((InputInterface x) => x.BusAddress.GetHashCode() == grouping.ToList<Tuple<TTAccessControl.AccessItem, AccessRule>>()[0].Item2.ReaderKey).First<InputInterface>();
                    userTable.GetGroup(grouping.Key).AccessRuleBehavior = reader.mAccesssControls[0].Address.GetHashCode();
                }
            }
            return userTable;
        }

        /// <summary>
        /// Each section is written only when it has members, so an empty table writes nothing.
        /// </summary>
        public void WriteToXml(System.Xml.XmlWriter writer)
        {
            if (Users.Count > 0)
            {
                writer.WriteStartElement("USERS");
                foreach (User user in Users.Values)
                {
                    user.WriteToXml(writer);
                }
                writer.WriteEndElement();
            }
            if (Groups.Count > 0)
            {
                writer.WriteStartElement("GROUPS");
                foreach (Group group in Groups.Values)
                {
                    group.WriteToXml(writer);
                }
                writer.WriteEndElement();
            }
        }

        /// <summary>
        /// Trims the password, encodes it as ASCII (non-ASCII characters become '?'), and returns
        /// the Base64 of its SHA-1 digest, always 28 characters. A null pwd throws at Trim.
        /// </summary>
        public static string GetHash(string pwd)
        {
            ASCIIEncoding encoding = new ASCIIEncoding();
            SHA1CryptoServiceProvider sha1 = new SHA1CryptoServiceProvider();
            return Convert.ToBase64String(sha1.ComputeHash(encoding.GetBytes(pwd.Trim())));
        }

        /// <summary>
        /// Encrypts with the embedded public key using PKCS#1 v1.5 padding (fOAEP false). The
        /// random padding makes the output differ on every call for the same input, and input
        /// longer than the key allows makes Encrypt throw CryptographicException.
        /// </summary>
        public static string GetEncrypted(string toEncrypt)
        {
            RSAParameters rsaParameters = default(RSAParameters);
            RSACryptoServiceProvider rsa = new RSACryptoServiceProvider();
            string modulus = "s8CAqrF2Il2OyVyt+WZYCOH+BZrm6TT7KGN+ArbZA8uHacD5B5LuGwkk8PIHcEkQ7P1lcNnRutbXEjeTZNZrfbf7mcY0O6dDVa/vR0LbgvS9VksUb/Om49vNMaZ+oxJT1k2UjPorQ4l3NjxYiv1Z70xf3pwTGyJvvajgH/UIB1U=";
            string exponent = "AQAB";
            rsaParameters.Modulus = Convert.FromBase64String(modulus);
            rsaParameters.Exponent = Convert.FromBase64String(exponent);
            rsa.ImportParameters(rsaParameters);
            byte[] bytes = Encoding.ASCII.GetBytes(toEncrypt);
            return Convert.ToBase64String(rsa.Encrypt(bytes, false));
        }

        internal void CheckPassWordProtectable(IPassWordProtectable mTarget)
        {
            // In basic mode only IDs 0 and 1 are allowed, so anything above 1 is clamped to 1.
            if (mPwdManagement == 1)
            {
                if (mTarget.GetProtectionID() > 1)
                {
                    mTarget.SetProtectionID(1);
                    return;
                }
            }
            else if (mTarget.GetProtectionID() != 0 && GetGroup(new TTAdres(0, 249, (short)mTarget.GetProtectionID())) == null)
            {
                mTarget.SetProtectionID(0);
            }
        }

        /// <summary>
        /// Builds a new model around this live table on each call; it does not take a snapshot.
        /// </summary>
        public UserTableModel getModel()
        {
            return new UserTableModel(this);
        }

        /// <summary>
        /// Prints a user list with group and logging columns, plus the first tag and card number
        /// when present. It then lists groups from GetRealGroups and adds per-member rule sections
        /// chosen by the mode; Both prints group sections and then user sections.
        /// </summary>
        public void Print(PrintElement element, DoipTable tabel, int key, bool Extended, int page)
        {
            int[] columns = new int[] { 1, 8, 9 };
            element.AddText(new string[]
            {
                Rsm.GetString("User"),
                Rsm.GetString("Group"),
                "PORTA"
            }, columns, 4);
            element.AddBlankLine(6);
            foreach (User user in Users.Values)
            {
                element.AddText(GetPrintTexts(user), columns, 3);
                PortaAccessItem tagItem = user.PortaAccessItems.FirstOrDefault((PortaAccessItem x) => x.ItemType == PortaAccessItem.Type.Tag);
                PortaAccessItem cardItem = user.PortaAccessItems.FirstOrDefault((PortaAccessItem x) => x.ItemType == PortaAccessItem.Type.Card);
                if (tagItem != null)
                {
                    element.AddText(Rsm.GetString("Proximity_Tag") + ": " + tagItem.Number.ToString(), 5, 10);
                }
                if (cardItem != null)
                {
                    element.AddText(Rsm.GetString("Proximity_Card") + ": " + cardItem.Number.ToString(), 5, 10);
                }
            }
            element.AddBlankLine(3);
            element.AddText(Rsm.GetString("Groups"), 4, 1);
            element.AddBlankLine(6);
            foreach (Group group in GetRealGroups())
            {
                element.AddText(group.Name, 3, 10);
            }
            element.AddBlankLine(3);
            if (ManageCardSoftByGroups || ManageCardSoftByUsersAndGroups)
            {
                PrintAccessRules(GetRealGroups(), element, tabel);
            }
            if (ManageCardSoftByUsers || ManageCardSoftByUsersAndGroups)
            {
                PrintAccessRules(Users.Values, element, tabel);
            }
        }

        /// <summary>
        /// Writes each member's name followed by blank lines.
        /// </summary>
        private void PrintAccessRules<T>(IEnumerable<T> list, PrintElement element, DoipTable table) where T : UserGroupBase
        {
            foreach (T item in list)
            {
                element.AddText(item.Name, 4, 1);
                element.AddBlankLine(6);
                element.AddBlankLine(3);
            }
        }

        /// <summary>
        /// The group column shows "/" when the user has no group, when its group number is 1, or
        /// when GetGroup finds nothing. In that last case the null result throws on .Name and the
        /// catch leaves "/".
        /// </summary>
        private string[] GetPrintTexts(User user)
        {
            string[] texts = new string[3];
            texts[0] = user.Name;
            texts[1] = "/";
            if (user.Group != null && user.Group.mNr != 1)
            {
                try
                {
                    texts[1] = GetGroup(user.Group).Name;
                }
                catch (Exception)
                {
                }
            }
            if (user.AllowLogging)
            {
                texts[2] = Rsm.GetString("YES");
            }
            else
            {
                texts[2] = Rsm.GetString("NO");
            }
            return texts;
        }

        public const int PWD_BASIC = 1;

        public const int PWD_GROUP = 2;

        public const int PWD_USERS = 3;

        public const string ALLUSERS_GROUP = "ALL_USERS_GROUP";

        private int mPwdManagement = 1;

        /// <summary>
        /// Defaults to Groups. The enum's integer values (Undefined 0, Groups 1, Users 2, Both 3)
        /// are what the "o" record stores, so reordering the members changes how saved files read
        /// back.
        /// </summary>
        private CardsoftManagement mCardsoftManagement = CardsoftManagement.Groups;

        public ResourceManager Rsm;

        private enum CardsoftManagement
        {
            Undefined,
            Groups,
            Users,
            Both
        }
    }
}
