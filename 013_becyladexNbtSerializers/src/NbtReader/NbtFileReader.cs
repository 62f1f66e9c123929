/*
 * Reads a whole file into a byte array, rejects it unless it holds at least four bytes and its
 * fourth byte is 3 or more, and hands the bytes to the wrapped byte-array reader, whose result it
 * returns. The constructor merges this reader's own log entries with the wrapped reader's into one
 * hot LogStream that is connected at once, so subscribers see only entries emitted after they
 * subscribe. User-interaction events come straight from the wrapped reader, and Dispose disposes
 * that reader too.
 */
using System;
using System.IO;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Threading;
using System.Threading.Tasks;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.interfaces;
using be.cyladex.nbtfile.doip;

namespace be.cyladex.NbtSerializers.NbtReader
{
    public class NbtFileReader<R> : INbtReader<FileInfo, R>
    {
        private readonly INbtReader<byte[], R> _next;
        private Subject<IObservable<LogEntry>> _logstream = new Subject<IObservable<LogEntry>>();
        private Subject<LogEntry> _innerstream = new Subject<LogEntry>();
        public IObservable<LogEntry> LogStream { get; private set; }
        public IObservable<object> UserInteractionStream { get { return _next.UserInteractionStream; } }
        private IDisposable _logSubscription;

        public NbtFileReader(INbtReader<byte[], R> next)
        {
           // Every observable pushed into _logstream is merged into one stream, and Publish plus
           // Connect starts that stream immediately instead of once per subscriber.
           var connectableObserable = _logstream.Merge().Publish();
            LogStream = connectableObserable;
            _logSubscription = connectableObserable.Connect();
            _logstream.OnNext(_innerstream);
            _logstream.OnNext(next.LogStream);

            _next = next;
        }

        public async Task<R> ApplyRead(FileInfo toApply, IProgress<ProgressInfo> progress = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            cancellationToken.ThrowIfCancellationRequested();

            byte[] content;
            using(var fs = toApply.OpenRead())
            {
                progress?.Report(new ProgressInfo(ProgressInfo.ExecutingTask.ReadingFile, "Reading bytes of "+ toApply.Name));
                _innerstream.OnNext(new LogEntry(Origin.InApp, "NbtReader", "NbtFileReader", "Reading nbt file " + toApply.Name, LogLevel.INFO));
                // The buffer size comes from FileInfo.Length, so if the file yields fewer bytes
                // than that, the loop below ends with EndOfStreamException.
                content = new byte[toApply.Length];
                // A single ReadAsync may return fewer bytes than requested, so reading repeats
                // until the buffer is full.
                int offset = 0;
                while(offset < content.Length)
                {
                    int read = await fs.ReadAsync(content, offset, content.Length - offset, cancellationToken).ConfigureAwait(false);
                    if(read == 0)
                    {
                        throw new EndOfStreamException("Unexpected end of file " + toApply.Name);
                    }
                    offset += read;
                }
            }

            // Checking the length first keeps the index 3 lookup below inside the array, so a
            // one-byte file fails here.
            if(content.Length < 4)
            {
                throw new Exception("File is empty, please check filesystem");
            }

            if(content[3] < 3)
            {
                throw new Exception("Cannot parse Nbt file below version 3");
            }

            return await _next.ApplyRead(content, progress, cancellationToken).ConfigureAwait(false);
        }

        public void Dispose()
        {
            _logSubscription.Dispose();
            _logstream.OnCompleted();
            _innerstream.OnCompleted();
            _next.Dispose();
        }
    }
}
