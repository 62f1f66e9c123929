/*
 * Installs a tunnel RPM on the remote unit over SSH and SCP, and runs a few status and log queries
 * there. The install first removes any installed package with the same base name and prepares the
 * upload directory. It then copies the file with percentage progress, compares an optional MD5
 * sum, and runs rpm install. Uploaded RPMs are deleted whenever an SSH client was obtained, even
 * after a failure, and only then is any captured error rethrown. The other methods each run one
 * shell command through a client from SshClientProvider and read its text output.
 */
using System;
using be.cyladex.nbtbase.classes;
using System.IO;
using Renci.SshNet;
using Renci.SshNet.Common;
using System.Globalization;
using System.Reactive.Subjects;
using be.cyladex.nbtbase.interfaces;
using System.Threading.Tasks;
using System.Runtime.CompilerServices;
using System.Collections.Generic;
using System.Linq;
using be.cyladex.communication.Interfaces;
using System.Windows.Forms;
using be.cyladex.communication.Exceptions;

namespace be.cyladex.communication.connection
{
    public partial class SshCentralUnitService : IcentralUnitSshService
    {
        /// <summary>
        /// Returns tunnelRpm's Item1 only when every step succeeds and otherwise throws. tunnelRpm
        /// is called before the try block, so an exception from it skips the cleanup.
        /// </summary>
        public async Task<Version> InstallTunnelAsync(IProgress<TransmitReport> progress, Func<Tuple<Version, FileInfo>> tunnelRpm)
        {

            var tunnel = tunnelRpm();
            var sshClient = default(SshClient);
            _logStream.OnNext(new LogEntry(Origin.UploadManager, "install", nameof(SshCentralUnitService), $"Start installation tunnel {(tunnel.Item2).Name}", LogLevel.INFORMATION));

            // Holds the caught exception so the remote cleanup below can run before it is
            // rethrown.
            var exceptionState = default(object);

            var newVersion = default(Version);
            var rpmOutputInstall = default(SshCommand);

            try
            {
                sshClient = this.SshClientProvider();

                _logStream.OnNext(new LogEntry(Origin.UploadManager, "install", nameof(SshCentralUnitService), $"Uninstall previous tunnel-bundle{(tunnel.Item2).Name}", LogLevel.INFORMATION));
                progress.Report(new TransmitReport()
                {
                    TransmitPart = TransmitPart.UninstallingPreviousTunnel
                });

                // Takes the file name up to its second hyphen, e.g. "abc-tunnel-1.2-3.rpm" gives
                // "abc-tunnel". With fewer than two hyphens an IndexOf returns -1 and Substring
                // throws, which the catch below records.
                var packageName = tunnel.Item2.Name.Substring(0, tunnel.Item2.Name.IndexOf("-", tunnel.Item2.Name.IndexOf("-") + 1));

                // --allmatches removes every installed version matching the name, not only one.
                var cmd_uninstall = sshClient.CreateCommand("sudo rpm -e --allmatches " + QuoteShellArgument(packageName));
                await Task.Factory.FromAsync(cmd_uninstall.BeginExecute, cmd_uninstall.EndExecute, null).ConfigureAwait(false);

                // A nonzero exit is sorted by its stderr text. Text containing "rpmdb" means a
                // corrupted database, and "is not installed" is treated as a first install. Any
                // other error aborts.
                if (cmd_uninstall.ExitStatus != 0)
                {
                    if (cmd_uninstall.Error.Contains("rpmdb"))
                    {
                        throw new CorruptedRpmDbException(cmd_uninstall.Error);
                    }
                    else if (cmd_uninstall.Error.Contains("is not installed"))
                    {
                        _logStream.OnNext(new LogEntry(Origin.UploadManager, "install", nameof(SshCentralUnitService), "No previous tunnel-bundle was installed", LogLevel.WARNING));
                        //nothing to do
                    }
                    else
                    {
                        throw new Exception("Unexpected occured during tunnel-bundle install. " + cmd_uninstall.Error);
                    }
                }

                LogRpmOutput(cmd_uninstall.Result);

                // Runs before the SCP upload, which writes into /var/lib/prosoft/upload/.
                await PrepareRpmUploadDirectoryAsync(sshClient).ConfigureAwait(false);

                var sc = this.ScpClientProvider();
                progress.Report(new TransmitReport()
                {
                    TransmitPart = TransmitPart.UploadTunnelFile,
                    Args = new string[] { (tunnel.Item2).Name }
                });
                _logStream.OnNext(new LogEntry(Origin.UploadManager, "install", nameof(SshCentralUnitService), $"Transmitting tunnel-bundle {(tunnel.Item2).Name} to /var/lib/prosoft/upload/{(tunnel.Item2).Name}", LogLevel.INFORMATION));

                var progressValue = default(double);

                // Turns bytes sent into a percentage, e.g. 512 of 2048 gives 25, reported with
                // invariant culture. If Size is zero the double division yields NaN or infinity
                // rather than throwing.
                EventHandler<ScpUploadEventArgs> uploadBynaryEventHandler = (sender, e) =>
                {
                    var position = ((Convert.ToDouble(e.Uploaded) / Convert.ToDouble(e.Size))*100);
                    progressValue = position;
                    progress.Report(new TransmitReport()
                    {
                        TransmitPart = TransmitPart.UploadTunnelFile,
                        Args = new string[] { (tunnel.Item2).Name, progressValue.ToString(CultureInfo.InvariantCulture) }
                    });
                };
                sc.Uploading += uploadBynaryEventHandler;

                // Upload is blocking, so it is moved onto the thread pool to keep the caller's
                // thread free while the file is sent.
                await Task.Run(() =>
                {
                    sc.Upload(tunnel.Item2, "/var/lib/prosoft/upload/" + tunnel.Item2.Name);
                });

                // Detaches the progress handler once the upload has finished.
                sc.Uploading -= uploadBynaryEventHandler;

                // Verification happens only when a local file named like the RPM plus ".md5"
                // exists. The comparison is exact string equality, so any trailing newline in that
                // file must also appear in the remote checksum string.
                var md5_info = new FileInfo((tunnel.Item2.FullName + ".md5"));
                if (md5_info.Exists)
                {
                    _logStream.OnNext(new LogEntry(Origin.UploadManager, "install", nameof(SshCentralUnitService), $"Verifying check sum of transmitted file {tunnel.Item2.Name}", LogLevel.INFORMATION));
                    progress.Report(new TransmitReport()
                    {
                        TransmitPart = TransmitPart.ValidatingTunnelFile
                    });

                    var remoteCheckSum = await GetCheckSumAsync(RpmUploadDirectory + tunnel.Item2.Name);

                    var localCheckSum = System.IO.File.ReadAllText(md5_info.FullName);
                    if (localCheckSum != remoteCheckSum)
                        throw new Exception($"Upload of tunnel-bundle failed. Remote checksum {remoteCheckSum} does not match with the check sum of the local packaged tunnel-bundle{localCheckSum}");
                }

                _logStream.OnNext(new LogEntry(Origin.UploadManager, "install", nameof(SshCentralUnitService), $"Start installing tunnel-bundle {tunnel.Item2.Name}", LogLevel.INFORMATION));
                progress.Report(new TransmitReport()
                {
                    TransmitPart = TransmitPart.InstallingTunnelFile
                });

                rpmOutputInstall = sshClient.CreateCommand("sudo rpm -iv /var/lib/prosoft/upload/" + QuoteShellArgument(tunnel.Item2.Name));

                await Task.Factory.FromAsync(rpmOutputInstall.BeginExecute, rpmOutputInstall.EndExecute, null).ConfigureAwait(false);

                // Unlike the uninstall step, every nonzero exit here aborts the install. Only the
                // rpmdb case gets its own exception type.
                if (rpmOutputInstall.ExitStatus != 0)
                {
                    if (rpmOutputInstall.Error.Contains("rpmdb"))
                        throw new CorruptedRpmDbException(rpmOutputInstall.Error);
                    else
                        throw new Exception("Unexpected occured during tunnel-bundle install. " + rpmOutputInstall.Error);
                }

                LogRpmOutput(rpmOutputInstall.Result);

                if (rpmOutputInstall.ExitStatus != 0)
                {
                    throw new Exception("Unexpected occured during tunnel-bundle install. " + rpmOutputInstall.Error);
                }

                newVersion = tunnel.Item1;
            }
            catch (Exception ex)
            {
                exceptionState = ex;
            }

            // Cleanup runs whenever a client was created, including after a failed upload or
            // install. It deletes every .rpm in the upload directory, not just this bundle, and
            // its exit status is not checked.
            if (sshClient != null)
            {
                _logStream.OnNext(new LogEntry(Origin.UploadManager, "install", nameof(SshCentralUnitService), $"removing file /var/lib/prosoft/upload/{(tunnel.Item2).Name}", LogLevel.INFORMATION));
                progress.Report(new TransmitReport()
                {
                    TransmitPart = TransmitPart.RemovingTunnelFile
                });

                var cmd_remove = sshClient.CreateCommand("sudo rm -f /var/lib/prosoft/upload/*.rpm");
                await Task.Factory.FromAsync(cmd_remove.BeginExecute, cmd_remove.EndExecute, null).ConfigureAwait(false);
            }

            if (exceptionState != null)
            {
                if(exceptionState is Exception)
                {
                    // ExceptionDispatchInfo rethrows with the original stack trace kept, which a
                    // plain throw of the stored object would replace.
                    System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture((Exception)exceptionState).Throw();
                }
                else
                {
                    throw (Exception)exceptionState;
                }
            }

            return newVersion;
        }

        /// <summary>
        /// Returns true only when the grep output contains "Active: active". Outputs such as
        /// "Active: inactive" or "Active: failed" give false.
        /// </summary>
        public async Task<bool> NanosIsActiveAsync()
        {
            var cmd_nanos = SshClientProvider().CreateCommand("sudo systemctl status nanos | grep active");
            var result = await Task.Factory.FromAsync(cmd_nanos.BeginExecute, cmd_nanos.EndExecute, null).ConfigureAwait(false);
            return result.Contains("Active: active");
        }

        public async Task<bool> TFTConnectionTesterExistsAsync()
        {
            // The shell test always prints one of two fixed messages, so the result depends on
            // which message comes back, not on the exit status.
            var cmd_check_tftconnectiontester = SshClientProvider().RunCommand("[[ -f /cyladex/firmware/bin/tds10300/TFTConnectionTester.jar ]] && echo \"File exists\" || echo \"File does not exist\"");
            await Task.Factory.FromAsync(cmd_check_tftconnectiontester.BeginExecute, cmd_check_tftconnectiontester.EndExecute, null).ConfigureAwait(false);
            return cmd_check_tftconnectiontester.Result.StartsWith("File exists");
        }

        public async Task<List<Tuple<string, double>>> GetLogFilesAndSizeAsync(IDictionary<string, string> environment)
        {
            // find prints each .log path and its byte size separated by '|', and awk rewrites the
            // size in MB with two decimals, e.g. 3145728 bytes gives "3.00MB". environment must
            // contain LOG_STORE, or the indexer throws KeyNotFoundException.
            var cmd_listLogFiles = SshClientProvider().CreateCommand("sudo find {0} -type f -name \"*.log\" -printf \" % p |% s\\n\" | awk -F'|' '{printf \"%s %.2fMB\\n\", $1, $2/1024/1024}'".Replace("{0}", QuoteShellArgument(environment["LOG_STORE"])));
            await Task.Factory.FromAsync(cmd_listLogFiles.BeginExecute, cmd_listLogFiles.EndExecute, null).ConfigureAwait(false);

            // Each line is split on spaces: the first token is the path and the second is the MB
            // figure. The "MB" suffix is stripped and the number parsed with invariant culture so
            // the '.' decimal is read correctly on any locale.
            var logFileSizes = from l in cmd_listLogFiles.Result.Trim().Split(new char[] { '\n' }, StringSplitOptions.RemoveEmptyEntries)
                               .Select(x => x.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
                               .Select(x => new Tuple<string, double>(x[0], double.Parse(x[1].Replace("MB", ""), CultureInfo.InvariantCulture)))
                               select l;
            var newlist = new List<Tuple<string, double>>();
            foreach (var logfilesize in logFileSizes)
            {
                // Any path ending in main.log is reported as main.yyyy-MM-dd.log using this
                // machine's current local date, without its directory. Other entries keep the full
                // remote path.
                if (logfilesize.Item1.EndsWith("main.log"))
                    newlist.Add(new Tuple<string, double>($"main.{DateTime.Now.Date:yyyy-MM-dd}.log", logfilesize.Item2));
                else
                    newlist.Add(new Tuple<string, double>(logfilesize.Item1, logfilesize.Item2));
            }
            return newlist;
        }

        public async Task SetLogLevelAsync(OverruleLogLevel loglevel)
        {
            // The enum member's name is passed as the script argument.
            var cmd_loglevel = SshClientProvider().CreateCommand($"/cyladex/scripts/set_loglevel.sh {loglevel.ToString()}");
            await Task.Factory.FromAsync(cmd_loglevel.BeginExecute, cmd_loglevel.EndExecute, null).ConfigureAwait(false);

            // Failure is detected by any stderr output, not by the exit status, so a script that
            // only warns on stderr also makes this throw.
            if (!string.IsNullOrEmpty(cmd_loglevel.Error))
                throw new Exception($"Failed to set log level. {cmd_loglevel.Error}");
        }

    }
}
