/*
 * Reads an nbt file passed in as a byte array and turns it into R. It takes a version byte and a
 * system byte from a fixed header, cuts the header off to get a zip archive, and asks for a
 * password through UserInteractionStream. It then extracts every zip entry, decodes each one
 * according to version and file type, and gathers the pieces into a SerializedResult. That result
 * goes to the version-specific next reader from the provider, and its result is returned. Log
 * entries and interaction requests from this reader and from each next reader are merged into the
 * two public streams. ApplyRead awaits the password request it emits, so a subscriber on
 * UserInteractionStream must answer it.
 */
using be.cyladex.NbtSerializers.Exceptions;
using be.cyladex.NbtSerializers.Extensions;
using be.cyladex.NbtSerializers.NbtReader.Query;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.interfaces;
using ICSharpCode.SharpZipLib.Checksum;
using ICSharpCode.SharpZipLib.Zip;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace be.cyladex.NbtSerializers.NbtReader
{
    /// <summary>
    /// Each ApplyRead call replaces _next and adds that reader's streams to the merged outputs;
    /// Dispose only disposes the last one.
    /// </summary>
    public class NbtZipReader<R> : INbtReader<byte[], R>
    {
        /// <summary>
        /// Called once per ApplyRead with the resolved version byte, to get the reader that turns
        /// the extracted SerializedResult into R.
        /// </summary>
        private readonly Func<byte, INbtReader<SerializedResult, R>> _nextProvider;
        /// <summary>
        /// Given the version, returns a function that maps a zip entry name to the ProjectFileType
        /// that picks the branch in the extraction loop.
        /// </summary>
        private readonly Func<byte, Func<string, ProjectFileType>> _fileTypeSelector;

        /// <summary>
        /// Set in ApplyRead, used once extraction is done, and disposed in Dispose.
        /// </summary>
        private INbtReader<SerializedResult, R> _next;

        /// <summary>
        /// Connection of the published log merge; disposing it stops forwarding entries to
        /// LogStream subscribers.
        /// </summary>
        private IDisposable _logSubscription;

        public IObservable<LogEntry> LogStream { get; private set; }
        public IObservable<object> UserInteractionStream { get; private set; }

        /// <summary>
        /// Stream of log sources; each OnNext adds one more source to the Merge behind LogStream.
        /// </summary>
        Subject<IObservable<LogEntry>> _logstream = new Subject<IObservable<LogEntry>>();

        /// <summary>
        /// Log entries raised by this reader itself; it is the first source pushed into _logstream.
        /// </summary>
        Subject<LogEntry> _innerstream = new Subject<LogEntry>();

        /// <summary>
        /// Stream of interaction sources merged into UserInteractionStream, like _logstream for
        /// logs.
        /// </summary>
        private readonly Subject<IObservable<object>> _combinedUserInteractionStream = new Subject<IObservable<object>>();
        private readonly Subject<object> _innerUserInteractionStream = new Subject<object>();

        public NbtZipReader(
            Func<byte, Func<string, ProjectFileType>> fileTypeSelector,
            Func<byte, INbtReader<SerializedResult, R>> nextProvider)
        {
            // Publish plus Connect makes the merge hot at once, so sources pushed later are picked
            // up; subscribers only see entries raised after they subscribe.
            var logstream = Observable.Merge(_logstream).Publish();
            LogStream = logstream;
            _logSubscription = logstream.Connect();
            // This must follow Connect: a Subject with no subscriber drops items, so pushing
            // _innerstream before the Merge subscribed would lose it.
            _logstream.OnNext(_innerstream);

            // Same hot merge as the log stream, but for objects the caller must act on, such as
            // RequestPassword.
            var userInteractionStream = Observable.Merge(_combinedUserInteractionStream).Publish();
            var interactionSubscription = userInteractionStream.Connect();
            UserInteractionStream = userInteractionStream;
            _combinedUserInteractionStream.OnNext(_innerUserInteractionStream);

            _nextProvider = nextProvider;
            _fileTypeSelector = fileTypeSelector;
        }

        /// <summary>
        /// Reads the header, asks for the password, extracts and classifies the zip entries on a
        /// worker thread, and then hands the result to the next reader.
        /// </summary>
        public async Task<R> ApplyRead(byte[] entry, IProgress<ProgressInfo> progress, CancellationToken cancellationToken)
        {
            cancellationToken.ThrowIfCancellationRequested();
            // The version is byte 3 when that byte equals 3, otherwise byte 4. For example,
            // entry[3]=3 gives 3, while entry[3]=4 with entry[4]=5 gives 5.
            byte version = entry[3];
            if(version != 3)
            {
                version = entry[4];
            }
            // Copied unchanged into the result's System property.
            byte system = entry[7];
            // GetBody chooses the header layout from entry[3] directly, not from the resolved
            // version.
            var minusHeader = GetBody(entry);

            _innerstream.OnNext(new LogEntry(
                Origin.TOOL, nameof(NbtReader), nameof(NbtZipReader<R>),
                $"Nbt version { version}", LogLevel.INFO));

            // Pushing the next reader's streams into the merges makes its logs and interaction
            // requests appear on this reader's public streams.
            _next = _nextProvider(version);
            if (_next != null)
            {
                _logstream.OnNext(_next.LogStream);
                _combinedUserInteractionStream.OnNext(_next.UserInteractionStream);
            }

            var requiredSelector = _fileTypeSelector(version);

            _innerstream.OnNext(new LogEntry(Origin.TOOL, nameof(NbtReader), nameof(NbtZipReader<R>), $"Start extracted zip", LogLevel.INFO));

            // The first argument is the negation of the password requirement, which is read from
            // the full file for version 5 and from the zip body otherwise.
            var req = new RequestPassword(!GetRequirePassword(version, entry, minusHeader), cancellationToken);
            // The interaction stream is hot, so a handler must already be subscribed when this is
            // emitted, or the await below gets no answer.
            _innerUserInteractionStream.OnNext(req);
            var response = await req.GetUserPasswordTask().ConfigureAwait(false);

            cancellationToken.ThrowIfCancellationRequested();
            // When DefaultPassword is true the response is used as given; otherwise it is hashed
            // with ToPasswordHash before being used as the zip password.
            string password = req.DefaultPassword ? response : response.ToPasswordHash();

            // Extraction runs on the thread pool. The locals collect entries by type, and anything
            // thrown inside fails the awaited task.
            var serializedResult = 
                await Task.Run(() =>
                {
                    // Single-value types default to an empty string when the archive lacks that
                    // entry, but the infrared text and the user and permission tables default to
                    // null.
                    string centralUnitConfigurationAsString = "";
                    string doipConfigurationAsString = "";
                    // This holds the LICENSE_CONFIG text and is passed as
                    // licenseConfigurationAsString; the PROJECT_INFO text goes in
                    // projectInfoConfigurationAsString1.
                    string projectInfoConfigurationAsString = "";
                    string settingsAsString = "";
                    string descAsString = "";
                    string irDBAsString = null;
                    string sensorSettings = "";
                    SerializedUserTableConfigResult userTableConfiguration = null;
                    string projectInfoConfigurationAsString1 = "";
                    SerializedPermissionTableConfigResult permissionsTableConfiguration = null;
                    IDictionary<string, Tuple<string, string>> clocksConfigurationsAsString = new Dictionary<string, Tuple<string, string>>();
                    List<Tuple<string, string>> interfaceConfigurationsAsString = new List<Tuple<string, string>>();
                    List<SerializedOpusConfigResult> opusConfigurations = new List<SerializedOpusConfigResult>();
                    List<SerializedGuiConfigResult> guiConfigurations = new List<SerializedGuiConfigResult>();
                    List<SerializedVoiceConfigResult> voiceConfigurations = new List<SerializedVoiceConfigResult>();
                    
                    // These are keyed by the full entry name, which the To*TableList helpers parse
                    // after the loop.
                    var aurusOledConfigurationsAsString = new Dictionary<string, string>();
                    var daliConfigurationsAsString = new Dictionary<string, string>();
                    var aurusTftConfigurationsAsString = new Dictionary<string, string>();
                    var pentusConfigurationsAsString = new Dictionary<string, string>();
                    var aurusOledIcons = new Dictionary<string, byte[]>();

                    using (var memStr = new MemoryStream(minusHeader))
                    using (var zipstr = new ZipInputStream(memStr))
                    {
                        // Set before the first GetNextEntry so that encrypted entries are read
                        // with it.
                        zipstr.Password = password;

                        // Failed entries are collected so the remaining entries are still read;
                        // only a wrong password aborts at once.
                        var exceptions = new List<Exception>();

                        // One checksum object is shared across entries; ExtractFile resets it for
                        // each one.
                        Crc32 crc = new Crc32();
                        ZipEntry zipEntry;
                        while ((zipEntry = zipstr.GetNextEntry()) != null)
                        {
                            // Skipped before the cancellation check and progress report. The match
                            // uses Contains, so any name holding root.ini is skipped.
                            if (zipEntry.Name.Contains("root.ini")) continue;

                            cancellationToken.ThrowIfCancellationRequested();
                            progress.Report(new ProgressInfo(ProgressInfo.ExecutingTask.Reading, "Extracting " + zipEntry.Name));
                            _innerstream.OnNext(new LogEntry(
                                Origin.TOOL, nameof(NbtReader), nameof(NbtZipReader<R>),
                                $"Extracting zip entry { zipEntry.Name}", LogLevel.INFO));
                            try
                            {
                                // Reads the current entry's data and throws if its length or CRC
                                // does not match the entry header.
                                byte[] entryContent = ExtractFile(crc, zipstr, zipEntry);

                                // Entries whose type matches no branch are still extracted and
                                // checked, then dropped.
                                var type = requiredSelector(zipEntry.Name);
                                if (type == ProjectFileType.DOIP_CONFIG)
                                {
                                    // For single-value types a later entry of the same type
                                    // overwrites an earlier one.
                                    doipConfigurationAsString = GetContent(version, type, entryContent);
                                }
                                else if (type == ProjectFileType.CENTRALUNIT_CONFIG)
                                {
                                    centralUnitConfigurationAsString = GetContent(version, type, entryContent);
                                }
                                else if (type == ProjectFileType.PROJECT_INFO)
                                {
                                    projectInfoConfigurationAsString1 = GetContent(version, type, entryContent);
                                }
                                else if (type == ProjectFileType.LICENSE_CONFIG)
                                {
                                    projectInfoConfigurationAsString = GetContent(version, type, entryContent);
                                }
                                else if (type == ProjectFileType.CLOCKS_CONFIG)
                                {
                                    // The key is the name without clocks/ and .ini, so
                                    // clocks/main.ini becomes main. The second tuple item is
                                    // always null.
                                    clocksConfigurationsAsString[zipEntry.Name.Replace(("clocks/"), "").Replace((".ini"), "")] = new Tuple<string, string>(GetContent(version, type, entryContent), null);
                                }
                                else if (type == ProjectFileType.DESCRIPTION_CONFIG)
                                {
                                    descAsString = GetContent(version, type, entryContent);
                                }
                                else if (type == ProjectFileType.IRDB_CONFIG)
                                {
                                    irDBAsString = GetContent(version, type, entryContent);
                                }
                                else if (type == ProjectFileType.SENSOR_SETTINGS)
                                {
                                    sensorSettings = GetContent(version, type, entryContent);
                                }
                                else if (type == ProjectFileType.USER_TABLE)
                                {
                                    // Only the last USER_TABLE entry is kept, with its entry name.
                                    userTableConfiguration = new SerializedUserTableConfigResult(zipEntry.Name, GetContent(version, type, entryContent));
                                }
                                else if (type == ProjectFileType.PERMISSIONS_TABLE)
                                {
                                    permissionsTableConfiguration = new SerializedPermissionTableConfigResult(zipEntry.Name, GetContent(version, type, entryContent));
                                }
                                else if (type == ProjectFileType.AURUS_OLED_CONFIG)
                                {
                                    aurusOledConfigurationsAsString[zipEntry.Name] = GetContent(version, type, entryContent);
                                }
                                else if (type == ProjectFileType.AURUS_OLED_ICONS)
                                {
                                    // Icons keep their raw bytes under the name without the OLED
                                    // icons/ prefix, so OLED icons/a.bmp becomes a.bmp.
                                    aurusOledIcons[zipEntry.Name.Replace(("OLED icons/"), "")] = entryContent;
                                }
                                else if (type == ProjectFileType.SETTINGS_CONFIG)
                                {
                                    settingsAsString = GetContent(version, type, entryContent);
                                }
                                else if (type == ProjectFileType.INTERFACE_CONFIG)
                                {
                                    // List types keep every entry, in archive order.
                                    interfaceConfigurationsAsString.Add(new Tuple<string, string>(zipEntry.Name, GetContent(version, type, entryContent)));
                                }
                                else if (type == ProjectFileType.VOICE_CONFIG)
                                {
                                    voiceConfigurations.Add(new SerializedVoiceConfigResult(zipEntry.Name, GetContent(version, type, entryContent)));
                                }
                                else if (type == ProjectFileType.OPUS_CONFIG)
                                {
                                    opusConfigurations.Add(new SerializedOpusConfigResult(zipEntry.Name, GetContent(version, type, entryContent)));
                                }
                                else if (type == ProjectFileType.AURUS_TFT_CONFIG)
                                {
                                    aurusTftConfigurationsAsString[zipEntry.Name] = GetContent(version, type, entryContent);
                                }
                                else if (type == ProjectFileType.AURUS_PENTUS_CONFIG)
                                {
                                    pentusConfigurationsAsString[zipEntry.Name] = GetContent(version, type, entryContent);
                                }
                                else if (type == ProjectFileType.GUI_CONFIG)
                                {
                                    // Version 5 GUI configs are decoded as UTF-8 text; other
                                    // versions keep the raw bytes.
                                    if (version == 5)
                                    {
                                        guiConfigurations.Add(new SerializedGuiConfigResult(zipEntry.Name, GetContent(version, type, entryContent)));
                                    }
                                    else
                                    {
                                        guiConfigurations.Add(new SerializedGuiConfigResult(zipEntry.Name, entryContent));
                                    }
                                }
                                else if (type == ProjectFileType.GUI_ICON) 
                                {
                                    // An icon joins the first GUI config whose first path segment
                                    // matches its own. For page1/icons/x.png the tag is page1 and
                                    // the key is x.png. An icon read before its config, or with no
                                    // such config, is dropped.
                                    var split = zipEntry.Name.Split('/');
                                    var tag = split[0];

                                    var existing = guiConfigurations.Where(x => x.Name.Split('/')[0].Equals(tag)).FirstOrDefault();
                                    if(existing != null)
                                    {
                                        if(existing.Icons == null)
                                        {
                                            // Created on first use, because a config may arrive
                                            // with no icon dictionary.
                                            existing.Icons = new Dictionary<string, byte[]>();
                                        }
                                        
                                        // A later icon with the same file name under the same tag
                                        // overwrites the earlier one.
                                        existing.Icons[split.Last()] = entryContent;
                                    }
                                    
                                }
                                else if (type == ProjectFileType.DALI_CONFIG)
                                {
                                    daliConfigurationsAsString[zipEntry.Name] = GetContent(version, type, entryContent);
                                }
                            }
                            catch (ZipException zipEx)
                            {
                                // Logged before the password check, so even a wrong password shows
                                // up on LogStream.
                                _innerstream.OnNext(new LogEntry(
                                    Origin.TOOL, nameof(NbtReader), nameof(NbtZipReader<R>),
                                    $"Failed to extract Extracting zip entry {zipEntry.Name } .{zipEx.Message}", zipEx.StackTrace, LogLevel.ERROR));
                                // A wrong password is recognised by the exception message text. It
                                // is rethrown at once, leaving the remaining entries unread.
                                if (zipEx.Message.Contains("Invalid password"))
                                {
                                    throw new WrongPasswordException("Wrong password", zipEx);
                                }
                                else
                                {
                                    exceptions.Add(zipEx);
                                }
                            }
                            catch (Exception ex)
                            {
                                _innerstream.OnNext(new LogEntry(
                                    Origin.TOOL, nameof(NbtReader), nameof(NbtZipReader<R>),
                                    $"Failed to extract Extracting zip entry {zipEntry.Name } .{ex.Message}", ex.StackTrace, LogLevel.ERROR));
                                // This includes the corruption exceptions from ExtractFile and
                                // decoding failures.
                                exceptions.Add(ex);
                            }
                        }

                        // Thrown after all entries are tried, so one bad entry fails the whole
                        // read but every failure is reported together.
                        if (exceptions.Count > 0)
                        {
                            throw new AggregateException("Failed to read nbt file", exceptions);
                        }
                    }

                    // The OLED result is always built, even when empty, while DALI, TFT and Pentus
                    // stay null when the archive has none of their entries.
                    var oledSerialized = new SerializedOledResult("", null, null, ToOledTableList(aurusOledConfigurationsAsString)) { OLEDIconsSerialized = aurusOledIcons };
                    SerializedDaliResult  daliSerialized = null;
                    if (daliConfigurationsAsString.Count > 0)
                    {
                        daliSerialized = new SerializedDaliResult(ToDaliTableList(daliConfigurationsAsString));
                    }
                    SerializedTftResult tftSerialized = null;
                    if(aurusTftConfigurationsAsString.Count > 0)
                    {
                        tftSerialized = new SerializedTftResult(ToTftTableList(aurusTftConfigurationsAsString));
                    }
                    SerializedPentusResult pentusSerialized = null;
                    if (pentusConfigurationsAsString.Count > 0)
                    {
                        pentusSerialized = new SerializedPentusResult(ToPentusTableList(pentusConfigurationsAsString));
                    }
                    // Several collections are passed as null here and then set in the initializer
                    // below, which runs after the constructor.
                    SerializedResult result = new SerializedResult(serialNumber: null,
                        tdsType: null,
                        projectInfoAsString: projectInfoConfigurationAsString1,
                        centralUnitConfigurationAsString: centralUnitConfigurationAsString,
                        doipConfigurationAsString: doipConfigurationAsString,
                        licenseConfigurationAsString: projectInfoConfigurationAsString,
                        settingsConfigurationAsString: settingsAsString,
                        oledRestult: oledSerialized,
                        tftConfigurations: null,
                        serializedDaliResult: daliSerialized,
                        keysResult: null,
                        aircoIdConfigurations: null,
                        cpConfigurations: null,
                        boseConfigurationAsString: null,
                        sonosConfigurationAsString: null,
                        linkplayConfigurationAsString: null,
                        nuvoConfigurationAsString: null,
                        heosConfigurationAsString: null,
                        userTableConfiguration: null,
                        gatewayConfigurationAsString: null,
                        gatewaySettingsAsString: null,
                        userTableSettingsAsString: null,
                        permissionsTableConfiguration: null,
                        aurusTempConfigurations: null,
                        clockTableConfigurations: clocksConfigurationsAsString,
                        opusConfigurations: null,
                        voiceConfigurations: null,
                        guiConfigurations: null,
                        irCookieResult: null,
                        pentusConfigurations: null,
                        chartsList: null,
                        infraredConfig: null)
                    {
                        // Opus, voice and GUI results wrap their lists even when those lists are
                        // empty.
                        DescriptionConfigurationAsString = descAsString,
                        InfraredConfigurationAsString = irDBAsString,
                        SensorConfigurationAsString = sensorSettings,
                        UserTableConfiguration = userTableConfiguration,
                        PermissionsTableConfiguration = permissionsTableConfiguration,
                        InterfaceConfigurationsAsString = interfaceConfigurationsAsString,

                        OpusConfigurations = new SerializedOpusResult(opusConfigurations),
                        VoiceConfigurations = new SerializedVoiceResult(voiceConfigurations),
                        GuiConfigurations = new SerializedGuiResult(guiConfigurations),
                        TftConfigurations = tftSerialized,
                        PentusConfigurations = pentusSerialized,
                        System = system
                    };

                    return result;
                }
            ).ConfigureAwait(false);

            // Checked again before handing off, since extraction may have taken long.
            cancellationToken.ThrowIfCancellationRequested();

            // Throws if the provider returned null for this version, because _next is used without
            // a check.
            var deserialized = await _next.ApplyRead(serializedResult, progress, cancellationToken).ConfigureAwait(false);
            return deserialized;
        }


        /// <summary>
        /// If byte 3 is below 5, the body starts at index 8 and leaves off the last 3 bytes: a
        /// 100-byte file gives 89 bytes, indices 8 to 96. Otherwise byte 0 gives the start offset
        /// and the body runs to the end: byte 0 = 12 with 100 bytes gives 88 bytes.
        /// </summary>
        private byte[] GetBody(byte[] content)
        {
            if(content[3] < 5)
            {
                byte[] minusHeader = new byte[(content.Length - 11)];
                Array.Copy(content, 8, minusHeader, 0, minusHeader.Length);
                return minusHeader;
            }
            else
            {
                byte crcLocation = content[0];

                byte[] minusHeader = new byte[(content.Length - (crcLocation))];
                Array.Copy(content, crcLocation, minusHeader, 0, minusHeader.Length);
                
                return minusHeader;
            }
        }

        /// <summary>
        /// Version 5 reads a flag from the full file; other versions look inside the zip body.
        /// </summary>
        private bool GetRequirePassword(byte version, byte[] all, byte[] body)
        {
            if(version == 5)
            {
                return GetRequirePasswordG3(all);
            }
            else
            {
                return GetRequirePasswordG2(body);
            }
        }

        /// <summary>
        /// True only when byte 9 of the full file equals 1.
        /// </summary>
        private bool GetRequirePasswordG3(byte[] content)
        {
            if(content[9] != 1)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Scans the entry names and returns true as soon as one is exactly root.ini. It returns
        /// false once every entry is read without a match.
        /// </summary>
        private bool GetRequirePasswordG2(byte[] content)
        {
            using (MemoryStream memStr = new MemoryStream(content))
            using (ZipInputStream zipstr = new ZipInputStream(memStr))
            {
                ZipEntry entry;

                while ((entry = zipstr.GetNextEntry()) != null)
                {
                    if (entry.Name == "root.ini")
                    {
                        return true;
                    }
                }
            }


            return false;
        }

        private string GetContent(byte tabelVersion, ProjectFileType fileType, byte[] contentAsBytes)
        {
            var encoding = GetEncoding(tabelVersion, fileType);

            return encoding.GetString(contentAsBytes);
        }

        /// <summary>
        /// Version 5 always uses UTF-8. Earlier versions use UTF-16 little-endian
        /// (Encoding.Unicode) for DOIP, settings, OLED and description entries, and UTF-8 for the
        /// rest.
        /// </summary>
        private Encoding GetEncoding(byte tabelVersion, ProjectFileType fileType)
        {
            if (tabelVersion == 5)
            {
                return Encoding.UTF8;
            }
            else
            {
                switch (fileType)
                {
                    case ProjectFileType.DOIP_CONFIG:
                        return Encoding.Unicode;
                    case ProjectFileType.SETTINGS_CONFIG:
                        return Encoding.Unicode;
                    case ProjectFileType.AURUS_OLED_CONFIG:
                        return Encoding.Unicode;
                    case ProjectFileType.DESCRIPTION_CONFIG:
                        return Encoding.Unicode;
                    default:
                        return Encoding.UTF8;
                }
            }
        }
        /// <summary>
        /// A negative entry.Size means the header gives no size, so the length check is skipped.
        /// The CRC check always runs. Both failures throw a plain Exception, which the loop
        /// collects.
        /// </summary>
        private byte[] ExtractFile(Crc32 crc, ZipInputStream zipstr, ZipEntry entry)
        {
            byte[] entryContent;
            using (var buffer = new MemoryStream())
            {
                zipstr.CopyTo(buffer);
                entryContent = buffer.ToArray();
            }
            if (entry.Size >= 0 && entryContent.LongLength != entry.Size)
            {
                throw new Exception(string.Format("Corruped file {0}", entry.Name));
            }
            crc.Reset();
            crc.Update(entryContent);
            if (crc.Value != entry.Crc)
            {
                throw new Exception(string.Format("Corruped file {0}", entry.Name));
            }
            return entryContent;
        }

        /// <summary>
        /// Only the serialized text and FileName are set; every other field is zero or null.
        /// </summary>
        private static IList<SerializedOledTableResult> ToOledTableList(Dictionary<string, string> result)
        {
            return result
                .Select(x => new SerializedOledTableResult(0, null, 0, null, null, null, null, x.Value, null) { FileName = x.Key })
                .ToList();
        }

        /// <summary>
        /// The address is the text between the first / and .xml with dali removed. For
        /// dali/dali12.xml this is start 5, length 11-1-4=6, so dali12, then 12. These parsers run
        /// after the loop, so a malformed name throws straight out of the read rather than being
        /// collected.
        /// </summary>
        private static IList<SerializedDaliTableResult> ToDaliTableList(Dictionary<string, string> result)
        {
            return result
                .Select(x => new SerializedDaliTableResult()
                {
                    HashedBussAddress = int.Parse(x.Key.Substring(x.Key.IndexOf('/') + 1, x.Key.IndexOf(".xml") - 1 - x.Key.IndexOf('/')).Replace("dali", "")),
                    SerializedTableAsXml = x.Value
                })
                .ToList();
        }
        /// <summary>
        /// Same parsing with tft removed: tft/tft3.xml gives 3.
        /// </summary>
        private static IList<SerializedTftConfigResult> ToTftTableList(Dictionary<string, string> result)
        {
            return result
                .Select(x => new SerializedTftConfigResult(int.Parse(x.Key.Substring(x.Key.IndexOf('/') + 1, x.Key.IndexOf(".xml") - 1 - x.Key.IndexOf('/')).Replace("tft", "")), x.Value))
                .ToList();
        }

        /// <summary>
        /// Parses through int and back to a string, which drops leading zeros: pentus/pentus07.json
        /// gives the substring pentus07, then 07, then 7.
        /// </summary>
        private static IList<SerializedPentusConfigResult> ToPentusTableList(Dictionary<string, string> result)
        {
            return result
                .Select(x => new SerializedPentusConfigResult(int.Parse(x.Key.Substring(x.Key.IndexOf('/') + 1, x.Key.IndexOf(".json") - 1 - x.Key.IndexOf('/')).Replace("pentus", "")).ToString(), x.Value))
                .ToList();
        }

        /// <summary>
        /// Once the interaction subjects are disposed, the instance cannot be read again, because
        /// ApplyRead's OnNext on them would throw ObjectDisposedException.
        /// </summary>
        public void Dispose()
        {
            _logSubscription.Dispose();
            _logstream.OnCompleted();
            _innerstream.OnCompleted();
            _combinedUserInteractionStream.Dispose();
            _innerUserInteractionStream.Dispose();
            // _next is null if ApplyRead never ran or the provider returned null.
            _next?.Dispose();
        }
    }
}
