/*
 * Parses a user table configuration into a UserTable whose users and groups are keyed by address.
 * It runs the same header checks as the permissions reader: start marker, G3, version 1 and a
 * numeric id. Each item line is then dispatched on its first field: g creates a group, u creates a
 * user, and o applies an option to whichever of the two was created last. Header problems log a
 * warning and return null. A failing item line is logged with its line number and parsing
 * continues, so one bad line drops only that entry.
 */
using System;
using System.Linq;
using System.Reactive.Subjects;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.interfaces;
using be.cyladex.nbtfile.users;
using be.cyladex.nbtfile.users.cloud;
using be.cyladex.NbtSerializers.Extensions;

namespace be.cyladex.NbtSerializers.Reader.V1
{
    public class IniReaderUserTable : IUserTableReader
    {
        private const string GROUP_MARKER = "g";
        private const string USER_MARKER = "u";
        private const string OPTIONAL_MARKER = "o";

        public IObservable<LogEntry> LogStream => innerLogStream;

        private Subject<LogEntry> innerLogStream = new Subject<LogEntry>();

        private UserTable userTable;

        public int SupportedVersion => 1;


        public UserTable GetUserTabels(string configuration)
        {
            // Null or empty input throws before anything is logged, unlike the header checks
            // below.
            if (string.IsNullOrEmpty(configuration))
            {
                throw new Exception("No user table found for project");
            }

            // The reset means a header failure returns null, not a table left from an earlier
            // call.
            userTable = null;

            // Blank lines are removed here and are not counted in later line numbers.
            var lines = configuration.Split(new string[]
            { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);

            if (!lines.Any())
            {
                innerLogStream.OnNext(
                    new LogEntry(Origin.FILE, "Read User Table",
                        "IniReaderUserTable",
                        "Unable to read user table because configuration is empty", LogLevel.WARNING));
                return userTable;
            }

            if (!lines.First().StartsWith("TTHIF"))
            {
                innerLogStream.OnNext(
                    new LogEntry(Origin.FILE, "Read User Table",
                        "IniReaderUserTable",
                        "Unable to read user table because missing start header", LogLevel.WARNING));
                return userTable;
            }

            if (!lines.Last().StartsWith("TTHIF"))
            {
                innerLogStream.OnNext(
                    new LogEntry(Origin.FILE, "Read User Table",
                        "IniReaderUserTable",
                        "Unable to read user table because missing terminator", LogLevel.WARNING));
                return userTable;
            }

            if (!lines[1].StartsWith("G3"))
            {
                innerLogStream.OnNext(
                    new LogEntry(Origin.FILE, "Read User Table",
                        "IniReaderUserTable",
                        "Unable to read user table because wrong project type", LogLevel.WARNING));
                return userTable;
            }

            var version = int.Parse(lines[2]);
            if (version != 1)
            {
                innerLogStream.OnNext(
                    new LogEntry(Origin.FILE, "Read User Table",
                        "IniReaderUserTable",
                        "Unable to read user table because wrong version", LogLevel.WARNING));
                return userTable;
            }

            // lines[4] is the fifth non-blank line, so item numbering in log messages starts at 5.
            var itemLineStartIndex = 5;

            userTable = new UserTable
            {
                Address = new TTAdres(0, 53, 100)
            };

            // Both collections are emptied so the table holds only entries read from this input.
            userTable.Users.Clear();
            userTable.Groups.Clear();

            // lines[3] holds the id. It is parsed outside the per-line try, so a bad value throws
            // out of the method.
            userTable.Id = ulong.Parse(lines.Skip(3).First().ToString());

            object lastUserOrGroup = null;

            // Skipping the four header lines and the terminator leaves only the item lines.
            foreach (string userLine in lines.Skip(4).SkipLast(1))
            {
                try
                {
                    var lineParts = userLine.Split(';');
                    if (lineParts.Length == 0)
                    {
                        itemLineStartIndex++;
                        innerLogStream.OnNext(
                            new LogEntry(Origin.FILE, "Read User Table",
                                "IniReaderUserTable",
                                "Encountered blank line on line number " + itemLineStartIndex, LogLevel.WARNING));
                        continue;
                    }

                    if (lineParts[0] == GROUP_MARKER)
                    {
                        lastUserOrGroup = CreateGroup(lineParts.Skip(1).ToArray());
                        var group = (Group) lastUserOrGroup;
                        // Groups and users are keyed by address, so a later entry with the same
                        // address replaces the earlier one.
                        userTable.Groups[group.Address] = group;
                    }

                    if (lineParts[0] == USER_MARKER)
                    {
                        lastUserOrGroup = CreateUser(lineParts.Skip(1).ToArray());
                        var user = (User) lastUserOrGroup;
                        userTable.Users[user.Address] = user;
                    }

                    // An o line is applied to the most recent g or u line. If there is none yet,
                    // or it is the wrong kind for the option, the cast fails and the line is
                    // logged as failed below. Lines with other markers are skipped.
                    if (lineParts[0] == OPTIONAL_MARKER)
                    {
                        applyOptions(lineParts.Skip(1).ToArray(), lastUserOrGroup);
                    }

                    itemLineStartIndex++;
                }
                catch (Exception e)
                {
                    innerLogStream.OnNext(new LogEntry(Origin.FILE, "Read doip Config",
                        "IniReaderDoipConfig",
                        "Failed to parse line on line number" + itemLineStartIndex + ". " + userLine + ". " +
                        e.Message, e.StackTrace, LogLevel.ERROR));
                    itemLineStartIndex++;
                }
            }

            return userTable;
        }

        /// <summary>
        /// Needs fourteen fields after the marker; fewer fields throw IndexOutOfRangeException,
        /// which the caller catches for that line. Fields 4 to 13 are optional, and an empty one
        /// leaves the user's default in place.
        /// </summary>
        private User CreateUser(string[] parts)
        {
            var groupIndex = byte.Parse(parts[0]);
            var deviceTypeindex = byte.Parse(parts[1]);
            var serial = short.Parse(parts[2]);

            // The address takes the second field first, so the fields 1;2;3 give TTAdres(2, 1, 3).
            var user = new User(new TTAdres(deviceTypeindex, groupIndex, serial), parts[3]);

            if (!string.IsNullOrEmpty(parts[4]))
            {
                // Only field 4 is tested for emptiness. When it is set, fields 5 and 6 must also
                // parse, and the same swapped order applies: fields 4;5;6 give TTAdres(5, 4, 6).
                user.Group = new TTAdres(byte.Parse(parts[5]), byte.Parse(parts[4]), short.Parse(parts[6]));
            }

            if (!string.IsNullOrEmpty(parts[7]))
            {
                user.EmailAddress = parts[7];
            }

            if (!string.IsNullOrEmpty(parts[8]))
            {
                // bool.Parse accepts only true or false, ignoring case. Any other text throws, and
                // the whole line fails.
                user.AllowLogging = bool.Parse(parts[8]);
            }

            if (!string.IsNullOrEmpty(parts[9]))
            {
                user.PrefixPincode = parts[9];
            }

            if (!string.IsNullOrEmpty(parts[10]))
            {
                user.Pincode = parts[10];
            }

            if (!string.IsNullOrEmpty(parts[11]))
            {
                user.IsSystemIntegrator = bool.Parse(parts[11]);
            }

            if (!string.IsNullOrEmpty(parts[12]))
            {
                user.CloudRole = CloudRoleBase.CreateCloudRole((CloudRoles)int.Parse(parts[12]));
            }

            if (!string.IsNullOrEmpty(parts[13]))
            {
                user.AccessRuleBehavior = int.Parse(parts[13]);
            }

            // HasPin is derived rather than read from the input. It is true when either the pin or
            // its prefix was given.
            user.HasPin = !string.IsNullOrEmpty(user.Pincode) || !string.IsNullOrEmpty(user.PrefixPincode);

            return user;
        }

        /// <summary>
        /// Option e sets the user's expire date from one number. Option c reads the remaining
        /// fields as pairs of type and number. Any other code is ignored.
        /// </summary>
        private void applyOptions(string[] parts, object lastUserOrGroup)
        {
            if (parts[0] == "e")
            {
                ((User)lastUserOrGroup).ExpireDate = ulong.Parse(parts[1]);
            }
            else if (parts[0] == "c")
            {
                // For o;c;1;10;2;20 the parts are c,1,10,2,20, so i takes the values 1 and 3 and
                // adds the items (1, 10) and (2, 20). An odd count of numbers fails on the last
                // pair, after the earlier items have already been added.
                for(int i = 1; i < parts.Length; i+=2)
                {
                    int type = int.Parse(parts[i]);
                    uint number = uint.Parse(parts[i+1]);
                    ((User)lastUserOrGroup).PortaAccessItems.Add(
                        new PortaAccessItem()
                        {
                            ItemType = (PortaAccessItem.Type)type,
                            Number = number
                        });
                }
            }
        }

        /// <summary>
        /// Needs five fields after the marker. The last one, AccessRuleBehavior, is required here,
        /// unlike for users. The address uses the same swapped order as CreateUser.
        /// </summary>
        private Group CreateGroup(string[] parts)
        {
            var groupIndex = byte.Parse(parts[0]);
            var deviceTypeindex = byte.Parse(parts[1]);
            var serial = short.Parse(parts[2]);

            var group = new Group(parts[3], new TTAdres(deviceTypeindex, groupIndex, serial));
            group.AccessRuleBehavior = int.Parse(parts[4]);

            return group;
        }

        public void Dispose()
        {
            // Completing the subject tells subscribers that the log has ended.
            innerLogStream.OnCompleted();
        }
    }
}
