/*
 * Runs upkeep and queries on a remote central unit over SSH and SCP: installing RPM packages,
 * reading installed versions, reloading with environment overrides, setting the log level and unit
 * name, and finding per-interface configuration files. Every operation gets its connection from
 * the SshClientProvider or ScpClientProvider delegates, so both must be set before any method is
 * called. The three installers share one path: clear and recreate the upload directory, upload by
 * SCP while forwarding progress, run rpm, poll its output each second for progress and LogStream
 * entries, clear the directory again, then return a version. A static constructor loads embedded
 * script resources into a per-environment table. CentalUnitState and PropertyChanged let a
 * listener follow busy and idle states while a chart is removed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.NetworkInformation;
using System.Reactive.Subjects;
using System.IO;
using System.Threading.Tasks;
using Renci.SshNet;
using System.ComponentModel;
using be.cyladex.communication.Exceptions;
using be.cyladex.communication.Extensions;
using be.cyladex.communication.Interfaces;
using be.cyladex.communication.Interfaces.Projectparts;
using be.cyladex.communication.Interfaces.Projectparts.Attributes;
using be.cyladex.nbtbase.Extensions;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.interfaces;
using Renci.SshNet.Common;
using System.Reflection;
using System.Text;
using System.Windows.Forms;

namespace be.cyladex.communication.connection
{
    public partial class SshCentralUnitService : IcentralUnitSshService, ICentralUnitService, ILogProvider, IDisposable, INotifyPropertyChanged
    {
        /// <summary>
        /// Raised through the FireEvent extension by the CentalUnitState setter, and only when the
        /// value actually changes.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// 80 * 1000 = 80,000 milliseconds, which is 80 seconds.
        /// </summary>
        private static int _restartTimeoutInMillis = 80 * 1000;

        private static readonly TimeSpan _logDownloadStallTimeout = TimeSpan.FromSeconds(60);

        /// <summary>
        /// Also 80,000 milliseconds (80 seconds), stored in its own field.
        /// </summary>
        private static int _rebootTimeoutInMillis = 80 * 1000;

        /// <summary>
        /// Fed by LogRpmOutput, GetDoipIdentifier and IsTftpConnectionCheckerPresent, and exposed
        /// read-only as LogStream. A Subject is hot, so a subscriber sees only the entries pushed
        /// after it subscribes.
        /// </summary>
        private Subject<LogEntry> _logStream = new Subject<LogEntry>();

        /// <summary>
        /// Upload paths are built as "{RpmUploadDirectory}/name", which gives a double slash that
        /// the remote Linux shell treats as one. The directory is deleted and recreated around each
        /// install, so files do not persist in it between installs.
        /// </summary>
        private const String RpmUploadDirectory = @"/var/lib/prosoft/upload/";

        // Environment key of the directory the central unit keeps its logs in.
        private const string LastUsedLogPath = "LOG_STORE";

        /// <summary>
        /// Backing field for CentalUnitState; it starts at the enum's default value until the first
        /// assignment.
        /// </summary>
        private CentalUnitServiceState _centalUnitState;

        // Set once a firmware install asks for the central unit to be rebooted.
        private bool _reboot;

        public Func<EnvironmentType> EnvironmentTypeProvider { get; set; }

        /// <summary>
        /// Called anew by each method. The methods call CreateCommand on the returned client
        /// without connecting it, so the delegate must hand back a client that is already
        /// connected.
        /// </summary>
        public Func<SshClient> SshClientProvider { get; set; }

        /// <summary>
        /// Supplies the SCP client used for package uploads, the connection-tester upload and
        /// configuration file downloads.
        /// </summary>
        public Func<ScpClient> ScpClientProvider { get; set; }

        #region Additional scripts
        #region Constructors

        /// <summary>
        /// Builds the script table once per process. It reads every embedded resource whose name
        /// contains "Scripts", decodes it as UTF-8, and files it under the environment named in the
        /// resource name. Names that match neither environment are ignored. A duplicate key, or a
        /// name with fewer than six dot-separated parts, throws here, and the runtime surfaces that
        /// as a TypeInitializationException on first use of the type.
        /// </summary>
        static SshCentralUnitService()
        {
            ScriptsPerEnvironmant = new Dictionary<EnvironmentType, Dictionary<string, string>>();

            ScriptsPerEnvironmant[EnvironmentType.Docker] = new Dictionary<string, string>();
            ScriptsPerEnvironmant[EnvironmentType.Production] = new Dictionary<string, string>();

            var assembly = typeof(SshCentralUnitService).Assembly;
            var data = new byte[50000];

            // string.Contains is an ordinal, case-sensitive match, so "scripts" in lower case is
            // not picked up.
            var names = assembly.GetManifestResourceNames().Where(x => x.Contains("Scripts"));

            foreach (var resourceName in names)
            {
                using (var stream = assembly.GetManifestResourceStream(resourceName))
                {
                    var result = Encoding.UTF8.GetString(stream.ReadAllBytes());

                    // The checks run in this order, so a name that contains both environment words
                    // goes into the first table.
                    if (resourceName.Contains("Docker"))
                    {
                        // The key is the sixth dot-separated segment. For example,
                        // "A.B.C.Docker.Scripts.setup.sh" splits into A, B, C, Docker, Scripts,
                        // setup, sh, which gives the key "setup".
                        ScriptsPerEnvironmant[EnvironmentType.Docker].Add(resourceName.Split('.')[5], result);
                    }
                    else if (resourceName.Contains("Production"))
                    {
                        ScriptsPerEnvironmant[EnvironmentType.Production].Add(resourceName.Split('.')[5], result);
                    }
                }
            }

        }

        #endregion
        #endregion

        /// <summary>
        /// Setting the same value again returns early, so listeners get one notification per real
        /// change.
        /// </summary>
        public CentalUnitServiceState CentalUnitState
        {
            get => _centalUnitState;
            set
            {
                if (_centalUnitState == value) return;
                _centalUnitState = value;
                PropertyChanged.FireEvent(this, nameof(CentalUnitState));
            }
        }

        public IObservable<LogEntry> LogStream => _logStream;
        
        
        /// <summary>
        /// A get-only static auto-property, so it can be assigned only in the static constructor;
        /// the dictionaries inside remain mutable.
        /// </summary>
        static Dictionary<EnvironmentType, Dictionary<string, string>> ScriptsPerEnvironmant { get; }

        /// <summary>
        /// Deletes every chart reported by GetChatsAsync whose name is not in the charts list, one
        /// at a time and in order. Names are compared with exact, case-sensitive equality. For
        /// example, existing {a, b, c} with charts {b} deletes a, then c. An empty list deletes all
        /// existing charts.
        /// </summary>
        public async Task CleanChartsAsync(IList<string> charts)
        {
            var client = SshClientProvider();
            var existingCharts = await GetChatsAsync().ConfigureAwait(false);
            foreach (var chart in existingCharts)
            {
                if (charts.Any(x => x == chart))
                    continue;
                await DeleteChartAsync(chart).ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Runs helm3 uninstall for the named chart and sets CentalUnitState to Busy before the
        /// command and Idle after it completes.
        /// </summary>
        public async Task DeleteChartAsync(string chartName)
        {
            var client = SshClientProvider();
            var command = client.CreateCommand($"helm3 uninstall {chartName}");
            CentalUnitState = CentalUnitServiceState.Busy;

            var asyncResult = command.BeginExecute();
            // Task.Factory.FromAsync turns SSH.NET's Begin/EndExecute pair into an awaitable task,
            // so the caller's thread is not blocked while helm runs.
            await Task.Factory.FromAsync(asyncResult, command.EndExecute);

            CentalUnitState = CentalUnitServiceState.Idle;
        }

        #region Installation
        /// <summary>
        /// Uploads the package returned by applicationFileProvider under a fixed name, installs it
        /// with rpm, and reports progress along the way. If rpm's stderr says the package is
        /// already installed and names a version, that version is returned. Otherwise the version
        /// is read back from the unit with GetDoipApplicationVersionNumber.
        /// </summary>
        public async Task<Version> InstallDoipApplicationAsync(Func<Tuple<Version, FileInfo>> applicationFileProvider, IProgress<TransmitReport> progress)
        {
            var client = SshClientProvider();

            // Emptying the directory first ensures that the doip-*.rpm glob used later matches
            // only the file uploaded now.
            await PrepareRpmUploadDirectoryAsync(client);

            var versionFileInfoTuple = applicationFileProvider();
            var fileInfo = versionFileInfoTuple.Item2;
            
            var scpClient = ScpClientProvider();
            {
                // Sends a zero-bytes progress report before the upload starts, so the caller can
                // show the version and file at once.
                progress.Report(new TransmitReport(versionFileInfoTuple.Item1, fileInfo, 0));
                void progressHandler(object s, ScpUploadEventArgs p)
                {
                    // Each SCP chunk is forwarded with the sender's ToString, the remote file name
                    // and the cumulative uploaded byte count.
                    progress.Report(new TransmitReport(s.ToString(), p.Filename, p.Uploaded));
                }

                scpClient.Uploading += progressHandler;
                // ScpClient.Upload blocks, so it is moved to the thread pool to keep the awaiting
                // context free.
                await Task.Run(() =>
                {
                    scpClient.Upload(new FileInfo(fileInfo.FullName), $"{RpmUploadDirectory}/doip-1.x86_64.rpm");
                });
                // The handler is detached so that a client returned again by ScpClientProvider
                // does not keep reporting into this progress object on later uploads.
                scpClient.Uploading -= progressHandler;
            }
            progress.Report(new TransmitReport("Installing application software...", ""));

            SshCommand command;
            
            // --force with --oldpackage lets rpm reinstall the same version or install an older
            // one over a newer one.
            command = client.CreateCommand($"sudo rpm -Uvh --force --oldpackage {RpmUploadDirectory}/doip-*.rpm");
            
            var asyncResult = command.BeginExecute();
            
            // While rpm runs, the partial stdout and stderr are read each second. The combined
            // text is passed through GetLatestLine, matched against two progress phrases, and
            // logged.
            while (!asyncResult.IsCompleted)
            {
                var output = $"{command.Result}{command.Error}".GetLatestLine();
                
                // For example, "Additional files were copied to new path /opt/x!" captures
                // "/opt/x" as the path that is reported.
                const string additonnalFilesPattern = @"Additional files were copied to new path (.+)!";
                var additionalFilesMatch = System.Text.RegularExpressions.Regex.Match(output, additonnalFilesPattern);
                if (additionalFilesMatch.Success)
                {
                    progress.Report(new TransmitReport("Installing additional files...", additionalFilesMatch.Groups[1].Value));
                }
                
                // The dots before the escaped ones are wildcards, and the group is greedy. For
                // example, "unzipping data.zip!..." captures "data.zip".
                const string unzipPattern = @"unzipping (.+)!\.\.\.";
                var unzipmatch = System.Text.RegularExpressions.Regex.Match(output, unzipPattern);
                if (unzipmatch.Success)
                {
                    progress.Report(new TransmitReport("Unzipping...", unzipmatch.Groups[1].Value));
                }
                // This runs on every poll, so output that persists between polls is logged again
                // each second.
                LogRpmOutput(output);

                await Task.Delay(TimeSpan.FromSeconds(1));
            }
            
            // Collects the finished command so that Result, Error and the exit status are final
            // before they are inspected.
            command.EndExecute(asyncResult);
            
            // For example, a stderr containing "doip-2.4.1 is already installed" sets
            // returnedForced and captures "2.4.1" from the digits-and-dots run after "doip-".
            var returnedForced = command.Error.Contains("already installed");
            var versionString = System.Text.RegularExpressions.Regex.Match(command.Error, @"doip-([\d.]+)").Groups[1].Value;
            
            await PrepareRpmUploadDirectoryAsync(client);
            
            // Both conditions must hold. When no version could be parsed, the installed version is
            // queried from the unit instead.
            if (returnedForced && !versionString.IsNullOrEmpty())
            {
                return versionString.ToVersion(true);
            }

            return GetDoipApplicationVersionNumber();
        }

        /// <summary>
        /// Splits the output on CR and LF, trims each piece, drops empty ones, and pushes all that
        /// remain as a single log entry joined by " | ". For example, "a\r\n  b \n" logs "rpm
        /// output: a | b". Null or whitespace-only output logs nothing.
        /// </summary>
        private void LogRpmOutput(string output)
        {
            var parts = (output ?? "").Split(new[] {'\r', '\n'}, StringSplitOptions.RemoveEmptyEntries)
                .Select(x => x.Trim())
                .Where(x => x.Length > 0);
            if (!parts.Any())
                return;
            
            _logStream.OnNext(new LogEntry(Origin.CUCommunication, "install", "SshCentralUnitService", $"rpm output: {string.Join(" | ", parts)}"));
        }

        /// <summary>
        /// Resets the upload directory to an empty, group-writable folder owned by a fixed user and
        /// group. The four commands are awaited one after another because each depends on the
        /// previous one: removal, creation, permission 775, then ownership.
        /// </summary>
        private async Task PrepareRpmUploadDirectoryAsync(SshClient sshClient)
        {
            using (var clearCommand = sshClient.CreateCommand(string.Format("sudo rm -rf {0}", RpmUploadDirectory)))
            using (var mkDirCommand = sshClient.CreateCommand(string.Format("sudo mkdir -p {0}", RpmUploadDirectory)))
            using (var chmodCommand = sshClient.CreateCommand(string.Format("sudo chmod -R 775 {0}", RpmUploadDirectory)))
            using (var chownCommand = sshClient.CreateCommand(string.Format("sudo chown -R prosoft:prosoft {0}", RpmUploadDirectory)))
            {
                // rm -rf exits cleanly even when the directory does not exist, so this also works
                // on a unit that has never had an upload.
                await Task.Factory.FromAsync(clearCommand.BeginExecute(), x => clearCommand.EndExecute(x));
                await Task.Factory.FromAsync(mkDirCommand.BeginExecute(), x => mkDirCommand.EndExecute(x));
                await Task.Factory.FromAsync(chmodCommand.BeginExecute(), x => chmodCommand.EndExecute(x));
                await Task.Factory.FromAsync(chownCommand.BeginExecute(), x => chownCommand.EndExecute(x));
            }
        }

        /// <summary>
        /// Follows the same upload, rpm and poll path as the DOIP installer, with firmware-specific
        /// file names and progress phrases. When stderr says the package is already installed, the
        /// parsed text is returned through ToVersion(true) without querying the unit. Otherwise
        /// GetFirmwareVersionNumber reads the installed version.
        /// </summary>
        public async Task<Version> InstallInterfaceFirmwareAsync(Func<Tuple<Version, FileInfo>> firmwareFileProvider, IProgress<TransmitReport> progress)
        {
            var client = SshClientProvider();

            await PrepareRpmUploadDirectoryAsync(client);
            
            var versionFileInfoTuple = firmwareFileProvider();
            var fileInfo = versionFileInfoTuple.Item2;

            // Reports the target version and file name before the upload, then a zero-bytes report
            // follows.
            progress.Report(new TransmitReport(versionFileInfoTuple.Item1.ToString(), fileInfo.Name));

            var scpClient = ScpClientProvider();
            {
                progress.Report(new TransmitReport(versionFileInfoTuple.Item1, fileInfo, 0));
                void progressHandler(object s, ScpUploadEventArgs p)
                {
                    progress.Report(new TransmitReport(s.ToString(), p.Filename, p.Uploaded));
                }

                scpClient.Uploading += progressHandler;
                await Task.Run(() =>
                {
                    scpClient.Upload(new FileInfo(fileInfo.FullName), $"{RpmUploadDirectory}/firmware-bundle-1.x86_64.rpm");
                });
                scpClient.Uploading -= progressHandler;
            }
            progress.Report(new TransmitReport("Installing interface firmware...", ""));

            var command = client.CreateCommand($"sudo rpm -Uvh --force {RpmUploadDirectory}/firmware-bundle-*.rpm");
            
            var asyncResult = command.BeginExecute();
            while (!asyncResult.IsCompleted)
            {
                // Unlike the DOIP loop, the whole accumulated output is matched here. A phrase
                // seen once therefore matches again on every later poll, and its progress report
                // repeats each second.
                var output = $"{command.Result}{command.Error}";
                // The trailing "..." is three regex wildcards, so any three characters after the
                // phrase satisfy the match.
                var pattern = @"Verifying firmware signature(.*)...";
                var match = System.Text.RegularExpressions.Regex.Match(output, pattern);
                if (match.Success)
                {
                    progress.Report(new TransmitReport("Verifying firmware signature...",""));
                }
                
                pattern = @"Extracting and installing firmware v(.*)...";
                match = System.Text.RegularExpressions.Regex.Match(output, pattern);
                if (match.Success)
                {
                    // On the extract phrase, the report carries the expected version and local
                    // file name rather than the version captured by the match.
                    progress.Report(new TransmitReport(versionFileInfoTuple.Item1.ToString(), fileInfo.Name));
                }
                LogRpmOutput(output);

                await Task.Delay(TimeSpan.FromSeconds(1));
            }
            
            command.EndExecute(asyncResult);
            
            var returnedForced = command.Error.Contains("already installed");
            // For example, "firmware-bundle-3.2.0 is already installed" captures "3.2.0".
            var versionString = System.Text.RegularExpressions.Regex.Match(command.Error, @"firmware-bundle-([\d.]+)").Groups[1].Value;
            
            await PrepareRpmUploadDirectoryAsync(client);
            
            if (returnedForced)
            {
                return versionString.ToVersion(true);
            }

            return GetFirmwareVersionNumber();
        }

        /// <summary>
        /// Installs the tunnel package through the same upload, rpm and poll path. Unlike the other
        /// installers, it sends no zero-bytes report before the upload and passes no --force to
        /// rpm.
        /// </summary>
        public async Task<Version> InstallTunnelAsync(Func<Tuple<Version, FileInfo>> tunnelRpm, IProgress<TransmitReport> progress)
        {
            var client = SshClientProvider();
            await PrepareRpmUploadDirectoryAsync(client);
            
            var versionFileInfoTuple = tunnelRpm();
            var fileInfo = versionFileInfoTuple.Item2;
            
            var scpClient = ScpClientProvider();
            {
                void progressHandler(object s, ScpUploadEventArgs p)
                {
                    progress.Report(new TransmitReport(s.ToString(), p.Filename, p.Uploaded));
                }

                scpClient.Uploading += progressHandler;
                await Task.Run(() =>
                {
                    scpClient.Upload(new FileInfo(fileInfo.FullName), $"{RpmUploadDirectory}/tunnel-1.x86_64.rpm");
                });
                scpClient.Uploading -= progressHandler;
            }

            progress.Report(new TransmitReport("Installing tunnel software...", ""));

            // Without --force, rpm refuses a package whose version is already installed and says
            // so on stderr. The "already installed" check after the loop relies on that message.
            var command = client.CreateCommand($"sudo rpm -Uvh {RpmUploadDirectory}/tunnel-*.rpm");
            
            var asyncResult = command.BeginExecute();
            while (!asyncResult.IsCompleted)
            {
                var output = $"{command.Result}{command.Error}";
                var pattern = @"Verifying tunnel signature (.*)...";
                var match = System.Text.RegularExpressions.Regex.Match(output, pattern);
                if (match.Success)
                {
                    progress.Report(new TransmitReport("Verifying tunnel signature",""));
                }
                
                // Captures a run of digits and dots. For example, "Processing tunnel software
                // 1.5.0..." matches, and the report then uses the expected version from the tuple.
                pattern = @"Processing tunnel software ([\d\.]+)...";
                match = System.Text.RegularExpressions.Regex.Match(output, pattern);
                if (match.Success)
                {
                    progress.Report(new TransmitReport(versionFileInfoTuple.Item1.ToString(), fileInfo.Name));
                }

                LogRpmOutput(output);

                await Task.Delay(TimeSpan.FromSeconds(1));
            }
            
            command.EndExecute(asyncResult);
            
            var returnedForced = command.Error.Contains("already installed");
            var versionString = System.Text.RegularExpressions.Regex.Match(command.Error, @"tunnel-([\d.]+)").Groups[1].Value;
            
            await PrepareRpmUploadDirectoryAsync(client);
            
            if (returnedForced)
            {
                return versionString.ToVersion(true);
            }

            // Reads the installed tunnel version by blocking on the asynchronous query.
            return GetTunnelVersionNumberAsync().Result;
        }
        #endregion
        
        #region Version
        public async Task RefreshOptionalServicesAsync()
        {
            var client = SshClientProvider();

            var result = await client.ExecuteAsync("env");
        }

        /// <summary>
        /// Restarts the licensing systemd unit on the central unit. The command's result is not
        /// inspected.
        /// </summary>
        public async Task RefreshLicenseExpiryTimerAsync()
        {
            var client = SshClientProvider();

            var result = await client.ExecuteAsync("systemctl restart cyladexd-licensing.service");
        }

        public async Task ClearBackupRamAsync()
        {
            var client = SshClientProvider();
            // pkill -9 sends SIGKILL to every process named hexReader, so it cannot clean up
            // first.
            await client.ExecuteAsync("pkill -9 hexReader");
        }

        #endregion
        #region Software Version Numbers

        /// <summary>
        /// Reads the version from the .rpm file that the firmware is installed from.
        /// </summary>
        /// <returns>The version number from the RPM installation package (not SSH daemon).</returns>
        public Version GetFirmwareVersionNumber()
        {
            // rpm -qi prints the package details, grep keeps the Version line, and sed removes all
            // whitespace. For example, "Version     : 1.2.3" becomes "Version:1.2.3", and the
            // replacements below leave "1.2.3".
            var command = SshClientProvider().CreateCommand("sudo rpm -qi firmware-bundle | grep Version | sed 's/[[:space:]]//g'");
            var result = command.Execute();
            if (!string.IsNullOrEmpty(command.Error))
            {
                // Any stderr text counts as failure. Text mentioning rpmdb raises
                // CorruptedRpmDbException, and any other text yields 0.0.
                if (command.Error.Contains("rpmdb"))
                {
                    throw new CorruptedRpmDbException(command.Error);
                }
                return new Version(0,0);
            }
            return result.Replace("Version:", "").Replace("\n","").ToVersion();
        }

        /// <summary>
        /// Same query as the synchronous form, but stderr is not examined and the stdout text is
        /// parsed directly.
        /// </summary>
        public async Task<Version> GetFirmwareVersionNumberAsync()
        {
            var command = SshClientProvider().CreateCommand("sudo rpm -qi firmware-bundle | grep Version | sed 's/[[:space:]]//g'");
            var reponse = await Task.Factory.FromAsync(command.BeginExecute(), x => command.EndExecute(x));
            return reponse.Replace("Version:", "").Replace("\n", "").ToVersion();
        }
        
        public async Task<Boolean> IsG2SoftwareActiveAsync()
        {
            // grep -c exits with status 0 when at least one line matches, so the result is true
            // when version.inf contains the exact text with its run of spaces. The printed count
            // itself is ignored.
            var command = SshClientProvider().CreateCommand("cat /cyladex/lib/version.inf | grep -c \"G2 software             =\"");
            var response = await Task.Factory.FromAsync(command.BeginExecute(), x => command.EndExecute(x))
                .ConfigureAwait(false);
            return command.ExitStatus == 0;
        }

        /// <summary>
        /// Runs a Java TFTP connection tester on the unit, preferring the installed jar. If it is
        /// absent, a copy is uploaded to /tmp and that copy is run. Output text is reported to
        /// progressReporter as it arrives, and the method returns the tester's exit status.
        /// </summary>
        public async Task<int> GetConnectionCheckingResultAsync(IProgress<string> progressReporter)
        {
            var client = SshClientProvider();

            SshCommand command;
            if (!await IsTftpConnectionCheckerPresent())
            {
                await UploadTftpConnectionCheckerToTmpFolder();
                command = client.CreateCommand("java -jar /tmp/TFTPConnectionTester.jar");
            }
            else
            {
                command = client.CreateCommand("java -jar /cyladex/firmware/bin/tds10300/TFTConnectionTester.jar");
            }

            var encoding = Encoding.UTF8;
            // The command is started before the reader loop so its output can be read while it is
            // still running.
            var result = command.BeginExecute();

            // create new string builder so we can save the chunk of the stream every time we detect a new line
            StringBuilder stringBuilder = new StringBuilder();

            return await Task.Run(async () =>
            {
                // leaveOpen is true, so disposing the reader leaves the command's OutputStream
                // open. Encoding detection is on and the buffer is 2048 characters.
                using (var reader = new StreamReader(command.OutputStream, encoding, true, 2048, true))
                {
                    // check stream and wait for it to end
                    while (!result.IsCompleted || !reader.EndOfStream)
                    {
                        // Chunks that do not end in a newline are held in the builder and merged
                        // with later chunks. For example, "abc" then "def\n" is reported once as
                        // "abcdef\n". Text still in the builder when the loop ends is not
                        // reported.
                        string line = await reader.ReadToEndAsync();
                        
                        // append all the new received lines
                        stringBuilder.Append(line);
                        
                        // check if the string builder is a whole line
                        if (line.EndsWith("\n"))
                        {
                            // report the line and clear the stringbuilder
                            progressReporter.Report(stringBuilder.ToString());
                            stringBuilder.Clear();
                        }
                    }
                }

                // Ends the command after its output is drained, so that ExitStatus holds the final
                // code.
                command.EndExecute(result);
                return command.ExitStatus.Value;
            });
        }
        
        
        public async Task<Version> GetTunnelVersionNumberAsync()
        {
            // Output such as "Version:1.2.3\n" is reduced to "1.2.3" by removing the prefix and
            // newline before ToVersion. stderr is not examined here.
            var command = SshClientProvider().CreateCommand("sudo rpm -qi tunnel | grep Version | sed 's/[[:space:]]//g' 2> /dev/null || echo 'Version: 00'");
            var result = await Task.Factory.FromAsync(command.BeginExecute(), x => command.EndExecute(x));

            return result.Replace("Version:", "").Replace("\n","").ToVersion();
        }
        
        public async Task<Tuple<Version, Version>> GetM4VersionNumbersAsync()
        {
            // Keeps the lines of version.inf that start with "M4 Firmware" followed by spaces and
            // only uppercase letters, digits and spaces up to the line end.
            var command = SshClientProvider().CreateCommand("cat /cyladex/lib/version.inf | grep -E \"^M4 Firmware +[A-Z0-9 ]+$\"");
            var result = await Task.Factory.FromAsync(command.BeginExecute(), x => command.EndExecute(x));

            // The first parsed version is skipped and the next two are returned as the tuple. If
            // fewer than three lines parse, the indexing throws IndexOutOfRangeException.
            var versions = ParseM4Versions(result).Skip(1).Take(2).ToArray();
            return new Tuple<Version, Version>(versions[0], versions[1]);
        }

        /// <summary>
        /// Lazily yields one Version for each newline-separated line that parses after trimming and
        /// stripping leading 'v' characters. For example, "v1.2.3" yields 1.2.3. "1" is skipped
        /// because Version.TryParse needs two to four numeric parts.
        /// </summary>
        private static IEnumerable<Version> ParseM4Versions(string versionsAsString)
        {
            foreach (var line in versionsAsString.Split(new[] {'\n'}, StringSplitOptions.RemoveEmptyEntries))
            {
                if (Version.TryParse(line.Trim().TrimStart('v'), out var version))
                {
                    yield return version;
                }
            }
        }
        #endregion
        #region Reload
        /// <summary>
        /// Prefixes the reload command with CS_-named shell variables. Values are single-quoted,
        /// and embedded quotes are closed, escaped and reopened: key PORT with value it's becomes
        /// CS_PORT='it'\''s'. Keys are inserted as given. The command runs with blocking Execute,
        /// so the returned task is already complete when the method returns.
        /// </summary>
        public async Task ReloadAsync(IDictionary<string, string> environment)
        {
            var client = SshClientProvider();

            // Null or empty values are dropped, so those variables are left unset rather than set
            // to an empty string.
            var environmentVariables = string.Join(" ", environment
                .Where(x => !string.IsNullOrEmpty(x.Value))
                .Select(x => $"CS_{x.Key}='{x.Value.Replace("'", "'\\''")}'"));
            
            client.CreateCommand($"{environmentVariables} /cyladex/bin/reload").Execute();
        }
        #endregion
        #region DOIP version info
        /// <summary>
        /// Same rpm, grep and sed query as the firmware version, for the doip-bundle package. rpmdb
        /// errors throw CorruptedRpmDbException, and other stderr yields 0.0.
        /// </summary>
        public Version GetDoipApplicationVersionNumber()
        {
            var command = SshClientProvider().CreateCommand("sudo rpm -qi doip-bundle | grep Version | sed 's/[[:space:]]//g'");
            var result = command.Execute();
            if (!string.IsNullOrEmpty(command.Error))
            {
                if (command.Error.Contains("rpmdb"))
                {
                    throw new CorruptedRpmDbException(command.Error);
                }
                return new Version(0,0);
            }
            return result.Replace("Version:", "").Replace("\n","").ToVersion();
        }

        /// <summary>
        /// Asynchronous form without the stderr check; the stdout text goes straight to ToVersion.
        /// </summary>
        public async Task<Version> GetDoipApplicationVersionNumberAsync()
        {
            var command = SshClientProvider().CreateCommand("sudo rpm -qi doip-bundle | grep Version | sed 's/[[:space:]]//g'");
            var result = await Task.Factory.FromAsync(command.BeginExecute(), x => command.EndExecute(x));

            return result.Replace("Version:", "").Replace("\n","").ToVersion();
        }
        public Guid GetDoipIdentifier()
        {
            // cut -c 20-55 keeps characters 20 through 55 of the matching line, which is 55 - 20 +
            // 1 = 36 characters, the length of a hyphenated GUID.
            var command = SshClientProvider().CreateCommand("cat /cyladex/doip/project.inf | grep project_identifier | cut -c 20-55");
            String response = command.Execute();

            // Any stderr text is logged as an error and Guid.Empty is returned. Empty stdout with
            // no stderr still reaches Guid.Parse, which then throws FormatException.
            if (!string.IsNullOrEmpty(command.Error))
            {
                _logStream.OnNext(new LogEntry(Origin.CUCommunication, "GetVersionInfo", "GetDoipVersionInfoAsync", $"Failed to get doip identifier. {command.Error}", LogLevel.Error));
                return Guid.Empty;
            }
            
            return Guid.Parse(response.Replace("\n",""));
        }

        /// <summary>
        /// Same extraction as GetDoipIdentifier without the stderr check. Text that is not a GUID
        /// faults the task with FormatException.
        /// </summary>
        public async Task<Guid> GetDoipIdentifierAsync()
        {
            var command = SshClientProvider().CreateCommand("cat /cyladex/doip/project.inf | grep project_identifier | cut -c 20-55");
            var result = await Task.Factory.FromAsync(command.BeginExecute(), x => command.EndExecute(x));
            
            return Guid.Parse(result.Replace("\n",""));
        }
        #endregion
        #region Factory reset
        public async Task StartFactoryReset(string ipAddress, bool viaProsoft)
        {
            // Interpolating the bool writes "True" or "False" into the query. The Uri constructor
            // throws UriFormatException if ipAddress does not form a valid URL.
            var uri = new Uri($"http://{ipAddress}/api/m4/factoryReset?viaProsoft={viaProsoft}");
            var client = SshClientProvider();

            // curl runs on the central unit itself and sends the PUT from there. -i includes
            // response headers in the output, and that output is discarded.
            var command = client.CreateCommand($"curl -i -X PUT {uri}");
            await Task.Factory.FromAsync(command.BeginExecute(), x => command.EndExecute(x));
        }

        public async Task UpdateCUNameAsync(string centralUnitName)
        {
            var client = SshClientProvider();

            // Backslashes are escaped first, so the backslashes added for "/" and "&" are not
            // doubled again. For example, A&B/C becomes A\&B\/C, and single quotes use the
            // close-escape-reopen form for the single-quoted sed script. A null name writes an
            // empty name.
            var escapedName = (centralUnitName ?? "").Replace("\\", "\\\\").Replace("/", "\\/").Replace("&", "\\&").Replace("'", "'\\''");
            // On each line of the file, sed replaces the text from "name = " to the line end with
            // the new name.
            var command = client.CreateCommand($"sudo sed -i 's/name = .*/name = {escapedName}/' '/cyladex/config/identification.conf'");
            await Task.Factory.FromAsync(command.BeginExecute(), x => command.EndExecute(x));
        }
        #endregion
        #region Log Level
        
        public async Task<string> GetLogLevelAsync()
        {
            var command = SshClientProvider().CreateCommand("cat /cyladex/cyladex-haskell/log-settings/overruled-log-level.txt");
            // Returns the file content with its newlines removed, for example "debug\n" becomes
            // "debug".
            return (await Task.Factory.FromAsync(command.BeginExecute(), x => command.EndExecute(x))).Replace("\n", "");
        }

        public async Task OverruleLogLevel(OverruleLogLevel loglevel)
        {
            var client = SshClientProvider();
            // The level is written by name (info, debug, trace), as GetLogLevelAsync's readers compare it.
            var command = client.CreateCommand($@"echo {loglevel} > /cyladex/cyladex-haskell/log-settings/overruled-log-level.txt");
            await Task.Factory.FromAsync(command.BeginExecute(), x => command.EndExecute(x));
        }
        #endregion
        public async Task<DateTime> GetCentralUnitOsVersionDateAsync()
        {
            // A separate SFTP connection is opened with the SSH client's connection details; the
            // modification time of /cyladex stands in for the OS version date.
            using (var unix = new Renci.SshNet.SftpClient(SshClientProvider().ConnectionInfo))
            {
                // SftpClient.Connect blocks, so it runs on the thread pool. The using block
                // disposes the client after LastWriteTime is read.
                await Task.Run(() => unix.Connect());
                var info = unix.Get("/cyladex");
                return info.LastWriteTime;
            }
        }

        public async Task<bool> IsTftpConnectionCheckerPresent()
        {
            // ls exits with status 0 only when the path exists, which is the sole test used for
            // presence.
            var command = SshClientProvider().CreateCommand("ls /cyladex/firmware/bin/tds10300/TFTConnectionTester.jar");
            var output = await Task.Factory.FromAsync(command.BeginExecute(), x => command.EndExecute(x));
            
            // Logs the exit code, stdout and stderr at debug level, so a failed presence check can
            // be diagnosed from LogStream.
            _logStream.OnNext(new LogEntry(Origin.CUCommunication, 
                "GetConnectionCheckerScript", 
                nameof(IsTftpConnectionCheckerPresent),
                $@"Return code: {command.ExitStatus}, output: {output}, error: {command.Error}",
                LogLevel.Debug));

            return command.ExitStatus == 0;
        }
        
        public async Task UploadTftpConnectionCheckerToTmpFolder()
        {
            var scpClient = ScpClientProvider();
            // Copies the jar from the ConnectionTester folder beside the running executable to
            // /tmp, replacing any earlier copy there.
            await Task.Run(() => scpClient.Upload(new FileInfo($"{Application.StartupPath}\\ConnectionTester\\TFTPConnectionTester.jar"), $"/tmp/TFTPConnectionTester.jar"));
        }
        
        
        
        public IDictionary<string,string> GetProjectEnvironment()
        {
            // Each line is split at its first '=', so values may contain '='. Lines without '='
            // are dropped, and for duplicate keys the last one wins. For example,
            // "A=1\nB=x=y\nA=2" gives {A: "2", B: "x=y"}. Only "\n" separates lines, so a "\r"
            // before it stays in the value.
            var result = SshClientProvider().CreateCommand("cat /cyladex/config/cyladexd.env")
                .Execute()
                .Split(new[]{"\n"}, StringSplitOptions.RemoveEmptyEntries)
                .Select(x => x.Split(new[] {'='}, 2)).Where(x => x.Length == 2)
                .GroupBy(x => x[0]).ToDictionary(x => x.Key,x => x.Last()[1]);
            return result;
        }
        
        
        public async Task<IDictionary<string,string>> GetProjectEnvironmentAsync()
        {
            var command = SshClientProvider().CreateCommand("cat /cyladex/config/cyladexd.env");
            // Same parsing as GetProjectEnvironment, chained with ContinueWith. A failed command
            // reaches the caller wrapped in AggregateException, because x.Result rethrows it that
            // way inside the continuation.
            var result = await Task.Factory.FromAsync(command.BeginExecute(), x => command.EndExecute(x))
                .ContinueWith(x => x.Result.Split(new[]{"\n"}, StringSplitOptions.RemoveEmptyEntries)
                    .Select(y => y.Split(new[] {'='}, 2)).Where(y => y.Length == 2))
                .ContinueWith(x => x.Result.GroupBy(y => y[0]).ToDictionary(y => y.Key,y => y.Last()[1]));
            return result;
        }
        
        
        
        
        
        #region Project part configurations
        /// <summary>
        /// Downloads the file at projectParts[part] + "/" + configurationName[part] into memory and
        /// returns its bytes. If the part is missing from either dictionary, an empty array is
        /// returned without contacting the unit.
        /// </summary>
        public byte[] GetConfigFileFromCentral(DoipProjectPartType doipProjectPart,
            IDictionary<DoipProjectPartType, string> projectParts,
            IDictionary<DoipProjectPartType, string> configurationName)
        {
            var client = ScpClientProvider();
            byte[] result;
            if (projectParts.ContainsKey(doipProjectPart) &&
                configurationName.ContainsKey(doipProjectPart))
            {
                var fileName = projectParts[doipProjectPart] + "/" + configurationName[doipProjectPart];
                using (var stream = new MemoryStream())
                {
                    client.Download(fileName, stream);
                    result = stream.ToArray();
                }
            }
            else
            {
                return (new MemoryStream()).ToArray();
            }
            return result;
        }

        private string[] GetOledInterfaceConfiguratons(
            IDictionary<DoipProjectPartType, string> projectParts)
        {
            // Returns bare entry names, not paths, for entries in the part's directory whose name
            // contains "aurus" followed by a digit from 1 to 9. A missing OledInterface key throws
            // KeyNotFoundException.
            var command = SshClientProvider().CreateCommand($"ls {projectParts[DoipProjectPartType.OledInterface]} | grep aurus[1-9]");
            command.Execute();
            return command.Result.Split("\n".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
        }
        
        private string[] GetDaliInterfaceConfiguratons(
            IDictionary<DoipProjectPartType, string> projectParts,
            IDictionary<DoipProjectPartType, string> configurationNames)
        {
            // Each entry in the part's directory becomes dir/entry/config, with .cfg swapped for
            // .xml in the config name only. For example, "/d", "x" and "dali.cfg" give
            // "/d/x/dali.xml".
            var command = SshClientProvider().CreateCommand($"ls {projectParts[DoipProjectPartType.DaliInterface]}");
            command.Execute();
            return command.Result.Split("\n".ToCharArray(), StringSplitOptions.RemoveEmptyEntries)
                .Select(x => projectParts[DoipProjectPartType.DaliInterface] + "/" + x + "/" + configurationNames[DoipProjectPartType.DaliInterface]
                                 .Replace(".cfg", ".xml")).ToArray();
        }
        
        private string[] GetCPConfigurations(
            string homeDir,
            IDictionary<DoipProjectPartType, string> configurationNames)
        {
            // find lists directories at every depth under homeDir's entries, so nested folders get
            // a path too. For example, "/h/a" and "/h/a/b" each get the CP config name appended.
            var command = SshClientProvider().CreateCommand($@"find {homeDir}/* -type d");
            command.Execute();
            return command.Result.Split("\n".ToCharArray(), StringSplitOptions.RemoveEmptyEntries)
                .Select(x => x = x + "/" + configurationNames[DoipProjectPartType.CPConfig]).ToArray();
        }
        private string[] GetCoolmasterConfigurations(
            string homeDir,
            IDictionary<DoipProjectPartType, string> configurationNames)
        {
            // Same directory walk as GetCPConfigurations, appending the Coolmaster config name to
            // each directory found.
            var command = SshClientProvider().CreateCommand($@"find {homeDir}/* -type d");
            command.Execute();
            return command.Result.Split("\n".ToCharArray(),StringSplitOptions.RemoveEmptyEntries)
                .Select(x => x = x + "/" + configurationNames[DoipProjectPartType.CoolmasterConfig]).ToArray();
        }

        private string[] GetTftConfigurations(
            string homeDir,
            IDictionary<DoipProjectPartType, string> projectParts,
            IDictionary<DoipProjectPartType, string> configurationNames)
        {
            // Treats each entry of homeDir as a folder and builds homeDir/entry/ plus the TFT
            // config name with .cfg changed to .xml.
            var command = SshClientProvider().CreateCommand($"ls {homeDir}");
            command.Execute();
            return command.Result.Split("\n".ToCharArray(), StringSplitOptions.RemoveEmptyEntries)
                .Select(x => homeDir + "/" + x + "/" + configurationNames[DoipProjectPartType.TftInterface].Replace(".cfg", ".xml")).ToArray();
        }

        private string[] GetIpInterfaceConfiguratons(
            DoipProjectPartType projectPart,
            string homeDir,
            IDictionary<DoipProjectPartType, string> configurationNames)
        {
            var client = SshClientProvider();
            // Joins the part's TDS numbers into a grep -E alternation. For example, 101 and 102
            // give "tds: 101|tds: 102". Aggregate throws InvalidOperationException if the enum
            // value has no TdsNumber attribute.
            var tdsNumbers = projectPart
                .GetEnumAttributes<TdsNumberAttribute>()
                .Select(x => $"tds: {x.TdsNumber}")
                .Aggregate((x, y) => x + "|" + y);
            var command = client.CreateCommand($"grep -E '{tdsNumbers}|configFileName|additionalFiles' -r {homeDir}");
            command.Execute();
            // grep exits with 1 for no match and 2 or more for errors. The method throws only when
            // the status is 2 or more, nothing was printed, and the error is not a missing path,
            // so no match or a missing homeDir yields an empty array.
            if (command.ExitStatus > 1 && string.IsNullOrWhiteSpace(command.Result) && !command.Error.Contains("No such file or directory"))
            {
                throw new Exception($"Failed to search configurations for {projectPart.ToString()} in {homeDir}. {command.Error}");
            }
            // grep -r prints "file:text". Lines are grouped by the file's directory (up to and
            // including the last '/'). A group is kept when it has at least two lines and one
            // contains "tds". It becomes the directory plus the configFileName value with .zip
            // changed to .json, then a newline and the additional files. For example, "/h/p/a:tds:
            // 101" and "/h/p/a:configFileName: c.zip" give "/h/p/c.json" followed by a newline.
            // First throws if a kept group has no configFileName line.
            var result= command.Result
                .Split("\n".ToCharArray(), StringSplitOptions.RemoveEmptyEntries)
                .Select(x => x.Split(new []{':'}, 2, StringSplitOptions.RemoveEmptyEntries))
                .GroupBy(
                    x => x[0].Substring(0,x[0].LastIndexOf("/") + 1),
                    x => x[1])
                .Where(x => x.Count() > 1)
                .Where(x => x.Any(y => y.Contains("tds")))
                .Select(x => x.Key + x.First(y => y.Contains("configFileName")).Replace("configFileName: ", "").Replace(".zip", ".json").Replace("\r","") + Environment.NewLine + GetAdditionalFiles(x));
            return result.ToArray();
        }

        /// <summary>
        /// Returns the first "additionalFiles" line of the group with its prefix and "\r" removed,
        /// or null when there is none; string concatenation turns that null into an empty string.
        /// </summary>
        private string GetAdditionalFiles(IGrouping<string, string> entries)
        {
            var additionalFiles = entries.FirstOrDefault(y => y.Contains("additionalFiles"));
            return additionalFiles == null ? null : additionalFiles.Replace("additionalFiles: ", "").Replace("\r","");
        }

        #endregion
    }
}
