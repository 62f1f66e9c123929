/*
 * Produces the gateway settings text: TTHIF, G3 and 1 header lines, then S records for the central
 * unit number and for the project name with its version identifier, an optional opendoip record,
 * and a closing TTHIF. Fields are joined with semicolons, and each record ends with a line break.
 */
using System;
using System.Reactive.Subjects;
using System.Linq;
using System.Text;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.doip.metadata;
using be.cyladex.nbtfile.doip;

namespace be.cyladex.NbtSerializers.Writer.V1
{
    public class IniWriteGatewaySettings : IGatewaySettingsWriter
    {
        #region ILogProvider Implementation
        private readonly Subject<LogEntry> innerLogStream = new Subject<LogEntry>();
        public IObservable<LogEntry> LogStream => innerLogStream;

        public void Dispose()
        {
            innerLogStream.OnCompleted();
        }
        #endregion

        public string GetConfig(NbtMetaData metadata,CentralUnit central, TTAdres openDoipConfigAddress)
        {
            innerLogStream.OnNext(new LogEntry(Origin.Backend, "Write User Table", GetType().Name, $"Start writing gateway settings", LogLevel.Debug));
            var sb = new StringBuilder();
            sb.AppendLine("TTHIF");
            sb.AppendLine("G3");
            sb.AppendLine("1"); //USERTABLE
            sb.Append("S");     //SETTING
            sb.Append(";");     //SEPARATOR

            sb.Append("cu");
            sb.Append(";");     //SEPARATOR

            // Example: central unit 3 gives the line S;cu;3.
            sb.Append($"{central.Nr}");
            sb.AppendLine();


            sb.Append("S");     //SETTING
            sb.Append(";");     //SEPARATOR

            sb.Append("project");
            sb.Append(";");     //SEPARATOR

            // The installation name and identifier are appended as they are; the code does no
            // escaping of separators in them.
            sb.Append(metadata.InstallationName);
            sb.Append(";");     //SEPARATOR

            sb.Append(metadata.VersionInfo.UniqueIdentifier);
            sb.AppendLine();


            // The opendoip record is written only when an address is given. Its value is that
            // address's hash code.
            if (openDoipConfigAddress != null)
            {
                sb.Append("S");     //SETTING
                sb.Append(";");     //SEPARATOR

                sb.Append("opendoip");
                sb.Append(";");     //SEPARATOR

                sb.Append(openDoipConfigAddress.GetHashCode());
                sb.AppendLine();
            }



            sb.AppendLine("TTHIF");

            return sb.ToString();
        }
    }
}
