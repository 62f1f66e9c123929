/*
 * Turns a permissions table into a semicolon-separated text block framed by TTHIF marker lines,
 * and pairs it with YAML metadata from the injected metadata writer. GetConfig writes a four-line
 * header ending in the table id, then one line per permission rule, then the closing marker. Log
 * entries go through innerLogStream, which the constructor feeds into a published merge exposed as
 * LogStream. Dispose completes both subjects and disposes the metadata writer, so this instance
 * owns that writer.
 */
using System;
using System.Reactive.Subjects;
using System.Reactive.Linq;
using System.Linq;
using System.Text;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.doip.metadata;
using be.cyladex.nbtfile.interfaces;
using be.cyladex.nbtfile.users;
using be.cyladex.NbtSerialization.Writer.V1;

namespace be.cyladex.NbtSerializers.Writer.V1
{
    public class IniPermissionsWriterConfig : IPermissionsWriter
    {
        /// <summary>
        /// Disposed in Dispose, so no other owner may keep using it after this writer is disposed.
        /// </summary>
        private YamlMetadataWriter _yamlMetadataWriter;
        private readonly Subject<LogEntry> innerLogStream = new Subject<LogEntry>();
        private readonly Subject<IObservable<LogEntry>> broadCastStream = new Subject<IObservable<LogEntry>>();

        public IObservable<LogEntry> LogStream { get; private set; }

        public IniPermissionsWriterConfig(YamlMetadataWriter yamlMetadataWriter)
        {
            // Connect runs before innerLogStream is pushed in because broadCastStream is a plain
            // Subject. It drops values sent before the merge subscribes, so reversing the order
            // would leave LogStream silent.
            var logStream = broadCastStream.Merge().Publish();
            LogStream = logStream;
            logStream.Connect();
            broadCastStream.OnNext(innerLogStream);

            _yamlMetadataWriter = yamlMetadataWriter;
        }

        public SerializedPermissionTableConfigResult GetConfig(PermissionsTable tabel)
        {
            innerLogStream.OnNext(new LogEntry(Origin.Backend, "Write User Table", GetType().Name, $"Start writing user table", LogLevel.Debug));

            var sb = new StringBuilder();
            sb.AppendLine("TTHIF");
            sb.AppendLine("G3");
            sb.AppendLine("1"); //Permissions
            sb.AppendLine(tabel.Id.ToString());


            foreach (var rule in tabel.PermissionRules.Values)
            {
                // The leading letter is 'g' for mFnc 0xf9 and 'u' for 0xf8. Any other value writes
                // no letter, so the line then starts with the separator.
                if (rule.UserGroupId.mFnc == 0xf9)
                {
                    sb.Append($"g");
                }
                else  if (rule.UserGroupId.mFnc == 0xf8)
                {
                    sb.Append($"u");
                }
                sb.Append(";");

                sb.Append($"{rule.UserGroupId.mFnc}");
                sb.Append(";");

                sb.Append($"{rule.UserGroupId.CentralUnit}");
                sb.Append(";");

                sb.Append($"{rule.UserGroupId.mNr}");
                sb.Append(";");

                // Component mFnc 0x14 is written as 17 (0x11). Every other value is written
                // unchanged in decimal.
                if (rule.ComponentAddress.mFnc == 0x14)
                {
                    sb.Append($"{0x11}");
                }
                else
                {
                    sb.Append($"{rule.ComponentAddress.mFnc}");
                }
                sb.Append(";");

                sb.Append($"{rule.ComponentAddress.CentralUnit}");
                sb.Append(";");

                sb.Append($"{rule.ComponentAddress.mNr}");
                sb.Append(";");

                // Only Denied maps to deny, and every other rule type is written as allow. Example
                // line: g;249;1;5;17;1;3;deny.
                sb.Append($"{(rule.PermissionRuleType == PermissionRule.Type.Denied ? "deny" : "allow")}");
                sb.AppendLine();
            }

            sb.AppendLine("TTHIF");

            var metadataYaml = _yamlMetadataWriter.GetMetadata(tabel.Name, tabel.Address, tabel.TdsNumber, "permissions.ini", null);
            return new SerializedPermissionTableConfigResult(tabel.Address, tabel.Name, sb.ToString(), metadataYaml);
        }

        public void Dispose()
        {
            innerLogStream.OnCompleted();
            broadCastStream.OnCompleted();
            _yamlMetadataWriter.Dispose();
        }
    }
}
