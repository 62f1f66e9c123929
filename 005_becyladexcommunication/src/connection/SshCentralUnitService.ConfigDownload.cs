/*
 * Fetches configuration files and a few identity values from a central unit over SSH and SCP.
 * GetConfigFilesFromCentral picks a retrieval routine by project part type. Each routine finds the
 * configurations on the unit, with an ls over SSH or a helper that returns file paths, downloads
 * every file into memory, and returns one inner list of name and content pairs per configuration.
 * Opus, voice and GUI configurations also carry additional files; these are fetched as tar
 * archives streamed over SSH, with SCP downloads of one file at a time as the fallback. Clients
 * come from SshClientProvider and ScpClientProvider, progress and failures go to _logStream as log
 * entries, and every path put into a shell command here is wrapped by QuoteForShell.
 */
using Renci.SshNet;
using Renci.SshNet.Common;
using System.Collections.Generic;
using System;
using System.ComponentModel;
using be.cyladex.nbtbase.interfaces;
using System.Reactive.Subjects;
using be.cyladex.nbtbase.classes;
using be.cyladex.communication.Interfaces.Projectparts;
using be.cyladex.communication.Interfaces;
using System.Linq;
using System.IO;
using System.Threading.Tasks;
using System.Collections;
using System.IO.Compression;
using ICSharpCode.SharpZipLib.Tar;
using System.Text;
using be.cyladex.communication.Exceptions;

namespace be.cyladex.communication.connection
{
    public partial class SshCentralUnitService : IcentralUnitSshService, ICentralUnitService, ILogProvider, IDisposable, INotifyPropertyChanged
    {
        /// <summary>
        /// Lists the clock table folder with ls and returns each non-empty output line. The folder
        /// path is single-quoted, so spaces or quotes in it stay one argument. Only standard output
        /// is read, so if ls fails the result is an empty array.
        /// </summary>
        private string[] GetClockTableFilesConfiguratons(IDictionary<DoipProjectPartType, string> projectParts)
        {
            var sshClient = SshClientProvider();
            var findCmd = sshClient.CreateCommand($"ls {QuoteForShell(projectParts[DoipProjectPartType.ClockTableConfig])}");
            findCmd.Execute();
            return findCmd.Result.Split("\n".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
        }

        /// <summary>
        /// Dispatches on projectType and returns that routine's result unchanged; projectParts maps
        /// each part type to its home path on the unit. Opus, voice and GUI configurations share
        /// one routine. Any type not handled below throws NotImplementedException. In the result,
        /// each inner list holds the files of one configuration as name and content pairs.
        /// </summary>
        public List<List<Tuple<string, byte[]>>> GetConfigFilesFromCentral(DoipProjectPartType projectType, IDictionary<DoipProjectPartType, string> projectParts, IDictionary<DoipProjectPartType, string> configurationNames)
        {
            if (projectType == DoipProjectPartType.OledInterface)
            {
                return GetOledInterfaceFilesFromCentral(projectParts);
            }
            if (projectType == DoipProjectPartType.ClockTableConfig)
            {
                return GetClockTableFilesFromCentral(projectParts);
            }
            if (projectType == DoipProjectPartType.OpusConfig)
            {
                return GetInterfaceFilesFromCentral(projectParts, DoipProjectPartType.OpusConfig, configurationNames);
            }
            if (projectType == DoipProjectPartType.VoiceConfig)
            {
                return GetInterfaceFilesFromCentral(projectParts, DoipProjectPartType.VoiceConfig, configurationNames);
            }
            if (projectType == DoipProjectPartType.DaliInterface)
            {
                return GetDaliInterfaceFilesFromCentral(projectParts, configurationNames);
            }
            if (projectType == DoipProjectPartType.GuiConfig)
            {
                return GetInterfaceFilesFromCentral(projectParts, DoipProjectPartType.GuiConfig, configurationNames);
            }
            if (projectType == DoipProjectPartType.CoolmasterConfig)
            {
                return GetCoolmasterConfigsFromCentral(projectParts, configurationNames);
            }
            if (projectType == DoipProjectPartType.CPConfig)
            {
                return GetCPConfigsFromCentral(projectParts, configurationNames);
            }
            if (projectType == DoipProjectPartType.TftInterface)
            {
                return GetTftConfigsFromCentral(projectParts, configurationNames);
            }
            if (projectType == DoipProjectPartType.PentusInterface)
            {
                return GetPentusConfigsFromCentral(projectParts, configurationNames);
            }
            if (projectType == DoipProjectPartType.OledIconLibrary)
            {
                return GetOledIconLibraryFilesFromCentral(projectParts);
            }
            throw new NotImplementedException("Rertieval of project file for " + projectType.ToString() + " is not implemented");
        }

        /// <summary>
        /// Lists &lt;home&gt;/library and downloads every entry as its own one-file configuration
        /// named after the entry. When nothing is listed it returns an empty list instead of
        /// throwing. The SSH client is used only for the ls.
        /// </summary>
        private List<List<Tuple<string, byte[]>>> GetOledIconLibraryFilesFromCentral(IDictionary<DoipProjectPartType, string> projectParts)
        {
            var scpClient = ScpClientProvider();
            var sshClient = SshClientProvider();
            var homePath = $"{projectParts[DoipProjectPartType.OledIconLibrary]}/library";
            List<List<Tuple<string, byte[]>>> fileLists = new List<List<Tuple<string, byte[]>>>();
            var findCmd = sshClient.CreateCommand($"ls {QuoteForShell(homePath)}");
            findCmd.Execute();
            foreach (var configFolder in findCmd.Result.Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries))
            {
                var files = new List<Tuple<string, byte[]>>();
                using (MemoryStream ms = new MemoryStream())
                {
                    scpClient.Download($"{homePath}/{configFolder}", ms);
                    files.Add(new Tuple<string, byte[]>(configFolder, ms.ToArray()));
                }
                fileLists.Add(files);
            }
            return fileLists;
        }

        /// <summary>
        /// Each configuration folder is expected to hold a file named after the folder, e.g. folder
        /// oled1 gives &lt;home&gt;/oled1/oled1.cfg. The returned pair is named with the folder
        /// name, not the full path. Throws when no folders are found.
        /// </summary>
        private List<List<Tuple<string, byte[]>>> GetOledInterfaceFilesFromCentral(IDictionary<DoipProjectPartType, string> projectParts)
        {
            var scpClient = ScpClientProvider();
            var homePath = projectParts[DoipProjectPartType.OledInterface];
            List<List<Tuple<string, byte[]>>> fileLists = new List<List<Tuple<string, byte[]>>>();
            var configFolders = GetOledInterfaceConfiguratons(projectParts);
            if (configFolders.Length == 0)
            {
                throw new Exception("No oled interfaces found");
            }
            foreach (var configFolder in configFolders)
            {
                var files = new List<Tuple<string, byte[]>>();
                using (MemoryStream ms = new MemoryStream())
                {
                    scpClient.Download($"{homePath}/{configFolder}/{configFolder}.cfg", ms);
                    files.Add(new Tuple<string, byte[]>(configFolder, ms.ToArray()));
                }
                fileLists.Add(files);
            }
            return fileLists;
        }

        /// <summary>
        /// Downloads each path returned by GetTftConfigurations as one single-file configuration,
        /// keyed by that full path, and throws when the list is empty. A failed download propagates
        /// out, so no partial result is returned.
        /// </summary>
        private List<List<Tuple<string, byte[]>>> GetTftConfigsFromCentral(IDictionary<DoipProjectPartType, string> projectParts, IDictionary<DoipProjectPartType, string> configurationNames)
        {
            var scpClient = ScpClientProvider();
            var homePath = projectParts[DoipProjectPartType.TftInterface];
            List<List<Tuple<string, byte[]>>> fileLists = new List<List<Tuple<string, byte[]>>>();
            var configFiles = GetTftConfigurations(homePath, projectParts, configurationNames);
            if (configFiles.Length == 0)
            {
                throw new Exception("No tft interfaces found");
            }
            foreach (var configFile in configFiles)
            {
                var files = new List<Tuple<string, byte[]>>();
                using (MemoryStream ms = new MemoryStream())
                {
                    scpClient.Download($"{configFile}", ms);
                    files.Add(new Tuple<string, byte[]>(configFile, ms.ToArray()));
                }
                fileLists.Add(files);
            }
            return fileLists;
        }

        /// <summary>
        /// Same flow as the TFT routine. Configurations are listed by GetTftConfigurations with the
        /// Pentus home path, each file becomes its own single-file configuration, and an empty list
        /// throws.
        /// </summary>
        private List<List<Tuple<string, byte[]>>> GetPentusConfigsFromCentral(IDictionary<DoipProjectPartType, string> projectParts, IDictionary<DoipProjectPartType, string> configurationNames)
        {
            var scpClient = ScpClientProvider();
            var homePath = projectParts[DoipProjectPartType.PentusInterface];
            List<List<Tuple<string, byte[]>>> fileLists = new List<List<Tuple<string, byte[]>>>();
            var configFiles = GetTftConfigurations(homePath, projectParts, configurationNames);
            if (configFiles.Length == 0)
            {
                throw new Exception("No pentus interfaces found");
            }
            foreach (var configFile in configFiles)
            {
                var files = new List<Tuple<string, byte[]>>();
                using (MemoryStream ms = new MemoryStream())
                {
                    scpClient.Download($"{configFile}", ms);
                    files.Add(new Tuple<string, byte[]>(configFile, ms.ToArray()));
                }
                fileLists.Add(files);
            }
            return fileLists;
        }

        /// <summary>
        /// Each path from GetCPConfigurations is downloaded as a single-file configuration keyed by
        /// its full path. There is no check for an empty list here, so zero configurations yields
        /// an empty result.
        /// </summary>
        private List<List<Tuple<string, byte[]>>> GetCPConfigsFromCentral(IDictionary<DoipProjectPartType, string> projectParts, IDictionary<DoipProjectPartType, string> configurationNames)
        {
            var scpClient = ScpClientProvider();
            var homePath = projectParts[DoipProjectPartType.CPConfig];
            List<List<Tuple<string, byte[]>>> fileLists = new List<List<Tuple<string, byte[]>>>();
            var configFiles = GetCPConfigurations(homePath, configurationNames);
            foreach (var configFile in configFiles)
            {
                var files = new List<Tuple<string, byte[]>>();
                using (MemoryStream ms = new MemoryStream())
                {
                    scpClient.Download($"{configFile}", ms);
                    files.Add(new Tuple<string, byte[]>(configFile, ms.ToArray()));
                }
                fileLists.Add(files);
            }
            return fileLists;
        }

        /// <summary>
        /// Same as the CP routine, with paths from GetCoolmasterConfigurations. An empty listing
        /// also yields an empty result instead of an exception.
        /// </summary>
        private List<List<Tuple<string, byte[]>>> GetCoolmasterConfigsFromCentral(IDictionary<DoipProjectPartType, string> projectParts, IDictionary<DoipProjectPartType, string> configurationNames)
        {
            var scpClient = ScpClientProvider();
            var homePath = projectParts[DoipProjectPartType.CoolmasterConfig];
            List<List<Tuple<string, byte[]>>> fileLists = new List<List<Tuple<string, byte[]>>>();
            var configFiles = GetCoolmasterConfigurations(homePath, configurationNames);
            foreach (var configFile in configFiles)
            {
                var files = new List<Tuple<string, byte[]>>();
                using (MemoryStream ms = new MemoryStream())
                {
                    scpClient.Download($"{configFile}", ms);
                    files.Add(new Tuple<string, byte[]>(configFile, ms.ToArray()));
                }
                fileLists.Add(files);
            }
            return fileLists;
        }

        /// <summary>
        /// Downloads each path from GetDaliInterfaceConfiguratons as a single-file configuration
        /// keyed by its full path, and throws when there are none.
        /// </summary>
        private List<List<Tuple<string, byte[]>>> GetDaliInterfaceFilesFromCentral(IDictionary<DoipProjectPartType, string> projectParts, IDictionary<DoipProjectPartType, string> configurationNames)
        {
            var scpClient = ScpClientProvider();
            List<List<Tuple<string, byte[]>>> fileLists = new List<List<Tuple<string, byte[]>>>();
            var configFiles = GetDaliInterfaceConfiguratons(projectParts, configurationNames);
            if (configFiles.Length == 0)
            {
                throw new Exception("No dali interfaces found");
            }
            foreach (var configFile in configFiles)
            {
                var files = new List<Tuple<string, byte[]>>();
                using (MemoryStream ms = new MemoryStream())
                {
                    scpClient.Download($"{configFile}", ms);
                    files.Add(new Tuple<string, byte[]>(configFile, ms.ToArray()));
                }
                fileLists.Add(files);
            }
            return fileLists;
        }

        /// <summary>
        /// Handles configurations that bring extra files. Each string from
        /// GetIpInterfaceConfiguratons describes one configuration: its first path is the main file
        /// and the rest are additional files. A failed main file is logged and skipped. After all
        /// entries are tried, any such failures raise PartialConfigurationDownloadException, which
        /// carries the lists that did succeed and the failed paths. Failures of additional files
        /// never count as failed configurations; they are only logged.
        /// </summary>
        private List<List<Tuple<string, byte[]>>> GetInterfaceFilesFromCentral(IDictionary<DoipProjectPartType, string> projectParts, DoipProjectPartType projectType, IDictionary<DoipProjectPartType, string> configurationNames)
        {
            var scpClient = ScpClientProvider();
            List<List<Tuple<string, byte[]>>> fileLists = new List<List<Tuple<string, byte[]>>>();
            var configFiles = GetIpInterfaceConfiguratons(projectType, projectParts[projectType], configurationNames);
            if (configFiles.Length == 0)
            {
                throw new NoConfigurationsFoundException("No interfaces found for type " + projectType.ToString());
            }

            var failedDownloads = new List<string>();
            foreach (var configFile in configFiles)
            {
                // The entry is split into lines, square brackets are dropped, and each line is
                // split at commas. E.g. lines "/data/gui/main.cfg" and
                // "[img/a.png,/data/gui/b.png]" give /data/gui/main.cfg, img/a.png and
                // /data/gui/b.png, in that order.
                var allFiles = configFile.Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries)
                    .Select(x => x.Replace("[", "").Replace("]", "")).SelectMany(x => x.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries)).ToList();
                // Backslashes are turned into forward slashes because Path.GetDirectoryName may
                // use the local separator. In the example the folder is /data/gui, so img/a.png
                // becomes /data/gui/img/a.png while /data/gui/b.png is kept. The check uses
                // Contains, so any path that holds the folder anywhere is left as is.
                var homePath = Path.GetDirectoryName(allFiles.First()).Replace("\\", "/");
                //put all files in the same folder as the main config file
                allFiles = allFiles.Select(x => x.Contains(homePath) ? x : $"{homePath}/{x}").ToList();
                var configFileDownload = new List<Tuple<string, byte[]>>();

                try
                {
                    // The main file is fetched first with SCP. The log counter is the position of
                    // this entry among all entries, e.g. with one earlier success and one earlier
                    // failure out of five it reads 3/5.
                    configFileDownload.Add(DownloadFile(scpClient, allFiles.First()));
                    _logStream.OnNext(new LogEntry(Origin.Semagic, "download", nameof(SshCentralUnitService), $"Downloaded {projectType.ToString()} configuration " +
                        $"{allFiles.First()} ({fileLists.Count + failedDownloads.Count + 1}/{configFiles.Length}, {allFiles.Count - 1} additional files)", LogLevel.Info));
                }
                catch (Exception ex)
                {
                    // Nothing is added to fileLists for this configuration, so the successful
                    // lists and failedDownloads together account for every entry processed.
                    _logStream.OnNext(new LogEntry(Origin.Semagic, "download", nameof(SshCentralUnitService), $"Failed to download {projectType.ToString()} configuration {allFiles.First()}. {ex.Message}", ex.StackTrace, LogLevel.Error));
                    failedDownloads.Add(allFiles.First());
                    continue;
                }

                // Everything after the main file is first fetched as tar archives. If that throws,
                // all additional files are fetched again one by one, including any that earlier
                // batches had delivered, because the tar results are lost with the exception.
                var additionalFiles = allFiles.Skip(1).ToList();
                if (additionalFiles.Count > 0)
                {
                    try
                    {
                        configFileDownload.AddRange(DownloadFilesAsTar(additionalFiles, projectType, allFiles.First()));
                    }
                    catch (Exception ex)
                    {
                        _logStream.OnNext(new LogEntry(Origin.Semagic, "download", nameof(SshCentralUnitService), $"Failed to download additional files of {projectType.ToString()} configuration {allFiles.First()} in one go, " +
                            $"falling back to downloading them one by one. {ex.Message}", ex.StackTrace, LogLevel.Warning));
                        configFileDownload.AddRange(DownloadFilesOneByOne(scpClient, additionalFiles, projectType, allFiles.First()));
                    }
                }

                // The inner list holds the main file first, then whichever additional files
                // arrived.
                fileLists.Add(configFileDownload);
            }

            // This is raised only after every entry has been tried, so one bad configuration does
            // not stop the rest.
            if (failedDownloads.Any())
            {
                throw new PartialConfigurationDownloadException($"Failed to download {failedDownloads.Count} {projectType.ToString()} " +
                    $"configuration(s)", fileLists, failedDownloads);
            }

            return fileLists;
        }

        /// <summary>
        /// Downloads the given files in one go as a tar archive via 'tar -cf - -C /' over ssh.
        /// </summary>
        private List<Tuple<string, byte[]>> DownloadFilesAsTar(List<string> files, DoipProjectPartType projectType, string configuration)
        {
            // tar runs on the unit relative to the root and writes the archive to standard output,
            // which is read into memory. Paths are normalized first, so /data/gui/a.png is passed
            // as data/gui/a.png.
            var sshClient = SshClientProvider();
            // Collects the contents from all batches, keyed by normalized path. A later entry with
            // the same name overwrites an earlier one.
            var tarEntries = new Dictionary<string, byte[]>();
            //batch the files to avoid too long command lines and overly large archives in memory
            for (int i = 0; i < files.Count; i += 100)
            {
                // E.g. 250 files give batches of 100, 100 and 50, logged as 1-100, 101-200 and
                // 201-250.
                var batch = files.Skip(i).Take(100).ToList();
                var quotedFiles = string.Join(" ", batch.Select(x => QuoteForShell(NormalizeTarPath(x))));
                using (var command = sshClient.CreateCommand($"tar -cf - -C / {quotedFiles}"))
                {
                    using (var archive = new MemoryStream())
                    {
                        // The command is started asynchronously and its output is copied on a
                        // separate task. If the copy has not finished within five minutes, the
                        // batch fails with SshOperationTimeoutException. EndExecute then waits for
                        // the command itself to finish.
                        var executeAsync = command.BeginExecute();
                        if (!Task.Run(() => command.OutputStream.CopyTo(archive)).Wait(TimeSpan.FromMinutes(5)))
                        {
                            throw new SshOperationTimeoutException($"Downloading {batch.Count} files as tar archive timed out");
                        }
                        command.EndExecute(executeAsync);

                        // Rewinds the stream so the tar reader starts at the beginning of the
                        // received bytes.
                        archive.Position = 0;
                        _logStream.OnNext(new LogEntry(Origin.Semagic, "download", nameof(SshCentralUnitService), $"Downloaded additional files {i + 1}-{i + batch.Count} of " +
                            $"{files.Count} of {projectType.ToString()} configuration {configuration} ({archive.Length} bytes)", LogLevel.Info));

                        //extract all entries from the received tar archive
                        using (var tarStream = new TarInputStream(archive, Encoding.UTF8))
                        {
                            TarEntry entry;
                            while ((entry = tarStream.GetNextEntry()) != null)
                            {
                                // Directory entries carry no content and are skipped.
                                if (entry.IsDirectory)
                                {
                                    continue;
                                }
                                using (var ms = new MemoryStream())
                                {
                                    tarStream.CopyEntryContents(ms);
                                    tarEntries[NormalizeTarPath(entry.Name)] = ms.ToArray();
                                }
                            }
                        }
                    }

                    // A non-zero exit fails only when nothing at all has been collected, counting
                    // earlier batches. tar may exit non-zero when some listed files are missing,
                    // and those files are reported below instead.
                    if (command.ExitStatus != 0 && tarEntries.Count == 0)
                    {
                        throw new Exception($"tar exited with status {command.ExitStatus}. {command.Error}");
                    }
                }
            }

            // Results follow the order of the input list and contain only files found in the
            // archives. Each missing file is logged as a warning, not thrown.
            var resultFiles = new List<Tuple<string, byte[]>>();
            foreach (var file in files)
            {
                if (tarEntries.TryGetValue(NormalizeTarPath(file), out var fileContent))
                {
                    resultFiles.Add(new Tuple<string, byte[]>(file, fileContent));
                }
                else
                {
                    _logStream.OnNext(new LogEntry(Origin.Semagic, "download", nameof(SshCentralUnitService), $"Failed to download additional file {file} of {projectType.ToString()} configuration {configuration}. File not found on central unit", LogLevel.Warning));
                }
            }
            return resultFiles;
        }

        /// <summary>
        /// Downloads the given files one by one (fallback for when the tar transfer fails).
        /// </summary>
        private List<Tuple<string, byte[]>> DownloadFilesOneByOne(ScpClient scpClient, List<string> files, DoipProjectPartType projectType, string configuration)
        {
            // This is the fallback after the tar route fails. Each success is counted, and a
            // progress line is logged every 25 files.
            var resultFiles = new List<Tuple<string, byte[]>>();
            foreach (var file in files)
            {
                try
                {
                    resultFiles.Add(DownloadFile(scpClient, file));
                    if (resultFiles.Count % 25 == 0)
                    {
                        _logStream.OnNext(new LogEntry(Origin.Semagic, "download", nameof(SshCentralUnitService), $"Downloaded {resultFiles.Count}/{files.Count} additional files of {projectType.ToString()} configuration {configuration} one by one", LogLevel.Info));
                    }
                }
                catch (Exception ex)
                {
                    _logStream.OnNext(new LogEntry(Origin.Semagic, "download", nameof(SshCentralUnitService), $"Failed to download additional file {file} of {projectType.ToString()} configuration {configuration}. {ex.Message}", ex.StackTrace, LogLevel.Warning));
                    // A connection error or a disconnected client ends the loop and skips the
                    // remaining files; any other error skips just that file. The remaining count
                    // is taken from the file's first position in the list. Only files that
                    // succeeded are returned.
                    if ((ex is SshConnectionException) || !scpClient.IsConnected)
                    {
                        _logStream.OnNext(new LogEntry(Origin.Semagic, "download", nameof(SshCentralUnitService), $"Connection lost, skipping the remaining {files.Count - files.IndexOf(file) - 1} additional files of {projectType.ToString()} configuration {configuration}", LogLevel.Warning));
                        break;
                    }
                }
            }
            return resultFiles;
        }

        /// <summary>
        /// Normalizes a path inside a tar archive to a path that can be compared to a path on the central unit.
        /// </summary>
        private static string NormalizeTarPath(string path)
        {
            // Backslashes become slashes, every leading "./" is removed, then leading slashes are
            // removed. E.g. "./data/a.cfg" and "/data/a.cfg" both give "data/a.cfg", so requested
            // paths and archive entry names compare equal.
            path = path.Replace("\\", "/");
            while (path.StartsWith("./"))
            {
                path = path.Substring(2);
            }
            return path.TrimStart('/');
        }

        /// <summary>
        /// Quotes a string, so that it can be safely used as an argument in a shell command executed over ssh.
        /// </summary>
        private static string QuoteForShell(string value)
        {
            // Wraps the value in single quotes and turns each embedded quote into '\'' (close the
            // quote, add an escaped quote, reopen). E.g. a'b becomes 'a'\''b'. A null value
            // throws.
            return "'" + value.Replace("'", "'\\''") + "'";
        }

        /// <summary>
        /// Downloads one remote path into memory and names the pair with that same path.
        /// </summary>
        private Tuple<string, byte[]> DownloadFile(ScpClient scpClient, string file)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                scpClient.Download($"{file}", ms);
                return new Tuple<string, byte[]>(file, ms.ToArray());
            }
        }

        /// <summary>
        /// Entries from the ls are relative names joined to the home path for download, while each
        /// pair keeps the bare name. Throws when the folder lists nothing.
        /// </summary>
        private List<List<Tuple<string, byte[]>>> GetClockTableFilesFromCentral(IDictionary<DoipProjectPartType, string> projectParts)
        {
            var scpClient = ScpClientProvider();
            var homePath = projectParts[DoipProjectPartType.ClockTableConfig];
            List<List<Tuple<string, byte[]>>> fileLists = new List<List<Tuple<string, byte[]>>>();
            var configFiles = GetClockTableFilesConfiguratons(projectParts);
            if (configFiles.Length == 0)
            {
                throw new Exception("No clock tables found");
            }
            foreach (var configFile in configFiles)
            {
                var files = new List<Tuple<string, byte[]>>();
                using (MemoryStream ms = new MemoryStream())
                {
                    scpClient.Download($"{homePath}/{configFile}", ms);
                    files.Add(new Tuple<string, byte[]>(configFile, ms.ToArray()));
                }
                fileLists.Add(files);
            }
            return fileLists;
        }

        /// <summary>
        /// Runs the script stored under GetSerialNumber for the current environment, strips
        /// newlines, parses the output as Int32 and pads it to nine digits. E.g. output "12345\n"
        /// gives "000012345". Non-numeric output throws FormatException, and numbers beyond Int32
        /// throw OverflowException.
        /// </summary>
        public string GetSerialNumber()
        {
            //This checks the serial number of the central unit
            var sshClient = SshClientProvider();
            var script = ScriptsPerEnvironmant[EnvironmentTypeProvider()]["GetSerialNumber"];
            return Convert.ToInt32(sshClient.CreateCommand(script).Execute()
                .Replace("\n", "")).ToString("000000000");
        }

        /// <summary>
        /// Starts GetTdsType as a separate task and awaits its result.
        /// </summary>
        public async Task<int> GetTdsTypeAsync()
        {
            var task = new Task<int>(() => GetTdsType());
            task.Start();
            return await task;
        }

        /// <summary>
        /// Runs the script stored under GetType for the current environment and returns its output,
        /// with newlines removed, as an integer. Parsing follows the serial number path, without
        /// padding.
        /// </summary>
        public int GetTdsType()
        {
            var sshClient = SshClientProvider();
            var script = ScriptsPerEnvironmant[EnvironmentTypeProvider()]["GetType"];
            return Convert.ToInt32(sshClient.CreateCommand(script).Execute().Replace("\n", ""));
        }

        /// <summary>
        /// md5sum prints the hash, then spaces and the file name, so the text before the first
        /// space is the hash. If the command writes nothing to standard output, for example when
        /// the file is missing, the result is an empty string. A null name is sent as an empty
        /// quoted argument.
        /// </summary>
        public string GetCheckSum(string fullFileName)
        {
            var sshClient = SshClientProvider();
            var cmdResult = sshClient.CreateCommand($"md5sum {QuoteForShell(fullFileName ?? string.Empty)}").Execute();
            return cmdResult.Split(' ')[0];
        }

        /// <summary>
        /// Starts GetCheckSum as a separate task and awaits its result.
        /// </summary>
        public async Task<string> GetCheckSumAsync(string fullFileName)
        {
            var task = new Task<string>(() => GetCheckSum(fullFileName));
            task.Start();
            return await task;
        }

        /// <summary>
        /// Returns a fixed list of two names through a started task. Nothing is read from the
        /// central unit.
        /// </summary>
        public async Task<List<string>> GetChatsAsync()
        {
            var chats = new List<string> { "gtkchat", "xfchat" };
            var task = new Task<List<string>>(() => chats);
            task.Start();
            return await task;
        }
    }
}
