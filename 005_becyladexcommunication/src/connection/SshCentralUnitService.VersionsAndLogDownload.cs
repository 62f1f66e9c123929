/*
 * Reads package versions, a project GUID, the log level and file checksums from the central unit
 * by running shell commands over SSH, and collects its log, disk, process and dump files over SCP.
 * Each method gets its client by calling SshClientProvider or ScpClientProvider and wraps the
 * command's BeginExecute/EndExecute pair in a task with Task.Factory.FromAsync, so callers await
 * it instead of blocking. Command failures are turned into a default value, an exception or an
 * entry on the shared _logStream, depending on the method. The log download runs a remote script,
 * lists files with find, downloads them one by one, and deletes the dump directory only after
 * every dump has arrived.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reactive.Subjects;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using be.cyladex.communication.Exceptions;
using be.cyladex.communication.Extensions;
using be.cyladex.communication.Interfaces;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.interfaces;
using Renci.SshNet;
using Renci.SshNet.Security;

namespace be.cyladex.communication.connection {
  public partial class SshCentralUnitService : IcentralUnitSshService, ICentralUnitService, ILogProvider, IDisposable, INotifyPropertyChanged {
    /// <summary>
    /// The sed strips all whitespace, so a line such as "Version : 2.4.1" arrives as
    /// "Version:2.4.1\n". Removing the label and the newline leaves "2.4.1" for ToVersion.
    /// </summary>
    public async Task<Version> GetFirmwareVersionAsync() {
      var sshClient = this.SshClientProvider();
      var getFirmwareVersionCommand =
          sshClient.CreateCommand("sudo rpm -qi firmware-bundle | grep Version | sed 's/[[:space:]]//g'");
      var result = await Task.Factory.FromAsync(
          (callback, o) => getFirmwareVersionCommand.BeginExecute(callback, o),
          getFirmwareVersionCommand.EndExecute,
          null).ConfigureAwait(false);
      // Error holds the command's stderr, so any stderr output counts as failure here, even when
      // stdout also has a version.
      if (!string.IsNullOrEmpty(getFirmwareVersionCommand.Error)) {
        if (getFirmwareVersionCommand.Error.Contains("rpmdb")) {
          throw new CorruptedRpmDbException(getFirmwareVersionCommand.Error);
        }

        // Errors that do not mention the rpm database give the placeholder version 0.0 instead of
        // an exception.
        return new Version(0, 0);
      }

      return result.Replace("Version:", "").Replace("\n", "").ToVersion();
    }

    public async Task<string> GetFilesystemMd5Async(string fullFileName) {
      var sshClient = this.SshClientProvider();
      // The path is quoted so that spaces or quotes in it stay a single shell argument.
      var command = sshClient.CreateCommand($"md5sum {QuoteShellArgument(fullFileName)}");
      var result = await Task.Factory.FromAsync(
        (callback, o) => command.BeginExecute(callback, o),
        command.EndExecute,
        null).ConfigureAwait(false);
      // md5sum prints the hash, then spaces, then the file name, so the text before the first
      // space is the hash. If md5sum writes only to stderr, the result is empty and an empty
      // string is returned.
      var md5 = result.Split(' ')[0];
      return md5;
    }

    /// <summary>
    /// Fetches the software version of the doip-bundle package on the cunit.
    /// </summary>
    public async Task<Version> GetDoipVersionInfoAsync() {
      // Works like GetFirmwareVersionAsync, but after the label is removed it splits on newlines
      // and keeps only the first non-empty line. Empty output makes FirstOrDefault yield null, and
      // that null is passed to ToVersion.
      var sshClient = this.SshClientProvider();
      var getDoipVersionCommand =
          sshClient.CreateCommand("sudo rpm -qi doip-bundle | grep Version | sed 's/[[:space:]]//g'");
      var result = await Task.Factory.FromAsync(
        (callback, o) => getDoipVersionCommand.BeginExecute(callback, o),
        getDoipVersionCommand.EndExecute,
        null).ConfigureAwait(false);
      if (!string.IsNullOrEmpty(getDoipVersionCommand.Error)) {
        if (getDoipVersionCommand.Error.Contains("rpmdb")) {
          throw new CorruptedRpmDbException(getDoipVersionCommand.Error);
        }

        return new Version(0, 0);
      }

      return result
          .Replace("Version:", "")
          .Split(new char[] { '\n' }, StringSplitOptions.RemoveEmptyEntries)
          .FirstOrDefault()
          .ToVersion();
    }

    public async Task<Guid> GetProjectIdentifierAsync() {
      var sshClient = this.SshClientProvider();
      // cut keeps characters 20 to 55 of the project_identifier line, which is 36 characters, the
      // length of a hyphenated GUID.
      var doipIdentifierCommand = sshClient.CreateCommand("cat /cyladex/doip/project.inf | grep project_identifier | cut -c 20-55");
      var result = await Task.Factory.FromAsync(
        (callback, o) => doipIdentifierCommand.BeginExecute(callback, o),
        doipIdentifierCommand.EndExecute,
        null
      ).ConfigureAwait(false);
      if (!string.IsNullOrEmpty(doipIdentifierCommand.Error)) {
        this._logStream.OnNext(new LogEntry(Origin.Main, "GetVersionInfo", nameof(this.GetDoipVersionInfoAsync), $"Failed to get doip identifier. {doipIdentifierCommand.Error}", LogLevel.Error));
        return Guid.Empty;
      }

      // Guid.Parse throws a FormatException if the cut text is not a valid GUID, for example when
      // the line is missing and the output is empty.
      return Guid.Parse(result.Replace("\n", ""));
    }

    public async Task<string> GetCunitLoglevelAsync() {
      var sshClient = this.SshClientProvider();

      var command = $"/cyladex/scripts/get_loglevel.sh";
      var cmd = sshClient.CreateCommand(command);
      var res = await Task.Factory.FromAsync((cb, o) => cmd.BeginExecute(cb, o), cmd.EndExecute, null).ConfigureAwait(false);

      if (!string.IsNullOrEmpty(cmd.Error)) {
        // Unlike the version readers, any stderr output here raises a plain Exception instead of
        // returning a default.
        throw new Exception($"Failed to get loglevel. {cmd.Error}");
      }

      return cmd.Result.Replace("\n", "");
    }

    /// <summary>
    /// Copies one file of the central unit into the stream over SCP, off the caller's thread.
    /// </summary>
    private async Task DownloadFileAsync(string remoteFile, Stream destination) {
      var scpClient = this.ScpClientProvider();
      // ScpClient.Download is synchronous, so it runs on a pool thread to keep the caller's thread
      // free.
      await Task.Run(() => scpClient.Download(remoteFile, destination)).ConfigureAwait(false);
    }

    private async Task<byte[]> DownloadFileAsync(string remoteFile) {
      using (var stream = new MemoryStream()) {
        await this.DownloadFileAsync(remoteFile, stream).ConfigureAwait(false);
        return stream.ToArray();
      }
    }

    private static string QuoteShellArgument(string value) {
      // Wraps the value in single quotes and replaces each inner quote with '\'' (close, escaped
      // quote, reopen), so it's becomes 'it'\''s'. Null is treated as an empty string and gives
      // ''.
      return "'" + (value ?? string.Empty).Replace("'", "'\\''") + "'";
    }

    #region ILogProvider Implementation
    public async Task<LogFilesParts> DownloadLogFilesPartsAsync(IDictionary<string, string> environment, DateTime[] logs, IProgress<string> progressReporter) {
      var sshClient = this.SshClientProvider();
      // The script is awaited before the downloads start. Its output and errors are not checked.
      var getLogsCommand = sshClient.CreateCommand("sudo sh /cyladex/scripts/get_logs.sh");
      await Task.Factory.FromAsync(
        (callback, o) => getLogsCommand.BeginExecute(callback, o),
        getLogsCommand.EndExecute,
        null).ConfigureAwait(false);

      var scpClient = this.ScpClientProvider();
      // The caller's path transformation is saved so the finally block can put it back.
      var idt = scpClient.RemotePathTransformation;
      long lastProgressTicks = DateTime.UtcNow.Ticks;
      void progress(object sender, Renci.SshNet.Common.ScpDownloadEventArgs e) {
        var utcNowTicks = DateTime.UtcNow.Ticks;
        // Integer division on the elapsed ticks means progress is reported at most once every five
        // whole seconds. After 4.9 seconds the quotient is 4 and nothing is reported.
        // lastProgressTicks is captured by this local function and updated on each report.
        if ((utcNowTicks - lastProgressTicks) / TimeSpan.TicksPerSecond >= 5) {
          progressReporter?.Report(e.Filename + " (" + e.Downloaded + ")");
          lastProgressTicks = utcNowTicks;
        }
      }

      scpClient.Downloading += progress;

      try {
        // None passes remote paths on without quoting them.
        scpClient.RemotePathTransformation = RemotePathTransformation.None;

        byte[] diskOut = default, psOut = default;
        var errors = new Dictionary<string, LogFilesParts.FileInfo>();
        var dumps = new Dictionary<string, LogFilesParts.FileInfo>();

        var loadErrors = new List<string>();

        // get the disk info
        using (var stream = new MemoryStream()) {
          await this.DownloadFileAsync("/tmp/disk.txt", stream).ConfigureAwait(false);
          diskOut = stream.ToArray();
        }

        using (var stream = new MemoryStream()) {
          await this.DownloadFileAsync("/tmp/processes.txt", stream).ConfigureAwait(false);
          psOut = stream.ToArray();
        }

        var dumpDir = "/backup/dump";

        // Files are searched under the LOG_STORE entry of the environment. If that key is missing,
        // the IDictionary indexer throws before anything is listed.
        var downloadCmd = $"sudo find {QuoteShellArgument(environment["LOG_STORE"])} -type f -name \"*.log\"";
        var downloadCommand = sshClient.CreateCommand(downloadCmd);
        await Task.Factory.FromAsync(
          (callback, o) => downloadCommand.BeginExecute(callback, o),
          downloadCommand.EndExecute,
          null).ConfigureAwait(false);
        // RemoveEmptyEntries drops the empty string that follows the trailing newline of find.
        var remotelogs = downloadCommand.Result.Split(new char[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);

        var remoteDumpsCmd = $"sudo find {dumpDir} -type f";
        var remoteDumpsCommand = sshClient.CreateCommand(remoteDumpsCmd);
        await Task.Factory.FromAsync(
          (callback, o) => remoteDumpsCommand.BeginExecute(callback, o),
          remoteDumpsCommand.EndExecute,
          null).ConfigureAwait(false);
        var remoteDumps = remoteDumpsCommand.Result.Split(new char[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);

        // Set once a timeout or connection exception occurs. After that, the remaining logs and
        // all dumps are only listed as not downloaded, and no further transfer is tried.
        bool isShutdown = false;
        foreach (var backupLog in logs) {
          // A log is picked when its path contains the requested day in yyyy-MM-dd form anywhere.
          var remoteLogsToDl = remotelogs.Where(x => x.Contains(backupLog.ToString("yyyy-MM-dd"))).ToList();

          // The current log, main.log, has no date in its name. It is added only when today's date
          // is requested. The check and the pick both match names that end with "main.log".
          if (backupLog.Date.Equals(DateTime.Now.Date)) {
            if (remotelogs.Any(x => x.EndsWith("main.log")))
              remoteLogsToDl.Add(remotelogs.First(x => x.EndsWith("main.log")));
          }

          foreach (var remoteLogFile in remoteLogsToDl) {
            if (isShutdown) {
              loadErrors.Add($"Not downloaded: {remoteLogFile}");
              continue;
            }

            // The stream is not in a using block, so the bytes received before a failure can still
            // be read in the catch.
            var stream = new MemoryStream();
            try {
              await this.DownloadFileAsync(remoteLogFile, stream).ConfigureAwait(false);
              // Keyed by file name alone, so two paths with the same name overwrite each other and
              // the last one wins.
              errors[Path.GetFileName(remoteLogFile)] = new LogFilesParts.FileInfo(remoteLogFile, stream.ToArray());
            } catch (Exception ex) {
              isShutdown |= ex is Renci.SshNet.Common.SshOperationTimeoutException || ex is Renci.SshNet.Common.SshConnectionException;
              var a = stream.ToArray();
              // A partial download is kept under the name with ".partial" added, next to the error
              // message.
              if (a.Length > 0)
                errors[Path.GetFileName(remoteLogFile) + ".partial"] = new LogFilesParts.FileInfo(remoteLogFile, a);
              loadErrors.Add($"Failed to download {remoteLogFile} ({a.Length} bytes received): {ex.Message}");
              this._logStream.OnNext(new LogEntry(Origin.Main, "download", nameof(SshCentralUnitService), $"Failed to download log file {remoteLogFile} ({a.Length} bytes received). {ex.Message}", ex.StackTrace, LogLevel.Warning));
            }
          }
        }

        if (isShutdown) {
          loadErrors.AddRange(remoteDumps.Select(x => $"Not downloaded: {x}"));
        } else {
          try {
            // The first failed dump stops the loop. The dumps gathered so far are kept, and the
            // delete below is skipped.
            foreach (var filename in remoteDumps) {
              using (var stream = new MemoryStream()) {
                await this.DownloadFileAsync(filename, stream).ConfigureAwait(false);
                dumps[filename] = new LogFilesParts.FileInfo(filename, stream.ToArray());
              }
            }

            // The dump directory is removed only when dumps were listed and every one downloaded
            // without an exception.
            if (remoteDumps.Any()) {
              var dumpDeleteCommand = sshClient.CreateCommand($"sudo rm -r {dumpDir}");
              await Task.Factory.FromAsync(
                (callback, o) => dumpDeleteCommand.BeginExecute(callback, o),
                dumpDeleteCommand.EndExecute,
                null).ConfigureAwait(false);
            }
          } catch (Exception ex) {
            loadErrors.Add($"Failed to download dump files: {ex.Message}");
          }
        }

        // The error message list is attached through the Errors property, separately from the
        // downloaded files.
        var parts = new LogFilesParts("processes.txt", psOut, "disk.txt", diskOut, errors, dumps) {
          Errors = loadErrors
        };

        return parts;
      } finally {
        scpClient.RemotePathTransformation = idt;
        scpClient.Downloading -= progress;
      }
    }
    #endregion
  }
}
