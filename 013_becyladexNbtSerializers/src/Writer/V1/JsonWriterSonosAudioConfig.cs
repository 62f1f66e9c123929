/*
 * Builds a small JSON document for the Sonos audio service of one central unit, listing the UUID
 * of each Sonos player assigned to that unit. The text is assembled by hand with fixed
 * indentation, with instanceId 1 and connection id SONOS written as constants.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Subjects;
using System.Text;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtfile.doip;
using be.cyladex.nbtbase.interfaces;
using be.cyladex.irtable.irtable.serialtype;
using be.cyladex.nbtfile.doip.Extensions;
using be.cyladex.nbtbase.doip.interfaces.audio;

namespace be.cyladex.NbtSerializers.Writer.V1
{
    public class JsonWriterSonosAudioConfig
        : IAudioIpConfigWriter
    {
        private readonly Subject<LogEntry> innerLogStream = new Subject<LogEntry>();
        public IObservable<LogEntry> LogStream => innerLogStream;

        public void Dispose()
        {
            innerLogStream.OnCompleted();
        }

        public string GetConfig(DoipTable table, byte centralUnit)
        {
            // Unlike the applications list, only interfaces whose central unit equals the argument
            // exactly are kept, so 0 matches only unit 0. An empty result throws.
            var sonosInterfaces = table.GetInterfacesOfDriver(DedicatedDriver.SONOS).Where(x => x.BusAddress.CentralUnit == centralUnit).ToList();
            if (!sonosInterfaces.Any())
            {
                throw new System.Exception("No sonos interfaces configured in project");
            }

            StringBuilder builder = new StringBuilder();
            builder.Append("{");
            builder.AppendLine();

            builder.Append("  ");
            builder.Append("\"instanceId\": ");
            builder.Append("1,");
            builder.AppendLine();

            builder.Append("  ");
            builder.Append("\"zeroMQConnectionId\": ");
            builder.Append("\"SONOS\",");
            builder.AppendLine();

            builder.Append("  ");
            builder.Append("\"audioPlayers\":");
            builder.AppendLine();

            builder.Append("  ");
            builder.Append("[");
            // Only AlbeNorInterface elements are written. Any other Sonos interface is skipped
            // silently.
            foreach (AlbeNorInterface element in sonosInterfaces.OfType<AlbeNorInterface>())
            {
                builder.AppendLine();
                builder.Append("    ");

                builder.Append("\"");
                // Every double colon is removed from the UUID, e.g. a::b becomes ab, and each id
                // is followed by a comma.
                builder.Append(element.BusAddress.UUID.Replace("::", ""));
                builder.Append("\"");
                builder.Append(",");
            }
            // This removes the trailing comma after the last id. If no AlbeNorInterface was
            // written, nothing is removed.
            if (builder[builder.Length - 1] == ',')
            {
                builder.Remove(builder.Length - 1, 1);
            }
            // With no players written, the array is an opening and a closing bracket on separate
            // lines, which is still valid JSON.
            builder.AppendLine();
            builder.Append("  ");
            builder.Append("]");
            builder.AppendLine();
            builder.Append("}");

            return builder.ToString();
        }
    }
}
