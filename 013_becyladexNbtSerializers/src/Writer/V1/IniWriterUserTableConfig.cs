/*
 * Serializes a UserTable into semicolon-separated text and pairs it with YAML metadata in a
 * SerializedUserTableConfigResult. After a fixed header and the table Id, it writes one "g" line
 * per group and then one "u" line per named user. Each user line can be followed by "o;c" and
 * "o;e" option lines. Once the text is finished, the injected YamlMetadataWriter supplies the
 * metadata under the file name "usertable.ini".
 */
using System;
using System.Linq;
using System.Reactive.Subjects;
using System.Text;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.interfaces;
using be.cyladex.nbtfile.doip;
using be.cyladex.nbtfile.users;
using be.cyladex.NbtSerialization.Writer.V1;

namespace be.cyladex.NbtSerializers.Writer.V1
{
    public class IniWriterUserTableConfig : IUserTableWriter
    {
        private readonly Subject<LogEntry> innerLogStream = new Subject<LogEntry>();
        private YamlMetadataWriter _yamlMetadataWriter;

        public IniWriterUserTableConfig(YamlMetadataWriter yamlMetadataWriter)
        {
            _yamlMetadataWriter = yamlMetadataWriter;
        }

        public IObservable<LogEntry> LogStream => innerLogStream;

        /// <summary>
        /// All groups are written before any user, and each user's option lines come directly after
        /// that user's own "u" line.
        /// </summary>
        public SerializedUserTableConfigResult GetConfig(UserTable tabel)
        {
            innerLogStream.OnNext(new LogEntry(Origin.Server, "Write User Table", GetType().Name,
                "Start writing user table", LogLevel.Debug));
            var userConfig = new StringBuilder();
            userConfig.AppendLine("TTHIF");
            userConfig.AppendLine("G3");
            userConfig.AppendLine("1");
            // The table Id sits on its own line straight after the three header lines.
            userConfig.AppendLine(tabel.Id.ToString());
            foreach (var group in tabel.Groups.Values)
            {
                // Each group line has the form "g;function;central unit;number;name;access rule
                // behavior", with the first three fields taken from the group's Address.
                userConfig.Append("g");
                userConfig.Append(";");
                userConfig.Append(group.Address.mFnc);
                userConfig.Append(";");
                userConfig.Append(group.Address.CentralUnit);
                userConfig.Append(";");
                userConfig.Append(group.Address.mNr);
                userConfig.Append(";");
                userConfig.Append(group.Name);
                userConfig.Append(";");
                userConfig.Append(group.AccessRuleBehavior);
                userConfig.AppendLine();
            }

            // Users with a null or empty Name are skipped entirely, together with their option
            // lines.
            foreach (var user in tabel.Users.Values.Where(x => !string.IsNullOrEmpty(x.Name)))
            {
                userConfig.Append("u");
                userConfig.Append(";");
                userConfig.Append(user.Address.mFnc);
                userConfig.Append(";");
                userConfig.Append(user.Address.CentralUnit);
                userConfig.Append(";");
                userConfig.Append(user.Address.mNr);
                userConfig.Append(";");
                userConfig.Append(user.Name);
                userConfig.Append(";");
                // A user without a group gets three empty fields, producing "name;;;;email", so
                // the later columns stay at the same positions as for grouped users.
                if (user.Group == null)
                {
                    userConfig.Append("");
                    userConfig.Append(";");
                    userConfig.Append("");
                    userConfig.Append(";");
                    userConfig.Append("");
                }
                else
                {
                    userConfig.Append(user.Group.mFnc);
                    userConfig.Append(";");
                    userConfig.Append(user.Group.CentralUnit);
                    userConfig.Append(";");
                    userConfig.Append(user.Group.mNr);
                }

                userConfig.Append(";");
                userConfig.Append(user.EmailAddress);
                userConfig.Append(";");
                // Boolean fields such as AllowLogging and IsSystemIntegrator go through
                // StringBuilder.Append(bool) and appear as "True" or "False".
                userConfig.Append(user.AllowLogging);
                userConfig.Append(";");
                userConfig.Append(user.PrefixPincode);
                userConfig.Append(";");
                userConfig.Append(user.Pincode);
                userConfig.Append(";");
                userConfig.Append(user.IsSystemIntegrator);
                userConfig.Append(";");
                // The cloud role is written as its numeric enum value, not as its name.
                userConfig.Append((int) user.CloudRole.GetCloudRole());
                userConfig.Append(";");
                userConfig.Append(user.AccessRuleBehavior);
                userConfig.AppendLine();
                // All access items of a user share one line of type/number pairs; for example,
                // items (type 1, number 5) and (type 2, number 7) give "o;c;1;5;2;7".
                if (user.PortaAccessItems.Count > 0)
                {
                    userConfig.Append("o");
                    userConfig.Append(";");
                    userConfig.Append("c");
                    foreach (var item in user.PortaAccessItems)
                    {
                        userConfig.Append(";");
                        userConfig.Append((int) item.ItemType);
                        userConfig.Append(";");
                        userConfig.Append((int) item.Number);
                    }

                    userConfig.AppendLine();
                }

                // An ExpireDate of 0 writes no expiry line; any other value is written unchanged
                // in an "o;e" line.
                if (user.ExpireDate != 0)
                {
                    userConfig.Append("o");
                    userConfig.Append(";");
                    userConfig.Append("e");
                    userConfig.Append(";");
                    userConfig.Append(user.ExpireDate);
                    userConfig.AppendLine();
                }
            }

            userConfig.AppendLine("TTHIF");

            var metadata = _yamlMetadataWriter.GetMetadata(tabel.Name, tabel.Address, tabel.TdsNumber, "usertable.ini");
            return new SerializedUserTableConfigResult(tabel.Address, tabel.Name, userConfig.ToString(), metadata);
        }

        /// <summary>
        /// Completes LogStream; the injected YamlMetadataWriter is not disposed here.
        /// </summary>
        public void Dispose()
        {
            innerLogStream.OnCompleted();
        }
    }
}
