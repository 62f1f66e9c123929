/*
 * Reads a set of clock table files keyed by file name. Each plain file becomes its id and clock
 * lines, and each .trn file's transactions are applied to the lines of the file it names. Log
 * entries from every reader created along the way go into one merged stream exposed as LogStream,
 * so a single subscription sees all of them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.interfaces;
using be.cyladex.nbtfile.doip;

namespace be.cyladex.NbtSerializers.Reader.V1
{
    public class IniReadClockTablesConfig : IClockTableConfigReader
    {
        public IObservable<LogEntry> LogStream => _mergedStreams;
        private readonly Subject<LogEntry> _innerLogStream = new Subject<LogEntry>();

        private IObservable<LogEntry> _mergedStreams;
        private IDisposable _logSubscription = Disposable.Empty;
        private readonly Subject<IObservable<LogEntry>> _logStreams;

        public IniReadClockTablesConfig()
        {
            _logStreams = new Subject<IObservable<LogEntry>>();
            // Publish followed at once by Connect makes the merged stream hot. The merge
            // subscribes once, now, and entries raised before anyone subscribes to LogStream are
            // not replayed.
            var mergedLogsStream = _logStreams.Merge().Publish();
            _mergedStreams = mergedLogsStream;
            _logSubscription = mergedLogsStream.Connect();

            _logStreams.OnNext(_innerLogStream);
        }

        public IDictionary<string, System.Tuple<ulong, List<TTClockLine>>> GetClockLines(
            IDictionary<string, string> configuration)
        {
            IDictionary<string, System.Tuple<ulong, List<TTClockLine>>> clockTablesByFileName =
                new Dictionary<string, System.Tuple<ulong, List<TTClockLine>>>();

            foreach (var configurationEntry in configuration)
            {
                if (!configurationEntry.Key.EndsWith(".trn"))
                {
                    var clockTableDoipReader = new IniReadClockTableConfig(1, configurationEntry.Key);
                    // The reader's stream joins the merge before parsing starts, so its header
                    // warnings reach LogStream subscribers.
                    _logStreams.OnNext(clockTableDoipReader.LogStream);

                    var clocktableConfiguration = clockTableDoipReader.GetDoipObjects(configurationEntry.Value);
                    // Objects in the reader's result that are not TTClockLine are dropped. The
                    // stored id is taken from the first item of that result.
                    clockTablesByFileName[configurationEntry.Key] =
                        new System.Tuple<ulong, List<TTClockLine>>(clocktableConfiguration.Item1.Id,
                            clocktableConfiguration.Item2.OfType<TTClockLine>().ToList());
                    clockTableDoipReader.Dispose();
                }
                else
                {
                    var clockTableTransactionReader = new IniReaderTransactionConfig<TTClockLine>(null, null, null,
                        null, null, null);
                    _logStreams.OnNext(clockTableTransactionReader.LogStream);

                    // Replace removes every ".trn", so "a.trn" maps to "a". The entry for "a" must
                    // already be in the result when this line runs, or the indexer throws
                    // KeyNotFoundException. This makes the enumeration order of the passed
                    // dictionary matter.
                    var fileName = configurationEntry.Key.Replace(".trn", "");
                    clockTableTransactionReader.ApplyDoipObjects(configurationEntry.Value,
                        clockTablesByFileName[fileName].Item2);
                    clockTableTransactionReader.Dispose();
                }
            }

            return clockTablesByFileName;
        }

        public void Dispose()
        {
            // The shared merged subscription ends first, and then the source subjects are
            // completed.
            _logSubscription.Dispose();
            _logStreams.OnCompleted();
            _innerLogStream.OnCompleted();
        }
    }
}
