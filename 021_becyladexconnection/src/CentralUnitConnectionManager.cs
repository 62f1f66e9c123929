/*
 * Wraps an inner central-unit connection and forwards almost every property and service call to
 * it, adding its own connect, stop and reboot lifecycle on top. StartAsync connects the inner
 * object, checks that the unit's TDS type and serial number match the stored unit, and asks for
 * approval through RequestApprovals when the serial differs. It then reads the environment, keys
 * and versions, starts a keep-alive loop and, once the gateway runs, subscribes to its status,
 * cloud, configuration and log streams. Log entries from the inner connection and from this
 * class's own subject are merged into one hot LogStream; while a reboot is pending, their warnings
 * and errors are downgraded to Trace. Each start owns a linked CancellationTokenSource that the
 * keep-alive loop, the watchdog and the gateway subscriptions share, and stopping, errors or an
 * inner NOT_CONNECTED change during a start cancel it. A reboot's task completes when the inner
 * ConnectionStatus reaches CONNECTED again.
 */
using be.cyladex.communication.Interfaces;
using be.cyladex.communication.Interfaces.Projectparts;
using be.cyladex.connection.Exceptions;
using be.cyladex.connection.Interfaces;
using be.cyladex.connection.Message;
using be.cyladex.connection.Query;
using be.cyladex.g3.proto.endpoints;
using be.cyladex.nbtbase.classes;
using Renci.SshNet;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using be.cyladex.communication;
using be.cyladex.nbtfile.doip;
using CentralUnit = be.cyladex.nbtfile.doip.CentralUnit;
using LogLevel = be.cyladex.nbtbase.classes.LogLevel;
using FileInfo = System.IO.FileInfo;
using be.cyladex.communication.Extensions;
using be.cyladex.communication.Exceptions;
using System.Reactive.Subjects;
using System.Reactive.Linq;
using be.cyladex.nbtbase.Extensions;
using be.cyladex.communication.connection;
using Cyladex.Doip.Connection;
using be.cyladex.nbtbase.interfaces;
using be.cyladex.nbtbase;
using Cyladex.Doip.Connection.Core.Exceptions;
using System.Reactive.Disposables;
using System.ComponentModel;
using Cyladex.Doip.Connection.Core.Interfaces;
using Google.Protobuf;
using System.Reactive.Threading.Tasks;

namespace be.cyladex.connection
{
    /// <summary>
    /// Decorator over a CentralConnectionBase: state properties read and write the inner object, so
    /// both see the same values, while the subjects, reboot tracking and per-start cancellation
    /// live here.
    /// </summary>
    public class CentralUnitConnectionManager : CentralConnectionBase, ICentralUnitService
    {
        /// <summary>
        /// Raised when the connected unit reports a serial number that differs from the stored one;
        /// StartAsync waits for the answer given through the request object.
        /// </summary>
        private readonly Subject<IRequestApproval> _requestApprovals = new Subject<IRequestApproval>();
        /// <summary>
        /// Carries user-facing prompts, such as the request to factory reset when the RPM database
        /// cannot be repaired.
        /// </summary>
        private readonly Subject<IPromptMessage> _promptMessages = new Subject<IPromptMessage>();
        /// <summary>
        /// Device-addressed configuration changes from the gateway, converted to
        /// ConfigurationFileChangedEventArgs in StartAsync.
        /// </summary>
        private readonly Subject<ConfigurationFileChangedEventArgs> _configurationFileChanges = new Subject<ConfigurationFileChangedEventArgs>();
        /// <summary>
        /// Upper bound for IsRebooting: after five minutes from the reboot request, log entries are
        /// no longer downgraded, even if the reboot task is still pending.
        /// </summary>
        private static readonly TimeSpan MaximumExpectedRebootDuration = TimeSpan.FromMinutes(5);
        /// <summary>
        /// True while one of the install methods runs; the keep-alive loop skips its log-level poll
        /// then.
        /// </summary>
        private bool _isInstalling;
        /// <summary>
        /// Set by Dispose so that StopAsync skips stopping the inner connection, which Dispose
        /// disposes right afterwards.
        /// </summary>
        private bool _isDisposing;
        /// <summary>
        /// True while StartAsync runs; an inner change to NOT_CONNECTED during that time cancels
        /// the start in progress.
        /// </summary>
        private bool _isBussy;
        private CentralConnectionBase _inner;
        /// <summary>
        /// Each log source is pushed in as one inner observable and merged; the subject must
        /// complete on dispose so that the merge can end.
        /// </summary>
        private Subject<IObservable<LogEntry>> _logStreams = new Subject<IObservable<LogEntry>>();
        /// <summary>
        /// Log entries written by this class and the converted gateway log lines both go through
        /// this subject into the merged stream.
        /// </summary>
        private readonly Subject<LogEntry> _internalstream = new Subject<LogEntry>();
        private readonly Subject<PermissionDeniedException> _abortMessages = new Subject<PermissionDeniedException>();
        /// <summary>
        /// Hot, published merge of all log sources, exposed as LogStream.
        /// </summary>
        private IObservable<LogEntry> _mergedStreams;
        private IDisposable _rebootSubscription = Disposable.Empty;
        private IDisposable _logSubscription = Disposable.Empty;
        /// <summary>
        /// Pending while a reboot is in progress; OnConnectionStatusChanged completes it on
        /// CONNECTED and RebootAsync faults it on some errors.
        /// </summary>
        private TaskCompletionSource<bool> rebootCompleted;
        /// <summary>
        /// Time of the last reboot request, used by IsRebooting to bound the reboot window.
        /// </summary>
        private DateTime _rebootRequestedOn;
        /// <summary>
        /// Subscriptions to gateway streams for the current start; disposed when that start's token
        /// is cancelled or when starting fails.
        /// </summary>
        private CompositeDisposable _tdsSubscriptions = new CompositeDisposable();
        private IDisposable _unexpectedSshErrorSubscription = Disposable.Empty;
        /// <summary>
        /// Project-home paths derived from the unit's environment, needed to locate the public
        /// certificate.
        /// </summary>
        private IDictionary<DoipProjectPartType, string> _environmentPaths;
        private bool _isDisposed;
        /// <summary>
        /// Per-start source linked to the caller's token; replaced on every StartAsync and
        /// cancelled by stop, errors and connection loss during start.
        /// </summary>
        private CancellationTokenSource _cancellationToken;
        /// <summary>
        /// Marks a deliberate stop, so that a cancelled start is not turned into a RebootException
        /// and log subscription failures are logged at Trace.
        /// </summary>
        private bool _isStopping;

        /// <summary>
        /// Handlers attach directly to the inner object's event, so the sender they receive is the
        /// inner connection, not this wrapper.
        /// </summary>
        public override event PropertyChangedEventHandler PropertyChanged
        {
            add { _inner.PropertyChanged += value; }
            remove { _inner.PropertyChanged -= value; }
        }

        /// <summary>
        /// The identity and version properties below keep no copy; reads and writes go straight to
        /// the inner connection.
        /// </summary>
        public override string Id => _inner.Id;
        public override Version FirmwareVersion
        {
            get => _inner.FirmwareVersion;
            internal set => _inner.FirmwareVersion = value;
        }
        public override Version TunnelVersion
        {
            get => _inner.TunnelVersion;
            internal set => _inner.TunnelVersion = value;
        }
        public override Tuple<Version, Version> M4Version
        {
            get => _inner.M4Version;
            internal set => _inner.M4Version = value;
        }
        public override string TimeZone
        {
            get => _inner.TimeZone;
            internal set => _inner.TimeZone = value;
        }
        public override string CurrentLogLevel
        {
            get => _inner.CurrentLogLevel;
            internal set => _inner.CurrentLogLevel = value;
        }
        public override IDictionary<string, string> CentralUnitEnviroment
        {
            get => _inner.CentralUnitEnviroment;
            internal set => _inner.CentralUnitEnviroment = value;
        }
        public override Version ApplicationVersion
        {
            get => _inner.ApplicationVersion;
            internal set => _inner.ApplicationVersion = value;
        }
        public override IObservable<PermissionDeniedException> AbortEvents => _abortMessages;
        public override IObservable<IRequestApproval> RequestApprovals => _requestApprovals;
        public override IObservable<IPromptMessage> PromptMessages => _promptMessages;
        public override ICentralUnitService CentralUnitService => this;
        public override CentralConnectionStatus State { get => _inner.State; internal set => _inner.State = value; }
        public override be.cyladex.connection.Interfaces.CentralUnitVersion CentralUnitVersion => _inner.CentralUnitVersion;
        public override CentralUnitCloudConnectionStatus CloudConnectionStatus { get => _inner.CloudConnectionStatus; internal set => _inner.CloudConnectionStatus = value; }
        public override ConnectionStatus ConnectionStatus { get => _inner.ConnectionStatus; internal set => _inner.ConnectionStatus = value; }
        public override ConnectionType ConnectionType => _inner.ConnectionType;
        /// <summary>
        /// Unit-derived values are read through the inner CentralUnit each time, so they follow
        /// SwapCentralUnit.
        /// </summary>
        public override string SerialNumber => CentralUnit.SerialNumber;
        public override string CentralUnitName => CentralUnit.Name;
        public override string IpAdres => CentralUnit.IpAdres;
        public override int PortNumber => CentralUnit.PortNr;
        private string ConnectionTarget => ConnectionMode == ConnectionMode.Tunnel ? $"via remote tunnel (serial {CentralUnit.SerialNumber})" : $"on {CentralUnit.IpAdres}:{CentralUnit.PortNr}";
        public override int TdsType => CentralUnit.TdsType;
        public override int ProsoftCentralUnitId => CentralUnit.Nr;
        /// <summary>
        /// Hot stream: a subscriber only receives entries produced after it subscribes.
        /// </summary>
        public override IObservable<LogEntry> LogStream => _mergedStreams;
        public override Cyladex.Doip.Connection.IApiGateway TdsCentralUnitService => _inner.TdsCentralUnitService;
        public override ConnectionMode ConnectionMode => _inner.ConnectionMode;
        public override CentralUnit CentralUnit => _inner.CentralUnit;
        internal override SshClient SshClient => _inner.SshClient;
        internal override ScpClient ScpClient => _inner.ScpClient;
        /// <summary>
        /// Reads and writes the service state of the inner connection's service, not of this
        /// wrapper.
        /// </summary>
        public CentalUnitServiceState CentalUnitState
        {
            get => _inner.CentralUnitService.CentalUnitState;
            set => _inner.CentralUnitService.CentalUnitState = value;
        }

        internal override Func<ConnectionMode, CentralConnectionInfo, Cyladex.Doip.Connection.IApiGateway> ApiGatewayProvider { get => _inner.ApiGatewayProvider; set => _inner.ApiGatewayProvider = value; }
        internal override ISshFingerProvider FingerProvider => _inner.FingerProvider;
        public override IObservable<ConfigurationFileChangedEventArgs> ConfigurationChanges => _configurationFileChanges;
        /// <summary>
        /// True only while a reboot task is pending and less than five minutes have passed; e.g.
        /// requested at 10:00 and still pending, it is true at 10:03 and false at 10:06.
        /// </summary>
        internal override bool IsRebooting => rebootCompleted != null && rebootCompleted.Task.Status < TaskStatus.RanToCompletion && DateTime.Now - _rebootRequestedOn < MaximumExpectedRebootDuration;

        /// <summary>
        /// Builds the merged log stream and hooks inner status changes; the inner connection is
        /// expected to be fully set up, since its LogStream is read here.
        /// </summary>
        public CentralUnitConnectionManager(CentralConnectionBase inner)
        {
            _inner = inner;
            // Connect subscribes the merge to the subject before any source is pushed; a Subject
            // does not replay, so sources pushed before Connect would be lost.
            var logstreams = _logStreams.Merge().Publish();
            _mergedStreams = logstreams;
            _logSubscription = logstreams.Connect();

            // Both sources pass through DowngradeDuringReboot, so the reboot rule is checked per
            // entry at the time it arrives.
            _logStreams.OnNext(inner.LogStream.Select(DowngradeDuringReboot));
            _logStreams.OnNext(_internalstream.Select(DowngradeDuringReboot));
            // Status changes of the inner connection drive reboot completion, version clearing and
            // cancellation of a running start.
            _inner.PropertyChanged += Inner_PropertyChanged;
        }

        public Task<string> GetLogLevelAsync()
        {
            return _inner.CentralUnitService.GetLogLevelAsync();
        }

        /// <summary>
        /// After applying the override the level is read back, so CurrentLogLevel holds what the
        /// unit reports rather than the requested value.
        /// </summary>
        public async Task OverruleLogLevel(OverruleLogLevel overruleLogLevel)
        {
            await _inner.CentralUnitService.OverruleLogLevel(overruleLogLevel).ConfigureAwait(false);
            var logLevel = await CentralUnitService.GetLogLevelAsync().ConfigureAwait(false);
            CurrentLogLevel = logLevel;
        }

        public Task RefreshOptionalServicesAsync()
        {
            return _inner.CentralUnitService.RefreshOptionalServicesAsync();
        }

        public Task RefreshLicenseExpiryTimerAsync()
        {
            return _inner.CentralUnitService.RefreshLicenseExpiryTimerAsync();
        }

        public Task<DateTime> GetCentralUnitOsVersionDateAsync()
        {
            return _inner.CentralUnitService.GetCentralUnitOsVersionDateAsync();
        }
        public Task<bool> IsTftpConnectionCheckerPresent()
        {
            return _inner.CentralUnitService.IsTftpConnectionCheckerPresent();
        }

        public Task<bool> IsG2SoftwareActiveAsync()
        {
            return _inner.CentralUnitService.IsG2SoftwareActiveAsync();
        }
        public Task ClearBackupRamAsync()
        {
            return _inner.CentralUnitService.ClearBackupRamAsync();
        }

        public Task UploadTftpConnectionCheckerToTmpFolder()
        {
            return _inner.CentralUnitService.UploadTftpConnectionCheckerToTmpFolder();
        }

        /// <summary>
        /// Installs the application through the inner service and then refreshes the environment,
        /// project paths and, if missing, the public key; G2 software is only checked when no
        /// public key is known yet, and backup RAM is cleared after install only if G2 was active.
        /// </summary>
        public async Task<Version> InstallDoipApplicationAsync(Func<Tuple<Version, FileInfo>> applicationFileProvider, IProgress<TransmitReport> progress)
        {
            try
            {
                // Pauses the keep-alive log-level poll during install; the finally block resets it
                // even when the install throws.
                _isInstalling = true;
                var isG2Software = false;
                // The check must run before installing, because afterwards the unit runs the new
                // application.
                if (CentralUnit.PublicKey == null) { isG2Software = await IsG2SoftwareActiveAsync().ConfigureAwait(false); }

                var version = await _inner.CentralUnitService.InstallDoipApplicationAsync(applicationFileProvider, progress).ConfigureAwait(false);
               
                // CentralUnitService returns this wrapper, so these calls go through the
                // forwarding methods above.
                var environment = await CentralUnitService.GetProjectEnvironmentAsync().ConfigureAwait(false);
                CentralUnitEnviroment = environment;
                _environmentPaths = CentralUnitEnviroment.ToDoipProjectHome();
                if (CentralUnit.PublicKey == null)
                {
                    // The key file name is built from the stored serial, e.g. serial "ABC123"
                    // gives "ABC123_public_key.pem".
                    CentralUnit.PublicKey = await CentralUnitService.GetPublicCertificateFromCentralAsync(_environmentPaths, $"{SerialNumber}_public_key.pem").ConfigureAwait(false);
                }

                if(isG2Software) { await ClearBackupRamAsync().ConfigureAwait(false); }

                ApplicationVersion = version;
                return version;
            }
            finally
            {
                _isInstalling = false;
            }
        }

        /// <summary>
        /// Installs interface firmware with the keep-alive poll paused and stores the returned
        /// version as FirmwareVersion.
        /// </summary>
        public async Task<Version> InstallInterfaceFirmwareAsync(Func<Tuple<Version, FileInfo>> firmwareRpm, IProgress<TransmitReport> progress)
        {
            try
            {
                _isInstalling = true;
                var version = await _inner.CentralUnitService.InstallInterfaceFirmwareAsync(firmwareRpm, progress).ConfigureAwait(false);
                FirmwareVersion = version;
                return version;
            }
            finally
            {
                _isInstalling = false;
            }
        }

        /// <summary>
        /// Installs the tunnel with the keep-alive poll paused and stores the returned version as
        /// TunnelVersion.
        /// </summary>
        public async Task<Version> InstallTunnelAsync(Func<Tuple<Version, FileInfo>> firmwareRpm, IProgress<TransmitReport> progress)
        {
            try
            {
                _isInstalling = true;
                var version = await _inner.CentralUnitService.InstallTunnelAsync(firmwareRpm, progress).ConfigureAwait(false);
                TunnelVersion = version;
                return version;
            }
            finally
            {
                _isInstalling = false;
            }
        }

        public Task<List<string>> GetChatsAsync()
        {
            return _inner.CentralUnitService.GetChatsAsync();
        }

        public Task<int> GetConnectionCheckingResultAsync(IProgress<string> progressReporter)
        {
            return _inner.CentralUnitService.GetConnectionCheckingResultAsync(progressReporter);
        }

        public Task DeleteChartAsync(string chartName)
        {
            return _inner.CentralUnitService.DeleteChartAsync(chartName);
        }

        public Task CleanChartsAsync(IList<string> charts)
        {
            return _inner.CentralUnitService.CleanChartsAsync(charts);
        }

        public Task<LogFilesParts> GetLogs(string logfile, IDictionary<string, string> environment, IProgress<string> progressReporter, params DateTime[] logs)
        {
            return _inner.CentralUnitService.GetLogs(logfile, environment, progressReporter, logs);
        }

        public Task<List<Tuple<string, double>>> ListAvailableLogs(IDictionary<string, string> environment)
        {
            return _inner.CentralUnitService.ListAvailableLogs(environment);
        }

        /// <summary>
        /// Both items of M4Version are set to the single version returned, e.g. (2.1, 2.1).
        /// </summary>
        public async Task<Version> UpgradeM4Async(IProgress<TransmitReport> progress)
        {
            var newVersion = await _inner.CentralUnitService.UpgradeM4Async(progress).ConfigureAwait(false);
            M4Version = new Tuple<Version, Version>(newVersion, newVersion);
            return newVersion;
        }

        public string GetCheckSum(string fulFileName)
        {
            return _inner.CentralUnitService.GetCheckSum(fulFileName);
        }

        public Task SetTimeZoneAsync(string timezone)
        {
            return _inner.CentralUnitService.SetTimeZoneAsync(timezone);
        }

        public Task<string> GetTimeZoneAsync()
        {
            return _inner.CentralUnitService.GetTimeZoneAsync();
        }

        public Task<string> GetCheckSumAsync(string fulFileName)
        {
            return _inner.CentralUnitService.GetCheckSumAsync(fulFileName);
        }

        public Version GetDoipApplicationVersionNumber()
        {
            return _inner.CentralUnitService.GetDoipApplicationVersionNumber();
        }

        public Task<Version> GetDoipApplicationVersionNumberAsync()
        {
            return _inner.CentralUnitService.GetDoipApplicationVersionNumberAsync();
        }

        public Task<Guid> GetDoipIdentifierAsync()
        {
            return _inner.CentralUnitService.GetDoipIdentifierAsync();
        }

        public Guid GetDoipIdentifier()
        {
            return _inner.CentralUnitService.GetDoipIdentifier();
        }

        public byte[] GetConfigFileFromCentral(DoipProjectPartType doipProjectPart, IDictionary<DoipProjectPartType, string> projectParts, IDictionary<DoipProjectPartType, string> configurationName)
        {
            return _inner.CentralUnitService.GetConfigFileFromCentral(doipProjectPart, projectParts, configurationName);
        }

        public Task<byte[]> GetPublicCertificateFromCentralAsync(IDictionary<DoipProjectPartType, string> configurationPaths, string publicCertificateName)
        {
            return _inner.CentralUnitService.GetPublicCertificateFromCentralAsync(configurationPaths, publicCertificateName);
        }

        public List<List<Tuple<string, byte[]>>> GetConfigFilesFromCentral(DoipProjectPartType projectType, IDictionary<DoipProjectPartType, string> projectParts, IDictionary<DoipProjectPartType, string> configurationName)
        {
            return _inner.CentralUnitService.GetConfigFilesFromCentral(projectType, projectParts, configurationName);
        }

        public IDictionary<string, string> GetProjectEnvironment()
        {
            return _inner.CentralUnitService.GetProjectEnvironment();
        }

        public Task<IDictionary<string, string>> GetProjectEnvironmentAsync()
        {
            return _inner.CentralUnitService.GetProjectEnvironmentAsync();
        }

        public Version GetFirmwareVersionNumber()
        {
            return _inner.CentralUnitService.GetFirmwareVersionNumber();
        }

        public Task<Version> GetFirmwareVersionNumberAsync()
        {
            return _inner.CentralUnitService.GetFirmwareVersionNumberAsync();
        }

        public Task<Tuple<Version, Version>> GetM4VersionNumbersAsync()
        {
            return _inner.CentralUnitService.GetM4VersionNumbersAsync();
        }

        public Task<Version> GetTunnelVersionNumberAsync()
        {
            return _inner.CentralUnitService.GetTunnelVersionNumberAsync();
        }

        public string GetMacAddress()
        {
            return _inner.CentralUnitService.GetMacAddress();
        }

        public Task<string> GetMacAddressAsync()
        {
            return _inner.CentralUnitService.GetMacAddressAsync();
        }

        public Task<int> GetBuildNumberAsync()
        {
            return _inner.CentralUnitService.GetBuildNumberAsync();
        }

        public Task<string> GetSerialNumberAsync()
        {
            return _inner.CentralUnitService.GetSerialNumberAsync();
        }

        public Task UpdateCUNameAsync(string name)
        {
            return _inner.CentralUnitService.UpdateCUNameAsync(name);
        }

        public Task ReloadAsync(IDictionary<string, string> environment)
        {
            return _inner.CentralUnitService.ReloadAsync(environment);
        }

        public Task RecoverRpmDbAsync()
        {
            return _inner.CentralUnitService.RecoverRpmDbAsync();
        }
        public Task RebuildRpmDbAsync()
        {
            return _inner.CentralUnitService.RebuildRpmDbAsync();
        }

        public string GetSerialNumber()
        {
            return _inner.CentralUnitService.GetSerialNumber();
        }

        public int GetTdsType()
        {
            return _inner.CentralUnitService.GetTdsType();
        }

        public Task<int> GetTdsTypeAsync()
        {
            return _inner.CentralUnitService.GetTdsTypeAsync();
        }

        public Task<byte[]> GenerateDoipCertificatesAsync(IDictionary<DoipProjectPartType, string> configurationPaths, string publicCertificateName)
        {
            return _inner.CentralUnitService.GenerateDoipCertificatesAsync(configurationPaths, publicCertificateName);
        }

        public void RestartDoip(string[] services = null)
        {
            _inner.CentralUnitService.RestartDoip(services);
        }


        public Task RestartDoipAsync(string[] services = null)
        {
            return _inner.CentralUnitService.RestartDoipAsync(services);
        }

        public void Reboot()
        {
            _inner.CentralUnitService.Reboot();
        }

        public void StopDoip()
        {
            _inner.CentralUnitService.StopDoip();
        }

        public Task StopDoipAsync()
        {
            return _inner.CentralUnitService.StopDoipAsync();
        }

        public Task StartFactoryReset(string ipAddress, bool viaProsoft)
        {
            return _inner.CentralUnitService.StartFactoryReset(ipAddress, viaProsoft);
        }

        /// <summary>
        /// Ties the watchdog to the current start when possible: with no start token source, or a
        /// caller token that cannot cancel, one token is passed on unchanged; otherwise both are
        /// linked.
        /// </summary>
        public async Task<IDisposable> StartWatchDogAsync(int timoutInSeconds, CancellationToken token = default)
        {
            if (_cancellationToken == null || !token.CanBeCanceled)
            {
                // E.g. a default caller token cannot cancel, so the start's token is used when a
                // start exists; with no start yet, the caller's token is used.
                return await _inner.CentralUnitService.StartWatchDogAsync(timoutInSeconds, _cancellationToken?.Token ?? token).ConfigureAwait(false);
            }
            // The linked source is owned by the returned disposable, which disposes both the
            // watchdog and the link.
            var linked = CancellationTokenSource.CreateLinkedTokenSource(token, _cancellationToken.Token);
            var watchDog = await _inner.CentralUnitService.StartWatchDogAsync(timoutInSeconds, linked.Token).ConfigureAwait(false);
            return Disposable.Create(() => { watchDog?.Dispose(); linked.Dispose(); });
        }

        public Task UploadDoipConfigAsync(IDictionary<DoipProjectPartType, string> projectParts, IDictionary<DoipProjectPartType, string> configurationName, IProgress<IProjectPart> progress, params IProjectPart[] doipProjectParts)
        {
            return _inner.CentralUnitService.UploadDoipConfigAsync(projectParts, configurationName, progress, doipProjectParts);
        }

        /// <summary>
        /// Polls the log level every ten seconds as a liveness check and as a refresh of
        /// CurrentLogLevel; the loop ends on cancellation or on the first unexpected error, and
        /// either way marks the connection NOT_CONNECTED.
        /// </summary>
        private async Task KeepConnectionAlive(CancellationToken cancellationToken)
        {
            try
            {
                while (!cancellationToken.IsCancellationRequested)
                {
                    if (!_isInstalling)
                    {
                        try
                        {
                            string logLevel = await CentralUnitService.GetLogLevelAsync().ConfigureAwait(false);
                            CurrentLogLevel = logLevel;
                        }
                        catch (Exception ex)
                        {
                            // A missing log-level script means the unit lacks that script, not a
                            // lost connection, so only that error is tolerated and the loop goes
                            // on.
                            if (!ex.Message.Contains("bash: /cyladex/scripts/get_loglevel.sh: No such file or directory")) { throw; }
                        }
                    }

                    // Passing the token makes cancellation end the wait at once with an
                    // OperationCanceledException, handled below.
                    await Task.Delay(10000, cancellationToken).ConfigureAwait(false);
                }
            }
            catch (OperationCanceledException) when (cancellationToken.IsCancellationRequested)
            {
                // Cancellation is the normal end of the loop, so it is logged only at Trace.
                _internalstream.OnNext(new LogEntry(Origin.Backend, "Connection", GetType().Name, $"Keep alive of central unit {ProsoftCentralUnitId} stopped.", LogLevel.Trace) { CentralUnitIdentifier = ProsoftCentralUnitId.ToString(), CreatedBy = Id });
            }
            catch (Exception ex)
            {
                // Any other failure ends keep-alive; the finally block then reports the connection
                // as lost.
                _internalstream.OnNext(new LogEntry(Origin.Backend, "Connection", GetType().Name, $"Failed to send echo to central unit {ProsoftCentralUnitId}. {ex.GetFullMessage()}", ex.GetStackTraceIfUnexpected(), LogLevel.Error) { CentralUnitIdentifier = ProsoftCentralUnitId.ToString(), CreatedBy = Id });
            }
            finally
            {
                // Skips the change when the connection is already down, so an earlier failure
                // status is not overwritten; setting NOT_CONNECTED also triggers
                // OnConnectionStatusChanged through the inner event.
                if (ConnectionStatus != ConnectionStatus.FAILED_TO_CONNECT && ConnectionStatus != ConnectionStatus.NOT_CONNECTED)
                {
                    _internalstream.OnNext(new LogEntry(Origin.Backend, "Connection", GetType().Name, $"Setting connection of central unit {ProsoftCentralUnitId} to not connection because keep alive loop is exiting.", LogLevel.Information) { CentralUnitIdentifier = ProsoftCentralUnitId.ToString(), CreatedBy = Id });
                    ConnectionStatus = ConnectionStatus.NOT_CONNECTED;
                    CloudConnectionStatus = CentralUnitCloudConnectionStatus.UNDIFINED;
                }
            }
        }

        /// <summary>
        /// Publishes an approval request and returns its result task; StartAsync waits on it, so
        /// the start only goes on once some subscriber answers or the token cancels the request.
        /// </summary>
        private Task<bool> RequestPermissionToProceed(string currentSerialNumber, CancellationToken cancel)
        {
            var approvalRequest = new RequestApprovalToConnectToDifferentCentralUnit(CentralUnit.Nr, currentSerialNumber, CentralUnit.SerialNumber, cancel);
            _requestApprovals.OnNext(approvalRequest);
            return approvalRequest.GetApprovalResult();
        }

        /// <summary>
        /// During the reboot window, turns Warning and Error entries into Trace copies prefixed
        /// "During reboot: ", keeping time, creator, unit and tags; other entries pass through
        /// unchanged.
        /// </summary>
        private LogEntry DowngradeDuringReboot(LogEntry entry)
        {
            if (IsRebooting && (entry.LogLevel == LogLevel.Warning || entry.LogLevel == LogLevel.Error))
            {
                return new LogEntry(entry.Origin, entry.Category, entry.Component, "During reboot: " + entry.Message, entry.ErrorStackTrace, LogLevel.Trace) { CreatedOn = entry.CreatedOn, CreatedBy = entry.CreatedBy, CentralUnitIdentifier = entry.CentralUnitIdentifier , Tags = entry.Tags};
            }

            return entry;
        }

        /// <summary>
        /// Starts a reboot in the background and returns a task that completes when the inner
        /// connection reports CONNECTED again, rather than when the reboot command returns.
        /// </summary>
        public override Task RebootAsync()
        {
            // A second request while a reboot task is still pending is rejected.
            if (rebootCompleted != null && rebootCompleted.Task.Status < TaskStatus.RanToCompletion)
            {
                throw new Exception("Central Unit is currently rebooting");
            }
            // Starts the five-minute window used by IsRebooting.
            _rebootRequestedOn = DateTime.Now;
            // Continuations run asynchronously, so SetResult inside the PropertyChanged handler
            // does not run awaiting code inline on the event thread.
            rebootCompleted = new TaskCompletionSource<bool>(TaskCreationOptions.RunContinuationsAsynchronously);
            Task.Run(async () =>
            {
                try
                {
                    await _inner.RebootAsync().ConfigureAwait(false);
                }
                catch (Exception ex)
                {
                    // A timeout is expected when the unit drops the connection while rebooting, so
                    // it is ignored and the task stays pending until CONNECTED.
                    if (ex.Message.Contains("The operation has timed out"))
                    {
                        return; 
                    }

                    // If the connection is already down, the error is treated as part of the
                    // reboot; only errors on a still-live connection fault the reboot task.
                    if (ConnectionStatus != ConnectionStatus.NOT_CONNECTED && ConnectionStatus != ConnectionStatus.FAILED_TO_CONNECT)
                    {
                        rebootCompleted.SetException(ex);
                    }
                }
            });

            return rebootCompleted.Task;
        }

        /// <summary>
        /// Connects the inner object, verifies and reads the unit, then starts keep-alive and the
        /// gateway subscriptions; the runtimeInfo dictionary carries RPM database repair state
        /// between successive calls, so callers must pass the same dictionary on retry.
        /// </summary>
        public override async Task StartAsync(CancellationToken cancel, IDictionary<string, object> runtimeInfo, IProgress<CommunicationState> processReport)
        {
            _isBussy = true;
            _isStopping = false;
            // Old subscriptions and token source from a previous start are disposed before new
            // ones are made.
            _tdsSubscriptions.Dispose();
            _tdsSubscriptions = new CompositeDisposable();
            _cancellationToken?.Dispose();
            _cancellationToken = CancellationTokenSource.CreateLinkedTokenSource(cancel);
            // The lambda reads the field when it runs, so cancelling disposes whichever
            // subscription collection is current at that moment.
            _cancellationToken.Token.Register(() =>
            {
                _tdsSubscriptions.Dispose();
            });

            _internalstream.OnNext(new LogEntry(Origin.Backend, "Connect", "CentralConnection", $"Try connection to central unit {ConnectionTarget}", LogLevel.Information) { CreatedBy = Id, CentralUnitIdentifier = ProsoftCentralUnitId.ToString() });
            ConnectionStatus = ConnectionStatus.CONNECTING;
            try
            {
                _tdsSubscriptions = new CompositeDisposable();
                await _inner.StartAsync(_cancellationToken.Token, runtimeInfo, processReport).ConfigureAwait(false);

                // RPM database repair runs in stages across starts: after a
                // CorruptedRpmDbException, recoverRpmDB is set; the next start recovers and adds
                // removeLocks; if that start fails the same way, the next one rebuilds and adds
                // rebuildRpms; a failure after a rebuild leads to the factory reset prompt.
                if (runtimeInfo.ContainsKey("recoverRpmDB"))
                {
                    runtimeInfo.Remove("recoverRpmDB");
                    if (runtimeInfo.ContainsKey("removeLocks"))
                    {
                        runtimeInfo.Remove("removeLocks");
                        runtimeInfo.Add("rebuildRpms", true);
                        _internalstream.OnNext(new LogEntry(Origin.Backend, "Connect", "CentralConnection", $"Rebuilding RPMDB for central unit {ConnectionTarget}", LogLevel.Information) { CreatedBy = Id, CentralUnitIdentifier = ProsoftCentralUnitId.ToString() });
                        await CentralUnitService.RebuildRpmDbAsync().ConfigureAwait(false);
                    }
                    else
                    {
                        _internalstream.OnNext(new LogEntry(Origin.Backend, "Connect", "CentralConnection", $"Recovering RPMDB for central unit {ConnectionTarget}", LogLevel.Information) { CreatedBy = Id, CentralUnitIdentifier = ProsoftCentralUnitId.ToString() });
                        await CentralUnitService.RecoverRpmDbAsync().ConfigureAwait(false);
                        runtimeInfo.Add("removeLocks", true);
                    }
                }

                // Progress is reported only after the inner connection and any RPM repair have
                // finished.
                processReport.Report(CommunicationState.Connecting);

                var type = await CentralUnitService.GetTdsTypeAsync().ConfigureAwait(false);
                // A unit of another TDS type is never accepted, even with approval.
                if (type != CentralUnit.TdsType)
                { throw new DifferentCentralUnitTypeException("Connecting to central unit of diffent type", CentralUnit.TdsType, type); }

                var currentSerialNumber = await CentralUnitService.GetSerialNumberAsync().ConfigureAwait(false);
                // The serial check is skipped when no serial is stored yet, e.g. for a unit that
                // has not connected before.
                if (!string.IsNullOrEmpty(CentralUnit.SerialNumber) && currentSerialNumber != CentralUnit.SerialNumber)
                {
                    if (!await RequestPermissionToProceed(currentSerialNumber, _cancellationToken.Token).ConfigureAwait(false))
                    { throw new DifferentCentalUnitSerialNumberException("User did not approve for connecting to different central unit", CentralUnit.SerialNumber, currentSerialNumber); }
                }

                Task doipConnection;
                // The gateway start is not awaited here, so the queries below run while it comes
                // up; it is awaited further down.
                if (!TdsCentralUnitService.IsStarted) { doipConnection = TdsCentralUnitService.Start(_cancellationToken.Token); }
                else { doipConnection = Task.CompletedTask; }

                var environment = await CentralUnitService.GetProjectEnvironmentAsync().ConfigureAwait(false);
                CentralUnitEnviroment = environment;
                _environmentPaths = CentralUnitEnviroment.ToDoipProjectHome();
                // A missing or unreadable public key does not stop the connection; it is only
                // logged as a warning.
                try
                {
                    CentralUnit.PublicKey = await CentralUnitService.GetPublicCertificateFromCentralAsync(_environmentPaths, $"{currentSerialNumber}_public_key.pem").ConfigureAwait(false);
                    if (CentralUnit.PublicKey == null)
                    {
                        _internalstream.OnNext(new LogEntry(Origin.Backend, "Connection", "LocalCentralConnection", $"No public certificate on the central unit, no PROSOFT 5 application installed yet", LogLevel.Warning) { CreatedBy = Id, CentralUnitIdentifier = ProsoftCentralUnitId.ToString() });
                    }
                }
                catch (Exception ex)
                {
                    _internalstream.OnNext(new LogEntry(Origin.Backend, "Connection", "LocalCentralConnection", $"Failed to retrieve public certificate from central unit. {ex.GetFullMessage()}", ex.GetStackTraceIfUnexpected(), LogLevel.Warning) { CreatedBy = Id, CentralUnitIdentifier = ProsoftCentralUnitId.ToString() });
                }
                CentralUnit.MacAdres = await CentralUnitService.GetMacAddressAsync().ConfigureAwait(false);
                CentralUnit.BuildNumber = await CentralUnitService.GetBuildNumberAsync().ConfigureAwait(false);
                // The stored serial is replaced only after the type and serial checks passed or
                // were approved.
                CentralUnit.SerialNumber = currentSerialNumber;
                var version = await CentralUnitService.GetTunnelVersionNumberAsync().ConfigureAwait(false);
                TunnelVersion = version;
                version = await CentralUnitService.GetFirmwareVersionNumberAsync().ConfigureAwait(false);
                FirmwareVersion = version;
                version = await CentralUnitService.GetDoipApplicationVersionNumberAsync().ConfigureAwait(false);
                ApplicationVersion = version;
                // Reading the M4 versions is optional, but a corrupted RPM database is rethrown so
                // that the repair stages run; other errors leave both versions at 0.0.
                try
                {
                    var m4VersionNumbersAsync = await CentralUnitService.GetM4VersionNumbersAsync().ConfigureAwait(false);
                    M4Version = m4VersionNumbersAsync;
                }
                catch(CorruptedRpmDbException) { throw; }
                catch (Exception ex)
                {
                    _internalstream.OnNext(new LogEntry(Origin.Backend, "Connection", "LocalCentralConnection", $"Failed to retrieve M4 version and respository version from central unit", ex.StackTrace, LogLevel.Warning) { CreatedBy = Id, CentralUnitIdentifier = ProsoftCentralUnitId.ToString() });
                    M4Version = new Tuple<Version, Version>(new Version(), new Version());
                }
                // Reaching this point means the repair flags are no longer needed, so they are
                // removed for the next start.
                runtimeInfo.Remove("removeLocks");
                runtimeInfo.Remove("rebuildRpms");

                TimeZone = await CentralUnitService.GetTimeZoneAsync().ConfigureAwait(false);

                try
                {
                    var logLevel = await CentralUnitService.GetLogLevelAsync().ConfigureAwait(false);
                    CurrentLogLevel = logLevel;
                }
                catch (Exception)
                {
                    // A unit that cannot report its level is shown as "debug".
                    CurrentLogLevel = "debug";
                }

                ConnectionStatus = ConnectionStatus.CONNECTED;

                processReport.Report(CommunicationState.Connected);

                // Keep-alive runs detached on the default scheduler; it stops through the start
                // token, not through this method.
                Task.Factory.StartNew(async () =>
                {
                    await KeepConnectionAlive(_cancellationToken.Token).ConfigureAwait(false);
                }, _cancellationToken.Token, TaskCreationOptions.None, TaskScheduler.Default);

                try
                {
                    // A stopped gateway caused by cancellation is turned into an
                    // OperationCanceledException, so it takes the cancellation path below;
                    // otherwise the original exception goes to the generic error path.
                    await doipConnection.ConfigureAwait(false);
                }
                catch(GatewayStoppedException)
                {
                    _cancellationToken.Token.ThrowIfCancellationRequested();
                    throw;
                }

                _cancellationToken.Token.ThrowIfCancellationRequested();

                // No subscriptions are made when the gateway or this object was disposed while
                // starting.
                if(TdsCentralUnitService.IsDisposed() || _isDisposed) return;
                // The gateway leaving RUNNING moves a RUNNING connection back to CONNECTED and
                // resets cloud state; error handlers are empty, so stream errors do not reach the
                // caller.
                _tdsSubscriptions.Add(TdsCentralUnitService.Status
                    .Where(x => x != Cyladex.Doip.Connection.Core.ApiGatewayStatus.RUNNING)
                    .Where(x => ConnectionStatus == ConnectionStatus.RUNNING)
                    .Subscribe(x =>
                    {
                        ConnectionStatus = ConnectionStatus.CONNECTED;
                        CloudConnectionStatus = CentralUnitCloudConnectionStatus.UNDIFINED;
                    }, x => { }));

                // The gateway reaching RUNNING promotes a CONNECTED connection to RUNNING; other
                // statuses are left alone.
                _tdsSubscriptions.Add(TdsCentralUnitService.Status
                     .Where(x => x == Cyladex.Doip.Connection.Core.ApiGatewayStatus.RUNNING)
                     .Where(x => ConnectionStatus == ConnectionStatus.CONNECTED)
                     .Subscribe(x =>
                     {
                         ConnectionStatus = ConnectionStatus.RUNNING;
                     }, x => { }));

                _tdsSubscriptions.Add(TdsCentralUnitService.CloudStatus
                   .Subscribe(x => CloudConnectionStatus = ToCloudConnectionStatus(x), x => { }));

                // Subscribes to the unit's log stream once, on the first RUNNING status.
                _tdsSubscriptions.Add(TdsCentralUnitService.Status
                    .Where(x => x == Cyladex.Doip.Connection.Core.ApiGatewayStatus.RUNNING)
                    .FirstAsync()
                    .Subscribe(async x =>
                    {
                        await TrySubscribeToLogStream().ConfigureAwait(false);

                    }));

                // Only device-addressed configurations are forwarded; the address numbers are
                // narrowed to byte and short and the file content is decoded as UTF-8.
                _tdsSubscriptions.Add(TdsCentralUnitService.InterfaceConfigurationChangedStream
                    .Where(x => x.ConfigurationInfo.Address.AddressCase == Address.AddressOneofCase.DeviceAddress)
                    .Select(x => new ConfigurationFileChangedEventArgs(new TTAdres((byte)x.ConfigurationInfo.Address.DeviceAddress.CentralUnitNumber, (byte)x.ConfigurationInfo.Address.DeviceAddress.ComponentType, (short)x.ConfigurationInfo.Address.DeviceAddress.Load), x.FileName, Encoding.UTF8.GetString(x.FileContent), x.ConfigurationInfo.ProjectId, (byte)x.ConfigurationInfo.CentralUnitNumber))
                    .Subscribe(x => _configurationFileChanges.OnNext(x)));
            }
            catch (OperationCanceledException ex)
            {
                // Any cancellation ends in NOT_CONNECTED with the cloud state reset.
                _internalstream.OnNext(new LogEntry(Origin.Backend, "Connection", GetType().Name, $"Setting connection of central unit {ProsoftCentralUnitId} to not connection because cancellation was requested.", LogLevel.Information) { CentralUnitIdentifier = ProsoftCentralUnitId.ToString(), CreatedBy = Id });
                ConnectionStatus = ConnectionStatus.NOT_CONNECTED;
                CloudConnectionStatus = CentralUnitCloudConnectionStatus.UNDIFINED;

                if (!cancel.IsCancellationRequested) 
                {
                    // If the caller did not cancel but the start's own token did, outside a
                    // deliberate stop, the start was cut short, e.g. by the inner connection
                    // dropping during connect, and this is reported as a RebootException.
                    if (_cancellationToken.Token.IsCancellationRequested && !_isStopping) { throw new RebootException("The connection was cancelled while it was being established", ex); }
                }

                throw;
            }
            catch(CorruptedRpmDbException ex)
            {
                // A corrupted database after a rebuild attempt is not retried: the start is
                // cancelled, the user is asked to factory reset and an OperationCanceledException
                // is thrown.
                if (runtimeInfo.ContainsKey("rebuildRpms"))
                {
                    _internalstream.OnNext(new LogEntry(Origin.Backend, "Connection", GetType().Name, $"Setting connection of central unit {ProsoftCentralUnitId} to not connection because cancellation was requested.", LogLevel.Information) { CentralUnitIdentifier = ProsoftCentralUnitId.ToString(), CreatedBy = Id });
                    ConnectionStatus = ConnectionStatus.NOT_CONNECTED;
                    CloudConnectionStatus = CentralUnitCloudConnectionStatus.UNDIFINED;

                    _cancellationToken.Cancel();
                    _promptMessages.OnNext(new PromptMessage("Unable to fix RPMDB please factory reset central unit " + SerialNumber));
                    _cancellationToken.Token.ThrowIfCancellationRequested();
                }
                // Marks the dictionary so that the next StartAsync with it begins RPM recovery.
                runtimeInfo["recoverRpmDB"] = true;
                OnError(ex);
                throw;
            }
            catch (Exception ex)
            {
                OnError(ex);
                throw;
             }
            finally
            {
                // Cleared in every case, so later NOT_CONNECTED changes no longer cancel a start.
                _isBussy = false;
            }
        }

        /// <summary>
        /// Tears down the failed start and marks the connection FAILED_TO_CONNECT, except during
        /// STOPPING, where the stop sets the final status itself.
        /// </summary>
        private void OnError(Exception ex)
        {
            _tdsSubscriptions.Dispose();
            _cancellationToken.Cancel();
            _internalstream.OnNext(new LogEntry(Origin.Backend, "start", "CentralConnection", "Failed to start ssh connection. " + ex.GetFullMessage(), ex.GetStackTraceIfUnexpected(), LogLevel.Error) { CentralUnitIdentifier = ProsoftCentralUnitId.ToString(), CreatedBy = Id });
            if (ConnectionStatus == ConnectionStatus.STOPPING) { return; }

            _isBussy = false;
            _internalstream.OnNext(new LogEntry(Origin.Backend, "Connection", GetType().Name, $"Setting connection of central unit {ProsoftCentralUnitId} to failed to connect. {ex.GetFullMessage()}", ex.GetStackTraceIfUnexpected(), LogLevel.Error) { CentralUnitIdentifier = ProsoftCentralUnitId.ToString(), CreatedBy = Id });
            ConnectionStatus = ConnectionStatus.FAILED_TO_CONNECT;
            CloudConnectionStatus = CentralUnitCloudConnectionStatus.UNDIFINED;
        }

        /// <summary>
        /// Cancels the current start and keep-alive, stops the inner connection unless disposing,
        /// and ends in NOT_CONNECTED; a connection already in the Stopped state returns right after
        /// the log line.
        /// </summary>
        public override async Task StopAsync()
        {
            _isStopping = true;
            try
            {
                _internalstream.OnNext(new LogEntry(Origin.Backend, "Stop", "CentralConnection", $"Stopping central unit connection {ConnectionTarget}", LogLevel.Information) { CreatedBy = Id, CentralUnitIdentifier = ProsoftCentralUnitId.ToString() });
                if (State == CentralConnectionStatus.Stopped) { return; }

                ConnectionStatus = ConnectionStatus.STOPPING;
                _rebootSubscription.Dispose();
                try
                {
                    // Cancelling first ends keep-alive and disposes the gateway subscriptions
                    // before the inner connection stops.
                    _cancellationToken.Cancel();
                    if (!_isDisposing) { await _inner.StopAsync(); }
                    _internalstream.OnNext(new LogEntry(Origin.Backend, "Stop", "CentralConnection", $"Stopped central unit connection {ConnectionTarget}", LogLevel.Information) { CreatedBy = Id, CentralUnitIdentifier = ProsoftCentralUnitId.ToString() });
                    ConnectionStatus = ConnectionStatus.NOT_CONNECTED;
                    CloudConnectionStatus = CentralUnitCloudConnectionStatus.UNDIFINED;
                }
                catch (Exception ex)
                {
                    _internalstream.OnNext(new LogEntry(Origin.Backend, "Stop", "CentralConnection", $"Failed to properly stop central unit connection {ConnectionTarget}. {ex.Message}", ex.StackTrace, LogLevel.Error) { CreatedBy = Id, CentralUnitIdentifier = ProsoftCentralUnitId.ToString() });
                    throw;
                }
            }
            finally
            {
                // Reset in every case, so a later cancelled start is no longer treated as a
                // deliberate stop.
                _isStopping = false;
            }
        }

        /// <summary>
        /// Disposes once; StopAsync is not awaited, but with _isDisposing set it has no await to
        /// reach and runs to completion before the inner object is disposed.
        /// </summary>
        public override void Dispose()
        {
            if (_isDisposed) return;

            _isDisposing = true;
            _unexpectedSshErrorSubscription.Dispose();
            StopAsync();
            _inner.Dispose();
            // Completing the subjects ends their subscribers' streams; the merged log stream ends
            // once its sources complete and the connection is disposed.
            _requestApprovals.OnCompleted();
            _promptMessages.OnCompleted();
            _configurationFileChanges.OnCompleted();
            _logStreams.OnCompleted();
            _internalstream.OnCompleted();
            _logSubscription.Dispose();
            _isDisposed = true;
        }

        /// <summary>
        /// Subscribes to the unit's log stream, logging a failure at Trace during stop or
        /// cancellation and at Warning otherwise.
        /// </summary>
        private async Task TrySubscribeToLogStream()
        {
            try
            {
                await SubscribeToLogStream().ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                var logLevel = _isStopping || _cancellationToken.IsCancellationRequested ? LogLevel.Trace : LogLevel.Warning;
                _internalstream.OnNext(new LogEntry(Origin.Backend, "Connection", GetType().Name, "Failed to subscribe to the log stream of the central unit. " + ex.GetFullMessage(), ex.GetStackTraceIfUnexpected(), logLevel) { CentralUnitIdentifier = ProsoftCentralUnitId.ToString(), CreatedBy = Id });
            }
        }

        /// <summary>
        /// Listens at Trace level, so every line the gateway emits is received; lines that cannot
        /// be parsed become null and are dropped.
        /// </summary>
        private async Task SubscribeToLogStream()
        {
            var logstream = await TdsCentralUnitService.Logging.ListenAsync(be.cyladex.g3.proto.endpoints.LogLevel.Trace).ConfigureAwait(false);
            // Retry resubscribes to the source after an error, and the subscription is added to
            // the start's collection so that it ends with that start.
            _tdsSubscriptions.Add(logstream
                .Select(x => ToLogEntry(x))
                .Where(x => x != null)
                .Do(x => _internalstream.OnNext(x))
                .Retry()
                .Subscribe());
        }

        /// <summary>
        /// Converts one gateway log line and tags it with this connection and unit; a null result
        /// from parsing is passed on unchanged.
        /// </summary>
        private LogEntry ToLogEntry(string tdsLogLine)
        {
            var logEntry = tdsLogLine.ToLogEntry();
            if (logEntry == null) { return logEntry; }

            logEntry.CreatedBy = Id;
            logEntry.Tags.Add("centralunit.serialnumber", CentralUnit.SerialNumber);
            logEntry.Tags.Add("centralunit.nr", CentralUnit.Nr.ToString());
            logEntry.CentralUnitIdentifier = ProsoftCentralUnitId.ToString();
            return logEntry;
        }

        /// <summary>
        /// The gateway's cloud state in the terms of the cloud status icon.
        /// </summary>
        private static CentralUnitCloudConnectionStatus ToCloudConnectionStatus(CloudState state)
        {
            // Any value not listed here maps to UNDIFINED.
            switch (state)
            {
                case CloudState.CloudUnavailable: return CentralUnitCloudConnectionStatus.NotInitialized;
                case CloudState.CloudDisconnected: return CentralUnitCloudConnectionStatus.Searching;
                case CloudState.CloudConnecting: return CentralUnitCloudConnectionStatus.Connecting;
                case CloudState.CloudSynchronizing: return CentralUnitCloudConnectionStatus.SyncingData;
                case CloudState.CloudRunning: return CentralUnitCloudConnectionStatus.Connected;
                case CloudState.CloudFaulted: return CentralUnitCloudConnectionStatus.Error;
                default: return CentralUnitCloudConnectionStatus.UNDIFINED;
            }
        }

        /// <summary>
        /// Only ConnectionStatus changes of the inner connection are acted on; all other property
        /// changes are ignored.
        /// </summary>
        private void Inner_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {

            if (e.PropertyName != nameof(ConnectionStatus)) { return; }

            OnConnectionStatusChanged();
        }

        /// <summary>
        /// Reacts to a new inner ConnectionStatus: completes a pending reboot, clears versions on
        /// disconnect, and cancels a start in progress on NOT_CONNECTED.
        /// </summary>
        private void OnConnectionStatusChanged()
        {
            // A pending reboot counts as done as soon as the unit is CONNECTED again.
            if (ConnectionStatus == ConnectionStatus.CONNECTED && rebootCompleted != null && rebootCompleted.Task.Status < TaskStatus.RanToCompletion)
            {
                rebootCompleted.SetResult(true);
            }

            // Versions are cleared so that stale values are not shown for a unit that is down;
            // StartAsync reads them again.
            if (ConnectionStatus == ConnectionStatus.NOT_CONNECTED || ConnectionStatus == ConnectionStatus.FAILED_TO_CONNECT)
            {
                ApplicationVersion = null;
                TunnelVersion = null;
                FirmwareVersion = null;
            }

            // Losing the connection during StartAsync cancels that start and disposes the gateway,
            // so StartAsync ends through its cancellation path.
            if (ConnectionStatus == ConnectionStatus.NOT_CONNECTED && _isBussy)
            {
                _cancellationToken.Cancel();
                if (TdsCentralUnitService != null && !TdsCentralUnitService.IsDisposed()) { TdsCentralUnitService.Dispose(); }
            }
        }

        /// <summary>
        /// The unit-derived properties above read the inner CentralUnit, so they reflect the
        /// swapped unit right away.
        /// </summary>
        public override void SwapCentralUnit(CentralUnit centralUnit)
        {
            _inner.SwapCentralUnit(centralUnit);
        }
    }
}
