/*
 * Builds the audio bridge's JSON settings for one central unit. It keeps that unit's BOSE-driver
 * interfaces that are AlbeNorInterface, and throws if there are none. It then writes the text by
 * hand: a fixed instanceId of 1, a zeroMQConnectionId of "BOSE", and an audioPlayers array holding
 * one quoted UUID per interface.
 */
using System;
using System.Linq;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Text;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.doip.interfaces.audio;
using be.cyladex.nbtbase.interfaces;
using be.cyladex.nbtfile.doip;
using be.cyladex.nbtfile.doip.Extensions;
using be.cyladex.irtable.irtable.serialtype;

namespace be.cyladex.NbtSerializers.Writer.V1
{
    /// <summary>
    /// Writes the JSON settings for the audio bridge listing the AlbeNorInterface players of one
    /// central unit.
    /// </summary>
    public class JsonWriterBoseAudioConfig : IAudioIpConfigWriter, ILogProvider
    {
        /// <summary>
        /// Dispose completes this stream, but nothing shown here publishes entries to it.
        /// </summary>
        private readonly Subject<LogEntry> innerLogStream = new Subject<LogEntry>();

        public IObservable<LogEntry> LogStream
        {
            get { return innerLogStream; }
        }

        public void Dispose()
        {
            innerLogStream.OnCompleted();
        }
        
        public string GetConfig(DoipTable table, byte centralUnit)
        {
            var boseInterface = table
                .GetInterfacesOfDriver(DedicatedDriver.BOSE)
                .Where(x => x.BusAddress.CentralUnit == centralUnit)
                .OfType<AlbeNorInterface>().ToList();

            // This check also guarantees that the loop appends at least one comma. Without it, the
            // Remove call below would delete the "[" instead.
            if (!boseInterface.Any())
            {
                throw new Exception("No bose interfaces configured in project");
            }

            var json = new StringBuilder();
            json.Append("{");

            json.AppendLine();
            json.Append("  ");
            json.Append("\"instanceId\": ");
            json.Append("1,");

            json.AppendLine();
            json.Append("  ");
            json.Append("\"zeroMQConnectionId\": ");
            json.Append("\"BOSE\",");

            json.AppendLine();
            json.Append("  ");
            json.Append("\"audioPlayers\":");

            json.AppendLine();
            json.Append("  ");
            json.Append("[");

            foreach (var zone in boseInterface)
            {
                json.AppendLine();
                json.Append("    ");
                json.Append("\"");
                // Each UUID is written with every "::" removed, so "ab::cd" becomes "abcd".
                json.Append(zone.BusAddress.UUID.Replace("::",""));
                json.Append("\"");
                json.Append(",");
            }

            // This drops the comma after the last entry. For players a and b, the text "a","b",
            // becomes "a","b".
            json.Remove(json.Length - 1, 1);

            json.AppendLine();
            json.Append("  ");
            json.Append("]");

            json.AppendLine();
            json.Append("}");

            return json.ToString();
        }
    }
}
