/*
 * Materialises a SerializedResult as a folder of configuration files under an ExtractEnvironment
 * subfolder of the root path, and returns that folder. ApplyRead runs a fixed sequence: reset the
 * folder, write each ini file in turn, then loop over the OLED, interface, OPUS, voice and GUI
 * collections, checking for cancellation after every write. Each private writer reports a progress
 * message, builds its target path and passes the bytes to WriteToDisk. Progress goes to the
 * caller's IProgress, while LogStream carries one information entry per stage until Dispose
 * completes it.
 */
using System;
using System.IO;
using System.Linq;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Threading;
using System.Threading.Tasks;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.Extensions;
using be.cyladex.nbtbase.interfaces;
using be.cyladex.NbtSerializers.Extensions;

namespace be.cyladex.NbtSerializers.NbtReader
{
    public class NbtDirectoryCreator : INbtReader<SerializedResult, DirectoryInfo>
    {
        /// <summary>
        /// Base folder under which the ExtractEnvironment working folder is created on every
        /// ApplyRead call.
        /// </summary>
        private string _rootPath;
        /// <summary>
        /// Stage messages are pushed here during ApplyRead. A plain Subject keeps no history, so
        /// subscribers only see entries raised after they subscribe.
        /// </summary>
        private readonly Subject<LogEntry> _logstream = new Subject<LogEntry>();
        public NbtDirectoryCreator(string rootPath)
        {
            _rootPath = rootPath;
        }

        public IObservable<LogEntry> LogStream
        {
            get { return _logstream; }
        }

        /// <summary>
        /// This reader never asks the user anything, so the stream completes immediately without
        /// emitting.
        /// </summary>
        public IObservable<object> UserInteractionStream
        {
            get { return Observable.Empty<string>(); }
        }
        /// <summary>
        /// Writes every part of the entry into the working folder and returns that folder. The
        /// first write that fails ends the call, leaving the folder partly filled. Cancellation is
        /// checked before starting and after each individual write, so a cancelled call stops
        /// between files rather than in the middle of one.
        /// </summary>
        public async Task<DirectoryInfo> ApplyRead(SerializedResult entry, IProgress<ProgressInfo> progress, CancellationToken cancellationToken)
        {
            cancellationToken.ThrowIfCancellationRequested();
            _logstream.OnNext(new LogEntry(Origin.DoipLib, nameof(NbtReader), nameof(NbtDirectoryCreator), "Start writing G2 content from zip to temp directory", LogLevel.Information));

            // CreateDirectory returns the existing folder when it is already there, so repeated
            // calls reuse the same path.
            var tempDir = Directory.CreateDirectory(Path.Combine(_rootPath, "ExtractEnvironment"));
            // A reset is triggered only by files at the top level of the folder. A folder that
            // holds only subfolders is reused as it is.
            if (tempDir.GetFiles().Length > 0)
            {
                tempDir.Delete(true);
                tempDir.Create();
            }

            _logstream.OnNext(new LogEntry(Origin.DoipLib, nameof(NbtReader), nameof(NbtDirectoryCreator), "Start writing G2 local ini", LogLevel.Information));
            // The local ini is the only mandatory part. WriteLocalIni throws on empty content
            // before any other file is written.
            await WriteLocalIni(entry.DoipConfigurationAsString, tempDir, progress).ConfigureAwait(false);
            cancellationToken.ThrowIfCancellationRequested();

            _logstream.OnNext(new LogEntry(Origin.DoipLib, nameof(NbtReader), nameof(NbtDirectoryCreator), "Start writing G2 license ini", LogLevel.Information));
            await WriteLicsIni(entry.LicenseConfigurationAsString, tempDir, progress).ConfigureAwait(false);
            cancellationToken.ThrowIfCancellationRequested();

            _logstream.OnNext(new LogEntry(Origin.DoipLib, nameof(NbtReader), nameof(NbtDirectoryCreator), "Start writing G2 infrared database ini", LogLevel.Information));
            await WriteIrdbIni(entry.InfraredConfigurationAsString, tempDir, progress).ConfigureAwait(false);
            cancellationToken.ThrowIfCancellationRequested();

            _logstream.OnNext(new LogEntry(Origin.DoipLib, nameof(NbtReader), nameof(NbtDirectoryCreator), "Start writing G2 clocks ini", LogLevel.Information));
            // Only the first clock table value is written. Its Item1 string is used and any other
            // entries are ignored. If the collection is empty, First throws
            // InvalidOperationException.
            await WriteClockIni(entry.ClockTableConfigurations.Values.First().Item1, tempDir, progress).ConfigureAwait(false);
            cancellationToken.ThrowIfCancellationRequested();

            _logstream.OnNext(new LogEntry(Origin.DoipLib, nameof(NbtReader), nameof(NbtDirectoryCreator), "Start writing G2 sensors ini", LogLevel.Information));
            await WriteSensorIni(entry.SensorConfigurationAsString, tempDir, progress).ConfigureAwait(false);
            cancellationToken.ThrowIfCancellationRequested();

            _logstream.OnNext(new LogEntry(Origin.DoipLib, nameof(NbtReader), nameof(NbtDirectoryCreator), "Start writing G2 descriptions ini", LogLevel.Information));
            await WriteDescriptionIni(entry.DescriptionConfigurationAsString, tempDir, progress).ConfigureAwait(false);
            cancellationToken.ThrowIfCancellationRequested();

            _logstream.OnNext(new LogEntry(Origin.DoipLib, nameof(NbtReader), nameof(NbtDirectoryCreator), "Start writing G2 users ini", LogLevel.Information));
            await WriteUsersIni(entry.UserTableConfiguration, tempDir, progress).ConfigureAwait(false);
            cancellationToken.ThrowIfCancellationRequested();

            _logstream.OnNext(new LogEntry(Origin.DoipLib, nameof(NbtReader), nameof(NbtDirectoryCreator), "Start writing G2 settings ini", LogLevel.Information));
            await WriterSettingsIni(entry.SettingsConfigurationAsString, tempDir, progress).ConfigureAwait(false);
            cancellationToken.ThrowIfCancellationRequested();

            _logstream.OnNext(new LogEntry(Origin.DoipLib, nameof(NbtReader), nameof(NbtDirectoryCreator), "Start writing G2 oled ini", LogLevel.Information));
            // The OLED section is optional, so a null result or table list simply skips it. The
            // log entry is still emitted.
            if (entry.OledResult != null && entry.OledResult.OledTablesResult != null)
            {
                foreach (var configAsString in entry.OledResult.OledTablesResult)
                {
                    await WriteOledIni(configAsString, tempDir, progress).ConfigureAwait(false);
                    cancellationToken.ThrowIfCancellationRequested();
                }
            }

            _logstream.OnNext(new LogEntry(Origin.DoipLib, nameof(NbtReader), nameof(NbtDirectoryCreator), "Start writing G2 interfaces xml", LogLevel.Information));
            // Unlike OLED, the interface, OPUS, voice and GUI collections are enumerated without
            // null checks on their containers.
            foreach (var configAsString in entry.InterfaceConfigurationsAsString)
            {
                await WriteInterfaceConfigurations(configAsString, tempDir, progress).ConfigureAwait(false);
                cancellationToken.ThrowIfCancellationRequested();
            }


            _logstream.OnNext(new LogEntry(Origin.DoipLib, nameof(NbtReader), nameof(NbtDirectoryCreator), "Start writing G2 OPUS jsons", LogLevel.Information));
            foreach (var configAsString in entry.OpusConfigurations.OpusConfigurationResult)
            {
                await WriteOpusConfigurations(configAsString, tempDir, progress).ConfigureAwait(false);
                cancellationToken.ThrowIfCancellationRequested();
            }

            _logstream.OnNext(new LogEntry(Origin.DoipLib, nameof(NbtReader), nameof(NbtDirectoryCreator), "Start writing G2 VOICE jsons", LogLevel.Information));
            foreach (var configAsString in entry.VoiceConfigurations.VoiceConfigurationResult)
            {
                await WriteVoiceConfigurations(configAsString, tempDir, progress).ConfigureAwait(false);
                cancellationToken.ThrowIfCancellationRequested();
            }

            _logstream.OnNext(new LogEntry(Origin.DoipLib, nameof(NbtReader), nameof(NbtDirectoryCreator), "Start writing G2 GUI xml", LogLevel.Information));
            foreach (var configAsString in entry.GuiConfigurations.GuiConfigurationResult)
            {
                await WriteGuiConfigurations(configAsString, tempDir, progress).ConfigureAwait(false);
                cancellationToken.ThrowIfCancellationRequested();
            }

            // The caller owns the returned folder and is responsible for removing it.
            return tempDir;
        }

        /// <summary>
        /// Places a GUI file in a subfolder named after the first path segment of its name. For
        /// example, "gui/main/page.xml" is cut at the first '.' to "gui/main/page". Its first
        /// segment "gui" becomes the folder, so the file lands at ExtractEnvironment\gui/page.xml.
        /// </summary>
        private async Task WriteGuiConfigurations(SerializedGuiConfigResult guiConfigurationAsString, DirectoryInfo directoryInfo, IProgress<ProgressInfo> progress)
        {
            // The cut happens at the first dot anywhere in the name, so a dot inside a folder name
            // also shortens the path. For example, "a.b/c.xml" yields the folder "a".
            var intName = guiConfigurationAsString.Name.Split(new[] { '.' }, StringSplitOptions.RemoveEmptyEntries)[0];
            var subDirInfo = Directory.CreateDirectory(directoryInfo.FullName + "\\" + intName.Split('/', '\\')[0]);

            var fileName = Path.GetFileName(guiConfigurationAsString.Name);
            var fileFullName = subDirInfo.FullName + "/" + fileName;
            progress.Report(new ProgressInfo(ProgressInfo.ExecutingTask.Update, "Writing " + fileName));

            var file = new FileInfo(fileFullName);
            await WriteToDisk(guiConfigurationAsString.ConfigAsBytes, file).ConfigureAwait(false);
        }
        /// <summary>
        /// Keeps up to two leading path segments as nested folders. For example,
        /// "voice/en/greet.json" becomes "voice/en/greet" and then "voice\en". A name without '/'
        /// keeps its single segment, because Aggregate over one element returns that element.
        /// </summary>
        private async Task WriteVoiceConfigurations(SerializedVoiceConfigResult voiceConfiguration, DirectoryInfo directoryInfo, IProgress<ProgressInfo> progress)
        {
            var intName = voiceConfiguration.Name.Split(new[] { '.' }, StringSplitOptions.RemoveEmptyEntries)[0];
            // Only '/' is treated as a separator here, unlike the GUI writer, which also splits on
            // '\'.
            var subDirInfo = Directory.CreateDirectory(directoryInfo.FullName + "\\" + intName.Split('/').Take(2).Aggregate((x, y) => x + "\\" + y));

            var fileName = Path.GetFileName(voiceConfiguration.Name);
            var fileFullName = subDirInfo.FullName + "/" + fileName;
            progress.Report(new ProgressInfo(ProgressInfo.ExecutingTask.Update, "Writing " + fileName));

            var file = new FileInfo(fileFullName);
            await WriteToDisk(voiceConfiguration.ConfigAsString.ToBytes(), file).ConfigureAwait(false);
        }
        /// <summary>
        /// Uses the same two-segment folder layout as the voice writer.
        /// </summary>
        private async Task WriteOpusConfigurations(SerializedOpusConfigResult opusConfigurationAsString, DirectoryInfo directoryInfo, IProgress<ProgressInfo> progress)
        {
            var intName = opusConfigurationAsString.Name.Split(new[] { '.' }, StringSplitOptions.RemoveEmptyEntries)[0];
            var subDirInfo = Directory.CreateDirectory(directoryInfo.FullName + "\\" + intName.Split('/').Take(2).Aggregate((x, y) => x + "\\" + y));

            var fileName = Path.GetFileName(opusConfigurationAsString.Name);
            var fileFullName = subDirInfo.FullName + "/" + fileName;
            progress.Report(new ProgressInfo(ProgressInfo.ExecutingTask.Update, "Writing " + fileName));

            var file = new FileInfo(fileFullName);
            // When the text form is present it takes priority. The raw bytes are used only when
            // ConfigAsString is null.
            await WriteToDisk(opusConfigurationAsString.ConfigAsString != null ? opusConfigurationAsString.ConfigAsString.ToBytes() : opusConfigurationAsString.ConfigAsBytes, file).ConfigureAwait(false);
        }
        /// <summary>
        /// Item1 supplies only the file name, since any folders in it are dropped by GetFileName.
        /// Item2 is the file content. Interface files are therefore written flat in the working
        /// folder.
        /// </summary>
        private async Task WriteInterfaceConfigurations(Tuple<string, string> interfaceConfigurationAsString, DirectoryInfo directoryInfo, IProgress<ProgressInfo> progress)
        {
            var intName = Path.GetFileName(interfaceConfigurationAsString.Item1);
            var fileFullName = directoryInfo.FullName + "/" + intName;
            progress.Report(new ProgressInfo(ProgressInfo.ExecutingTask.Update, "Writing " + intName));

            var file = new FileInfo(fileFullName);
            await WriteToDisk(interfaceConfigurationAsString.Item2.ToBytes(), file).ConfigureAwait(false);
        }
        /// <summary>
        /// OLED tables are also written flat, each under the file-name part of its FileName.
        /// </summary>
        private async Task WriteOledIni(SerializedOledTableResult oledConfigAsString, DirectoryInfo directoryInfo, IProgress<ProgressInfo> progress)
        {
            var oledName = Path.GetFileName(oledConfigAsString.FileName);
            var oledFullName = directoryInfo.FullName + "/" + oledName;
            progress.Report(new ProgressInfo(ProgressInfo.ExecutingTask.Update, "Writing " + oledName));

            var file = new FileInfo(oledFullName);
            await WriteToDisk(oledConfigAsString.OledTableAsNbtString.ToBytes(), file).ConfigureAwait(false);
        }
        /// <summary>
        /// Settings, local and description content are encoded with ToUniBytes, while the other ini
        /// files use ToBytes. The byte form of each comes from those extensions.
        /// </summary>
        private async Task WriterSettingsIni(string settingsAsString, DirectoryInfo directoryInfo, IProgress<ProgressInfo> progress)
        {
            progress.Report(new ProgressInfo(ProgressInfo.ExecutingTask.Update, "Writing settings.ini"));
            var file = new FileInfo(directoryInfo.FullName + "/settings.ini");
            await WriteToDisk(settingsAsString.ToUniBytes(), file).ConfigureAwait(false);
        }
        private async Task WriteUsersIni(SerializedUserTableConfigResult users, DirectoryInfo directoryInfo, IProgress<ProgressInfo> progress)
        {
            progress.Report(new ProgressInfo(ProgressInfo.ExecutingTask.Update, "Writing users.ini"));
            var file = new FileInfo(directoryInfo.FullName + "/users.ini");
            await WriteToDisk(users.ConfigAsString.ToBytes(), file).ConfigureAwait(false);
        }
        /// <summary>
        /// The description file is optional. Empty or null content writes nothing and reports no
        /// progress.
        /// </summary>
        private async Task WriteDescriptionIni(string descriptionAsString, DirectoryInfo directoryInfo, IProgress<ProgressInfo> progress)
        {
            if (string.IsNullOrEmpty(descriptionAsString))
            {
                return;
            }

            progress.Report(new ProgressInfo(ProgressInfo.ExecutingTask.Update, "Writing description.ini"));
            var file = new FileInfo(directoryInfo.FullName + "/description.ini");
            await WriteToDisk(descriptionAsString.ToUniBytes(), file).ConfigureAwait(false);
        }
        /// <summary>
        /// Null or empty content here aborts the whole ApplyRead, whereas the other ini writers
        /// just skip.
        /// </summary>
        private async Task WriteLocalIni(string localIniAsString, DirectoryInfo directoryInfo, IProgress<ProgressInfo> progress)
        {
            if (string.IsNullOrEmpty(localIniAsString))
            {
                throw new Exception("Corrupted local ini. Content is empty");
            }

            progress.Report(new ProgressInfo(ProgressInfo.ExecutingTask.Update, "Writing local.ini"));
            var file = new FileInfo(directoryInfo.FullName + "/local.ini");
            await WriteToDisk(localIniAsString.ToUniBytes(), file).ConfigureAwait(false);

        }
        /// <summary>
        /// The license, infrared, clock and sensor writers follow one pattern: skip silently on
        /// null or empty text, otherwise write a fixed file name at the folder root.
        /// </summary>
        private async Task WriteLicsIni(string licsenseIniAsString, DirectoryInfo directoryInfo, IProgress<ProgressInfo> progress)
        {
            if (string.IsNullOrEmpty(licsenseIniAsString))
            {
                return;
            }

            progress.Report(new ProgressInfo(ProgressInfo.ExecutingTask.Update, "Writing lics.ini"));
            var file = new FileInfo(directoryInfo.FullName + "/lics.ini");
            await WriteToDisk(licsenseIniAsString.ToBytes(), file).ConfigureAwait(false);
        }
        private async Task WriteIrdbIni(string irdbAsString, DirectoryInfo directoryInfo, IProgress<ProgressInfo> progress)
        {
            if (string.IsNullOrEmpty(irdbAsString))
            {
                return;
            }

            progress.Report(new ProgressInfo(ProgressInfo.ExecutingTask.Update, "Writing irdb.ini"));
            var file = new FileInfo(directoryInfo.FullName + "/irdb.ini");
            await WriteToDisk(irdbAsString.ToBytes(), file).ConfigureAwait(false);
        }
        private async Task WriteClockIni(string clocksAsString, DirectoryInfo directoryInfo, IProgress<ProgressInfo> progress)
        {
            if (string.IsNullOrEmpty(clocksAsString))
            {
                return;
            }
            
            progress.Report(new ProgressInfo(ProgressInfo.ExecutingTask.Update, "Writing clocks.ini"));
            var file = new FileInfo(directoryInfo.FullName + "/clocks.ini");
            await WriteToDisk(clocksAsString.ToBytes(), file).ConfigureAwait(false);
        }
        private async Task WriteSensorIni(string sensorsAsString, DirectoryInfo directoryInfo, IProgress<ProgressInfo> progress)
        {
            if (string.IsNullOrEmpty(sensorsAsString))
            {
                return;
            }

            progress.Report(new ProgressInfo(ProgressInfo.ExecutingTask.Update, "Writing sensors.ini"));
            var file = new FileInfo(directoryInfo.FullName + "/sensors.ini");
            await WriteToDisk(sensorsAsString.ToBytes(), file).ConfigureAwait(false);
        }
        /// <summary>
        /// Writes the whole buffer in one call and closes the stream when done. A null content
        /// array throws when its Length is read.
        /// </summary>
        private async Task WriteToDisk(byte[] content, FileInfo info)
        {
            using (var fileWriter = info.OpenWrite())
            {
                await fileWriter.WriteAsync(content, 0, content.Length).ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Completes LogStream so subscribers receive OnCompleted. Entries raised after this point
        /// are not delivered.
        /// </summary>
        public void Dispose()
        {
            _logstream.OnCompleted();
        }
    }
}
