/*
 * Builds by hand a JSON audio-player config for one central unit. Interfaces under either of two
 * Linkplay driver values are merged and filtered by central unit. Each AlbeNorInterface among them
 * becomes an object holding a name and an HTTP protocol choice. A comma is appended after every
 * object and the final one is trimmed, and the method throws when no matching interface exists.
 */
using System;
using System.Dynamic;
using System.Linq;
using System.Reactive.Subjects;
using System.Text;
using be.cyladex.irtable.irtable;
using be.cyladex.irtable.irtable.serialtype;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.doip.interfaces.audio;
using be.cyladex.nbtbase.interfaces;
using be.cyladex.nbtfile.doip;
using be.cyladex.nbtfile.doip.Extensions;

namespace be.cyladex.NbtSerializers.Writer.V1
{
    public class JsonWriterLinkplayAudioConfig : IAudioIpConfigWriter
    {
        private readonly Subject<LogEntry> innerLogStream = new Subject<LogEntry>();
        public IObservable<LogEntry> LogStream => innerLogStream;

        public void Dispose()
        {
            innerLogStream.OnCompleted();
        }

        public string GetConfig(DoipTable table, byte centralUnit)
        {
            // Union drops interfaces returned by both driver lookups, so each interface is listed
            // at most once.
            var linkplayInterfaces = table.GetInterfacesOfDriver(DedicatedDriver.Linkplay)
                .Union(table.GetInterfacesOfDriver(DedicatedDriver.LinkplayLpSeriesSoftware))
                .Where(x => x.BusAddress.CentralUnit == centralUnit).ToList();
            if (!linkplayInterfaces.Any()) throw new Exception("No linkplay interfaces configured in project");

            var linkplayConfig = new StringBuilder();
            linkplayConfig.Append("{");
            linkplayConfig.AppendLine();

            linkplayConfig.Append("  ");
            linkplayConfig.Append("\"instanceId\": ");
            linkplayConfig.Append("1,");
            linkplayConfig.AppendLine();
            linkplayConfig.Append("  ");
            linkplayConfig.Append("\"zeroMQConnectionId\": ");
            linkplayConfig.Append("\"LINKPLAY\",");


            linkplayConfig.AppendLine();
            linkplayConfig.Append("  ");
            linkplayConfig.Append("\"audioPlayers\":");
            linkplayConfig.AppendLine();
            linkplayConfig.Append("  ");
            linkplayConfig.Append("[");

            // Only AlbeNorInterface items are written. If none match, no trailing comma is removed.
            foreach (AlbeNorInterface albeNorInterface in linkplayInterfaces.OfType<AlbeNorInterface>())
            {
                // The protocol becomes HTTPS only when the first device on the first output has a
                // type that uses the Linkplay driver and whose name equals the one literal checked
                // here; otherwise it stays HTTP.
                var httpMode = "HTTP";
                // Output 0 and device 0 are indexed directly, so an IR table without outputs or
                // devices throws here. Brand and type are looked up in the static
                // SerialLibrary.mSerialBrands catalogue.
                if (SerialLibrary.mSerialBrands[albeNorInterface.IRtable.mOutputs[0].mDevices[0].mBrand]
                        .mTypes[albeNorInterface.IRtable.mOutputs[0].mDevices[0].mType].mDriver ==
                    DedicatedDriver.Linkplay &&
                    SerialLibrary.mSerialBrands[albeNorInterface.IRtable.mOutputs[0].mDevices[0].mBrand]
                        .mTypes[albeNorInterface.IRtable.mOutputs[0].mDevices[0].mType].mName == "Smart EVO")
                    httpMode = "HTTPS";

                linkplayConfig.AppendLine();
                linkplayConfig.Append("    ");
                linkplayConfig.Append("{");

                linkplayConfig.AppendLine();
                linkplayConfig.Append("\t\t");
                linkplayConfig.Append("\"name\": ");
                linkplayConfig.Append("\"");
                // The name is the bus UUID with every "::" removed, so "ab::cd" becomes "abcd"; it
                // is not JSON-escaped.
                linkplayConfig.Append(albeNorInterface.BusAddress.UUID.Replace("::", ""));
                linkplayConfig.Append("\"");

                linkplayConfig.Append(",");
                linkplayConfig.AppendLine();
                linkplayConfig.Append("\t\t");
                linkplayConfig.Append("\"httpProtocol\": ");
                linkplayConfig.Append("\"" + httpMode + "\"");
                linkplayConfig.AppendLine();
                linkplayConfig.Append("    ");
                linkplayConfig.Append("}");
                linkplayConfig.Append(",");
            }

            // Trims only the comma after the final object, so entries stay comma-separated and the
            // array closes cleanly.
            if (linkplayConfig[linkplayConfig.Length - 1] == ',')
                linkplayConfig.Remove(linkplayConfig.Length - 1, 1);
            linkplayConfig.AppendLine();
            linkplayConfig.Append("  ");
            linkplayConfig.Append("]");
            linkplayConfig.AppendLine();
            linkplayConfig.Append("}");
            return linkplayConfig.ToString();
        }
    }
}
