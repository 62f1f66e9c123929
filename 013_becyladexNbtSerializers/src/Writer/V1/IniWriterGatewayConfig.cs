/*
 * Builds the gateway section from a DoipTable's cloud identifier and a CentralUnit. It writes a
 * fixed three-line header, then two "I" lines when a cloud identifier is set, then a closing
 * "TTHIF". Each "I" line has ten semicolon-separated fields, and the two lines differ only in the
 * service tag, the host label and the port. A debug entry goes to LogStream at the start.
 */
using System;
using System.Reactive.Subjects;
using System.Text;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.interfaces;
using be.cyladex.nbtfile.doip;
using be.cyladex.nbtfile.doip.Extensions;

namespace be.cyladex.NbtSerializers.Writer.V1
{
    public class IniWriterGatewayConfig : IGatewayConfigWriter
    {
        private readonly Subject<LogEntry> innerLogStream = new Subject<LogEntry>();
        public IObservable<LogEntry> LogStream => innerLogStream;

        /// <summary>
        /// Completes LogStream so subscribers see the end of the sequence; any log entry sent after
        /// this is dropped by the completed subject.
        /// </summary>
        public void Dispose()
        {
            innerLogStream.OnCompleted();
        }

        public string GetConfig(DoipTable tabel, CentralUnit centalUnit)
        {
            innerLogStream.OnNext(new LogEntry(Origin.Server, "Write gateway Config", GetType().Name,
                "Start writing doip settings", LogLevel.Debug));
            var gatewayConfig = new StringBuilder();
            gatewayConfig.AppendLine("TTHIF");
            gatewayConfig.AppendLine("G3");
            gatewayConfig.AppendLine("1");
            // A cloud identifier of zero or below writes only the header and trailer, and
            // centalUnit is then never read.
            if (tabel.NbtMetaData.CloudIdentifier > 0)
            {
                // The field order is: record tag, service, cloud identifier, TdsType,
                // SerialNumber, Nr, host label, domain suffix, port. For example, identifier 42
                // gives a line that starts "I;amqp;42;".
                gatewayConfig.Append("I");
                gatewayConfig.Append(";");
                gatewayConfig.Append("amqp");
                gatewayConfig.Append(";");
                gatewayConfig.Append(tabel.NbtMetaData.CloudIdentifier);
                gatewayConfig.Append(";");
                gatewayConfig.Append(centalUnit.TdsType);
                gatewayConfig.Append(";");
                gatewayConfig.Append(centalUnit.SerialNumber);
                gatewayConfig.Append(";");
                gatewayConfig.Append(centalUnit.Nr);
                gatewayConfig.Append(";");
                gatewayConfig.Append("cloud-broker");
                gatewayConfig.Append(";");
                gatewayConfig.Append(".cyladex.be");
                gatewayConfig.Append(";");
                gatewayConfig.Append("5671");
                gatewayConfig.AppendLine();

                // This line has the same layout as the one above; only the service, the host label
                // and the port change.
                gatewayConfig.Append("I");
                gatewayConfig.Append(";");
                gatewayConfig.Append("backend");
                gatewayConfig.Append(";");
                gatewayConfig.Append(tabel.NbtMetaData.CloudIdentifier);
                gatewayConfig.Append(";");
                gatewayConfig.Append(centalUnit.TdsType);
                gatewayConfig.Append(";");
                gatewayConfig.Append(centalUnit.SerialNumber);
                gatewayConfig.Append(";");
                gatewayConfig.Append(centalUnit.Nr);
                gatewayConfig.Append(";");
                gatewayConfig.Append("cloud-backend");
                gatewayConfig.Append(";");
                gatewayConfig.Append(".cyladex.be");
                gatewayConfig.Append(";");
                gatewayConfig.Append("8443");
                gatewayConfig.AppendLine();
            }

            gatewayConfig.AppendLine("TTHIF");
            return gatewayConfig.ToString();
        }
    }
}
