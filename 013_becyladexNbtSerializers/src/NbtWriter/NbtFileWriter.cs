/*
 * Chain step that writes a byte array to a fixed file path and returns the SerializedResult it
 * arrived with, paired with a FileInfo for the written file. A log entry and a progress report are
 * issued before writing, and LogStream completes on Dispose.
 */
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Reactive.Subjects;
using System.Security.Cryptography;
using System.Threading;
using System.Threading.Tasks;

using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.interfaces;
using be.cyladex.nbtfile.doip;
using be.cyladex.nbtfile.interfaces;

using ICSharpCode.SharpZipLib.Zip;


namespace be.cyladex.NbtSerializers.NbtWriter
{
    public class NbtFileWriter : INbtWriter<Tuple<SerializedResult, byte[]>, Tuple<SerializedResult, FileInfo>>
    {
        public IObservable<LogEntry> LogStream => _logstream;

        private Subject<LogEntry> _logstream = new Subject<LogEntry>();
        private readonly string _fileName;

        public NbtFileWriter(string fileName)
        {
            _fileName = fileName;
        }
        public async Task<Tuple<SerializedResult, FileInfo>> ApplyWrite(Tuple<SerializedResult, byte[]> input, IProgress<ProgressInfo> progress, CancellationToken cancellationToken)
        {

            cancellationToken.ThrowIfCancellationRequested();

            _logstream.OnNext(new LogEntry(Origin.SOFIE, "NbtWriter", nameof(NbtFileWriter), "Writing nbt container to file " + _fileName, LogLevel.INFO));
            progress.Report(new ProgressInfo(ProgressInfo.ExecutingTask.WRITING_DATA, "Writing nbt to " + _fileName));

            var info = new FileInfo(_fileName);

            // DirectoryInfo.Create also creates any missing parent folders, so a deep output path
            // works without preparation.
            if (info.Directory.Exists == false)
            {
                info.Directory.Create();
            }

            // FileInfo.Create overwrites an existing file, and disposing the stream at the end of
            // the using block flushes and closes it before the FileInfo is returned.
            using (var fs = info.Create())
            {
                await fs.WriteAsync(input.Item2, 0, input.Item2.Length).ConfigureAwait(false);
            }

            return new Tuple<SerializedResult, FileInfo>(input.Item1, info);
        }

        public void Dispose()
        {
            _logstream.OnCompleted();
        }
    }
}
