/*
 * Builds one serialized configuration result for each Opus-typed input interface of a DoIP table,
 * attaching metadata from the injected YAML metadata writer. GetConfig picks the Opus interfaces,
 * throws when there are none, then calls GetOpusConfig for each one. A failure for one interface
 * is logged on LogStream and skipped, so the returned list can be shorter than the interface
 * count. Dispose completes the log stream.
 */
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.interfaces;
using be.cyladex.nbtfile.doip;
using be.cyladex.nbtfile.doip.interfaces;
using be.cyladex.NbtSerialization.Writer.V1;
using OpusTable.Generator;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Subjects;

namespace be.cyladex.NbtSerializers.Writer.V1
{
    public class JsonWriterOpusConfig : be.cyladex.NbtSerializers.Writer.IOpusConfigWriter, ILogProvider, IDisposable
    {
        private be.cyladex.NbtSerializers.Writer.IYamlMetadataWriter _yamlMetadataWriter;
        /// <summary>
        /// Backs LogStream; GetConfig pushes one INFO entry per interface and an ERROR entry for
        /// each failure, and Dispose completes it.
        /// </summary>
        private readonly Subject<LogEntry> innerLogStream = new Subject<LogEntry>();
        public IObservable<LogEntry> LogStream => innerLogStream;
        /// <summary>
        /// Takes the concrete YamlMetadataWriter but stores it through the interface type.
        /// </summary>
        public JsonWriterOpusConfig(YamlMetadataWriter yamlMetadataWriter)
        {
            _yamlMetadataWriter = yamlMetadataWriter;
        }

        public IList<be.cyladex.NbtSerializers.SerializedOpusConfigResult> GetConfig(DoipTable table, ArtifactMode mode, Action<LogEntry> writeLog)
        {
            // OfType keeps only OpusInterface<OpusTable.OpusTable> values, so input interfaces of
            // any other kind are dropped without a log entry.
            var opusInterfaces = table.InputInterfaces.Select(x => x.Value).OfType<OpusInterface<OpusTable.OpusTable>>().ToList();
            if (opusInterfaces.Count == 0)
            {
                // An empty selection aborts the whole call, unlike a single failing interface,
                // which is caught inside the loop.
                throw new Exception("No opus interfaces configured in project");
            }

            IList<be.cyladex.NbtSerializers.SerializedOpusConfigResult> configResults = new List<be.cyladex.NbtSerializers.SerializedOpusConfigResult>();
            foreach (var opusInterface in opusInterfaces)
            {
                innerLogStream.OnNext(new LogEntry(Origin.Export, "Write Opus Config", GetType().Name, "Start writing Opus table for interface " + opusInterface.Name, LogLevel.INFO));
                try
                {
                    configResults.Add(GetOpusConfig(table, opusInterface, mode, writeLog));
                }
                catch (Exception e)
                {
                    innerLogStream.OnNext(new LogEntry(Origin.Export, "Write Opus Config", GetType().Name, "Failed to write config for Opus interface " + opusInterface.Name + ". " + e.Message, e.StackTrace, LogLevel.ERROR));
                }
            }
            return configResults;
        }

        private be.cyladex.NbtSerializers.SerializedOpusConfigResult GetOpusConfig(DoipTable table, OpusInterface<OpusTable.OpusTable> opusInterface, ArtifactMode mode, Action<LogEntry> writeLog)
        {
            // The metadata file name is the interface name plus ".zip", so an interface named
            // "Door" gives "Door.zip".
            var metadata = _yamlMetadataWriter.GetMetadata(opusInterface.Name, opusInterface.BusAddress, opusInterface.GetTDS(), opusInterface.Name + ".zip", null);
            // FILE mode fills only ConfigAsString; ConfigAsBytes stays unset in that result.
            if (mode == ArtifactMode.FILE)
            {
                return new be.cyladex.NbtSerializers.SerializedOpusConfigResult(opusInterface.BusAddress, opusInterface.Name, metadata) { ConfigAsString = ArtifactGeneratorFactory.CreateTableFileGenerator().GetArtifact(opusInterface.Table, opusInterface, mode) };
            }
            // Any other mode fills both forms, and only this path passes writeLog on, to the byte
            // artifact generator.
            return new be.cyladex.NbtSerializers.SerializedOpusConfigResult(opusInterface.BusAddress, opusInterface.Name, metadata) { ConfigAsBytes = ArtifactGeneratorFactory.CreateTableArtifactGenerator(opusInterface.Name, table, writeLog).GetArtifact(opusInterface.Table, opusInterface, mode), ConfigAsString = ArtifactGeneratorFactory.CreateTableFileGenerator().GetArtifact(opusInterface.Table, opusInterface, mode) };
        }

        public void Dispose()
        {
            innerLogStream.OnCompleted();
        }
    }
}
