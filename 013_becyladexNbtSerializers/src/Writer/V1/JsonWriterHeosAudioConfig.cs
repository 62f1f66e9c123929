/*
 * Builds by hand a JSON audio-player config for one central unit from the interfaces whose driver
 * is DedicatedDriver.DENON_HEOS. It writes one device string per interface into "audioPlayers",
 * then appends a username and a password parsed from the interfaces' UUIDs. It throws when no
 * matching interface is on that unit.
 */
using System;
using System.Linq;
using System.Reactive.Subjects;
using System.Text;
using be.cyladex.irtable.irtable.serialtype;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.interfaces;
using be.cyladex.nbtfile.doip;
using be.cyladex.nbtfile.doip.Extensions;

namespace be.cyladex.NbtSerializers.Writer.V1
{
    public class JsonWriterHeosAudioConfig : IAudioIpConfigWriter
    {
        private readonly Subject<LogEntry> innerLogStream = new Subject<LogEntry>();
        public IObservable<LogEntry> LogStream => innerLogStream;

        public void Dispose()
        {
            innerLogStream.OnCompleted();
        }

        public string GetConfig(DoipTable table, byte centralUnit)
        {
            // These values are declared outside the loop, so each interface that carries
            // credentials overwrites them, and an interface whose UUID has no extra parts keeps
            // the earlier values.
            string username = null, password = null;

            var heosTunerInterfaces = table.GetInterfacesOfDriver(DedicatedDriver.DENON_HEOS)
                .Where(x => x.BusAddress.CentralUnit == centralUnit).ToList();
            // This throw guarantees at least one array entry, which the unconditional comma
            // removal after the loop depends on.
            if (!heosTunerInterfaces.Any()) throw new Exception("No heos interfaces configured in project");

            var tunerConfig = new StringBuilder();
            tunerConfig.Append("{");
            tunerConfig.AppendLine();

            tunerConfig.Append("  ");
            tunerConfig.Append("\"instanceId\": ");
            tunerConfig.Append("1,");
            tunerConfig.AppendLine();
            tunerConfig.Append("  ");
            tunerConfig.Append("\"zeroMQConnectionId\": ");
            tunerConfig.Append("\"DENON\",");

            tunerConfig.AppendLine();
            tunerConfig.Append("  ");
            tunerConfig.Append("\"audioPlayers\":");
            tunerConfig.AppendLine();
            tunerConfig.Append("  ");
            tunerConfig.Append("[");

            foreach (var heosTunerInterface in heosTunerInterfaces)
            {
                // The UUID is split on ':' and the first part is the device id. With three or more
                // parts, the middle parts rejoined by ':' form the username and the last part is
                // base64 for the password; for example, "dev:a:b:<base64>" gives device "dev" and
                // username "a:b".
                var splitAudioDeviceUuids = (heosTunerInterface.BusAddress.UUID ?? "").Split(':');
                var splitAudioDeviceUuidsDevice = splitAudioDeviceUuids[0];
                // With exactly two parts, the second part is the username and no password is set.
                if (splitAudioDeviceUuids.Length > 1)
                {
                    username = splitAudioDeviceUuids[1];
                }

                if (splitAudioDeviceUuids.Length > 2)
                {
                    username = string.Join(":", splitAudioDeviceUuids, 1, splitAudioDeviceUuids.Length - 2);
                    var passwordBase64 = splitAudioDeviceUuids[splitAudioDeviceUuids.Length - 1];
                    // Throws FormatException when the last part is not valid base64, which aborts
                    // the whole file.
                    var passwortBytes = Convert.FromBase64String(passwordBase64);
                    password = Encoding.UTF8.GetString(passwortBytes);
                }

                tunerConfig.AppendLine();
                tunerConfig.Append("    ");
                tunerConfig.Append("\"");
                // The device id is inserted as-is, without the JSON escaping applied to the
                // username and password.
                tunerConfig.Append(splitAudioDeviceUuidsDevice);
                tunerConfig.Append("\"");

                tunerConfig.Append(",");
            }

            // Drops the comma written after the last device entry.
            tunerConfig.Remove(tunerConfig.Length - 1, 1);
            tunerConfig.AppendLine();
            tunerConfig.Append("  ");
            tunerConfig.Append("],");
            tunerConfig.AppendLine();
            tunerConfig.Append("\"username\": ");
            // JsonConvert.ToString yields a quoted, escaped JSON string, and a missing value
            // becomes "".
            tunerConfig.Append(Newtonsoft.Json.JsonConvert.ToString(username ?? "") + ",");
            tunerConfig.AppendLine();
            tunerConfig.Append("\"password\": ");
            tunerConfig.AppendLine(Newtonsoft.Json.JsonConvert.ToString(password ?? ""));
            tunerConfig.Append("}");
            return tunerConfig.ToString();
        }
    }
}
