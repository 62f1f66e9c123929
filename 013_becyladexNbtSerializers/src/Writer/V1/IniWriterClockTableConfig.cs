/*
 * Writes one text configuration per clock table in a DOIP table, keyed by the clock table's
 * address and paired with YAML metadata. For each clock table it writes the TTHIF, G3, 2 and id
 * header, an address line, the text IniWriterDevices produces for each linked clock line, and the
 * closing marker. A failing clock line is logged and skipped without aborting its table. LogStream
 * merges this class's own log entries with those of the devices writer.
 */
using System;
using System.Reactive.Subjects;
using System.Reactive.Linq;
using System.Linq;
using System.Text;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtfile.doip;
using be.cyladex.nbtfile.doip.Extensions;
using be.cyladex.nbtfile.doip.interfaces;

namespace be.cyladex.NbtSerializers.Writer.V1
{

    public class IniWriterClockTableConfig : IClockTableConfigWriter
    {

        private readonly IniWriterDevices devicesWriter;
        private readonly IYamlMetadataWriter yamlMetadataWrite;
        private readonly Subject<LogEntry> innerLogStream = new Subject<LogEntry>();
        private readonly Subject<IObservable<LogEntry>> broadCastStream = new Subject<IObservable<LogEntry>>();

        public IObservable<LogEntry> LogStream { get; private set; }

        public IniWriterClockTableConfig(IniWriterDevices devicesWriter,
            IYamlMetadataWriter yamlMetadataWriter)
        {
            this.devicesWriter = devicesWriter;
            // The published merge is connected before the two inner streams are pushed.
            // broadCastStream does not replay, so a stream sent earlier would never be merged.
            var logStream = broadCastStream.Merge().Publish();
            LogStream = logStream;
            yamlMetadataWrite = yamlMetadataWriter;
            logStream.Connect();

            this.broadCastStream.OnNext(innerLogStream);
            this.broadCastStream.OnNext(devicesWriter.LogStream);
        }

        public System.Collections.Generic.IDictionary<TTAdres, Tuple<string, string>> GetConfig(DoipTable tabel)
        {
            innerLogStream.OnNext(new LogEntry(Origin.Backend, "Write clock table Config", "IniWriterClockTableConfig", "Start writing clock table configurations", LogLevel.Info));

            System.Collections.Generic.IDictionary<TTAdres, Tuple<string, string>> result =
                new System.Collections.Generic.Dictionary<TTAdres, Tuple<string, string>>();

            // OfType drops entries of the function list that are not TTClockTable instances.
            var clockTableList = tabel.GetFunctionList<TTClockTable>(Functions.fnc_clock_table).Select(x => x.Value).OfType<TTClockTable>();
            foreach (var clockTable in clockTableList)
            {
                var resultBuilder = new StringBuilder();
                resultBuilder.AppendLine("TTHIF");
                resultBuilder.AppendLine("G3");
                resultBuilder.AppendLine("2");
                resultBuilder.AppendLine(clockTable.Id.ToString());

                // Address line example: mFnc 5, central unit 1 and number 7 give 5;1;7.
                resultBuilder.Append(clockTable.Address.mFnc);
                resultBuilder.Append(";");
                resultBuilder.Append(clockTable.Address.CentralUnit);
                resultBuilder.Append(";");
                resultBuilder.Append(clockTable.Address.mNr);
                resultBuilder.AppendLine();


                // Only function sets with a device are followed. Each source address is looked up
                // as a TTClockLine, and a null lookup is skipped below.
                var clockLines = clockTable.GetAllFunctionSets().Where(x => x.HasDevice())
                    .Select(x => tabel.GetDevice<TTClockLine>(x.GetSourceAdres()));
                foreach (var line in clockLines)
                {
                    if (line == null)
                    {
                        continue;
                    }

                    try
                    {
                        // The clock line text is appended as returned, with no separator added
                        // between lines.
                        resultBuilder.Append(devicesWriter.GetClockLineAsString(line, clockTable.Address));
                    }
                    catch (Exception ex)
                    {
                        //log failing lines and continue
                        innerLogStream.OnNext(new LogEntry(Origin.Backend, "Write clock table Config", "IniWriterClockTableConfig", "Failed to write clock line of clock table " + clockTable.Name + ". " + ex.Message, ex.StackTrace, LogLevel.Error));
                    }
                }

                resultBuilder.AppendLine("TTHIF");

                // The metadata file name is the address hash code followed by .ini, and 90005 is
                // passed as given.
                var metadataYaml = yamlMetadataWrite.GetMetadata("clock table " + clockTable.Name, clockTable.Address, 90005, clockTable.Address.GetHashCode() + ".ini", null);
                // Assigning by index means a later clock table with an equal address replaces the
                // earlier one instead of throwing.
                result[clockTable.Address] = new Tuple<string, string>(resultBuilder.ToString(), metadataYaml);
            }

            return result;
        }

        /// <summary>
        /// Only the two subjects are completed. The devices writer and the metadata writer are not
        /// disposed here.
        /// </summary>
        public void Dispose()
        {
            innerLogStream.OnCompleted();
            broadCastStream.OnCompleted();
        }
    }
}
