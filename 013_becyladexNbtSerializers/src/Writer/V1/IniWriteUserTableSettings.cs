/*
 * Produces the user table settings text between TTHIF markers: a G3 and 1 header, an S;cu record
 * with the central unit number and, only when the metadata has a positive cloud identifier, an
 * S;cloud record. The cloud record carries the identifier, the central unit's TDS type, serial
 * number and number, followed by two fixed strings.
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
    public class IniWriteUserTableSettings : IUserTableSettingsWriter
    {
        #region ILogProvider Implementation
        private readonly Subject<LogEntry> innerLogStream = new Subject<LogEntry>();
        public IObservable<LogEntry> LogStream => innerLogStream;

        public void Dispose()
        {
            innerLogStream.OnCompleted();
        }
        #endregion

        public string GetConfig(NbtMetaData metadata, CentralUnit central)
        {
            innerLogStream.OnNext(new LogEntry(Origin.Backend, "Write User Table", GetType().Name, $"Start writing user table", LogLevel.Debug));
            var sb = new StringBuilder();
            sb.AppendLine("TTHIF");
            sb.AppendLine("G3");
            sb.AppendLine("1"); //USERTABLE
            sb.Append("S");     //SETTING
            sb.Append(";");     //SEPARATOR
            sb.Append("cu");
            sb.Append(";");     //SEPARATOR

            sb.Append($"{central.Nr}");
            sb.AppendLine();

            // A cloud identifier of zero or below omits the cloud record, leaving only the cu line
            // between the markers.
            if (metadata.CloudIdentifier > 0)
            {
                sb.Append("S");     //SETTING
                sb.Append(";");     //SEPARATOR
                sb.Append("cloud");
                sb.Append(";");     //SEPARATOR

                sb.Append($"{metadata.CloudIdentifier}");
                sb.Append(";");     //SEPARATOR


                sb.Append(central.TdsType);
                sb.Append(";");     //SEPARATOR
                sb.Append(central.SerialNumber);
                sb.Append(";");     //SEPARATOR
                // When the cloud record is written, the central unit number appears twice: once in
                // the cu record and again here.
                sb.Append(central.Nr);
                sb.Append(";");     //SEPARATOR

                sb.Append("cloud-backend");

                sb.Append(";");     //SEPARATOR

                sb.Append(".vendor.example");
                sb.AppendLine();
            }

            sb.AppendLine("TTHIF");

            return sb.ToString();
        }
    }
}
