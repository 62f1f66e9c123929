/*
 * Produces one binary config for each PentusInterface in a DoipTable, returned in a
 * SerializedPentusConfigResult with metadata, a checksum and a template rendering. GetConfig calls
 * GetPentusConfig for each interface and logs and skips any that throw, so the returned list can
 * be shorter than the interface list, or even empty. GetPentusConfig applies the interface's
 * settings to its table before generating both artifacts, then prefixes the binary artifact with a
 * five-byte header.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Subjects;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.interfaces;
using be.cyladex.nbtfile.doip;
using be.cyladex.nbtfile.doip.Extensions;
using be.cyladex.nbtfile.doip.interfaces;
using be.cyladex.pentus;
using be.cyladex.pentus.generator.Extensions;
using be.cyladex.NbtSerialization.Writer.V1;
using Table.Generator.Serializer;


namespace be.cyladex.NbtSerializers.Writer.V1
{
    public class ProtoWriterPentusConfig : IPentusConfigWriter
    {
        private readonly Subject<LogEntry> innerLogStream = new Subject<LogEntry>();
        private IYamlMetadataWriter _yamlMetadataWriter;

        public ProtoWriterPentusConfig(YamlMetadataWriter yamlMetadataWriter)
        {
            _yamlMetadataWriter = yamlMetadataWriter;
        }

        public IObservable<LogEntry> LogStream => innerLogStream;

        public IList<SerializedPentusConfigResult> GetConfig(DoipTable table, ArtifactMode mode,
            Action<LogEntry> writeLog)
        {
            var pentusInterfaces = table.InputInterfaces.Select(x => x.Value).OfType<PentusInterface>().ToList();
            // Only the total absence of interfaces throws; failures for single interfaces are
            // caught below.
            if (pentusInterfaces.Count == 0) throw new Exception("No pentus interfaces configured in project");

            IList<SerializedPentusConfigResult> result = new List<SerializedPentusConfigResult>();
            foreach (var pentusInterface in pentusInterfaces)
            {
                innerLogStream.OnNext(new LogEntry(Origin.Server, "Write pentusConfigWriterTask Config",
                    GetType().Name,
                    $"Start writing Pentus table for interface {pentusInterface.Name}", LogLevel.Debug));
                try
                {
                    result.Add(GetPentusConfig(table, pentusInterface, mode, writeLog));
                }
                catch (Exception ex)
                {
                    innerLogStream.OnNext(new LogEntry(Origin.Server, "Write Pentus Config", GetType().Name,
                        $"Failed to write config for Pentus interface {pentusInterface.Name}. {ex.Message}",
                        ex.StackTrace, LogLevel.Error));
                    // ignore failed config and continue
                }
            }

            return result;
        }

        private SerializedPentusConfigResult GetPentusConfig(DoipTable table, PentusInterface pentusInterface,
            ArtifactMode mode,
            Action<LogEntry> writeLog)
        {
            var metadata = _yamlMetadataWriter.GetMetadata(pentusInterface.Name, pentusInterface.BusAddress, pentusInterface.GetTDS(), pentusInterface.Name + ".bin");
            // Applies the interface's settings to its table before either generator reads that
            // table.
            pentusInterface.Table.SetSettings(pentusInterface);
            // This rendering always uses ArtifactMode.Template, whatever mode the caller passed.
            var jsonConfig = new
                    TableToStringGenerator<be.cyladex.pentus.PentusTable, be.cyladex.pentus.PentusTable,
                        be.cyladex.nbtfile.doip.interfaces.PentusInterface>(
                        new TableContainer<be.cyladex.pentus.PentusTable, be.cyladex.pentus.PentusTable,
                            IConfigTable<be.cyladex.pentus.PentusTable>>())
                .GetArtifact(pentusInterface.Table, pentusInterface, ArtifactMode.Template);
            // The generator's log entries are forwarded to LogStream, and screen devices are
            // resolved from the DoipTable by bus address. The UI language culture comes from the
            // table's global variables.
            var artifactGenerator =
                PentusTable.Generator.ArtifactGeneratorFactory.CreateTableArtifactGenerator(x =>
                    {
                        innerLogStream.OnNext(x);
                    }, busAddress => table.GetDevice<TTScreenDevice>(busAddress),
                    table.GlbVar.UiInterfaceLanguageCulture);
            var config = artifactGenerator.GetArtifact(pentusInterface.Table, pentusInterface, mode);

            // The checksum covers only the generated bytes, not the header added below.
            var hash = TTHash.CalcFletcher(config.ToList());
            // The header is a leading 0x01 byte followed by the payload length as four big-endian
            // bytes; for example, a 300-byte config gives 01 00 00 01 2C, then the 300 bytes.
            byte[] serializedConfig = new byte[config.Length + 5];
            serializedConfig[0] = 0x01;
            serializedConfig[1] = (byte) ((config.Length & 0xFF000000L) >> 24);
            serializedConfig[2] = (byte) ((config.Length & 0x00FF0000) >> 16);
            serializedConfig[3] = (byte) ((config.Length & 0x0000FF00) >> 8);
            serializedConfig[4] = (byte) ((config.Length & 0x000000FF));
            Array.Copy(config, 0, serializedConfig, 5, config.Length);
            return new SerializedPentusConfigResult(
                pentusInterface.BusAddress,
                pentusInterface.Name,
                metadata,
                serializedConfig,
                hash,
                jsonConfig);
        }

        /// <summary>
        /// Completes LogStream; any later log entries are ignored by the completed subject.
        /// </summary>
        public void Dispose()
        {
            innerLogStream.OnCompleted();
        }
    }
}
