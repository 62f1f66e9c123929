/*
 * Loads a project folder into a DoipTable and unpacks exported settings archives into that folder
 * and a shared application-data folder. ReadFiles drives the load: description.ini gives a version
 * number for each part, and each number selects the reader for settings, device table, clock,
 * cards, sensors, licences, users, interfaces, GUI, Opus, voice and OLED data, run in a fixed
 * order on one table. Failures take one of three routes: a message box and a null result,
 * exceptions collected and thrown once the table is finished, or an entry on LogStream.
 * ImportSettings works on its own, using IsInsideFolder and ExtractFile. Both build every path
 * from DirName.
 */
namespace be.cyladex.nbtfile
{
    using be.cyladex.nbtbase.classes;
    using be.cyladex.nbtbase.constants;
    using be.cyladex.nbtbase.doip;
    using be.cyladex.nbtbase.interfaces;
    using be.cyladex.nbtbase.usercontrols;
    using be.cyladex.nbtfile.doip;
    using be.cyladex.nbtfile.doip.interfaces;
    using be.cyladex.nbtfile.interfaces;
    using ICSharpCode.SharpZipLib.Checksum;
    using ICSharpCode.SharpZipLib.Zip;
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using System.Reactive.Subjects;
    using System.Windows.Forms;
    using static be.cyladex.nbtbase.constants.Functions;
    using System = global::System;
    using static be.cyladex.nbtfile.doip.Extensions.DoipTableEx;
    using static be.cyladex.nbtfile.doip.TTSensor;

#pragma warning disable CC0015

    public partial class IniReader : IPassWordRequester, ILogProvider, IDisposable
    {
        #region Logging

        /// <summary>
        /// Replays every entry logged in the last 30 seconds to each new subscriber, so a listener
        /// that subscribes after ReadFiles returns still sees its errors.
        /// </summary>
        private ReplaySubject<LogEntry> _relayLogStream = new ReplaySubject<LogEntry>(TimeSpan.FromSeconds(30));

        public IObservable<LogEntry> LogStream => _relayLogStream;

        #endregion

        /// <summary>
        /// The three resource managers read different resource sets from the same assembly. RsmText
        /// supplies message texts and RsmPro the caption suffix used in every message box below.
        /// </summary>
        private System.Resources.ResourceManager RsmText = new System.Resources.ResourceManager("be.cyladex.resources.Resources.MainForm", typeof(be.cyladex.resources.Resources.ProsoftNames).Assembly);
        private System.Resources.ResourceManager RsmPro = new System.Resources.ResourceManager("be.cyladex.resources.Resources.ProsoftNames", typeof(be.cyladex.resources.Resources.ProsoftNames).Assembly);
        private System.Resources.ResourceManager RsmPic = new System.Resources.ResourceManager("be.cyladex.resources.Resources.Pictures", typeof(be.cyladex.resources.Resources.ProsoftNames).Assembly);

        public event IRDB_Duplicates_Read_Handler IRDB_Duplicates_Read;
        public event OLED_Duplicates_Read_Handler OLED_Duplicates_Read;
        public event GUI_Button_V1_Read_Handler GUI_Button_V1_Read;
        public event be.cyladex.guitable.guitable.GUI_Duplicate_Image_Read_Handler GUI_Duplicate_Image_Read;
        public event Protected_File_Handler Protected_File_Read;

        #region Properties

        /// <summary>
        /// Working folder for every read and extract. Paths are built as DirName plus a backslash
        /// and a name, for example DirName + "\\irdb.ini".
        /// </summary>
        public string DirName { get; set; }
        public string Hash { get; set; }

        #endregion

        // Klassenvariablen

        public bool changedAudioZoneLoad = false;
        public bool mRGB_GUI_RECALL = false;

        private bool mCancelSecureAction = false;

        #region Constructors

        /// <summary>
        /// Only stores the folder. No file is opened until ReadFiles or ImportSettings is called.
        /// </summary>
        public IniReader(string dir)
        {
            DirName = dir;
            Hash = null;
        }

        #endregion

        /// <summary>
        /// Sends each archive entry to a fixed place. Settings.xml goes to the shared folder, the
        /// three irdb names are extracted under import names in DirName and merged into table, and
        /// files under "OLED Icons" or "GUI Icons" are copied out. Any other entry is skipped. Any
        /// exception ends the loop and is swallowed after the stream is closed, so files already
        /// extracted stay on disk and the caller gets no signal.
        /// </summary>
        public void ImportSettings(String filename, DoipTable table)
        {
            ZipInputStream s = null;
            // Ends in a backslash, so entry names are appended directly, for example extracteddir
            // + "Settings.xml".
            String extracteddir = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\CYLADEX\\PROSOFT\\";

            try
            {
                if (System.IO.File.Exists(filename))
                {
                    // One checksum object serves every entry. ExtractFile resets it before each
                    // use.
                    Crc32 crc = new Crc32();
                    s = new ZipInputStream(System.IO.File.OpenRead(filename));

                    ZipEntry theEntry;

                    while ((theEntry = s.GetNextEntry()) != null)
                    {
                        string filenClass = theEntry.Name;
                        // Normalises archive names to backslashes. "OLED Icons/a.png" becomes
                        // "OLED Icons\a.png", while the folder entry "GUI Icons/" becomes "GUI
                        // Icons", has no backslash left, and so matches no branch.
                        filenClass = filenClass.Replace("/", "\\");
                        filenClass = filenClass.TrimEnd('\\');

                        //des file 
                        if (filenClass.Equals("Settings.xml"))
                        {
                            // Overwrites the shared Settings.xml. Nothing is read from it here.
                            ExtractFile(crc, s, theEntry, extracteddir + filenClass, true);
                        }

                        // IRDB file
                        else if (filenClass.Equals("custom3.6.irdb"))
                        {
                            // The irdb data is merged into table only when extraction succeeded.
                            // The three names are compared exactly, so their order in the chain
                            // does not matter.
                            if (ExtractFile(crc, s, theEntry, DirName + "\\import3.6.irdb", true))
                            {
                                ReadIrdb(DirName + "\\import3.6.irdb", table);
                            }
                        }
                        else if (filenClass.Equals("custom3.3.irdb"))
                        {
                            if (ExtractFile(crc, s, theEntry, DirName + "\\import3.3.irdb", true))
                            {
                                ReadIrdb(DirName + "\\import3.3.irdb", table);
                            }
                        }
                        else if (filenClass.Equals("custom.irdb"))
                        {
                            if (ExtractFile(crc, s, theEntry, DirName + "\\import.irdb", true))
                            {
                                ReadIrdb(DirName + "\\import.irdb", table);
                            }
                        }
                        else if (filenClass.Contains("\\"))
                        {
                            // Only entries inside a subfolder reach this point. Folder entries
                            // that still contain a backslash after trimming are skipped by IsFile.
                            if (theEntry.IsFile)
                            {
                                // OLED Icon
                                if (filenClass.StartsWith("OLED Icons"))
                                {
                                    // Skips entries whose resolved path leaves DirName. For
                                    // example, "OLED Icons\..\..\x.png" resolves above the folder
                                    // and is ignored.
                                    if (!IsInsideFolder(DirName + "\\", DirName + "\\" + filenClass))
                                        continue;

                                    // Creates the target subfolder first, because File.Create in
                                    // ExtractFile fails when the folder is missing. File.Create
                                    // truncates an existing file, so an icon of the same name is
                                    // replaced.
                                    FileInfo f = new FileInfo(DirName + "\\" + filenClass);

                                    if (!Directory.Exists(f.DirectoryName))
                                        Directory.CreateDirectory(f.DirectoryName);

                                    ExtractFile(crc, s, theEntry, DirName + "\\" + filenClass, false);
                                }
                                else if (filenClass.StartsWith("GUI Icons"))
                                {
                                    // Uses the same containment check as the OLED branch, but
                                    // against the shared folder.
                                    if (!IsInsideFolder(extracteddir, extracteddir + filenClass))
                                        continue;

                                    // GUI icons already present in the shared folder are kept.
                                    // Only new ones are written.
                                    if (!System.IO.File.Exists(extracteddir + filenClass))
                                    {
                                        FileInfo f = new FileInfo(extracteddir + filenClass);

                                        if (!Directory.Exists(f.DirectoryName))
                                            Directory.CreateDirectory(f.DirectoryName);

                                        ExtractFile(crc, s, theEntry, extracteddir + filenClass, false);
                                    }
                                }
                            }
                        }
                    }

                    // Reached only when the whole archive was read without an exception. The icons
                    // are then read back from DirName, after all of them have been extracted.
                    s.Close();

                    //Oled Badge Icons (need to be after !!! )
                    ReadOledIcons(DirName + "\\OLED Icons", null);
                }
            }
            catch (Exception)
            {
                // The stream is the only resource closed here. A half-written file from the
                // failing entry may remain.
                if (s != null)
                {
                    s.Close();
                }
            }
        }

        /// <summary>
        /// Resolves both paths and compares them by prefix, ignoring case as Windows file names do.
        /// A separator is appended to the root first, so base "data" does not also accept
        /// "data2\x". Paths that use ".." are judged by where they resolve, not by how they are
        /// written.
        /// </summary>
        private static bool IsInsideFolder(string baseFolder, string path)
        {
            string root = Path.GetFullPath(baseFolder);
            if (!root.EndsWith(Path.DirectorySeparatorChar.ToString()))
                root += Path.DirectorySeparatorChar;
            return Path.GetFullPath(path).StartsWith(root, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Writes the current entry of zipstr to filename and returns true only when writing and
        /// ClsGlb.SetFilePermission both complete. Any exception closes the stream and returns
        /// false. The target file is created before the buffer is allocated, so a failure can leave
        /// an empty file behind. A negative entry.Size makes the allocation throw, which also
        /// returns false.
        /// </summary>
        private Boolean ExtractFile(Crc32 crc, ZipInputStream zipstr, ZipEntry entry, String filename, Boolean deleteExisting)
        {
            System.IO.FileStream streamWriter = null;

            try
            {
                // With deleteExisting false an existing file is still truncated by File.Create.
                // The flag only adds an explicit delete first.
                if (deleteExisting && System.IO.File.Exists(filename))
                {
                    System.IO.File.Delete(filename);
                }
                streamWriter = System.IO.File.Create(filename);

                byte[] data = new byte[entry.Size];

                zipstr.Read(data, 0, (int)entry.Size);

                // The checksum object is shared across entries, so Reset keeps earlier entries out
                // of this value.
                crc.Reset();
                crc.Update(data);
                long localCrc = crc.Value;
                long crcInZip = entry.Crc;

                streamWriter.Write(data, 0, data.Length);

                streamWriter.Close();

                // Permissions are applied only after the stream is closed and the file is complete
                // on disk.
                be.cyladex.nbtbase.classes.ClsGlb.SetFilePermission(filename);
            }
            catch (Exception) { if (streamWriter != null) { streamWriter.Close(); } return false; }
            return true;
        }

        #region Methods

        /// <summary>
        /// Returns the table built from DirName, or null after a message box. With import set, only
        /// the settings are read. Otherwise each part is read in a fixed order, because later steps
        /// look up devices made by earlier ones. Errors gathered in settingsReadingException are
        /// thrown only after GConvertor.RecalTable has run, and an AggregateNbtParserException from
        /// the OLED step is rethrown at once. Any other exception is logged and reading stops at
        /// that point, but the table is still recalculated and returned.
        /// </summary>
        public DoipTable ReadFiles
        (
            Boolean import,
            ICoolingSystemTypeService coolingSystemTypes,
            IHeatingSystemTypeService heatingSystemTypes,
            IVentingSystemTypeService ventingSystemTypeServices,
            IDryingSystemTypeService dryingSystemTypeServices,
            IDeserializerProviderT<OpusTable.OpusTable, FileInfo, FileInfo> opusDeserializerProvider = null,
            IDeserializerProviderT<VoiceTable.VoiceTable, FileInfo, FileInfo> voiceDeserializerProvider = null

        )
        {
            // A static value on AURUS_4_TEMP_Interface is reset to 8 on every call, before any
            // file is parsed.
            AURUS_4_TEMP_Interface.IndexForHomeButton = 8;

            //set static registry for each version
            CreatededFunctionSets.Clear();

            // Versie van binaire files
            Int32 fileVersion = 1;
            // These defaults apply when description.ini has no line for a part. With licVersion,
            // userVersion and interfaceVsersion at 0, those parts are skipped or read in their
            // oldest form.
            Int32 settingsVersion = 1;
            Int32 clockVersion = 1;
            Int32 cardVersion = 1;
            Int32 sensorVersion = 1;
            Int32 guiVersion = 1;
            Int32 licVersion = 0;
            Int32 oledVersion = 1;
            Int32 userVersion = 0;
            // opusVersion has no key in the parsing loop below, so it always stays 1.
            Int32 opusVersion = 1;
            Int32 interfaceVsersion = 0;

            // Item2 holds one tuple per room: the room, its audio-zone address hash and the
            // address hashes of its sensors. They are linked only after the device table exists.
            Tuple<DoipTable, IList<Tuple<TTRoom, Int32, Int32[]>>> settingsTuple = null;
            DoipTable returnTable = null;

            // Collects parse errors that do not stop the load. They are thrown after the table is
            // finished.
            AggregateException settingsReadingException = null;

            try
            {
                // Open file

                StreamReader settingsStream = new StreamReader(DirName + "\\description.ini", System.Text.Encoding.Unicode);

                // Check versie van ESF file
                if (!settingsStream.ReadLine().Equals("TTDES"))
                {
                    // A file that does not open with exactly "TTDES" is rejected with a message
                    // and a null result. A missing file throws instead and ends in the outer
                    // catch.
                    MessageBox.Show(RsmText.GetString(""));
                    return null;
                }

                // The first line is consumed by the check above, so found needs a second line
                // whose first field is TTDES. Example lines "TTDES", "TTDES;1", "table;5",
                // "clock;2" give found true, fileVersion 5 and clockVersion 2, and leave all other
                // versions at their defaults.
                Boolean found = false;
                while (!settingsStream.EndOfStream)
                {
                    // Unknown keys are ignored. A known key without a ";" value, or with a
                    // non-numeric one, throws, and the outer catch logs it and skips all later
                    // steps.
                    string[] textregel = settingsStream.ReadLine().Split(';');

                    // Doip header
                    if (textregel[0].Equals("TTDES"))
                    {
                        found = true;
                    }

                    // IRDB
                    else if (textregel[0].Equals("table"))
                        fileVersion = Int32.Parse(textregel[1]);

                    // Settings
                    else if (textregel[0].Equals("settings"))
                        settingsVersion = Int32.Parse(textregel[1]);

                    // Clock
                    else if (textregel[0].Equals("clock"))
                        clockVersion = Int32.Parse(textregel[1]);

                    // Card
                    else if (textregel[0].Equals("cards"))
                        cardVersion = Int32.Parse(textregel[1]);

                    // Sensor
                    else if (textregel[0].Equals("sens"))
                        sensorVersion = Int32.Parse(textregel[1]);

                    // GUI
                    else if (textregel[0].Equals("gui"))
                        guiVersion = Int32.Parse(textregel[1]);

                    // Lic
                    else if (textregel[0].Equals("lic"))
                        licVersion = Int32.Parse(textregel[1]);

                    // OLED
                    else if (textregel[0].Equals("oled"))
                        oledVersion = Int32.Parse(textregel[1]);

                    // User files
                    else if (textregel[0].Equals("user"))
                        userVersion = Int32.Parse(textregel[1]);

                    // Interface settings
                    else if (textregel[0].Equals("interface"))
                        interfaceVsersion = Int32.Parse(textregel[1]);
                }

                settingsStream.Close();

                if (!found)
                {
                    MessageBox.Show(RsmText.GetString("msbText33"), "CYLADEX " + RsmPro.GetString("Domotic_System"));
                    return null;
                }

                // Only settings version 1 is supported. Any other value shows the
                // unsupported-version message and returns null.
                if (settingsVersion == 1)
                {
                    settingsTuple = ReadSettingsV1();
                    returnTable = settingsTuple.Item1;
                }
                else
                {
                    MessageBox.Show(RsmText.GetString("msbText28").Replace("\\n", "\n"), "CYLADEX " + RsmPro.GetString("Domotic_System"));
                    return null;
                }

                // The intermediate settings.ini is deleted before the result is checked, so it is
                // gone even when reading failed.
                System.IO.File.Delete(DirName + "\\settings.ini");

                if (returnTable == null)
                {
                    MessageBox.Show(RsmText.GetString("msbText29"), "CYLADEX " + RsmPro.GetString("Domotic_System"));
                    return null;
                }

                // The import path stops here. It reads no irdb, device, clock or GUI files and
                // skips GConvertor.RecalTable.
                if (import)
                {
                    return returnTable;
                }

                // The irdb data is merged into the settings table, then its file is removed.
                ReadIrdb(DirName + "\\irdb.ini", returnTable);

                System.IO.File.Delete(DirName + "\\irdb.ini");
                // Twee inwendige try - catch constructies om toch zoveel mogelijk files in te lezen
                try
                {
                    // Only device-file version 5 is read, by ReadFileV3. Any other version throws.
                    if (fileVersion == 5)
                    {
                        returnTable = ReadFileV3(returnTable, coolingSystemTypes, heatingSystemTypes, ventingSystemTypeServices, dryingSystemTypeServices);
                    }
                    else
                    {
                        throw new be.cyladex.nbtfile.exceptions.UnSupportedVersionException("File", fileVersion, "Unable to part doip file ");
                    }

                    if (returnTable == null)
                    {
                        MessageBox.Show(RsmText.GetString("msbText30"), "CYLADEX " + RsmPro.GetString("Domotic_System"));
                        return null;
                    }
                }
                catch (exceptions.AggregateNbtParserException e)
                {
                    returnTable = e.DoipTable;
                    settingsReadingException = e;
                }
                catch (AggregateException e)
                {
                    settingsReadingException = e;
                }

                //Setup roomreferences after coolingsystems have been created
                if (settingsTuple != null)
                {
                    // Each room's hash code is added to the audio zone at its address and to each
                    // of its sensors. Addresses with no matching device are skipped. The per-room
                    // catch lets one bad room fail without stopping the others.
                    foreach (var tuple in settingsTuple.Item2)
                    {
                        try
                        {
                            TTAdres roomAddress = new TTAdres(tuple.Item2);

                            TTAudioZone audioZone = returnTable.GetDevice<TTAudioZone>(roomAddress, false);

                            if (audioZone != null)
                            {
                                audioZone.Room.Add(tuple.Item1.GetHashCode());
                            }

                            foreach (Int32 item in tuple.Item3)
                            {
                                TTAdres sensAdress = new TTAdres(item);
                                TTSensor sens = returnTable.GetDevice<TTSensor>(sensAdress, false);

                                if (sens != null)
                                {
                                    sens.Room.Add(tuple.Item1.GetHashCode());
                                }
                            }
                        }
                        catch (Exception) { }
                    }
                }

                // Clock
                if (clockVersion == 1)
                {
                    // Clock versions 1 and 2 have their own readers. Any other version aborts with
                    // a null result.
                    returnTable = ReadClockV1(returnTable);
                }
                else if (clockVersion == 2)
                {
                    returnTable = ReadClockV2(returnTable);
                }
                else
                {
                    MessageBox.Show(RsmText.GetString("msbText28").Replace("\\n", "\n"), "CYLADEX " + RsmPro.GetString("Domotic_System"));
                    return null;
                }

                // Unlike the other checks, this one shows its message without returning, so the
                // card step runs next.
                if (returnTable == null)
                {
                    MessageBox.Show(RsmText.GetString("msbText31"), "CYLADEX " + RsmPro.GetString("Domotic_System"));
                }

                // Card versions 1 to 3 are supported. Each reader returns the table it was given,
                // or null on failure.
                if (cardVersion == 1)
                {
                    returnTable = ReadCardV1(returnTable);
                }
                else if (cardVersion == 2)
                {
                    returnTable = ReadCardV2(returnTable);
                }
                else if (cardVersion == 3)
                {
                    returnTable = ReadCardV3(returnTable);
                }
                else
                {
                    MessageBox.Show(RsmText.GetString("msbText28").Replace("\\n", "\n"), "CYLADEX " + RsmPro.GetString("Domotic_System"));
                    return null;
                }

                if (returnTable == null)
                {
                    MessageBox.Show(RsmText.GetString("msbText39"), "CYLADEX " + RsmPro.GetString("Domotic_System"));
                    return null;
                }

                // Sensors
                if (sensorVersion == 1)
                {
                    // Sensor versions 1 and 2 are supported. Any other version aborts with a null
                    // result.
                    returnTable = ReadSensV1(returnTable);
                }
                else if (sensorVersion == 2)
                {
                    returnTable = ReadSensV2(returnTable);
                }
                else
                {
                    MessageBox.Show(RsmText.GetString("msbText28").Replace("\\n", "\n"), "CYLADEX " + RsmPro.GetString("Domotic_System"));
                    return null;
                }

                if (returnTable == null)
                {
                    MessageBox.Show(RsmText.GetString("msbText34"), "CYLADEX " + RsmPro.GetString("Domotic_System"));
                    return null;
                }

                // LIC systeem
                if (licVersion == 0)
                { }
                else if (licVersion == 1)
                {
                    ReadLicV(returnTable);
                }
                else
                {
                    MessageBox.Show(RsmText.GetString("msbText28").Replace("\\n", "\n"), "CYLADEX " + RsmPro.GetString("Domotic_System"));
                }

                // Check
                if (returnTable == null)
                {
                    MessageBox.Show(RsmText.GetString("msbText35"), "CYLADEX " + RsmPro.GetString("Domotic_System"));
                    return null;
                }

                // A failing user file does not stop the load. Its exception is merged into
                // settingsReadingException.
                try
                {
                    if (userVersion == 0) { }
                    else if (userVersion == 1 || userVersion == 2)
                    {
                        ReadUserFile(returnTable, userVersion);
                    }
                    else
                    {
                        MessageBox.Show(RsmText.GetString("msbText28").Replace("\\n", "\n"), "CYLADEX " + RsmPro.GetString("Domotic_System"));
                    }
                }
                catch (Exception e)
                {
                    if (settingsReadingException == null)
                    {
                        // With no earlier error, a new aggregate holds just this exception.
                        settingsReadingException = new AggregateException("Failed to parse user table", e);
                    }
                    else
                    {
                        // The aggregate is rebuilt with the same message and one more inner
                        // exception. For example, an aggregate with two inner exceptions becomes
                        // one with three.
                        var innerExceptions = settingsReadingException.InnerExceptions.ToList();
                        innerExceptions.Add(e);

                        settingsReadingException = new AggregateException(settingsReadingException.Message, innerExceptions);
                    }
                }

                // interface settings
                if (interfaceVsersion == 0)
                {
                    foreach (String file in Directory.GetFiles(DirName))
                    {
                        FileInfo fi = new FileInfo(file);

                        if (fi.Name.StartsWith("screen") && fi.Extension.Contains("xml"))
                        {
                            Int32 hashAdres = Int32.Parse(fi.Name.Substring(6, fi.Name.IndexOf('.') - 6));

                            ReadInterfaceData(returnTable, hashAdres, file);
                        }
                    }

                    foreach (String file in System.IO.Directory.GetFiles(DirName))
                    {
                        FileInfo fi = new FileInfo(file);
                        // For these files the hash starts one character after the eight-character
                        // prefix and runs to the first dot. For example, "TDS13620-4711.ini" gives
                        // 4711.
                        if (fi.Name.StartsWith("TDS13620") && fi.Extension.Contains("ini"))
                        {
                            String[] interfaceNummerArray = fi.Name.Split('.');

                            int hashAdres = Int32.Parse(interfaceNummerArray[0].Substring(9));

                            ReadInterfaceData(returnTable, hashAdres, file);

                        }
                    }
                }
                else if (interfaceVsersion == 1)
                {
                    foreach (String file in Directory.GetFiles(DirName))
                    {
                        FileInfo fi = new FileInfo(file);

                        if (fi.Extension.Equals(".xml"))
                        {
                            Int32 hashAdres = Int32.Parse(fi.Name.Substring(9, fi.Name.IndexOf('.') - 9));

                            ReadInterfaceData(returnTable, hashAdres, file);
                        }
                    }
                }

                // Mitsubishi speed
                if (opusVersion == 1)
                {
                    // Because opusVersion is never read from the file, this branch always runs.
                    returnTable = ReadMitsubishiSpeed(returnTable);
                }
                else
                {
                    MessageBox.Show(RsmText.GetString("msbText28").Replace("\\n", "\n"), "CYLADEX " + RsmPro.GetString("Domotic_System"));
                }

                // GUI settingsfile

                String[] dirs = Directory.GetDirectories(DirName);

                // Every subfolder whose name starts with "GUI" is read in the order
                // Directory.GetDirectories returns. The first null result aborts the load.
                if (guiVersion == 1)
                {
                    for (int i = 0; i < dirs.Length; ++i)
                    {
                        DirectoryInfo di = new DirectoryInfo(dirs[i]);

                        if (di.Name.StartsWith("GUI"))
                        {
                            returnTable = ReadGuiV1(returnTable, di);

                            if (returnTable == null)
                            {
                                MessageBox.Show(RsmText.GetString("msbText37"), "CYLADEX " + RsmPro.GetString("Domotic_System"));
                                return null;
                            }
                        }
                    }
                }
                else if (guiVersion == 2)
                {
                    for (int i = 0; i < dirs.Length; ++i)
                    {
                        DirectoryInfo di = new DirectoryInfo(dirs[i]);

                        if (di.Name.StartsWith("GUI"))
                        {
                            returnTable = ReadGuiV2(returnTable, di);

                            if (returnTable == null)
                            {
                                MessageBox.Show(RsmText.GetString("msbText37"), "CYLADEX " + RsmPro.GetString("Domotic_System"));
                                return null;
                            }
                        }
                    }
                }
                else
                {
                    MessageBox.Show(RsmText.GetString("msbText28").Replace("\\n", "\n"), "CYLADEX " + RsmPro.GetString("Domotic_System"));
                    return null;
                }

                // Opus configurations
                if (System.IO.Directory.Exists(DirName + "\\OPUS"))
                {
                    var opusConfigurationFolders = System.IO.Directory.GetDirectories(DirName + "\\OPUS");

                    foreach (var opusConfigurationFolder in opusConfigurationFolders.ToArray())
                    {
                        try
                        {
                            var dir = new DirectoryInfo(opusConfigurationFolder);

                            var folderNameParts = dir.Name;

                            var centralUnit = Byte.Parse(folderNameParts.Substring(0, 2));
                            var busNumber = Byte.Parse(folderNameParts.Substring(2, 2));
                            var address = Byte.Parse(folderNameParts.Substring(4, 2));

                            // Sorting on "is not a zip" puts .zip files first, because false sorts
                            // before true. If there is no zip, the first other file is used.
                            var fileInfo = dir.GetFiles().OrderBy(x => x.Extension.ToUpper() != ".ZIP").FirstOrDefault();

                            if (fileInfo == null)
                            {
                                continue;
                            }

                            var table = opusDeserializerProvider.GetTableDeserializer(fileInfo).GetTable(fileInfo);

                            OpusInterface<OpusTable.OpusTable> configuration = returnTable.InputInterfaces.Values.ToList()
                                    .OfType<OpusInterface<OpusTable.OpusTable>>()
                                    .Where(x => x.BusAddress.CentralUnit == centralUnit && x.BusAddress.Autobus == busNumber && x.BusAddress.AutobusAddress == address)
                                    .FirstOrDefault();

                            // A table with no OpusInterface at the same bus address is dropped.
                            if (configuration == null)
                            {
                                continue;
                            }

                            configuration.Table = table;

                        }
                        catch (Exception e)
                        {
                            _relayLogStream.OnNext(new LogEntry(Origin.File, nameof(ReadFiles), this.GetType().Name, $"Failed to open file", e.StackTrace, LogLevel.Error));
                        }
                    }
                }

                // Voice configurations
                try
                {
                    // The voice folders share one try, so the first failure stops all remaining
                    // voice folders. The Opus loop, by contrast, catches each folder separately.
                    if (System.IO.Directory.Exists(DirName + "\\VOICE"))
                    {
                        var VoiceConfigurationFolders = System.IO.Directory.GetDirectories(DirName + "\\VOICE");

                        foreach (var voiceConfigurationFolder in VoiceConfigurationFolders.ToArray())
                        {
                            var dir = new DirectoryInfo(voiceConfigurationFolder);

                            var fileInfo = dir.GetFiles().FirstOrDefault();

                            if (fileInfo != null)
                            {
                                // The part of the first file's name before the first dot must
                                // equal the voice interface's ConfigurationName.
                                string opusConfigName = fileInfo.Name.Split('.').First();
                                var configuration = returnTable.InputInterfaces.Values.ToList()
                                        .OfType<VoiceInterface<VoiceTable.VoiceTable>>()
                                        .Where(x => x.ConfigurationName == opusConfigName)
                                        .FirstOrDefault();

                                if (configuration != null)
                                {

                                    configuration.Table = voiceDeserializerProvider.GetTableDeserializer(fileInfo).GetTable(fileInfo);
                                }
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    _relayLogStream.OnNext(new LogEntry(Origin.File, nameof(ReadFiles), this.GetType().Name, $"Failed to open file", e.StackTrace, LogLevel.Error));
                }

                // OLED
                if (oledVersion == 1)
                {
                    var aurusFilenames = new List<Exception>();

                    foreach (var file in System.IO.Directory.GetFiles(DirName))
                    {
                        FileInfo fi = new FileInfo(file);

                        if (fi.Name.StartsWith("aurus"))
                        {
                            try
                            {
                                ReadOLEDV1(returnTable, fi.FullName);
                            }
                            catch (Exception e)
                            {
                                aurusFilenames.Add(e);
                            }

                        }
                    }

                    // The collected failures are thrown with the table. The catch below rethrows
                    // them, so the icons, CheckTable, GConvertor.RecalTable and any earlier
                    // settingsReadingException are skipped.
                    if (aurusFilenames.Count > 0)
                    {
                        throw new exceptions.AggregateNbtParserException(returnTable, aurusFilenames);
                    }
                }
                else
                {
                    MessageBox.Show(RsmText.GetString("msbText28").Replace("\\n", "\n"), "CYLADEX " + RsmPro.GetString("Domotic_System"));
                    return null;
                }

                //Oled Badge Icons
                ReadOledIcons(DirName + "\\OLED Icons", returnTable);

                // Runs last, after all interfaces and sensors exist, because it links sensors to
                // fan-coil functions.
                CheckTable(returnTable);

            }
            catch (be.cyladex.nbtfile.exceptions.AggregateNbtParserException)
            {
                // Rethrown unchanged so the caller receives the partly read table inside the
                // exception.
                throw;
            }
            catch (Exception e)
            {
                // Other failures are only logged, with the stack trace and not the message.
                // Execution falls through to the recalculation with whatever returnTable holds.
                _relayLogStream.OnNext(new LogEntry(Origin.File, nameof(ReadFiles), this.GetType().Name, $"Failed to open file", e.StackTrace, LogLevel.Error));
            }

            try
            {
                // Applies to every path that reaches here, including after a logged failure. If it
                // throws, the result is null and settingsReadingException is never thrown.
                returnTable = GConvertor.RecalTable(returnTable);
            }
            catch (Exception e)
            {
                _relayLogStream.OnNext(new LogEntry(Origin.File, nameof(ReadFiles), this.GetType().Name, $"Failed to open file", e.StackTrace, LogLevel.Error));
                return null;
            }

            // When errors were collected, the caller gets them instead of the finished table.
            if (settingsReadingException != null)
            {
                throw settingsReadingException;
            }

            return returnTable;
        }

        #region SENS

        /// <summary>
        /// Aanvullen sensoren met fancoil waardes
        /// </summary>
        /// <param name="table"></param>
        private void CheckTable(DoipTable table)
        {
            // Each input interface first checks its display information against the table. Then
            // each sensor whose heating method is FAN_COIL gets heating fan-coil data (index 0);
            // otherwise, when its cooling method is FAN_COIL, it gets cooling data (index 1). A
            // sensor set to FAN_COIL for both gets only the heating data.
            foreach (var interfaceV2 in table.InputInterfaces.Values)
            {
                interfaceV2.CheckDisplayInfo(table);
            }

            foreach (var sensor in table.GetFunctionList<TTSensor>(SENSOR).Select(x => x.Value))
            {
                if (sensor.HeatingControlMethode == FAN_COIL)
                {
                   
                    UpdateFanCoilSettingsToSensor(0, sensor, table);
                }
                else if (sensor.CoolingControlMethode == FAN_COIL)
                {
                    UpdateFanCoilSettingsToSensor(1, sensor, table);
                }
            }


        }
        /// <summary>
        /// Index 0 uses the load of HeatingOutput1, and any other index uses CoolingOutput1. That
        /// load is the key into table.FanCoilFncs, and the sensor receives both the load and the
        /// function found. Any exception from the lookup or the update is ignored, so the sensor
        /// keeps its previous fan-coil settings.
        /// </summary>
        private void UpdateFanCoilSettingsToSensor(int index, TTSensor sens, DoipTable table)
        {
            if (index == 0)
            {
                try
                {
                    //Update heating on sensor
                    var fcFunc = table.FanCoilFncs[sens.HeatingOutput1.Load];
                    sens.SetFanCoilLd(index, sens.HeatingOutput1.Load, fcFunc);
                }
                catch (Exception)
                {
                }
            }
            else
            {
                try
                {
                    //Update cooling on sensor
                    var fcFunc = table.FanCoilFncs[sens.CoolingOutput1.Load];
                    sens.SetFanCoilLd(index, sens.CoolingOutput1.Load, fcFunc);
                }
                catch (Exception)
                {
                }
            }


        }
        #endregion
        /// <summary>
        /// Decodes the hash into a bus address and hands the file to the interface at that address.
        /// Autobus addresses above 100 are searched among output interfaces, so 101 is an output
        /// and 100 an input. When no interface matches, or its reader throws, a message names the
        /// address, including the central unit when there is more than one.
        /// </summary>
        private void ReadInterfaceData(DoipTable tabel, Int32 adresHash, String filename)
        {
            BusAdres adr = new BusAdres(adresHash);
            try
            {
                if (adr.AutobusAddress > 100)
                {
                    tabel.OutputInterfaces.Values.First(x => x.BusAddress.Equals(adr)).ReadInterfaceData(filename);
                }
                else
                {
                    tabel.InputInterfaces.Values.First(x => x.BusAddress.Equals(adr)).ReadInterfaceData(filename);
                }
            }
            catch (Exception)
            {
                TTMessageBox.Show("Found interface data for not existing interface, ardres: " + adr.ToString(tabel.Centrales.Count > 1));
            }
        }

        #endregion
    }
#pragma warning restore CC0015
}
