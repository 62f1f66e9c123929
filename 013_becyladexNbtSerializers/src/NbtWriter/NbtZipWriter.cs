/*
 * Packs a SerializedResult's configuration texts and images into an in-memory zip archive behind a
 * short fixed header, then passes the original input and the archive bytes to the next writer in
 * the chain and returns that writer's result. ApplyWrite writes the header, adds fixed-name ini
 * entries, then adds per-item entries through the Add* helpers, each of which ends in AddToArchive
 * using one shared Crc32 and the open ZipOutputStream. Progress goes to the caller's IProgress,
 * while log entries go into an inner subject that is merged with the next writer's log stream.
 * Dispose completes both subjects and disposes the next writer.
 */
using System;
using System.Drawing.Imaging;
using System.IO;
using System.IO.Compression;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using be.cyladex.nbtbase;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.interfaces;
using ICSharpCode.SharpZipLib.Checksum;
using ICSharpCode.SharpZipLib.Zip;
using System.Linq;
using be.cyladex.nbtbase.Extensions;

namespace be.cyladex.NbtSerializers.NbtWriter
{
    /// <summary>
    /// R is only passed through from the next writer; this class builds bytes in memory and hands
    /// them on without storing them anywhere itself.
    /// </summary>
    public class NbtZipWriter<R> : INbtWriter<SerializedResult, R>
    {
        /// <summary>
        /// Outer subject of log sources; Merge flattens whatever observables are pushed into it, so
        /// adding a source takes one OnNext.
        /// </summary>
        private Subject<IObservable<LogEntry>> _logstream;
        /// <summary>
        /// Entries produced by this writer; it is pushed once into _logstream in the constructor.
        /// </summary>
        private Subject<LogEntry> _innerstream;

        /// <summary>
        /// Called once per ApplyWrite; Item1 becomes the flag byte after the version, and Item2 is
        /// turned into the zip password as ASCII text.
        /// </summary>
        private readonly Func<Tuple<bool, byte[]>> _passwordSupplier;
        private readonly string _applicationVersion;
        /// <summary>
        /// Receives the untouched input together with the finished container bytes.
        /// </summary>
        private readonly INbtWriter<Tuple<SerializedResult, byte[]>, R> _next;

        public IObservable<LogEntry> LogStream { get; private set; }

        /// <summary>
        /// next must be non-null, since its LogStream is read here and it is later called and
        /// disposed.
        /// </summary>
        public NbtZipWriter(string applicationVersion, Func<Tuple<bool, byte[]>> passwordSupplier, INbtWriter<Tuple<SerializedResult, byte[]>, R> next)
        {
            _logstream = new Subject<IObservable<LogEntry>>();
            _innerstream = new Subject<LogEntry>();

            // The merged stream is published and connected before the inner streams are pushed,
            // so Merge is already listening when they arrive; a Subject does not replay earlier
            // values to later subscribers.
            this.LogStream = _logstream.Merge().Publish();
            ((IConnectableObservable<LogEntry>)LogStream).Connect();

            // This writer's own entries come first, then the next writer's, and both flow out
            // through the single LogStream.
            _logstream.OnNext(_innerstream);
            _logstream.OnNext(next.LogStream);

            _passwordSupplier = passwordSupplier;
            _applicationVersion = applicationVersion;
            _next = next;
        }

        /// <summary>
        /// Runs synchronously up to the final await, so all packing happens in memory before the
        /// next writer is called.
        /// </summary>
        public async Task<R> ApplyWrite(SerializedResult input, IProgress<ProgressInfo> progress, CancellationToken cancellationToken)
        {
            // Cancellation is checked here and between sections; a cancel throws
            // OperationCanceledException, and entries already written are discarded with the
            // memory stream.
            cancellationToken.ThrowIfCancellationRequested();

            progress.Report(new ProgressInfo(ProgressInfo.ExecutingTask.SerializeAndPack, "Packing serialized result to nbt container"));
            _innerstream.OnNext(new LogEntry(Origin.DataBundle, "NbtWriter", "NbtZipWriter", "Packing serialized result to nbt container"));
            // Fetched once, so the same call decides both the flag byte and the password for this
            // container.
            Tuple<bool, byte[]> s = _passwordSupplier();

            using (var memStream = new MemoryStream())
            { 
                // Four fixed header bytes are written straight to the memory stream before the zip
                // stream wraps it, so the zip data starts at offset 9, after these four bytes, the
                // four version bytes and the flag byte.
                memStream.WriteByte(0x09);
                memStream.WriteByte(0x4B);
                memStream.WriteByte(0x26);
                memStream.WriteByte(0x4E);
                string[] version = _applicationVersion.Split('.');
                memStream.WriteByte((byte)int.Parse(version[0]));
                memStream.WriteByte((byte)int.Parse(version[1]));
                memStream.WriteByte((byte)int.Parse(version[2]));
                memStream.WriteByte((byte)int.Parse(version[3]));

                memStream.WriteByte(s.Item1 == true ? (byte)1 : (byte)0);

                // One checksum object is reused for every entry; AddToArchive resets it each time.
                Crc32 crc = new Crc32();

                // Disposing this stream at the end of the using block finishes the archive,
                // including its central directory, which is why the bytes are taken only after the
                // block.
                using (var _s = new ZipOutputStream(memStream))
                {
                    _s.Password = Encoding.ASCII.GetString(s.Item2);

                    // Compression level on SharpZipLib's 0 to 9 scale.
                    _s.SetLevel(5);
                    _innerstream.OnNext(new LogEntry(Origin.DataBundle, "NbtWriter", "NbtZipWriter", "Adding doip configuration as local.ini to container"));
                    progress.Report(new ProgressInfo(ProgressInfo.ExecutingTask.SerializeAndPack, "Packing local.ini"));
                    // The fixed-name entries come first; the user and permissions table objects
                    // below are dereferenced without a null check, so they must be present.
                    AddToArchive(crc, _s, input.DoipConfigurationAsString.ToBytes(), "local.ini");

                    cancellationToken.ThrowIfCancellationRequested();
                    _innerstream.OnNext(new LogEntry(Origin.DataBundle, "NbtWriter", "NbtZipWriter", "Adding central unit configuration as config.ini to container"));
                    progress.Report(new ProgressInfo(ProgressInfo.ExecutingTask.SerializeAndPack, "Packing config.ini"));
                    AddToArchive(crc, _s, input.CentralUnitConfigurationAsString.ToBytes(), "config.ini");

                    cancellationToken.ThrowIfCancellationRequested();
                    _innerstream.OnNext(new LogEntry(Origin.DataBundle, "NbtWriter", "NbtZipWriter", "Adding settings as settings.ini to container"));
                    progress.Report(new ProgressInfo(ProgressInfo.ExecutingTask.SerializeAndPack, "Packing settings.ini"));
                    AddToArchive(crc, _s, input.SettingsConfigurationAsString.ToBytes(), "settings.ini");

                    cancellationToken.ThrowIfCancellationRequested();
                    _innerstream.OnNext(new LogEntry(Origin.DataBundle, "NbtWriter", "NbtZipWriter", "Adding licenses configuration as lics.ini to container"));
                    progress.Report(new ProgressInfo(ProgressInfo.ExecutingTask.SerializeAndPack, "Packing lics.ini"));
                    AddToArchive(crc, _s, input.LicenseConfigurationAsString.ToBytes(), "lics.ini");

                    cancellationToken.ThrowIfCancellationRequested();
                    _innerstream.OnNext(new LogEntry(Origin.DataBundle, "NbtWriter", "NbtZipWriter", "Adding project info as project.nfo to container"));
                    progress.Report(new ProgressInfo(ProgressInfo.ExecutingTask.SerializeAndPack, "Packing project.inf"));
                    AddToArchive(crc, _s, input.ProjectInoAsString.ToBytes(), "project.inf");

                    cancellationToken.ThrowIfCancellationRequested();
                    _innerstream.OnNext(new LogEntry(Origin.DataBundle, "NbtWriter", "NbtZipWriter", "Adding user tabel info as usertabel.ini to container"));
                    progress.Report(new ProgressInfo(ProgressInfo.ExecutingTask.SerializeAndPack, "Packing usertabel.ini"));
                    AddToArchive(crc, _s, input.UserTableConfiguration.ConfigAsString.ToBytes(), "usertable.ini");

                    _innerstream.OnNext(new LogEntry(Origin.DataBundle, "NbtWriter", "NbtZipWriter", "Adding permissions tabel info as permissions.ini to container"));
                    progress.Report(new ProgressInfo(ProgressInfo.ExecutingTask.SerializeAndPack, "Packing permissions.ini"));
                    AddToArchive(crc, _s, input.PermissionsTableConfiguration.ConfigAsString.ToBytes(), "permissions.ini");

                    // Adds one entry per clock table under /clocks, named by the key's ToString;
                    // only Item1 of each value is packed, and a null Item1 is skipped inside
                    // AddClockTableResult.
                    foreach (var clock in input.ClockTableConfigurations)
                    {
                        cancellationToken.ThrowIfCancellationRequested();
                        AddClockTableResult(crc, _s, clock.Key.ToString(), clock.Value.Item1, progress);
                    }

                    cancellationToken.ThrowIfCancellationRequested();
                    progress.Report(new ProgressInfo(ProgressInfo.ExecutingTask.SerializeAndPack, "Packing Oled configs"));
                    // Each Add* helper below returns at once for a null sub-result, so a missing
                    // section simply adds no entries.
                    AddOledResult(crc, _s, input.OledResult, progress);

                    cancellationToken.ThrowIfCancellationRequested();
                    progress.Report(new ProgressInfo(ProgressInfo.ExecutingTask.SerializeAndPack, "Packing Opus configs"));
                    AddOpusResult(crc, _s, input.OpusConfigurations, progress);

                    cancellationToken.ThrowIfCancellationRequested();
                    progress.Report(new ProgressInfo(ProgressInfo.ExecutingTask.SerializeAndPack, "Packing Voice configs"));
                    AddVoiceResult(crc, _s, input.VoiceConfigurations, progress);

                    cancellationToken.ThrowIfCancellationRequested();
                    progress.Report(new ProgressInfo(ProgressInfo.ExecutingTask.SerializeAndPack, "Packing Gui configs"));
                    AddGuiResult(crc, _s, input.GuiConfigurations, progress);

                    cancellationToken.ThrowIfCancellationRequested();
                    progress.Report(new ProgressInfo(ProgressInfo.ExecutingTask.SerializeAndPack, "Packing TFT configs"));
                    AddTftResult(crc, _s, input.TftConfigurations, progress);

                    cancellationToken.ThrowIfCancellationRequested();
                    progress.Report(new ProgressInfo(ProgressInfo.ExecutingTask.SerializeAndPack, "Packing PENTUS configs"));
                    AddPentusResult(crc, _s, input.PentusConfigurations, progress);
                    
                    cancellationToken.ThrowIfCancellationRequested();
                    // DALI is checked both here and inside AddDaliResult; the check here also
                    // skips its progress report.
                    if (input.DaliResult != null)
                    {
                        progress.Report(new ProgressInfo(ProgressInfo.ExecutingTask.SerializeAndPack, "Packing DALI configs"));
                        AddDaliResult(crc, _s, input.DaliResult, progress);
                        cancellationToken.ThrowIfCancellationRequested();
                    }

                    // Infrared data is packed only when present, as a single entry at the archive
                    // root.
                    if (input.InfraredConfigurationAsString != null)
                    {
                        progress.Report(new ProgressInfo(ProgressInfo.ExecutingTask.SerializeAndPack, "Packing Irdb configs"));
                        AddToArchive(crc, _s, input.InfraredConfigurationAsString.ToBytes(), "cyladex.irdb");
                    }
                }

                // ToArray is called after the zip stream has been disposed; MemoryStream.ToArray
                // still returns the contents of a closed stream.
                var item = new Tuple<SerializedResult, byte[]>(input, memStream.ToArray());
                // The returned R comes only from the next writer; this method adds nothing to it.
                return await _next.ApplyWrite(item, progress, cancellationToken).ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Builds one entry with its uncompressed size and the CRC-32 of the whole content set
        /// before PutNextEntry, then writes the content in one call; the entry stays open until the
        /// next PutNextEntry or until the stream finishes.
        /// </summary>
        private void AddToArchive(Crc32 crc, ZipOutputStream s, byte[] fileContent,  string archivename)
        {
            var entry = new ZipEntry(archivename);
            // Stamped with the local time of packing, so two runs over the same input can give
            // different bytes.
            entry.DateTime = DateTime.Now;

            entry.Size = fileContent.Length;
            // Reset is needed because the same Crc32 would otherwise keep accumulating across
            // calls.
            crc.Reset();
            crc.Update(fileContent);
            entry.Crc = crc.Value;
            s.PutNextEntry(entry);

            s.Write(fileContent, 0, fileContent.Length);
        }

        private void AddOpusResult(Crc32 crc, ZipOutputStream s, SerializedOpusResult opusResult, IProgress<ProgressInfo> progress)
        {
            if (opusResult == null)
            {
                return;
            }

            // Entries go under /OPUS as {Name}.json; items with equal names produce equal entry
            // paths.
            string basePath = $"/OPUS";

            foreach (SerializedOpusConfigResult item in opusResult.OpusConfigurationResult)
            {
                string path = basePath + "/" + item.Name + ".json";
                    
                _innerstream.OnNext(new LogEntry(Origin.DataBundle, "NbtWriter", "NbtZipWriter", $"Adding opus table configuration as {path} to container"));
                progress.Report(new ProgressInfo(ProgressInfo.ExecutingTask.SerializeAndPack, "Packing " + path));
                AddToArchive(crc, s, item.ConfigAsString.ToBytes(), path);
            }
        }


        private void AddVoiceResult(Crc32 crc, ZipOutputStream s, SerializedVoiceResult voiceResult, IProgress<ProgressInfo> progress)
        {
            if (voiceResult == null)
            {
                return;
            }

            string basePath = $"/VOICE";

            // Uses the same layout as the Opus helper, under /VOICE.
            foreach (SerializedVoiceConfigResult item in voiceResult.VoiceConfigurationResult)
            {
                string path = basePath + "/" + item.Name + ".json";

                _innerstream.OnNext(new LogEntry(Origin.DataBundle, "NbtWriter", "NbtZipWriter", $"Adding opus table configuration as {path} to container"));
                progress.Report(new ProgressInfo(ProgressInfo.ExecutingTask.SerializeAndPack, "Packing " + path));
                AddToArchive(crc, s, item.ConfigAsString.ToBytes(), path);
            }
        }

        private void AddGuiResult(Crc32 crc, ZipOutputStream s, SerializedGuiResult guiResult, IProgress<ProgressInfo> progress)
        {
            if (guiResult == null)
            {
                return;
            }

            string basePath = $"/GUI";
            // The index gives each GUI configuration its own folder: a first item named "main"
            // lands at "/GUI _0/main.xml", and the second item goes under "/GUI _1/".
            int index = 0;
            foreach (SerializedGuiConfigResult item in guiResult.GuiConfigurationResult)
            {
                string path = basePath + " _" + index + "/" + item.Name + ".xml";
                _innerstream.OnNext(new LogEntry(Origin.DataBundle, "NbtWriter", "NbtZipWriter", $"Adding gui table configuration as {path} to container"));
                progress.Report(new ProgressInfo(ProgressInfo.ExecutingTask.SerializeAndPack, "Packing " + path));
                AddToArchive(crc, s, item.ConfigAsString.ToBytes(), path);

                // Icon bytes are stored as given, named by their dictionary key, inside the same
                // folder as that item's XML.
                if (item.Icons != null)
                {
                    foreach (var image in item.Icons)
                    {
                        string imgpath = basePath + " _" + index + "/" + image.Key;
                        AddToArchive(crc, s, image.Value, imgpath);
                    }
                }

                // Incremented for every item, whether or not it had icons, so folder numbers
                // follow list position.
                index++;
            }
        }

        private void AddTftResult(Crc32 crc, ZipOutputStream s, SerializedTftResult tftResult, IProgress<ProgressInfo> progress)
        {
            if (tftResult == null)
            {
                return;
            }

            string basePath = $"/TFT";
            foreach (SerializedTftConfigResult item in tftResult.TftConfigurationResult)
            {
                // Each file is named by the decimal GetHashCode result of the item's
                // AddressHashcode; items with equal values get the same path.
                string path = basePath + "/" + item.AddressHashcode.GetHashCode() + ".xml";
                _innerstream.OnNext(new LogEntry(Origin.DataBundle, "NbtWriter", "NbtZipWriter", $"Adding tft table configuration as {path} to container"));
                progress.Report(new ProgressInfo(ProgressInfo.ExecutingTask.SerializeAndPack, "Packing " + path));
                AddToArchive(crc, s, item.SerializedTableAsXml.ToBytes(), path);
            }
        }

        private void AddPentusResult(Crc32 crc, ZipOutputStream s, SerializedPentusResult pentusResult, IProgress<ProgressInfo> progress)
        {
            if (pentusResult == null)
            {
                return;
            }

            string basePath = $"/PENTUS";
            foreach (SerializedPentusConfigResult item in pentusResult.PentusConfigurationResult)
            {
                // Named the same way as the TFT files, from the GetHashCode result of BusAddres.
                string path = basePath + "/" + item.BusAddres.GetHashCode() + ".json";
                _innerstream.OnNext(new LogEntry(Origin.DataBundle, "NbtWriter", "NbtZipWriter", $"Adding tft table configuration as {path} to container"));
                progress.Report(new ProgressInfo(ProgressInfo.ExecutingTask.SerializeAndPack, "Packing " + path));
                AddToArchive(crc, s, item.ConfigAsString.ToBytes(), path);
            }
        }

        private void AddOledResult(Crc32 crc, ZipOutputStream s, SerializedOledResult oledResult, IProgress<ProgressInfo> progress)
        {
            if (oledResult == null)
            {
                return;
            }

            string basePath = $"/OLED";
            
            // Any() requires OLEDIcons to be non-null; with no icons, no icon entries or log entry
            // are added.
            if(oledResult.OLEDIcons.Any())
            {
                _innerstream.OnNext(new LogEntry(Origin.DataBundle, "NbtWriter", "NbtZipWriter", $"Adding oled icons to container"));
                // Icons go to a separate top-level folder, "/OLED icons", not under /OLED.
                string iconFolderPath = "/OLED icons";
                foreach (var icon in oledResult.OLEDIcons)
                {
                    if (icon.mOnImage != null)
                    {
                        // Each present image is encoded as PNG into a fresh memory stream, so an
                        // icon named "x" gives "x-on.png" and/or "x-off.png"; a missing image adds
                        // no file.
                        using (MemoryStream stream = new MemoryStream())
                        {
                            icon.mOnImage.Save(stream, ImageFormat.Png);
                            AddToArchive(crc, s, stream.ToArray(), iconFolderPath + "/" + icon.mName + "-on.png");
                        }
                    }

                    if (icon.mOffImage != null)
                    {
                        using (MemoryStream stream = new MemoryStream())
                        {
                            icon.mOffImage.Save(stream, ImageFormat.Png);
                            AddToArchive(crc, s, stream.ToArray(), iconFolderPath + "/" + icon.mName + "-off.png");
                        }
                    }
                }
            }


            foreach (var oledTableResult in oledResult.OledTablesResult)
            {
                // Table files are named from AddressHashCode, so a value of 12 gives
                // "/OLED/aurus12.ini".
                string path = $"{basePath}/aurus{oledTableResult.AddressHashCode}.ini";
                _innerstream.OnNext(new LogEntry(Origin.DataBundle, "NbtWriter", "NbtZipWriter", $"Adding oled table configuration as {path} to container"));
                progress.Report(new ProgressInfo(ProgressInfo.ExecutingTask.SerializeAndPack, "Packing " + path));
                AddToArchive(crc, s, oledTableResult.OledTableAsNbtString.ToBytes(), path);
            }
        }
        
        private void AddDaliResult(Crc32 crc, ZipOutputStream s, SerializedDaliResult oledResult, IProgress<ProgressInfo> progress)
        {
            if (oledResult == null)
            {
                return;
            }

            string basePath = $"/DALI";
            foreach (var oledTableResult in oledResult.DaliTableResult)
            {
                // Named from HashedBussAddress, so a value of 7 gives "/DALI/dali7.xml".
                string path = $"{basePath}/dali{oledTableResult.HashedBussAddress}.xml";
                _innerstream.OnNext(new LogEntry(Origin.DataBundle, "NbtWriter", "NbtZipWriter", $"Adding oled table configuration as {path} to container"));
                progress.Report(new ProgressInfo(ProgressInfo.ExecutingTask.SerializeAndPack, "Packing " + path));
                AddToArchive(crc, s, oledTableResult.SerializedTableAsXml.ToBytes(), path);
            }
        }

        private void AddClockTableResult(Crc32 crc, ZipOutputStream s, string addressAsString, string clockdResult, IProgress<ProgressInfo> progress)
        {
            // A null table text adds no entry and produces no log entry or progress report.
            if (clockdResult == null)
            {
                return;
            }

            var path = $"/clocks/{addressAsString}.ini";
            _innerstream.OnNext(new LogEntry(Origin.DataBundle, "NbtWriter", "NbtZipWriter", $"Adding clock table configuration as {path} to container"));
            progress.Report(new ProgressInfo(ProgressInfo.ExecutingTask.SerializeAndPack, "Packing clock table " + path));
            AddToArchive(crc, s, clockdResult.ToBytes(), path);
        }

        /// <summary>
        /// Completing both subjects ends this writer's sources, but the merged LogStream completes
        /// only once the next writer's log stream has also completed, because Merge waits for every
        /// source; the next writer is then disposed.
        /// </summary>
        public void Dispose()
        {
            _logstream.OnCompleted();
            _innerstream.OnCompleted();
            _next.Dispose();
        }
    }
}
