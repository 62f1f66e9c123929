/*
 * Wraps a reader that yields a directory and turns that directory into a DoipTable. It does this
 * by pointing one IniReader at the directory, then converting and checking the table read from it.
 * Log entries from this class, the wrapped reader and the IniReader are merged into one hot
 * LogStream. Parse failures that carry a partial table are rethrown, either as a fresh exception
 * or after converting that table. The working directory is deleted afterwards whatever the
 * outcome.
 */
using System;
using System.IO;
using System.Linq;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Threading;
using System.Threading.Tasks;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.interfaces;
using be.cyladex.nbtfile;
using be.cyladex.nbtfile.doip;
using be.cyladex.nbtfile.doip.interfaces;
using be.cyladex.nbtfile.exceptions;
using be.cyladex.nbtfile.Extensions;
using be.cyladex.nbtfile.interfaces;
using be.cyladex.nbtfile.users;
using IniReader = be.cyladex.nbtfile.IniReader;

namespace be.cyladex.NbtSerializers.NbtReader
{
    public class NbtG2DoipTableDeserializeReader<T> : INbtReader<T, DoipTable>
    {
        private readonly INbtReader<T, DirectoryInfo> _previous;
        /// <summary>
        /// Holds the streams to merge. Each inner stream pushed here is flattened into LogStream by
        /// Merge.
        /// </summary>
        private readonly Subject<IObservable<LogEntry>> _logstream = new Subject<IObservable<LogEntry>>();
        private readonly Subject<LogEntry> _innerstream = new Subject<LogEntry>();
        private readonly ICoolingSystemTypeService _coolingSystemTypes;
        private readonly IHeatingSystemTypeService _heatingSystemTypes;
        private readonly IVentingSystemTypeService _ventingSystemTypes;
        private readonly IDryingSystemTypeService _dryingSystemTypeService;
        private readonly ITdsInterfaceService _tdsInterfaceService;
        /// <summary>
        /// A single IniReader is reused across calls. Its DirName is repointed at each new working
        /// directory.
        /// </summary>
        private readonly IniReader _reader;
        
        public IObservable<LogEntry> LogStream
        {
            get;
            private set;
        }
        public NbtG2DoipTableDeserializeReader(IHeatingSystemTypeService heatingSystemTypes, ICoolingSystemTypeService coolingSystemTypes, IVentingSystemTypeService ventingSystemTypeService, IDryingSystemTypeService dryingSystemTypeService, INbtReader<T, DirectoryInfo> previous, IDeserializerProviderT<OpusTable.OpusTable, FileInfo, FileInfo> opusDeserializerProvider, IDeserializerProviderT<VoiceTable.VoiceTable, FileInfo, FileInfo> voiceDeserializerProvider, ITdsInterfaceService tdsInterfaceService)
        {
            // Connect runs before any inner stream is pushed, so Merge is already subscribed and
            // receives each of them. The published stream is hot, so entries raised while nobody
            // is subscribed are not kept.
            LogStream = _logstream.Merge().Publish();
            ((IConnectableObservable<LogEntry>)LogStream).Connect();
            _logstream.OnNext(_innerstream);
            _logstream.OnNext(previous.LogStream);
            _previous = previous;
            _coolingSystemTypes = coolingSystemTypes;
            _heatingSystemTypes = heatingSystemTypes;
            _ventingSystemTypes = ventingSystemTypeService;
            _dryingSystemTypeService = dryingSystemTypeService;
            _tdsInterfaceService = tdsInterfaceService;
            OpusDeserializerProviderT = opusDeserializerProvider;
            VoiceDeserializerProviderT = voiceDeserializerProvider;
            // Created with an empty directory name, which ApplyRead overwrites before reading.
            _reader = new IniReader(string.Empty);
            _logstream.OnNext(_reader.LogStream);
        }

        private IDeserializerProviderT<OpusTable.OpusTable, FileInfo, FileInfo> OpusDeserializerProviderT { get; set; }
        private IDeserializerProviderT<VoiceTable.VoiceTable, FileInfo, FileInfo> VoiceDeserializerProviderT { get; set; }

        public IObservable<object> UserInteractionStream
        {
            get { return Observable.Empty<object>();}
        }
        /// <summary>
        /// Asks the wrapped reader for a filled directory, reads it into a table, converts and
        /// checks it, and returns Item1 of the check result.
        /// </summary>
        public async Task<DoipTable> ApplyRead(T entry, IProgress<ProgressInfo> progress, CancellationToken cancellationToken)
        {
            cancellationToken.ThrowIfCancellationRequested();
            progress?.Report(new ProgressInfo(ProgressInfo.ExecutingTask.Update, "Writing content to work directory"));
            DirectoryInfo workingDir = null;
            try
            {
                // Stays null if the wrapped reader throws, which lets the finally block skip the
                // delete.
                workingDir = await _previous.ApplyRead(entry, progress, cancellationToken).ConfigureAwait(false);
                cancellationToken.ThrowIfCancellationRequested();

                _reader.DirName = workingDir.FullName;
                progress?.Report(new ProgressInfo(ProgressInfo.ExecutingTask.Update, "Creating doip table from work directory"));
                _innerstream.OnNext(new LogEntry(Origin.DoipLib, nameof(NbtReader), nameof(NbtG2DoipTableDeserializeReader<T>), "Start building doip table from extracted zip", LogLevel.Information));
                return _reader.ReadFiles(false, _coolingSystemTypes, _heatingSystemTypes, _ventingSystemTypes, _dryingSystemTypeService, OpusDeserializerProviderT, VoiceDeserializerProviderT)
                        .ToTableAfterConvert(_tdsInterfaceService, IniReader.CreatededFunctionSets)
                        .ToCheck().Item1;
            }
            catch(AggregateNbtParserException internalParseException)
            {
                // A user group whose address mNr is 0 ends the handling here. The error is
                // rethrown as a new exception with the same table and inner exceptions, and the
                // partial table is not converted.
                var homeGroup = internalParseException.DoipTable.UserTable.Groups.Select(x => x.Value).FirstOrDefault(x => x.Address.mNr == 0);
                if (homeGroup != null)
                {
                    throw new AggregateNbtParserException(internalParseException.DoipTable, internalParseException.InnerExceptions);
                }
                try
                {
                    // The converted table replaces the one on the exception only if the conversion
                    // and check succeed.
                    internalParseException.DoipTable = internalParseException.DoipTable.ToTableAfterConvert(_tdsInterfaceService, IniReader.CreatededFunctionSets).ToCheck().Item1;
                }
                catch (AggregateNbtParserException otherInternalParseException)
                {
                    // Union combines both error lists and drops duplicates. The table passed on is
                    // still the unconverted one, because the failed assignment never completed.
                    var allParsingExceptions = internalParseException.InnerExceptions.ToList().Union(otherInternalParseException.InnerExceptions).ToList();
                    throw new AggregateNbtParserException(internalParseException.DoipTable, allParsingExceptions);
                }
                // Rethrows the original exception, which now carries the converted table.
                throw;
            }
            finally
            {
                //HACK: GUIsetting home button index is calculated with a function that uses a static!
                //Because it's the last action in the whole window that does setup in stuff this is the best (or worst) moment to call
                //it. Else static would to strong and conflict with future code
                //This here is the only (bad) way for G2
                AURUS_4_TEMP_Interface.IndexForHomeButton = 9;
                // Delete failures are swallowed so that cleanup cannot replace the method's result
                // or its exception.
                try
                {
                    if (workingDir != null)
                    {
                        workingDir.Delete(true);
                    }
                }
                catch (Exception)
                {
                    // ignored
                }
            }
        }

        /// <summary>
        /// Completes both log subjects and disposes the wrapped reader too, so this object takes
        /// ownership of the reader it was given.
        /// </summary>
        public void Dispose()
        {
            _logstream.OnCompleted();
            _innerstream.OnCompleted();
            _previous.Dispose();
        }
    }
}
