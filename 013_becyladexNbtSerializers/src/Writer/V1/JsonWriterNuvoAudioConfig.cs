/*
 * Builds by hand a JSON config for one central unit that lists, under "audioPlayers", the bus UUID
 * of each interface on that unit whose driver is DedicatedDriver.NUVO_PX. It throws when no such
 * interface exists.
 */
using System;
using System.Dynamic;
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
    public class JsonWriterNuvoAudioConfig : IAudioIpConfigWriter
    {
        private readonly Subject<LogEntry> innerLogStream = new Subject<LogEntry>();
        public IObservable<LogEntry> LogStream => innerLogStream;

        public void Dispose()
        {
            innerLogStream.OnCompleted();
        }

        public string GetConfig(DoipTable table, byte centalUnit)
        {
            var nuvoInterfaces = table.GetInterfacesOfDriver(DedicatedDriver.NUVO_PX)
                .Where(x => x.BusAddress.CentralUnit == centalUnit).ToList();
            if (!nuvoInterfaces.Any()) throw new Exception("No nuvo interfaces configured in project");

            var nuvoConfig = new StringBuilder();
            nuvoConfig.Append("{");
            nuvoConfig.AppendLine();

            nuvoConfig.Append("  ");
            nuvoConfig.Append("\"instanceId\": ");
            nuvoConfig.Append("1,");
            nuvoConfig.AppendLine();
            nuvoConfig.Append("  ");
            nuvoConfig.Append("\"zeroMQConnectionId\": ");
            nuvoConfig.Append("\"NUVO\",");


            nuvoConfig.AppendLine();
            nuvoConfig.Append("  ");
            nuvoConfig.Append("\"audioPlayers\":");
            nuvoConfig.AppendLine();
            nuvoConfig.Append("  ");
            nuvoConfig.Append("[");

            foreach (var nuvoInterface in nuvoInterfaces)
            {
                nuvoConfig.AppendLine();
                nuvoConfig.Append("    ");
                nuvoConfig.Append("\"");
                // Every "::" is stripped from the UUID, so "12::34" becomes "1234". The value is
                // inserted unescaped, and a null UUID throws here.
                nuvoConfig.Append(nuvoInterface.BusAddress.UUID.Replace("::", ""));
                nuvoConfig.Append("\"");
                nuvoConfig.Append(",");
            }

            // Removes the trailing comma without checking; this holds only because the earlier
            // throw guarantees at least one entry.
            nuvoConfig.Remove(nuvoConfig.Length - 1, 1);
            nuvoConfig.AppendLine();
            nuvoConfig.Append("  ");
            nuvoConfig.Append("]");
            nuvoConfig.AppendLine();
            nuvoConfig.Append("}");
            return nuvoConfig.ToString();
        }
    }
}
