/*
 * Installs RPM packages on a remote unit over SSH. Each of the three entry points gets a version
 * and a local package file from a provider, removes the package already installed under the same
 * base name, copies the file by SCP into RpmUploadDirectory, compares checksums when a local .md5
 * file exists, runs rpm install and returns the provider's version. Every step reports a
 * TransmitPart through the progress object and writes to _logStream. An rpm failure whose error
 * text mentions the rpm database becomes a CorruptedRpmDbException, and other unexpected failures
 * become plain Exceptions. Once an SSH client was obtained, a finally block deletes every .rpm
 * file in the upload directory, on success or failure.
 */
using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Threading.Tasks;
using be.cyladex.communication.Exceptions;
using be.cyladex.communication.Interfaces;
using be.cyladex.nbtbase;
using be.cyladex.nbtbase.classes;
using Renci.SshNet;

namespace be.cyladex.communication.connection
{
    public partial class SshCentralUnitService : IcentralUnitSshService
    {
        #region firmware rpm

        /// <summary>
        /// The firmware order is uninstall, then prepare the upload directory, upload, verify and
        /// install. The old firmware package is therefore already removed when the upload or the
        /// checksum check fails. The returned version is Item1 from the provider, not a value read
        /// back from the unit.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        public async Task<Version> InstallFirmwareAsync(IProgress<TransmitReport> progress, Func<Tuple<Version, FileInfo>> firmwareFileProvider)
        {
            // The provider is called once and outside the try block. If it throws, no SSH client
            // is requested and no cleanup command runs.
            var firmwareRpm = firmwareFileProvider();

            _logStream.OnNext(new LogEntry(Origin.Class, "install", nameof(SshCentralUnitService), $"Start installation firmware {firmwareRpm.Item2.Name}", LogLevel.Debug));

            SshClient sshClient = null;
            try
            {
                sshClient = SshClientProvider();
                _logStream.OnNext(new LogEntry(Origin.Class, "install", nameof(SshCentralUnitService), $"Uninstall previous firmware{firmwareRpm.Item2.Name}", LogLevel.Debug));
                progress.Report(new TransmitReport { TransmitPart = TransmitPart.UninstallingPreviousFirmware });
                // Takes the text before the second hyphen: "abc-def-1.2.3-1.rpm" gives
                // IndexOf("-") = 3, the next hyphen at 7, so the name is "abc-def". A file name
                // with fewer than two hyphens makes the inner or outer IndexOf return -1, and
                // Substring(0, -1) throws ArgumentOutOfRangeException before any command runs.
                var firstPackageName = firmwareRpm.Item2.Name.Substring(0, firmwareRpm.Item2.Name.IndexOf("-", firmwareRpm.Item2.Name.IndexOf("-") + 1));
                var uninstalCurrenttFirmwareRpm = sshClient.CreateCommand($"sudo rpm -e --allmatches {firstPackageName}");
                // FromAsync wraps the Begin/End pair into an awaitable task. ExitStatus and Error
                // are read only after it completes, so they hold the finished command's values.
                await Task.Factory.FromAsync(uninstalCurrenttFirmwareRpm.BeginExecute, uninstalCurrenttFirmwareRpm.EndExecute, null).ConfigureAwait(false);
                if (uninstalCurrenttFirmwareRpm.ExitStatus != 0)
                {
                    // The database check comes before the "is not installed" check, so an error
                    // text containing both is treated as a corrupted database rather than as a
                    // fresh unit.
                    if (uninstalCurrenttFirmwareRpm.Error.Contains("rpmdb"))
                    {
                        throw new CorruptedRpmDbException(uninstalCurrenttFirmwareRpm.Error);
                    }
                    // A missing package is only a warning, so installing onto a unit with no
                    // earlier firmware continues normally.
                    if (uninstalCurrenttFirmwareRpm.Error.Contains("is not installed"))
                    {
                        _logStream.OnNext(new LogEntry(Origin.Class, "install", nameof(SshCentralUnitService), $"No previous firmware was installed", LogLevel.Warning));
                    }
                    else
                    {
                        throw new Exception($"Unexpected occured during firmware uninstall. {uninstalCurrenttFirmwareRpm.Error}");
                    }
                }
                // Result is the command's standard output. It is logged only after the exit status
                // was zero or the package was reported as not installed.
                LogRpmOutput(uninstalCurrenttFirmwareRpm.Result);

                // The directory is prepared over the same SSH client before the SCP client is
                // obtained for the upload.
                await PrepareRpmUploadDirectoryAsync(sshClient).ConfigureAwait(false);
                var scpClient = ScpClientProvider();
                progress.Report(new TransmitReport { TransmitPart = TransmitPart.UploadFirmwareFile, Args = new[] {firmwareRpm.Item2.Name} });
                _logStream.OnNext(new LogEntry(Origin.Class, "install", nameof(SshCentralUnitService), $"Transmitting firmware {firmwareRpm.Item2.Name} to {RpmUploadDirectory}{firmwareRpm.Item2.Name}", LogLevel.Debug));
                var progressPercentage = 0.0;
                // The handler captures progressPercentage as a local of this call. Tracing a
                // 1000-byte file with events at 50, 105 and 160 bytes gives 5, 10.5 and 16
                // percent. Only 10.5 is reported, since 16 − 10.5 = 5.5 stays under the threshold.
                EventHandler<Renci.SshNet.Common.ScpUploadEventArgs> scpClientUploading = (sender, e) =>
                {
                    // Both operands are doubles, so a Size of 0 yields NaN or infinity instead of
                    // a DivideByZeroException.
                    var percentage = Convert.ToDouble(e.Uploaded)/Convert.ToDouble(e.Size)*100;

                    // Progress is reported only when the percentage moves more than 10 points away
                    // from the last reported value. Because progressPercentage is updated only when
                    // a report is made, small steady increments add up until they pass 10 points.
                    if (Math.Abs(Math.Abs(progressPercentage - percentage)) > 10)
                    {
                        progress.Report(new TransmitReport { TransmitPart = TransmitPart.UploadFirmwareFile, ProgressPercentage = percentage, Args = new[] { firmwareRpm.Item2.Name } });
                        progressPercentage = percentage;
                    }
                };
                // The handler is attached only for this upload. The detach after it runs only when
                // Upload returns without throwing.
                scpClient.Uploading += scpClientUploading;
                // Upload is synchronous, so Task.Run moves the blocking transfer to a thread-pool
                // thread while this method awaits it.
                await Task.Run(() => scpClient.Upload(firmwareRpm.Item2, $"{RpmUploadDirectory}{firmwareRpm.Item2.Name}"));

                scpClient.Uploading -= scpClientUploading;
                // The checksum file sits beside the local package with ".md5" appended, for
                // example "pkg-a-1.0.rpm.md5". When it is absent, verification is skipped and the
                // install goes ahead.
                var downloadedChecksumFile = new FileInfo(firmwareRpm.Item2.FullName + ".md5");
                if (downloadedChecksumFile.Exists)
                {

                    _logStream.OnNext(new LogEntry(Origin.Class, "install", nameof(SshCentralUnitService), $"Verifying check sum of transmitted file {firmwareRpm.Item2.Name}", LogLevel.Debug));
                    progress.Report(new TransmitReport { TransmitPart = TransmitPart.ValidatingFirmwareFile});
                    // The checksum is computed on the unit for the uploaded copy, so the
                    // comparison checks the transferred bytes rather than the local file.
                    var expectedCheckSum = await this.GetCheckSumAsync(RpmUploadDirectory + firmwareRpm.Item2.Name);
                    var uploadedCheckSum = File.ReadAllText(downloadedChecksumFile.FullName);
                    // The comparison is an exact string match with no trimming or case folding, so
                    // the local file's whole text, including any line ending, must equal the
                    // remote value.
                    if (uploadedCheckSum != expectedCheckSum)
                    {
                        throw new Exception($"Upload of firmware failed. Remote checksum {expectedCheckSum} does not match with the check sum of the local packaged firmware {uploadedCheckSum}");
                    }
                }

                _logStream.OnNext(new LogEntry(Origin.Class, "install", nameof(SshCentralUnitService), $"Start installing firmware {firmwareRpm.Item2.Name}", LogLevel.Debug));
                progress.Report(new TransmitReport { TransmitPart = TransmitPart.InstallingFirmwareFile});
                // rpm -i installs rather than upgrades, and in this method it runs after the
                // base-name removal above.
                var installCommand = sshClient.CreateCommand($"sudo rpm -iv {RpmUploadDirectory}{firmwareRpm.Item2.Name}");
                // installOutput is the value returned by EndExecute, the command's standard
                // output.
                var installOutput = await Task.Factory.FromAsync(installCommand.BeginExecute, installCommand.EndExecute, null).ConfigureAwait(false);
                if (installCommand.ExitStatus != 0)
                {
                    if (installCommand.Error.Contains("rpmdb"))
                    {
                        throw new CorruptedRpmDbException(installCommand.Error);
                    }
                    throw new Exception($"Unexpected occured during firmware install. {installCommand.Error}");
                }
                // Here output is logged only after the exit-status check passes. The application
                // and tunnel installs log it before the check, so their failing output is logged
                // as well.
                LogRpmOutput(installOutput);

                if (installCommand.ExitStatus != 0)
                {
                    throw new Exception($"Unexpected occured during firmware install. {installCommand.Error}");
                }

                return firmwareRpm.Item1;
            }
            finally
            {
                // This runs after success and after any exception, but only when SshClientProvider
                // returned. If that call threw, no removal is attempted.
                if (sshClient != null)
                {
                    _logStream.OnNext(new LogEntry(Origin.Class, "install", nameof(SshCentralUnitService), $"removing file {RpmUploadDirectory}{firmwareRpm.Item2.Name}", LogLevel.Debug));
                    progress.Report(new TransmitReport { TransmitPart = TransmitPart.RemovingFirmwareFile });
                    // The wildcard removes every .rpm file in the upload directory, not only this
                    // package, and -f ignores files that do not exist. Its exit status is not
                    // read, so a failed removal does not change the method's outcome.
                    var removeDownloadedFile = sshClient.CreateCommand($"sudo rm -f {RpmUploadDirectory}*.rpm");
                    await Task.Factory.FromAsync(removeDownloadedFile.BeginExecute, removeDownloadedFile.EndExecute, null).ConfigureAwait(false);
                }
            }
        }

        #endregion

        #region application Rpm

        /// <summary>
        /// The application order differs from the firmware one: the directory is prepared, the file
        /// uploaded and checked, and only then is the installed package removed. A failed upload or
        /// checksum mismatch therefore leaves the current application installed.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        public async Task<Version> InstallApplicationAsync(IProgress<TransmitReport> progress, Func<Tuple<Version, FileInfo>> applicationFileProvider)
        {
            var application = applicationFileProvider();

            _logStream.OnNext(new LogEntry(Origin.Class, "install", nameof(SshCentralUnitService), $"Start installation application {application.Item2.Name}", LogLevel.Debug));

            SshClient sshClient = null;
            try
            {
                sshClient = SshClientProvider();
                await PrepareRpmUploadDirectoryAsync(sshClient).ConfigureAwait(false);
                var scpClient = ScpClientProvider();
                progress.Report(new TransmitReport { TransmitPart = TransmitPart.UploadApplicationFile, Args = new[] { application.Item2.Name } });
                _logStream.OnNext(new LogEntry(Origin.Class, "install", nameof(SshCentralUnitService), $"Transmitting application {application.Item2.Name} to {RpmUploadDirectory}{application.Item2.Name}", LogLevel.Debug));
                var progressPercentage = 0.0;
                // Same 10-point filter as the firmware upload, with its own captured
                // progressPercentage starting at 0 for each call.
                EventHandler<Renci.SshNet.Common.ScpUploadEventArgs> scpClientUploading = (sender, e) =>
                {
                    var percentage = Convert.ToDouble(e.Uploaded) / Convert.ToDouble(e.Size) * 100;

                    if (Math.Abs(Math.Abs(progressPercentage - percentage)) > 10)
                    {
                        progress.Report(new TransmitReport { TransmitPart = TransmitPart.UploadApplicationFile, ProgressPercentage = percentage, Args = new[] { application.Item2.Name } });
                        progressPercentage = percentage;
                    }
                };
                scpClient.Uploading += scpClientUploading;
                // The package name is appended directly to RpmUploadDirectory, so the remote path
                // lies inside that directory only when it ends with a separator.
                await Task.Run(() => scpClient.Upload(application.Item2, $"{RpmUploadDirectory}{application.Item2.Name}"));

                scpClient.Uploading -= scpClientUploading;
                var downloadedChecksumFile = new FileInfo(application.Item2.FullName + ".md5");
                if (downloadedChecksumFile.Exists)
                {

                    _logStream.OnNext(new LogEntry(Origin.Class, "install", nameof(SshCentralUnitService), $"Verifying check sum of transmitted file {application.Item2.Name}", LogLevel.Debug));
                    progress.Report(new TransmitReport { TransmitPart = TransmitPart.ValidatingApplicationFile });
                    var expectedCheckSum = await this.GetCheckSumAsync(RpmUploadDirectory + application.Item2.Name);
                    // The local .md5 text is compared with the remote checksum exactly as read,
                    // with no trimming.
                    var uploadedCheckSum = File.ReadAllText(downloadedChecksumFile.FullName);
                    if (uploadedCheckSum != expectedCheckSum)
                    {
                        throw new Exception($"Upload of application failed. Remote checksum {expectedCheckSum} does not match with the check sum of the local packaged application {uploadedCheckSum}");
                    }
                }

                _logStream.OnNext(new LogEntry(Origin.Class, "install", nameof(SshCentralUnitService), $"Uninstall previous application{application.Item2.Name}", LogLevel.Debug));
                progress.Report(new TransmitReport { TransmitPart = TransmitPart.UninstallingPreviousApplication });
                // Same base-name rule: text before the second hyphen, and an exception for names
                // with fewer than two hyphens.
                var firstPackageName = application.Item2.Name.Substring(0, application.Item2.Name.IndexOf("-", application.Item2.Name.IndexOf("-") + 1));
                var uninstalCurrenttApplicationRpm = sshClient.CreateCommand($"sudo rpm -e --allmatches {firstPackageName}");
                await Task.Factory.FromAsync(uninstalCurrenttApplicationRpm.BeginExecute, uninstalCurrenttApplicationRpm.EndExecute, null).ConfigureAwait(false);
                if (uninstalCurrenttApplicationRpm.ExitStatus != 0)
                {
                    // The database error is checked before "is not installed", matching the
                    // firmware flow.
                    if (uninstalCurrenttApplicationRpm.Error.Contains("rpmdb"))
                    {
                        throw new CorruptedRpmDbException(uninstalCurrenttApplicationRpm.Error);
                    }

                    if (uninstalCurrenttApplicationRpm.Error.Contains("is not installed"))
                    {
                        _logStream.OnNext(new LogEntry(Origin.Class, "install", nameof(SshCentralUnitService), $"No previous application was installed", LogLevel.Warning));

                        // When no package with this base name is installed, a fixed older bundle
                        // package is removed as well. Its exit status is never checked, only its
                        // output is logged, so a failure here does not stop the install.
                        var uninstallOldDoipBundle = sshClient.CreateCommand("sudo rpm -e --allmatches doip-g2-on-g3-bundle");
                        _logStream.OnNext(new LogEntry(Origin.Class, "install", nameof(SshCentralUnitService), $"Trying to uninstall PROSOFT 4", LogLevel.Debug));
                        await Task.Factory.FromAsync(uninstallOldDoipBundle.BeginExecute, uninstallOldDoipBundle.EndExecute, null).ConfigureAwait(false);
                        LogRpmOutput(uninstallOldDoipBundle.Result);
                    }
                    else
                    {
                        throw new Exception($"Unexpected occured during application uninstall. {uninstalCurrenttApplicationRpm.Error}");
                    }
                }
                _logStream.OnNext(new LogEntry(Origin.Class, "install", nameof(SshCentralUnitService), $"Start installing application {application.Item2.Name}", LogLevel.Debug));
                progress.Report(new TransmitReport { TransmitPart = TransmitPart.InstallingApplicationFile });
                var installCommand = sshClient.CreateCommand($"sudo rpm -iv {RpmUploadDirectory}{application.Item2.Name}");
                var installOutput = await Task.Factory.FromAsync(installCommand.BeginExecute, installCommand.EndExecute, null).ConfigureAwait(false);
                // Output is logged before the exit status is examined, so standard output from a
                // failed install also reaches the log.
                LogRpmOutput(installOutput);
                if (installCommand.ExitStatus != 0)
                {
                    if (installCommand.Error.Contains("rpmdb"))
                    {
                        throw new CorruptedRpmDbException(installCommand.Error);
                    }
                    throw new Exception($"Unexpected occured during application install. {installCommand.Error}");
                }

                // The version comes from the provider tuple and is not checked against what rpm
                // installed.
                return application.Item1;
            }
            finally
            {
                // Cleanup runs whenever a client was obtained, including when the upload, the
                // checksum or the uninstall threw.
                if (sshClient != null)
                {
                    _logStream.OnNext(new LogEntry(Origin.Class, "install", nameof(SshCentralUnitService), $"removing file {RpmUploadDirectory}{application.Item2.Name}", LogLevel.Debug));
                    progress.Report(new TransmitReport { TransmitPart = TransmitPart.RemovingApplicationFile });
                    // As in the other installs, every .rpm file in the upload directory is
                    // removed, including ones left by other installs.
                    var removeDownloadedFile = sshClient.CreateCommand($"sudo rm -f {RpmUploadDirectory}*.rpm");
                    // This removal command is awaited, so the upload directory has been cleaned
                    // before the method completes.
                    await Task.Factory.FromAsync(removeDownloadedFile.BeginExecute, removeDownloadedFile.EndExecute, null).ConfigureAwait(false);
                }
            }
        }


        #endregion

        #region tunnel application rpm

        /// <summary>
        /// The tunnel install follows the firmware order, uninstalling before the upload. It reuses
        /// the application TransmitPart values for progress. Logs use this.GetType().Name, so a
        /// derived type's name appears as the source instead of a fixed class name.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        public async Task<Version> InstallTunnelRpmAsync(IProgress<TransmitReport> progress, Func<Tuple<Version, FileInfo>> tunnelRpm)
        {
            // The provider is invoked before the try block, so its exceptions bypass the cleanup
            // in finally.
            var application = tunnelRpm();

            _logStream.OnNext(new LogEntry(Origin.Class, "install", this.GetType().Name, $"Start installation tunnel rpm {application.Item2.Name}", LogLevel.Debug));

            SshClient sshClient = null;
            try
            {
                sshClient = SshClientProvider();

                _logStream.OnNext(new LogEntry(Origin.Class, "install", this.GetType().Name, $"Trying to uninstall tunnel rpm {application.Item2.Name}", LogLevel.Debug));
                progress.Report(new TransmitReport { TransmitPart = TransmitPart.UninstallingPreviousApplication });

                // The base name is the text before the second hyphen of the file name.
                // "tun-x-2.0.rpm" gives "tun-x".
                var firstPackageName = application.Item2.Name.Substring(0, application.Item2.Name.IndexOf("-", application.Item2.Name.IndexOf("-") + 1));
                var uninstalCurrenttApplicationRpm = sshClient.CreateCommand($"sudo rpm -e --allmatches {firstPackageName}");
                await Task.Factory.FromAsync(uninstalCurrenttApplicationRpm.BeginExecute, uninstalCurrenttApplicationRpm.EndExecute, null).ConfigureAwait(false);
                if (uninstalCurrenttApplicationRpm.ExitStatus != 0)
                {
                    if (uninstalCurrenttApplicationRpm.Error.Contains("rpmdb"))
                    {
                        throw new CorruptedRpmDbException(uninstalCurrenttApplicationRpm.Error);
                    }

                    // An absent package is logged as a warning and the install continues. Unlike
                    // the application flow, no extra package is removed here.
                    if (uninstalCurrenttApplicationRpm.Error.Contains("is not installed"))
                    {
                        _logStream.OnNext(new LogEntry(Origin.Class, "install", this.GetType().Name, $"No previous tunnel rpm was installed", LogLevel.Warning));
                    }
                    else
                    {
                        throw new Exception($"Unexpected occured during tunnel rpm uninstall. {uninstalCurrenttApplicationRpm.Error}");
                    }
                }

                // The upload directory is prepared only after the old package has been removed.
                await PrepareRpmUploadDirectoryAsync(sshClient).ConfigureAwait(false);
                var scpClient = ScpClientProvider();

                _logStream.OnNext(new LogEntry(Origin.Class, "install", this.GetType().Name, $"Transmitting application {application.Item2.Name} to {RpmUploadDirectory}{application.Item2.Name}", LogLevel.Debug));
                progress.Report(new TransmitReport { TransmitPart = TransmitPart.UploadApplicationFile, Args = new[] { application.Item2.Name } });
                var progressPercentage = 0.0;
                // Progress is reported when the percentage moves more than 10 points from the last
                // reported value, which starts at 0 for each call.
                EventHandler<Renci.SshNet.Common.ScpUploadEventArgs> scpClientUploading = (sender, e) =>
                {
                    var percentage = Convert.ToDouble(e.Uploaded) / Convert.ToDouble(e.Size) * 100;

                    if (Math.Abs(Math.Abs(progressPercentage - percentage)) > 10)
                    {
                        progress.Report(new TransmitReport { TransmitPart = TransmitPart.UploadApplicationFile, ProgressPercentage = percentage, Args = new[] { application.Item2.Name } });
                        progressPercentage = percentage;
                    }
                };
                scpClient.Uploading += scpClientUploading;
                await Task.Run(() => scpClient.Upload(application.Item2, $"{RpmUploadDirectory}{application.Item2.Name}"));
                
                scpClient.Uploading -= scpClientUploading;
                var downloadedChecksumFile = new FileInfo(application.Item2.FullName + ".md5");
                // Without a local .md5 file, the uploaded package is installed without any
                // checksum comparison.
                if (downloadedChecksumFile.Exists)
                {
                    _logStream.OnNext(new LogEntry(Origin.Class, "install", this.GetType().Name, $"Verifying check sum of transmitted file {application.Item2.Name}", LogLevel.Debug));
                    progress.Report(new TransmitReport { TransmitPart = TransmitPart.ValidatingApplicationFile });
                    var expectedCheckSum = await this.GetCheckSumAsync(RpmUploadDirectory + application.Item2.Name);
                    var uploadedCheckSum = File.ReadAllText(downloadedChecksumFile.FullName);
                    if (uploadedCheckSum != expectedCheckSum)
                    {
                        throw new Exception($"Upload of application failed. Remote checksum {expectedCheckSum} does not match with the check sum of the local packaged application {uploadedCheckSum}");
                    }
                }

                _logStream.OnNext(new LogEntry(Origin.Class, "install", this.GetType().Name, $"Start tunnel rpm  {application.Item2.Name}", LogLevel.Debug));
                progress.Report(new TransmitReport { TransmitPart = TransmitPart.InstallingApplicationFile });
                var installCommand = sshClient.CreateCommand($"sudo rpm -iv {RpmUploadDirectory}{application.Item2.Name}");
                var installOutput = await Task.Factory.FromAsync(installCommand.BeginExecute, installCommand.EndExecute, null).ConfigureAwait(false);
                LogRpmOutput(installOutput);
                // A non-zero exit status raises CorruptedRpmDbException when the error mentions
                // the rpm database, and a plain Exception otherwise. The output has already been
                // logged by then.
                if (installCommand.ExitStatus != 0)
                {
                    if (installCommand.Error.Contains("rpmdb"))
                    {
                        throw new CorruptedRpmDbException(installCommand.Error);
                    }
                    throw new Exception($"Unexpected occured during tunnel rpm install. {installCommand.Error}");
                }

                return application.Item1;
            }
            finally
            {
                // Cleanup is skipped only when no SSH client was obtained.
                if (sshClient != null)
                {
                    _logStream.OnNext(new LogEntry(Origin.Class, "install", this.GetType().Name, $"removing file {RpmUploadDirectory}{application.Item2.Name}", LogLevel.Debug));
                    progress.Report(new TransmitReport { TransmitPart = TransmitPart.RemovingApplicationFile });
                    // This removes every .rpm file in the shared upload directory, not just the
                    // tunnel package, and the result of the command is not checked.
                    var removeDownloadedFile = sshClient.CreateCommand($"sudo rm -f {RpmUploadDirectory}*.rpm");
                    await Task.Factory.FromAsync(removeDownloadedFile.BeginExecute, removeDownloadedFile.EndExecute, null).ConfigureAwait(false);
                    
                }
            }
        }


        #endregion
    }
}
