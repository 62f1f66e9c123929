/*
 * Builds one serialized configuration result for each voice-typed input interface of a DoIP table,
 * with metadata from the injected YAML metadata writer. GetConfig selects the voice interfaces,
 * throws when there are none, and calls getVoiceConfig for each one. An exception for a single
 * interface is reported on LogStream and that interface is left out of the returned list. Dispose
 * completes the log stream.
 */
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.interfaces;
using be.cyladex.nbtfile.doip;
using be.cyladex.nbtfile.doip.interfaces;
using be.cyladex.NbtSerialization.Writer.V1;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Subjects;

namespace be.cyladex.NbtSerializers.Writer.V1
{
    public class JsonWriterVoiceConfig : IVoiceConfigWriter, ILogProvider, IDisposable
    {
        private IYamlMetadataWriter _yamlMetadataWriter;
        /// <summary>
        /// Receives an INFO entry before each interface is processed and an ERROR entry when it
        /// fails; Dispose completes it.
        /// </summary>
        private readonly Subject<LogEntry> innerLogStream = new Subject<LogEntry>();
        public IObservable<LogEntry> LogStream => innerLogStream;
        public JsonWriterVoiceConfig(YamlMetadataWriter yamlMetadataWriter)
        {
            _yamlMetadataWriter = yamlMetadataWriter;
        }

        public IList<SerializedVoiceConfigResult> GetConfig(DoipTable table, ArtifactMode mode)
        {
            // Only VoiceInterface<VoiceTable.VoiceTable> values pass the OfType filter; other
            // interface kinds are skipped silently.
            var voiceInterfaces = table.InputInterfaces.Select(x => x.Value).OfType<VoiceInterface<VoiceTable.VoiceTable>>().ToList();
            if (voiceInterfaces.Count == 0)
            {
                // This exception escapes to the caller, while per-interface exceptions are caught
                // in the loop below.
                throw new Exception("No voice interfaces configured in project");
            }

            IList<SerializedVoiceConfigResult> configResults = new List<SerializedVoiceConfigResult>();
            foreach (var voiceInterface in voiceInterfaces)
            {
                innerLogStream.OnNext(new LogEntry(Origin.Export, "Write voice Config", GetType().Name, "Start writing voice table for interface " + voiceInterface.Name, LogLevel.INFO));
                try
                {
                    configResults.Add(getVoiceConfig(table, voiceInterface, mode));
                }
                catch (Exception e)
                {
                    // Processing continues with the next interface, so one bad interface does not
                    // stop the others from being written.
                    innerLogStream.OnNext(new LogEntry(Origin.Export, "Write voice Config", GetType().Name, "Failed to write config for voice interface " + voiceInterface.Name + ". " + e.Message, e.StackTrace, LogLevel.ERROR));
                }
            }
            return configResults;
        }

        private SerializedVoiceConfigResult getVoiceConfig(DoipTable table, VoiceInterface<VoiceTable.VoiceTable> voiceInterface, ArtifactMode mode)
        {
            // The metadata file name is the interface name plus ".json", for example "Cabin" gives
            // "Cabin.json".
            var metadata = _yamlMetadataWriter.GetMetadata(voiceInterface.Name, voiceInterface.BusAddress, voiceInterface.GetTDS(), voiceInterface.Name + ".json", null);
            // In FILE mode the result holds only the string artifact, and ConfigAsBytes is not
            // set.
            if (mode == ArtifactMode.FILE)
            {
                return new SerializedVoiceConfigResult(voiceInterface.BusAddress, voiceInterface.Name, metadata) { ConfigAsString = VoiceTable.Generator.ArtifactGeneratorFactory.CreateTableFileGenerator().GetArtifact(voiceInterface.Table, voiceInterface, mode) };
            }
            // Other modes produce both the byte artifact and the string artifact, calling two
            // generators on the same table.
            return new SerializedVoiceConfigResult(voiceInterface.BusAddress, voiceInterface.Name, metadata) { ConfigAsBytes = VoiceTable.Generator.ArtifactGeneratorFactory.CreateTableArtifactGenerator(voiceInterface.Name, table).GetArtifact(voiceInterface.Table, voiceInterface, mode), ConfigAsString = VoiceTable.Generator.ArtifactGeneratorFactory.CreateTableFileGenerator().GetArtifact(voiceInterface.Table, voiceInterface, mode) };
        }

        public void Dispose()
        {
            innerLogStream.OnCompleted();
        }
    }
}
