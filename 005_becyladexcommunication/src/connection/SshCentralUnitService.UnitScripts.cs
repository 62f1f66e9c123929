/*
 * Runs maintenance tasks on a central unit over SSH by building shell command lines, executing
 * them, and turning their results into exceptions. Each method gets a client from
 * SshClientProvider, and ForceZero also uses ScpClientProvider. Commands are awaited by wrapping
 * BeginExecute/EndExecute with Task.Factory.FromAsync, and some are also wrapped with
 * TimeoutAfter. Script text for reboot, log rotation, service restart and reload is looked up in
 * ScriptsPerEnvironmant under the current EnvironmentTypeProvider value, so one method can issue
 * different commands per environment.
 */
using be.cyladex.communication.Exceptions;
using be.cyladex.communication.Interfaces;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.Extensions;
using be.cyladex.nbtbase.interfaces;
using Renci.SshNet;
using System;
using System.ComponentModel;
using System.IO;
using System.Threading.Tasks;

namespace be.cyladex.communication.connection
{
    public partial class SshCentralUnitService : IcentralUnitSshService, ICentralUnitService, ILogProvider, IDisposable, INotifyPropertyChanged
    {
        public async Task Restart()
        {
            var ssh = SshClientProvider();
            var command = ssh.CreateCommand(ScriptsPerEnvironmant[EnvironmentTypeProvider()]["Reboot"]);

            await Task.Factory.FromAsync(command.BeginExecute, command.EndExecute, null).TimeoutAfter(_rebootTimeoutInMillis).ConfigureAwait(false);

            // Only a positive exit status counts as failure here; stderr output alone does not
            // fail the reboot.
            if (command.ExitStatus > 0)
                throw new Exception("Restart failed. Please restart the central unit physically");
        }

        public async Task RebuildRpmDb()
        {
            var ssh = SshClientProvider();
            var command = ssh.CreateCommand($"sudo rpm --rebuilddb");

            await Task.Factory.FromAsync(command.BeginExecute, command.EndExecute, null).TimeoutAfter(_restartTimeoutInMillis).ConfigureAwait(false);

            // Any stderr text is treated as failure, even when the exit status is zero.
            if (!string.IsNullOrEmpty(command.Error))
            {
                // Corruption is reported as CorruptedRpmDbException so callers can catch it apart
                // from other rpm errors.
                if (command.Error.Contains("rpmdb"))
                    throw new CorruptedRpmDbException(command.Error);

                throw new Exception(command.Error);
            }
        }

        public async Task RemoveRpmDbLocks()
        {
            var ssh = SshClientProvider();
            var command = ssh.CreateCommand($"sudo sh /usr/first-boot/remove_rpmdb_locks.sh");

            await Task.Factory.FromAsync(command.BeginExecute, command.EndExecute, null).TimeoutAfter(_restartTimeoutInMillis).ConfigureAwait(false);
        }

        public async Task SetTimezone(string timezone)
        {
            var ssh = SshClientProvider();
            // Each single quote becomes '\'' so the value stays one shell argument: O'x is sent as
            // 'O'\''x'. A null timezone interpolates as nothing, giving an empty quoted argument.
            var command = ssh.CreateCommand($"sudo sh /usr/first-boot/set_timezone.sh '{timezone?.Replace("'", "'\\''")}'");

            await Task.Factory.FromAsync(command.BeginExecute, command.EndExecute, null).ConfigureAwait(false);
        }

        public async Task ForceZero(string ipAddress, bool viaProsoft = false)
        {
            var scpClient = ScpClientProvider();
            // Writes "ipAddress:6666" into a temporary file over SCP, because the client cannot
            // write /boot directly; the sudo move below places it there.
            using (var networkFile = new MemoryStream(($"{ipAddress}:6666".ToBytes())))
                scpClient.Upload(networkFile, "/tmp/network_console.txt");

            var imageFile = "images.firmware.example:tt-image-g3.itb";
            // viaProsoft swaps the default image source for the same image name served from
            // ipAddress.
            if (viaProsoft)
                imageFile = $"{ipAddress}:tt-image-g3.itb";

            using (var factoryFile = new MemoryStream(imageFile.ToBytes()))
                scpClient.Upload(factoryFile, "/tmp/factory_reset.txt");

            var ssh = SshClientProvider();
            var networkCommand = ssh.CreateCommand($"sudo mv /tmp/network_console.txt /boot");

            // The two moves run one after the other on the same client, and neither exit status
            // nor stderr is checked.
            await Task.Factory.FromAsync(networkCommand.BeginExecute, networkCommand.EndExecute, null).ConfigureAwait(false);

            var factoryCommand = ssh.CreateCommand($"sudo mv /tmp/factory_reset.txt /boot");

            await Task.Factory.FromAsync(factoryCommand.BeginExecute, factoryCommand.EndExecute, null).ConfigureAwait(false);
        }

        public async Task RotateLogs(string[] services = null)
        {
            var ssh = SshClientProvider();
            var command = ssh.CreateCommand(ScriptsPerEnvironmant[EnvironmentTypeProvider()]["RotateLogs"]);
            await Task.Factory.FromAsync(command.BeginExecute, command.EndExecute, null).TimeoutAfter(_restartTimeoutInMillis).ConfigureAwait(false);

            // The Restart script is a format template whose {0} receives the service list: null
            // gives "all", ["a","b"] gives "a,b", and an empty array gives an empty string.
            var command2 = ssh.CreateCommand(string.Format(ScriptsPerEnvironmant[EnvironmentTypeProvider()]["Restart"], services == null ? "all" : string.Join(",", services)));
            await Task.Factory.FromAsync(command2.BeginExecute, command2.EndExecute, null).TimeoutAfter(_restartTimeoutInMillis).ConfigureAwait(false);

            // Only the restart's exit status is checked; a failing log rotation before it does not
            // stop the restart.
            if (command2.ExitStatus > 0)
                throw new Exception("Restart failed. Please restart the central unit physically");
        }

        public async Task UpdateEnvironment(System.Collections.Generic.IDictionary<string, string> environment)
        {
            var sshClient = SshClientProvider();
            // Runs the environment's RotateLogs script before the reload, without a timeout or
            // status check.
            var command = sshClient.CreateCommand(ScriptsPerEnvironmant[EnvironmentTypeProvider()]["RotateLogs"]);
            await Task.Factory.FromAsync(command.BeginExecute, command.EndExecute, null).ConfigureAwait(false);

            // The environment must contain EXTERNAL_COMMAND_INPUT_ENDPOINT; the IDictionary
            // indexer throws KeyNotFoundException otherwise, before the reload runs.
            var command2 = sshClient.CreateCommand(string.Format(ScriptsPerEnvironmant[EnvironmentTypeProvider()]["Reload"], environment["EXTERNAL_COMMAND_INPUT_ENDPOINT"]));
            await Task.Factory.FromAsync(command2.BeginExecute, command2.EndExecute, null).ConfigureAwait(false);
        }

        public async Task RefreshLicenseExpiryTimer()
        {
            var ssh = SshClientProvider();
            _logStream.OnNext(new LogEntry(Origin.BusProtocol, "upload", nameof(SshCentralUnitService), $"Refresh license expiry timer", LogLevel.Debug));
            var command = ssh.CreateCommand("sudo sh /cyladex/scripts/refresh_license_expiry_timer.sh");
            // If the command throws, the finishing debug entry is never written, so a lone start
            // entry in the log marks an interrupted run.
            await Task.Factory.FromAsync(command.BeginExecute, command.EndExecute, null).ConfigureAwait(false);
            _logStream.OnNext(new LogEntry(Origin.BusProtocol, "upload", nameof(SshCentralUnitService), $"Finished refreshing license expiry timer", LogLevel.Debug));
        }

        public async Task PostProjectUpgrade()
        {
            var ssh = SshClientProvider();
            _logStream.OnNext(new LogEntry(Origin.BusProtocol, "upload", nameof(SshCentralUnitService), $"Run post project upgrade", LogLevel.Debug));
            var command = ssh.CreateCommand("sudo sh /cyladex/scripts/refresh_optional_services.sh");
            await Task.Factory.FromAsync(command.BeginExecute, command.EndExecute, null).ConfigureAwait(false);
            _logStream.OnNext(new LogEntry(Origin.BusProtocol, "upload", nameof(SshCentralUnitService), $"Finished post project upgrade", LogLevel.Debug));
        }
    }
}
