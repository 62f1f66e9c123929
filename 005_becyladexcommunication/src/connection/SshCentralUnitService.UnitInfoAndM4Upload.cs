/*
 * Reads identity and version facts from a central unit over SSH and installs newer M4 firmware on
 * it. Every method gets a client from SshClientProvider, runs shell commands through
 * Task.Factory.FromAsync and parses their standard output. Errors from rpm that mention rpmdb
 * become CorruptedRpmDbException. The M4 version query takes the installed version from rpm and
 * the available one from the local dnf cache, then starts a background cache refresh for the next
 * call. The upload checks versions first, clears and prepares the home directory, copies the
 * package by SCP while reporting progress, and installs it with dnf, setting _reboot on success.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using be.cyladex.communication.Exceptions;
using be.cyladex.communication.Interfaces;
using be.cyladex.communication.Extensions;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.Extensions;
using be.cyladex.nbtbase.interfaces;
using ICSharpCode.SharpZipLib.Zip;
using Renci.SshNet;
using Renci.SshNet.Common;

namespace be.cyladex.communication.connection
{
    public partial class SshCentralUnitService : IcentralUnitSshService
    {
        /// <summary>
        /// Returns (installed, available), or (0.0, 0.0) when rpm exits nonzero. Each command here
        /// is bounded to 10000 ms, and a timeout on the first command propagates.
        /// </summary>
        public async Task<Tuple<Version, Version>> GetCentralUnitM4VersionsAsync()
        {
            var sshClient = SshClientProvider();
            var m4FwCommand = sshClient.CreateCommand("rpm -q --qf '%{VERSION}\\n' m4fw-tds10300");
            string m4FwStdOut = await Task.Factory.FromAsync(m4FwCommand.BeginExecute, m4FwCommand.EndExecute, null)
                .TimeoutAfter(10000)
                .ConfigureAwait(false);
            // This check comes before the exit-status test, so a broken rpm database throws
            // instead of quietly returning zeros.
            if (!string.IsNullOrEmpty(m4FwCommand.Error) && m4FwCommand.Error.Contains("rpmdb"))
            {
                throw new CorruptedRpmDbException(m4FwCommand.Error);
            }
            if (m4FwCommand.ExitStatus == 0)
            {
                // DefaultIfEmpty gives 0.0 when no version parses from the output; otherwise the
                // first parsed version is used.
                var installed = ParseM4Versions(m4FwStdOut).DefaultIfEmpty(new Version(0, 0)).First();
                // Available starts as installed, so a failed or slow cache query reports no
                // upgrade.
                var available = installed;

                // Check the local dnf cache instead of querying the package version
                // at multiple repositories, which would be too slow.
                const string repoQueryCommand = "sudo dnf -C -q repoquery --qf '%{VERSION}\\n' m4fw-tds10300";
                // Only TimeoutException is caught here; any other failure of the cache query
                // propagates to the caller.
                try
                {
                    var repoQuery = sshClient.CreateCommand(repoQueryCommand);
                    string repoQueryStdOut = await Task.Factory.FromAsync(repoQuery.BeginExecute, repoQuery.EndExecute, null)
                        .TimeoutAfter(10000)
                        .ConfigureAwait(false);
                    if (repoQuery.ExitStatus == 0)
                    {
                        // Installed joins the candidates, so available is never lower than
                        // installed. Example: a cache listing 1.2 and 1.5 with 1.3 installed gives
                        // 1.5; a cache listing only 1.1 keeps 1.3.
                        available = ParseM4Versions(repoQueryStdOut).Concat(new[] { installed }).Max();
                    }
                    else
                    {
                        _logStream.OnNext(new LogEntry(Origin.Application, "Connection",
                            nameof(SshCentralUnitService),
                            "No dnf cache to retrieve the available M4 version, using the installed version. " +
                            repoQuery.Error.Trim(),
                            LogLevel.Information));
                    }
                }
                catch (TimeoutException)
                {
                    _logStream.OnNext(new LogEntry(Origin.Application, "Connection",
                        nameof(SshCentralUnitService),
                        "Retrieving the available M4 version from the dnf cache timed out after 10 seconds",
                        LogLevel.Error));
                }

                // Remember to refresh the dnf cache for the next comparison.
                var cacheRefresh = sshClient.CreateCommand("sudo sh -c 'nohup nice dnf -q makecache </dev/null >/dev/null 2>&1 &'");
                // dnf makecache runs under nohup in the background with its output discarded, so
                // the command returns at once and the timeout covers only the launch. A timeout
                // here is not caught.
                await Task.Factory.FromAsync(cacheRefresh.BeginExecute, cacheRefresh.EndExecute, null)
                    .TimeoutAfter(10000)
                    .ConfigureAwait(false);
                // The "(upgrade available)" suffix is added only when available is strictly
                // greater than installed.
                _logStream.OnNext(new LogEntry(Origin.Application, "Connection",
                    nameof(SshCentralUnitService),
                    $"M4 firmware installed {installed}, available {available}{(available > installed ? " (upgrade available)" : "")}",
                    LogLevel.Information));
                return new Tuple<Version, Version>(installed, available);
            }
            return new Tuple<Version, Version>(new Version(0, 0), new Version(0, 0));
        }

        public async Task<string> GetMacAddressAsync()
        {
            var sshClient = SshClientProvider();
            // Takes columns 15 to 31 of every ifconfig line containing "ether". Removing the
            // newlines joins the results, so two interfaces give one 34-character string.
            var command = sshClient.CreateCommand("ifconfig | grep ether | cut -c 15-31");
            var result = await Task.Factory.FromAsync(command.BeginExecute, command.EndExecute, null).ConfigureAwait(false);
            return result.Replace("\n", "");
        }

        public async Task<IDictionary<string, string>> GetScriptsAsync()
        {
            var sshClient = SshClientProvider();
            // No timeout is applied, so a hung command blocks this call.
            var command = sshClient.CreateCommand("cat /cyladex/configs/cyladexd.env");
            var result =
                await Task.Factory.FromAsync(command.BeginExecute, command.EndExecute, null).ConfigureAwait(false);

            // Output without any '=' yields an empty dictionary. Each line is split at its first
            // '='; lines without one (comments) are skipped, and a repeated key keeps its last value.
            return result.Contains("=")
                ? result.Split(new[] {"\n"}, StringSplitOptions.RemoveEmptyEntries)
                    .Select(x => x.Split(new[] {'='}, 2)).Where(x => x.Length == 2)
                    .GroupBy(x => x[0]).ToDictionary(x => x.Key, x => x.Last()[1])
                : new Dictionary<string, string>();
        }

        /// <summary>
        /// The shell command comes from ScriptsPerEnvironmant, keyed by the current environment
        /// type and "GetSerialNumber".
        /// </summary>
        public async Task<string> GetSerialNumberAsync()
        {
            var sshClient = SshClientProvider();
            var command = sshClient
                .CreateCommand(ScriptsPerEnvironmant[EnvironmentTypeProvider.Invoke()]["GetSerialNumber"]);
            var serialnumber = await Task.Factory.FromAsync(command.BeginExecute, command.EndExecute, null).ConfigureAwait(false);
            // Zero padding to be sure
            return Convert.ToInt32(serialnumber.Replace("\n", "")).ToString("000000000");
        }

        public async Task<int> GetCentralUnitTypeAsync()
        {
            var sshClient = SshClientProvider();
            // Same lookup as the serial number, using the "GetType" script. The trimmed output
            // must parse as an integer, or Convert.ToInt32 throws.
            var command = sshClient.CreateCommand(ScriptsPerEnvironmant[EnvironmentTypeProvider.Invoke()]["GetType"]);
            var cuTypeString = await Task.Factory.FromAsync(command.BeginExecute, command.EndExecute, null).ConfigureAwait(false);

            return Convert.ToInt32(cuTypeString.Replace("\n", ""));
        }

        public async Task<string> GetTimeZone()
        {
            var sshClient = SshClientProvider();
            var command = sshClient.CreateCommand("cat /etc/timezone");
            var timezone = await Task.Factory.FromAsync(command.BeginExecute, command.EndExecute, null).ConfigureAwait(false);

            return timezone.Replace("\n", "");
        }

        public async Task<Version> GetTunnelBundleVersion()
        {
            var sshClient = SshClientProvider();
            // sed strips all whitespace, so the expected output is a line like "Version:1.2.3".
            SshCommand command = sshClient.CreateCommand("sudo rpm -qi tunnel-bundle | grep Version | sed 's/[[:space:]]//g'");
            var result = await Task.Factory.FromAsync(command.BeginExecute, command.EndExecute, null).ConfigureAwait(false);
            // Any stderr output yields 0.0, unless it mentions rpmdb, which throws.
            if (!string.IsNullOrEmpty(command.Error))
            {
                if (command.Error.Contains("rpmdb"))
                {
                    throw new CorruptedRpmDbException(command.Error);
                }
                return new Version(0, 0);
            }
            return result.Replace("Version:", "").Replace("\n", "").ToVersion();
        }

        /// <summary>
        /// Returns the version that ends up on the unit. When the installed version is already
        /// equal or newer, nothing is uploaded. Example: 2.1 installed with a 2.0 file returns 2.1.
        /// </summary>
        public async Task<Version> UploadM4FirmwareAsync(IProgress<TransmitReport> progress, Func<Tuple<Version, FileInfo>> applicationFileProvider)
        {
            var fileVersion = applicationFileProvider();
            var sshClient = SshClientProvider();
            //Simple Copy
            EventHandler<ScpUploadEventArgs> uploadedEvent = (sender, e) =>
            {
                progress?.Report(new TransmitReport()
                {
                    Filename = e.Filename,
                    Size = e.Size,
                    Uploaded = e.Uploaded
                });
            };
            var installedVersion = (await GetM4VersionNumbersAsync().ConfigureAwait(false)).Item1;
            if (installedVersion >= fileVersion.Item1)
            {
                return installedVersion;
            }
            // The client is connected explicitly around these cleanup commands. Earlier .tleu
            // files are removed before the new package is copied in.
            sshClient.Connect();
            sshClient.CreateCommand("rm -f /home/cyladex/*.tleu").Execute();
            var remoteupdatedir = "/home/cyladex/";
            sshClient.CreateCommand("mkdir -p " + remoteupdatedir).Execute();
            sshClient.CreateCommand("sync");
            sshClient.Disconnect();

            //Upload
            var scpClient = ScpClientProvider();
            scpClient.Uploading += uploadedEvent;
            scpClient.Upload(fileVersion.Item2, remoteupdatedir + fileVersion.Item2.Name);
            // Detaching the handler stops a reused client from reporting to this progress object
            // on later uploads.
            scpClient.Uploading -= uploadedEvent;

            // Single quotes in the path are rewritten as '\'' so the whole path stays one shell
            // argument. Example: a'b becomes 'a'\''b'.
            var command = sshClient.CreateCommand($"sudo dnf -y -q install '{(remoteupdatedir + fileVersion.Item2.Name).Replace("'", "'\\''")}'");
            // Installation can take much longer than a query, so the command gets 120 seconds.
            command.CommandTimeout = new TimeSpan(0, 0, 120);
            var result = await Task.Factory.FromAsync(command.BeginExecute, command.EndExecute, null).ConfigureAwait(false);
            if (command.ExitStatus == 0)
            {
                // A successful install sets _reboot and returns the file's version.
                _reboot = true;
                return fileVersion.Item1;
            }
            else if (command.ExitStatus == 1)
            {
                // Exit status 1 throws with dnf's stderr only; any other status also passes the
                // code, using -1 when none was received.
                throw new DfwUnsuccessfulUpdateException(command.Error);
            }
            else
            {
                throw new DfwUnsuccessfulUpdateException(command.Error, command.ExitStatus ?? -1); // -1: no exit status received
            }
        }

    }
}
