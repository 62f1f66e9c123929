/*
 * Runs maintenance operations on the central unit over SSH. Each method gets a client from
 * SshClientProvider or ScpClientProvider, runs a shell script or command, and then checks the exit
 * status, parses the text output or transfers files. Restart, log rotation and reboot commands
 * come from ScriptsPerEnvironmant, looked up by the current EnvironmentTypeProvider value; the
 * other operations use fixed script paths. Milestones go into the shared _logStream subject.
 * Dispose completes that subject, so entries pushed afterwards reach no subscriber. GetLogs calls
 * ListAvailableLogs first, then downloads each listed file, and for main.log it also adds dated
 * archive files.
 */
using be.cyladex.communication.Interfaces;
using be.cyladex.communication.Interfaces.Projectparts;
using be.cyladex.communication.Interfaces.Projectparts.Attributes;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.interfaces;
using ICSharpCode.SharpZipLib.Zip;
using Renci.SshNet;
using Renci.SshNet.Common;
using Renci.SshNet.Sftp;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reactive.Subjects;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using DialogResult = System.Windows.Forms.DialogResult;

namespace be.cyladex.communication.connection
{
    public partial class SshCentralUnitService : Interfaces.IcentralUnitSshService
    {
        /// <summary>
        /// Rotates the logs first, then restarts the named services, or "all" when services is
        /// null. The names fill the Restart script's format placeholder joined by commas, so
        /// {"a","b"} becomes "a,b". An empty array gives an empty argument, not "all". Only the
        /// restart command's exit status is checked, and a positive status throws.
        /// </summary>
        public void RestartDoip(string[] services = null)
        {
            var ssh = SshClientProvider.Invoke();

            var scriptRotateLogs = ScriptsPerEnvironmant[EnvironmentTypeProvider.Invoke()]["RotateLogs"];
            ssh.CreateCommand(scriptRotateLogs).Execute();
            var script = string.Format(ScriptsPerEnvironmant[EnvironmentTypeProvider.Invoke()]["Restart"], services == null ? "all" : string.Join(",", services));
            var command = ssh.CreateCommand(script);

            command.Execute();
            if (command.ExitStatus > 0)
                throw new Exception("Restart failed. Please restart the central unit physically");
        }

        /// <summary>
        /// Runs the stop script synchronously and returns without reading its exit status or
        /// output.
        /// </summary>
        public void StopDoip()
        {
            var ssh = SshClientProvider.Invoke();
            ssh.CreateCommand("sudo sh /cyladex/scripts/stop_doip.sh").Execute();
        }

        /// <summary>
        /// Wraps SSH.NET's BeginExecute/EndExecute in a task, so the script runs without blocking a
        /// thread. The exit status is not read, so the finish entry is logged whenever EndExecute
        /// returns, whatever the script's outcome.
        /// </summary>
        public async Task RecoverRpmDbAsync()
        {
            var ssh = SshClientProvider.Invoke();

            _logStream.OnNext(new LogEntry(Origin.Software, "upload", "SshCentralUnitService", "recover rpm stack", LogLevel.Info));
            var command = ssh.CreateCommand($"sudo sh /cyladex/scripts/recover_rpm_install.sh" );
            await Task.Factory.FromAsync(command.BeginExecute, command.EndExecute, null).ConfigureAwait(false);
            _logStream.OnNext(new LogEntry(Origin.Software, "upload", "SshCentralUnitService", "Finished recover rpm stack", LogLevel.Info));
        }

        /// <summary>
        /// Same pattern as RecoverRpmDbAsync, with the rebuild script.
        /// </summary>
        public async Task RebuildRpmDbAsync()
        {
            var ssh = SshClientProvider.Invoke();

            _logStream.OnNext(new LogEntry(Origin.Software, "upload", "SshCentralUnitService", "Rebuild rpm", LogLevel.Info));
            var command = ssh.CreateCommand($"sudo sh /cyladex/scripts/rebuild_rpm.sh");
            await Task.Factory.FromAsync(command.BeginExecute, command.EndExecute, null).ConfigureAwait(false);
            _logStream.OnNext(new LogEntry(Origin.Software, "upload", "SshCentralUnitService", "Finished rebuilding rpm", LogLevel.Info));
        }

        /// <summary>
        /// Blocking reboot through the environment's Reboot script. Only a status above zero counts
        /// as failure.
        /// </summary>
        public void Reboot()
        {
            var ssh = SshClientProvider.Invoke();

            var script = ScriptsPerEnvironmant[EnvironmentTypeProvider.Invoke()]["Reboot"];
            var command = ssh.CreateCommand(script);
            command.Execute();
            if (command.ExitStatus > 0)
            {
                throw new Exception("Reboot failed. Please restart the central unit physically");
            }
        }

        /// <summary>
        /// Asynchronous form of Reboot. ExitStatus is read after EndExecute has completed, so it
        /// belongs to the finished command.
        /// </summary>
        public async Task RebootAsync()
        {
            var ssh = SshClientProvider.Invoke();

            var script = ScriptsPerEnvironmant[EnvironmentTypeProvider.Invoke()]["Reboot"];
            var command = ssh.CreateCommand(script);
            await Task.Factory.FromAsync(command.BeginExecute, command.EndExecute, null).ConfigureAwait(false);
            if (command.ExitStatus > 0)
            {
                throw new Exception("Reboot failed. Please restart the central unit physically");
            }
        }

        /// <summary>
        /// Runs the key-pair script in the CentralUnitCertficates folder. Because of the ./ prefix,
        /// that folder is resolved against the SSH session's working directory. The certificate is
        /// then fetched through GetPublicCertificateFromCentralAsync. A missing
        /// CentralUnitCertficates key throws KeyNotFoundException before any command runs.
        /// </summary>
        public Task<byte[]> GenerateDoipCertificatesAsync(IDictionary<DoipProjectPartType, string> configurationPaths, string publicCertificateName)
        {
            var ssh = SshClientProvider.Invoke();
            string certificateDir = configurationPaths[DoipProjectPartType.CentralUnitCertficates];
            ssh.CreateCommand($"./{certificateDir}/centralunit_generate_key_pair.sh").Execute();
            return this.GetPublicCertificateFromCentralAsync(configurationPaths, publicCertificateName);
        }

        /// <summary>
        /// Returns null when no PublicCertificates path is configured. Otherwise the blocking SCP
        /// download runs on a pool thread into memory. For example, path "certs" and name "cu.pem"
        /// fetch "certs/cu.pem".
        /// </summary>
        public async Task<byte[]> GetPublicCertificateFromCentralAsync(IDictionary<DoipProjectPartType, string> configurationPaths, string publicCertificateName)
        {
            var scp = ScpClientProvider.Invoke();
            if (!configurationPaths.TryGetValue(DoipProjectPartType.PublicCertificates, out string path))
            {
                return null;
            }

            return await Task.Run(() =>
            {
                using (var stream = new MemoryStream())
                {
                    scp.Download($"{path}/{publicCertificateName}", stream);
                    return stream.ToArray();
                }
            });
        }

        /// <summary>
        /// Starts the keep-alive script in the background of an interactive shell and returns the
        /// shell stream as the handle the caller disposes. The script receives timeoutInSeconds /
        /// 20 using integer division, so 90 gives 4 and 15 gives 0. A fire-and-forget task also
        /// disposes the stream once timeoutInSeconds has passed, and it swallows any exception from
        /// that dispose. The token is checked only once, at entry.
        /// </summary>
        public async Task<IDisposable> StartWatchDogAsync(int timeoutInSeconds, CancellationToken cancel)
        {
            cancel.ThrowIfCancellationRequested();
            int xTimes = timeoutInSeconds / 20;
            var ssh = SshClientProvider.Invoke();
            // SSH.NET's arguments here are terminal name, 255 columns, 50 rows, 400 by 600 pixels
            // and a 4096-byte buffer, with no terminal modes.
            var stream = ssh.CreateShellStream("input", 255, 50, 400, 600, 1024 * 4, new Dictionary<TerminalModes, uint>());
            await Task.Delay(1000).ConfigureAwait(false);
            // The trailing & puts the script in the background, so the shell does not wait for it
            // to end.
            stream.WriteLine($"sudo sh /usr/first-boot/keep_alive.sh {xTimes.ToString()} &");

            await stream.FlushAsync().ConfigureAwait(false);
            Task.Run(async () =>
            {

                await Task.Delay(TimeSpan.FromSeconds(timeoutInSeconds));
                try
                {
                    stream.Dispose();
                }
                catch (Exception e1)
                {
                }
            });
            return stream;
        }

        /// <summary>
        /// Completes only the log subject. The SSH and SCP clients from the providers are left as
        /// they are.
        /// </summary>
        public void Dispose()
        {
            this._logStream.OnCompleted();
        }

        /// <summary>
        /// Downloads every file reported by ListAvailableLogs from environment[LastUsedLogPath] and
        /// joins them into one text, each wrapped in START/END markers. A file that fails adds a
        /// "Not downloaded" line and the loop moves on, so one bad file does not abort the
        /// collection. For main.log, archive files whose names contain a requested date are placed
        /// in front of everything gathered so far.
        /// </summary>
        public async Task<LogFilesParts> GetLogs(string logfile, IDictionary<string, string> environment, IProgress<string> progressReporter = null, params DateTime[] logs)
        {
            var ssh = this.SshClientProvider.Invoke();

            var files = await ListAvailableLogs(environment).ConfigureAwait(false);
            var content = new StringBuilder();
            foreach (var fileItem in files)
            {
                var file = fileItem.Item1;
                progressReporter?.Report($"Downloading {file}");
                try
                {
                    var scp = this.ScpClientProvider.Invoke();
                    byte[] fileContent;
                    var path = environment[LastUsedLogPath] + "/" + file;
                    using (var uploadStream = new MemoryStream())
                    {
                        // Holds the ticks of the last progress event. The SCP handler writes it
                        // and the polling loop reads it, possibly on different threads.
                        // Interlocked keeps these 64-bit reads and writes whole even on 32-bit
                        // processes.
                        var lastProgressTicks = DateTime.UtcNow.Ticks;
                        EventHandler<ScpDownloadEventArgs> downloadProgress = (sender, args) =>
                        {
                            Interlocked.Exchange(ref lastProgressTicks, DateTime.UtcNow.Ticks);
                            // The "F" format gives two decimals in the current culture, so 512 of
                            // 2048 bytes reports 25.00 %. A Size of zero prints NaN instead of
                            // throwing, because the division is done in float.
                            progressReporter?.Report($"Downloading {args.Filename} {(args.Downloaded / (float) args.Size * 100).ToString("F")} %");
                        };
                        scp.Downloading += downloadProgress;
                        try
                        {
                            // Runs the blocking SCP download on a pool thread, so the loop below
                            // can poll it once a second.
                            var download = Task.Run(() => scp.Download(path, uploadStream));
                            // Each round waits up to a second. If the download is still running,
                            // the time since the last progress event is compared with
                            // _logDownloadStallTimeout. Only progress events reset that clock, so
                            // a long but steady transfer is never cut off.
                            while (await Task.WhenAny(download, Task.Delay(1000)).ConfigureAwait(false) != download)
                            {
                                var silence = DateTime.UtcNow - new DateTime(Interlocked.Read(ref lastProgressTicks), DateTimeKind.Utc);
                                if (silence > _logDownloadStallTimeout)
                                {
                                    // Swallow any late exception the blocked SFTP read may eventually throw so it
                                    // does not surface later as an unobserved task exception.
                                    download.ContinueWith(x => { var _ = x.Exception; }, TaskContinuationOptions.OnlyOnFaulted);
                                    // The download task keeps running after this throw. The catch
                                    // at the bottom of the loop records the file as not
                                    // downloaded, and the next file is tried.
                                    throw new SshOperationTimeoutException($"No data received for {_logDownloadStallTimeout.TotalSeconds} seconds while downloading {path}. The connection to the central unit was probably lost");
                                }
                            }
                            await download.ConfigureAwait(false); // surface any transfer failure
                        }
                        finally
                        {
                            // Detaches the handler in every case (finished, failed or timed out),
                            // so it does not stay on the client after this file.
                            scp.Downloading -= downloadProgress;
                        }
                        fileContent = uploadStream.ToArray();
                    }
                    content.Append($"----- START {file} -----");
                    content.Append(Encoding.Default.GetString(fileContent));
                    content.Replace("\0", ""); // Remove null bytes that may cause encoding issues
                    content.Append($"----- END {file} -----");

                    if (file.EndsWith("main.log"))
                    {
                        // Archives are looked up in an archive folder beside main.log.
                        var backupDirectory = System.IO.Path.GetDirectoryName(path) + "/archive";
                        List<string> backupFiles;
                        // Opens a separate SFTP session on the same connection info just for the
                        // listing. The using block closes it before the archives are downloaded.
                        using (var sftp = new SftpClient(ssh.ConnectionInfo))
                        {
                            sftp.Connect();
                            backupFiles = sftp.ListDirectory(backupDirectory).Select(x => x.Name).ToList();
                        }
                        foreach (var backupLog in logs)
                        {
                            // Matching is by substring of the date in yyyy-MM-dd form, so every
                            // archive whose name contains that day is taken, whatever its prefix
                            // or suffix.
                            foreach (var backupName in backupFiles.Where(x => x.Contains(backupLog.ToString("yyyy-MM-dd"))))
                            {
                                // Trim removes null characters only at the ends of archive text,
                                // whereas current files have them replaced throughout.
                                var backup = Encoding.Default.GetString(await DownloadFileAsync(backupDirectory + "/" + backupName)).Trim('\0');
                                // The three inserts at position 0 run in reverse, so the block
                                // reads START, content, END at the very top. With requested dates
                                // d1 then d2, d2's archives end up above d1's.
                                content.Insert(0, $"----- END {backupName} -----\n");
                                content.Insert(0, backup);
                                content.Insert(0, $"\n----- START {backupName} -----\n");
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    // Catches every failure, including the stall timeout thrown above.
                    content.Append($"Not downloaded: {file}");
                }
            }
            // This path gathers only log text: it goes in as one log file, under the name asked without its folders and with a log's extension; process and disk info stay empty.
            var logName = System.IO.Path.ChangeExtension(System.IO.Path.GetFileName(logfile), "log");
            // For example, logfile "out/cu.zip" becomes the entry "cu.log", used both as the key
            // and as the file name.
            var logFilesParts = new LogFilesParts("processes.txt", new byte[0], "disk.txt", new byte[0],
                new Dictionary<string, LogFilesParts.FileInfo> { { logName, new LogFilesParts.FileInfo(logName, Encoding.Default.GetBytes(content.ToString())) } }, new Dictionary<string, LogFilesParts.FileInfo>());
            return logFilesParts;
        }

        /// <summary>
        /// Expects each output line to hold a name and a size separated by spaces, so "main.log
        /// 12.5MB" becomes ("main.log", 12.5). The MB suffix is stripped and the number is parsed
        /// with the invariant culture, so the decimal separator is a dot. A line with fewer than
        /// two fields, or a size that is not numeric, throws and fails the whole call.
        /// </summary>
        public async Task<List<Tuple<string, double>>> ListAvailableLogs(IDictionary<string, string> environment)
        {
            var ssh = this.SshClientProvider.Invoke();
            
            var command = ssh.CreateCommand("sudo sh /cyladex/scripts/list_logs.sh");
            await Task.Factory.FromAsync(command.BeginExecute, command.EndExecute, null).ConfigureAwait(false);
            var files = command.Result.Split("\n".ToCharArray(), StringSplitOptions.RemoveEmptyEntries).Where(x=>!string.IsNullOrEmpty(x));
            return files.Select(x => x.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries)).Select(x => new Tuple<string, double>(x[0], double.Parse(x[1].Replace("MB", ""),CultureInfo.InvariantCulture))).ToList();
        }

        /// <summary>
        /// Clears the backup RAM, then uploads the application, firmware and tunnel files at the
        /// same time, reporting each file's progress in whole percentages. Only application and
        /// firmwareRpm are checked for null up front. tunnel is read inside its task, so a null
        /// tunnel surfaces from the final await, not as ArgumentNullException.
        /// </summary>
        public async Task UploadApplication(Tuple<Version, FileInfo> application, Tuple<Version, FileInfo> firmwareRpm, Tuple<Version, FileInfo> tunnel, IProgress<TransmitReport> progress)
        {
            if (application == null)
            {
                throw new ArgumentNullException(nameof(application));
            }

            if (firmwareRpm == null)
            {
                throw new ArgumentNullException(nameof(firmwareRpm));
            }

            var ssh = this.SshClientProvider.Invoke();

            _logStream.OnNext(new LogEntry(Origin.Software, "upload", "SshCentralUnitService", "clear backup ram", LogLevel.Info));
            var command = ssh.CreateCommand($"sudo sh /cyladex/scripts/clear_backupram.sh");
            await Task.Factory.FromAsync(command.BeginExecute, command.EndExecute, null).ConfigureAwait(false);
            _logStream.OnNext(new LogEntry(Origin.Software, "upload", "SshCentralUnitService", "Finished cleared backup ramp", LogLevel.Info));

            var scpClient = this.ScpClientProvider.Invoke();


            // All three tasks register handlers on the same SCP client. Each handler therefore
            // sees Uploading events from every transfer and skips those for other files. The
            // method waits for all uploads to finish.
            var applicationUpload = Task.Run(() =>
            {
                // Keeps the last reported value, so a report goes out only when the rounded
                // percentage changes; that is at most 101 reports per file. Math.Round uses
                // banker's rounding, so 12.5 % is reported as 12.
                var progressPercentage = 0.0;
                scpClient.Uploading += delegate(object s, ScpUploadEventArgs e)
                {
                    if (e.Filename != application.Item2.Name)
                        return;
                    double newProgressPercentage = Math.Round((double)(e.Uploaded / (double)(e.Size)) * 100);
                    if (progressPercentage == newProgressPercentage)
                        return;
                    progressPercentage = newProgressPercentage;
                    progress.Report(new TransmitReport()
                    {
                        TransmitPart = TransmitPart.UploadApplicationFileProgress,
                        Args = new[] { progressPercentage.ToString() }
                    });

                };
                // The remote path is plain string concatenation, so RpmUploadDirectory must end
                // with a slash. For example, "/tmp/rpm/" and app.rpm give /tmp/rpm/app.rpm.
                scpClient.Upload(application.Item2, RpmUploadDirectory + application.Item2.Name);
            });

            var firmwareUpload = Task.Run(() =>
            {
                var progressPercentage = 0.0;
                scpClient.Uploading += delegate(object s, ScpUploadEventArgs e)
                {
                    if (e.Filename != firmwareRpm.Item2.Name)
                        return;
                    double newProgressPercentage = Math.Round((double)(e.Uploaded / (double)(e.Size)) * 100);
                    if (progressPercentage == newProgressPercentage)
                        return;
                    progressPercentage = newProgressPercentage;
                    progress.Report(new TransmitReport()
                    {
                        TransmitPart = TransmitPart.UploadFirmwareFileProgress,
                        Args = new[] { progressPercentage.ToString() }
                    });

                };
                scpClient.Upload(firmwareRpm.Item2, RpmUploadDirectory + firmwareRpm.Item2.Name);
            });

            var tunnelUpload = Task.Run(() =>
            {
                var progressPercentage = 0.0;
                var tunnelName = tunnel.Item2.Name;
                scpClient.Uploading += delegate (object s, ScpUploadEventArgs e)
                {
                    if (e.Filename != tunnelName)
                        return;
                    double newProgressPercentage = Math.Round((double)(e.Uploaded / (double)(e.Size)) * 100);
                    if (progressPercentage == newProgressPercentage)
                        return;
                    progressPercentage = newProgressPercentage;
                    progress.Report(new TransmitReport()
                    {
                        TransmitPart = TransmitPart.UploadTunnelFileProgress,
                        Args = new[] { progressPercentage.ToString() }
                    });

                };
                scpClient.Upload(tunnel.Item2, RpmUploadDirectory + tunnel.Item2.Name);
            });

            // If several uploads fail, await rethrows only the first of the collected exceptions.
            await Task.WhenAll(applicationUpload, firmwareUpload, tunnelUpload).ConfigureAwait(false);
        }

        /// <summary>
        /// Wraps the chart name in single quotes and rewrites each embedded quote as '\'' so the
        /// shell receives the whole name as one argument. For example, a'b becomes 'a'\''b', and
        /// null becomes ''. The script's exit status is not read.
        /// </summary>
        public async Task DeleteChart(string chartName)
        {
            SshClient ssh = null;
            ssh = this.SshClientProvider.Invoke();

            _logStream.OnNext(new LogEntry(Origin.Software, "install", "SshCentralUnitService", $"delete chart {chartName}", LogLevel.Info));
            var quotedChartName = "'" + (chartName ?? string.Empty).Replace("'", "'\\''") + "'";
            var command = ssh.CreateCommand($@"sudo sh /cyladex/scripts/delete_chart.sh {quotedChartName}");
            await Task.Factory.FromAsync(command.BeginExecute, command.EndExecute, null).ConfigureAwait(false);
        }

        /// <summary>
        /// Returns the script's standard output as is, without its exit status or error output.
        /// </summary>
        public async Task<string> ListContent()
        {
            var ssh = this.SshClientProvider.Invoke();
            var command = ssh.CreateCommand("sudo sh /cyladex/scripts/return_status.sh");

            await Task.Factory.FromAsync(command.BeginExecute, command.EndExecute, null).ConfigureAwait(false);
            return command.Result;
        }

        /// <summary>
        /// Returns one entry per non-empty output line; empty output gives an empty list.
        /// </summary>
        public async Task<List<string>> GetCharts()
        {
            var ssh = this.SshClientProvider.Invoke();

            var command = ssh.CreateCommand("sudo sh /cyladex/scripts/get_charts.sh");

            await Task.Factory.FromAsync(command.BeginExecute, command.EndExecute, null).ConfigureAwait(false);
            return (command.Result.Split("\n".ToCharArray(), StringSplitOptions.RemoveEmptyEntries)).Where(x=>!string.IsNullOrEmpty(x)).ToList();
        }

        /// <summary>
        /// Looks for the VERSION_ID line in /etc/os-release and reads the third dash-separated part
        /// as yyyyMMdd. If no such line exists or the parse fails, the result is DateTime.MinValue.
        /// A VERSION_ID with fewer than three parts throws IndexOutOfRangeException.
        /// </summary>
        public async Task<DateTime> GetLastModifiedDataPartition()
        {
            DateTime releaseDate = new DateTime();
            var ssh = this.SshClientProvider.Invoke();
          
            var command = ssh.RunCommand("cat /etc/os-release");
            await Task.Factory.FromAsync(command.BeginExecute, command.EndExecute, null).ConfigureAwait(false);
            foreach (var line in command.Result.Split("\n".ToCharArray(), StringSplitOptions.RemoveEmptyEntries))
            {
                if(line.StartsWith("VERSION_ID="))
                {
                    var datestring = line.Split('-')[2];
                    // A null provider means the current culture. On failure, TryParseExact sets
                    // releaseDate to default.
                    DateTime.TryParseExact(datestring, "yyyyMMdd", null, System.Globalization.DateTimeStyles.None, out releaseDate);
                    return releaseDate.Date;
                }
            }
            return releaseDate.Date;
        }

        /// <summary>
        /// Removes the newlines from the DISTRO_VERSION line and converts its last eight characters
        /// to an int, so an output ending in 12345678 returns 12345678. Any failure, such as output
        /// shorter than eight characters or a non-digit, falls through to the fixed return value
        /// 19700000.
        /// </summary>
        public async Task<int> GetTdsExtBuildNumber()
        {
            var ssh = this.SshClientProvider.Invoke();
            var command = ssh.CreateCommand("cat /etc/build | grep DISTRO_VERSION");
            try
            {
                ////8 last numbers == timestamp 
                String result = (await Task.Factory.FromAsync(command.BeginExecute, command.EndExecute, null).ConfigureAwait(false)).Replace("\n", "");
                return Convert.ToInt32(result.Substring(result.Length - 8, 8));

            }
            catch (Exception e)
            {
                //fail safe older version will not be released in this decade
            }
            return 19700000;
        }
    }
}
