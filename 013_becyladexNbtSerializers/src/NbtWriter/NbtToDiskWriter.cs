/*
 * Chain step that dumps a SerializedResult under a base directory through the DumpToDisk
 * extension, always with the RAW output type, and returns that same base directory. The work runs
 * synchronously, so the returned task is already completed.
 */
using System;
using System.IO;
using System.Reactive.Subjects;
using System.Threading;
using System.Threading.Tasks;

using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.interfaces;
using be.cyladex.NbtSerializers.Extensions;

namespace be.cyladex.NbtSerializers.NbtWriter
{
    public class NbtToDiskWriter : INbtWriter<SerializedResult, DirectoryInfo>
    {
        public IObservable<LogEntry> LogStream => _logstream;

        private readonly Subject<LogEntry> _logstream = new Subject<LogEntry>();
        private readonly DirectoryInfo _baseDirectory;
        private readonly string _rootPath;

        public NbtToDiskWriter(DirectoryInfo baseDirectory, string rootPath)
        {
            _baseDirectory = baseDirectory;
            _rootPath = rootPath;
        }

        public Task<DirectoryInfo> ApplyWrite(SerializedResult input, IProgress<ProgressInfo> progress, CancellationToken cancellationToken)
        {

            cancellationToken.ThrowIfCancellationRequested();

            _logstream.OnNext(new LogEntry(Origin.SOFIE, "NbtWriter", nameof(NbtFileWriter), "dumping to disk" + _baseDirectory.FullName, LogLevel.INFO));
            progress.Report(new ProgressInfo(ProgressInfo.ExecutingTask.WRITING_DATA, "Writing nbt to " + _baseDirectory.FullName));

            // With RAW, ToDisk combines the base directory's full path with a RAW subfolder and
            // creates that folder if it is missing; _rootPath is passed through unchanged.
            input.ToDisk(_baseDirectory.FullName, _rootPath, DumpToDisk.OutputType.RAW);

            return Task.FromResult(_baseDirectory);
        }

        public void Dispose()
        {
            _logstream.OnCompleted();
        }
    }
}
