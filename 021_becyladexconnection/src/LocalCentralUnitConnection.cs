/*
 * Manages a direct IP connection to one central unit. StartAsync opens an SSH client and an SCP
 * client to the unit's address, and the connection service given to the constructor reads those
 * clients through providers that return whatever clients are current. The TdsCentralUnitService
 * getter creates an API gateway for the same address on demand, rebuilds it when the address or
 * port changes, and turns the gateway's log messages into entries on a private subject. That
 * subject and the service's own log stream are merged into one published LogStream. StopAsync and
 * Dispose tear down the gateway and both clients, and the property setters raise PropertyChanged
 * only when a value changes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Threading;
using System.Threading.Tasks;
using be.cyladex.communication;
using be.cyladex.communication.connection;
using be.cyladex.communication.Extensions;
using be.cyladex.communication.Interfaces;
using be.cyladex.connection.Exceptions;
using be.cyladex.connection.Interfaces;
using be.cyladex.connection.Message;
using be.cyladex.connection.Query;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.Extensions;
using be.cyladex.nbtbase.interfaces;
using Grpc.Core;
using Renci.SshNet;
using Renci.SshNet.Common;
using ConnectionInfo = Renci.SshNet.ConnectionInfo;
using IApiGateway = Cyladex.Doip.Connection.IApiGateway;

namespace be.cyladex.connection
{
    /// <summary>
    /// Connection mode is always Local and the type is always Ip; the identity properties read
    /// straight from the current central unit object.
    /// </summary>
    public class LocalCentralUnitConnection : CentralConnectionBase
    {
        /// <summary>
        /// Set on the SCP client's connection info only once both clients have connected in
        /// StartAsync.
        /// </summary>
        private static readonly TimeSpan ScpOperationTimeout = TimeSpan.FromSeconds(30);

        /// <summary>
        /// Each observable pushed here is merged into _mergedStreams; the constructor pushes
        /// exactly two.
        /// </summary>
        private readonly Subject<IObservable<LogEntry>> _logStreams = new Subject<IObservable<LogEntry>>();
        /// <summary>
        /// A fresh GUID per instance, stamped as CreatedBy on every log entry this connection
        /// produces or forwards.
        /// </summary>
        private string _id = Guid.NewGuid().ToString();
        private IDisposable _logSubscription = Disposable.Empty;
        /// <summary>
        /// Carries the entries built in this class: messages from the gateway and SSH or SCP client
        /// errors.
        /// </summary>
        private readonly Subject<LogEntry> _internalstream = new Subject<LogEntry>();
        private string _timezone;
        private string _currentLogLevel;
        private Version _applicationVersion;
        private Version _firmwareVersion;
        private Version _tunnelVersion;
        private Tuple<Version, Version> _m4Version;
        private CentralConnectionStatus _state;
        private nbtfile.doip.CentralUnit _centralUnit;
        private CentralUnitCloudConnectionStatus _cloudConnectionStatus;
        private ConnectionStatus _connectionStatus;

        /// <summary>
        /// A hot, published merge of the pushed streams; a subscriber sees only entries emitted
        /// after it subscribes, with no replay.
        /// </summary>
        private IObservable<LogEntry> _mergedStreams;
        private readonly IcentralUnitSshService _centralConnectionService;
        private readonly Func<string> _privateKeySupplier;
        private SshClient _sshClient;
        private ScpClient _scpClient;
        private IApiGateway _tdsCentralUnitService;
        /// <summary>
        /// The "ip:port" the current gateway was built for, compared against the unit's current
        /// address to detect a change.
        /// </summary>
        private string _tdsCentralUnitServiceTarget;
        private Func<ConnectionMode, CentralConnectionInfo, IApiGateway> _apiGatewayProvider;

        private bool _isDisposed;
        /// <summary>
        /// When true, SwapCentralUnit does not carry IP and port over to the new unit.
        /// </summary>
        private readonly bool _skipSyncConnectionInfo;
        private readonly Func<nbtfile.doip.CentralUnit, EnvironmentType> _environmentTypeProvider;
        private readonly ISshFingerProvider _fingerProvider;

        public override string Id => _id;

        public override event PropertyChangedEventHandler PropertyChanged;

        public override Version FirmwareVersion
        {
            get => _firmwareVersion;
            internal set
            {
                // Version overloads ==, so assigning an equal version again raises no event.
                if (_firmwareVersion == value)
                    return;
                _firmwareVersion = value;
                FirePropertyChanged(nameof(FirmwareVersion));
            }
        }

        public override Version TunnelVersion
        {
            get => _tunnelVersion;
            internal set
            {
                if (_tunnelVersion == value)
                    return;
                _tunnelVersion = value;
                FirePropertyChanged(nameof(TunnelVersion));
            }
        }

        public override Tuple<Version, Version> M4Version
        {
            get => _m4Version;
            internal set
            {
                // Tuple does not overload ==, so this compares references: a new tuple holding
                // equal versions still raises the event.
                if (_m4Version == value)
                    return;
                _m4Version = value;
                FirePropertyChanged(nameof(M4Version));
            }
        }

        public override string TimeZone
        {
            get => _timezone;
            internal set
            {
                if (_timezone == value)
                    return;
                _timezone = value;
                FirePropertyChanged(nameof(TimeZone));
            }
        }

        public override string CurrentLogLevel
        {
            get => _currentLogLevel;
            internal set
            {
                if (_currentLogLevel == value)
                    return;
                _currentLogLevel = value;
                FirePropertyChanged(nameof(CurrentLogLevel));
            }
        }

        /// <summary>
        /// A plain auto-property: unlike its neighbours it raises no PropertyChanged.
        /// </summary>
        public override IDictionary<string, string> CentralUnitEnviroment { get; internal set; }

        public override Version ApplicationVersion
        {
            get => _applicationVersion;
            internal set
            {
                if (_applicationVersion == value)
                    return;
                _applicationVersion = value;
                FirePropertyChanged(nameof(ApplicationVersion));
            }
        }

        /// <summary>
        /// These four streams are not available on a local connection, and reading any of them
        /// throws.
        /// </summary>
        public override IObservable<PermissionDeniedException> AbortEvents => throw new NotSupportedException();

        public override IObservable<IRequestApproval> RequestApprovals => throw new NotSupportedException();

        public override IObservable<IPromptMessage> PromptMessages => throw new NotSupportedException();

        public override IObservable<ConfigurationFileChangedEventArgs> ConfigurationChanges => throw new NotSupportedException();

        public override ICentralUnitService CentralUnitService => _centralConnectionService;

        public override CentralConnectionStatus State
        {
            get => _state;
            internal set
            {
                if (_state == value)
                    return;
                _state = value;
                FirePropertyChanged(nameof(State));
            }
        }
        public override CentralUnitVersion CentralUnitVersion => CentralUnitVersion.G3;

        public override CentralUnitCloudConnectionStatus CloudConnectionStatus
        {
            get => _cloudConnectionStatus;
            internal set
            {
                if (_cloudConnectionStatus == value)
                    return;
                _cloudConnectionStatus = value;
                FirePropertyChanged(nameof(CloudConnectionStatus));
            }
        }

        public override ConnectionStatus ConnectionStatus
        {
            get => _connectionStatus;
            internal set
            {
                if (_connectionStatus == value)
                    return;
                _connectionStatus = value;
                FirePropertyChanged(nameof(ConnectionStatus));
            }
        }

        public override ConnectionType ConnectionType => ConnectionType.Ip;

        /// <summary>
        /// These read through to the current central unit object, so their values follow
        /// SwapCentralUnit.
        /// </summary>
        public override string SerialNumber => _centralUnit.SerialNumber;

        public override string CentralUnitName => _centralUnit.Name;

        public override string IpAdres => _centralUnit.IpAdres;

        public override int PortNumber => _centralUnit.PortNr;

        public override int TdsType => _centralUnit.TdsType;

        public override int ProsoftCentralUnitId => _centralUnit.Nr;

        public override IObservable<LogEntry> LogStream => _mergedStreams;
        
        /// <summary>
        /// Returns the gateway as it stands without creating one, unlike TdsCentralUnitService.
        /// </summary>
        internal override IApiGateway ExistingTdsCentralUnitService => this._tdsCentralUnitService;

        public override IApiGateway TdsCentralUnitService
        {
            get
            {
                var target = _centralUnit.IpAdres + ":" + _centralUnit.PortNr;
                // A live gateway built for a different address is disposed, except while the
                // connection is stopping.
                if (_tdsCentralUnitService != null
                    && !_tdsCentralUnitService.IsDisposed()
                    && _state != CentralConnectionStatus.Stopping
                    && _tdsCentralUnitServiceTarget != target)
                {
                    _tdsCentralUnitService.Dispose();
                }

                // A live gateway is reused. While stopping, the current value is returned even if
                // it is disposed or null, so no new gateway is created during shutdown.
                if ((_tdsCentralUnitService != null 
                     && !_tdsCentralUnitService.IsDisposed()) 
                    || _state == CentralConnectionStatus.Stopping)
                {
                    return _tdsCentralUnitService;
                }

                // The target is recorded first, so the next call compares against the address this
                // new gateway uses.
                _tdsCentralUnitServiceTarget = target;
                _tdsCentralUnitService = this._apiGatewayProvider.Invoke(this.ConnectionMode,
                    new CentralConnectionInfo(_centralUnit.IpAdres, _centralUnit.PortNr, _centralUnit.User, _centralUnit.Password, _centralUnit.Nr, _environmentTypeProvider(_centralUnit)));

                // These counters belong to this gateway's subscription alone, and they are reset
                // when a pong follows failures.
                string lastTdsError = null;
                var failedTdsAttempts = 0;
                // Captured so the handler checks the gateway it was attached to, not whichever
                // gateway the field holds later.
                var service = _tdsCentralUnitService;
                service.LogStream.Subscribe(x =>
                {
                    if (x is Cyladex.Doip.Connection.Core.Logging.InternalErrorLogEntry tdsErrorLog)
                    {
                        var message = x.Message + ". " + GetTdsErrorMessage(tdsErrorLog.Exception);
                        var serviceStopped = service.IsDisposed()
                                             || _state == CentralConnectionStatus.Stopping
                                             || _state == CentralConnectionStatus.Stopped;
                        // The first occurrence of an error is logged as WARNING. An identical
                        // repeat, or any error after the gateway or the connection has stopped,
                        // drops to DEBUG so that repeated retries do not flood the log with
                        // warnings.
                        var level = message == lastTdsError || serviceStopped
                            ? LogLevel.DEBUG
                            : LogLevel.WARNING;
                        lastTdsError = message;
                        failedTdsAttempts++;

                        _internalstream.OnNext(new LogEntry(
                            Origin.COMMUNICATION,
                            "Tds connection",
                            "LocalCentralConnection",
                            message,
                            tdsErrorLog.Exception.GetStackTraceIfUnexpected(),
                            level)
                        {
                            CreatedBy = Id,
                            CentralUnitIdentifier = ProsoftCentralUnitId.ToString()
                        });
                        return;
                    }

                    // After at least one error, a pong marks recovery. Three errors followed by a
                    // pong give one INFO entry, "restored after 3 failed attempts", and both
                    // counters reset. The pong message itself still falls through to the DEBUG
                    // entry below.
                    if (failedTdsAttempts > 0 && x.Message.StartsWith("Received pong"))
                    {
                        _internalstream.OnNext(new LogEntry(
                            Origin.COMMUNICATION,
                            "Tds connection",
                            "LocalCentralConnection",
                            $"Tds connection to {_centralUnit.IpAdres} restored after {failedTdsAttempts.ToString()} failed attempts",
                            LogLevel.INFO)
                        {
                            CreatedBy = Id,
                            CentralUnitIdentifier = ProsoftCentralUnitId.ToString()
                        });
                        lastTdsError = null;
                        failedTdsAttempts = 0;
                    }

                    // Every message that is not an error is forwarded at DEBUG.
                    _internalstream.OnNext(new LogEntry(
                        Origin.COMMUNICATION,
                        "Tds connection",
                        "LocalCentralConnection",
                        x.Message,
                        LogLevel.DEBUG)
                    {
                        CreatedBy = Id,
                        CentralUnitIdentifier = ProsoftCentralUnitId.ToString()
                    });
                });
                return _tdsCentralUnitService;
            }
        }

        /// <summary>
        /// Builds a one-line description. The first RpcException in the inner-exception chain wins,
        /// as "StatusCode: Detail". Otherwise the text from GetFullMessage is split on CR and LF,
        /// empty pieces are dropped, and each piece is trimmed and joined with spaces, so
        /// "Failed\r\n  timeout" becomes "Failed timeout".
        /// </summary>
        private static string GetTdsErrorMessage(Exception exception)
        {
            for (var current = exception; current != null; current = current.InnerException)
            {
                if (current is RpcException rpcException)
                    return rpcException.StatusCode + ": " + rpcException.Status.Detail;
            }

            return string.Join(" ", exception.GetFullMessage().Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(x => x.Trim()));
        }

        internal override ISshFingerProvider FingerProvider => _fingerProvider;

        /// <summary>
        /// Replacing the factory affects only gateways created after the change; an existing live
        /// gateway is kept.
        /// </summary>
        internal override Func<ConnectionMode, CentralConnectionInfo, IApiGateway> ApiGatewayProvider
        {
            get => _apiGatewayProvider;
            set => _apiGatewayProvider = value;
        }

        public override ConnectionMode ConnectionMode => ConnectionMode.Local;

        public override nbtfile.doip.CentralUnit CentralUnit => _centralUnit;
        internal override SshClient SshClient => _sshClient;
        internal override ScpClient ScpClient => _scpClient;

        /// <summary>
        /// Wires the connection service to this instance and sets up the merged log stream; no
        /// network connection is opened until StartAsync.
        /// </summary>
        public LocalCentralUnitConnection(
            nbtfile.doip.CentralUnit cu,
            IcentralUnitSshService centralConnectionService,
            Func<string> privateKeySupplier,
            Func<nbtfile.doip.CentralUnit, EnvironmentType> environmentTypeProvider, 
            ISshFingerProvider fingerProvider, 
            Func<ConnectionMode, CentralConnectionInfo, IApiGateway> apiGatewayProvider,
            bool skipSyncConnectionInfo = false)
        {
            _skipSyncConnectionInfo = skipSyncConnectionInfo;
            _centralUnit = cu;
            _privateKeySupplier = privateKeySupplier;
            _centralConnectionService = centralConnectionService;
            // Lambdas rather than values: the service reads _sshClient and _scpClient at call
            // time, so it sees the clients that StartAsync creates later.
            centralConnectionService.SshClientProvider = () => _sshClient;
            centralConnectionService.ScpClientProvider = () => _scpClient;
            // Reads CentralUnit at call time, so the environment type follows SwapCentralUnit.
            centralConnectionService.EnvironmentTypeProvider = () => environmentTypeProvider(CentralUnit);
            _environmentTypeProvider = environmentTypeProvider;
            _fingerProvider = fingerProvider;
            _apiGatewayProvider = apiGatewayProvider;

            // Stamps this connection's id on each service entry as it passes; this subscription is
            // not stored anywhere.
            _centralConnectionService.LogStream.Subscribe(x =>
            {
                x.CreatedBy = Id;
            });

            // merge the log streams
            var subject = _logStreams.Merge().Publish();
            // Connect starts the merge before any subscriber exists, and the OnNext calls that
            // follow feed the service stream and the internal stream into it.
            _mergedStreams = subject;
            _logSubscription = subject.Connect();
            _logStreams.OnNext(_centralConnectionService.LogStream);
            _logStreams.OnNext(_internalstream);
        }

        /// <summary>
        /// Runs only once; later calls return at once. The service and the gateway are disposed
        /// before the log subjects complete, and the clients are disconnected after that.
        /// </summary>
        public override void Dispose()
        {
            if (_isDisposed)
                return;
            _centralConnectionService?.Dispose();
            if (_tdsCentralUnitService != null && !_tdsCentralUnitService.IsDisposed())
                _tdsCentralUnitService.Dispose();
            _logStreams.OnCompleted();
            _internalstream.OnCompleted();
            _logSubscription.Dispose();
            Disconnect();
            _logStreams.OnCompleted();
            _isDisposed = true;
        }

        /// <summary>
        /// Built anew on each call from the current central unit, so it picks up credentials
        /// written by UpdateCentralUnitSshCredentials.
        /// </summary>
        private CentralConnectionInfo GetCentralConnectionInfo() =>
            new CentralConnectionInfo(
                _centralUnit.IpAdres,
                _centralUnit.PortNr,
                _centralUnit.User,
                _centralUnit.Password,
                _centralUnit.Nr,
                _environmentTypeProvider(CentralUnit)
            );

        public override async Task RebootAsync()
        {
            await _centralConnectionService.RebootAsync().ConfigureAwait(false);
        }

        /// <summary>
        /// Replaces any existing clients with newly connected SSH and SCP clients; the only state
        /// reported to progress here is Connecting.
        /// </summary>
        public override async Task StartAsync(
            CancellationToken cancel, 
            IDictionary<string, object> runtimeInfo, 
            IProgress<CommunicationState> progress)
        {
            // An address and a non-zero port are both required; otherwise a plain Exception is
            // thrown before anything else happens.
            if (string.IsNullOrEmpty(CentralUnit.IpAdres) || CentralUnit.PortNr == 0)
            {
                throw new Exception("No connection info set");
            }

            // Drops the clients from a previous start so they are not left connected when the
            // fields are replaced.
            Disconnect();

            progress.Report(CommunicationState.Connecting);

            // The callback stores the user and password on the central unit whenever the
            // conversion reports them.
            var sshConnectionInfo = await GetCentralConnectionInfo().ToConnectionInfo(
                (user, password) =>
                {
                    UpdateCentralUnitSshCredentials(user, password);
                },
                _privateKeySupplier(),
                cancel);

            // Each client gets its own connection info and a 10-second keep-alive, and its host
            // key goes to OnHostKeyReceived when it connects.
            _sshClient = new SshClient(sshConnectionInfo)
            {
                KeepAliveInterval = new TimeSpan(0, 0, 10)
            };
            _sshClient.HostKeyReceived += OnHostKeyReceived;

            var scpConnectionInfo = await GetCentralConnectionInfo().ToConnectionInfo(
                (user, password) =>
                {
                    UpdateCentralUnitSshCredentials(user, password);
                },
                _privateKeySupplier(),
                cancel);

            _scpClient = new ScpClient(scpConnectionInfo)
            {
                KeepAliveInterval = TimeSpan.FromSeconds(10)
            };
            _scpClient.HostKeyReceived += OnHostKeyReceived;

            await GetCentralConnectionInfo().ToConnectionInfo(
                (user, password) =>
                {
                    UpdateCentralUnitSshCredentials(user, password);
                },
                _privateKeySupplier(),
                cancel);

            // Both clients connect in parallel on the thread pool; the token only stops a task
            // that has not started yet.
            var tryswitchtask = Task.Run(
                () =>
                {
                    _sshClient.Connect();
                },
                cancel);
            var digesonnectiontask = Task.Run(
                () =>
                {
                    _scpClient.Connect();
                },
                cancel);

            var taskConnect = Task.WhenAll(tryswitchtask, digesonnectiontask);
            try
            {
                // WhenAny yields whichever finishes first, the connect or the cancellation, and
                // the outer await rethrows that task's exception, so a failed connect raises the
                // SSH exception handled below.
                await await Task.WhenAny(taskConnect, cancel.AsTask()).ConfigureAwait(false);
                // The timeout and error handlers are attached only after a successful connect, and
                // Disconnect detaches the handlers again.
                _scpClient.ConnectionInfo.Timeout = ScpOperationTimeout;
                _scpClient.ErrorOccurred += OnSshErrorOccurred;
                _sshClient.ErrorOccurred += OnSshErrorOccurred;
            }
            catch (SshAuthenticationException)
            {
                // On authentication failure the stored credentials are cleared from the central
                // unit before the exception is rethrown.
                CentralUnit.Password = null;
                CentralUnit.User = null;
                throw;
            }
            catch (SshConnectionException ex)
            {
                // taskConnect.Exception gathers the failures of both clients. Any message about
                // key exchange negotiation failing becomes a KeyValidationFailedException that
                // keeps the original as its inner exception.
                if (taskConnect.Exception != null &&
                    taskConnect.Exception.InnerExceptions.Any(x => x.Message.Contains("Key exchange negotiation failed")))

                {
                    throw new KeyValidationFailedException(
                        $"Key validation failed for host {_centralUnit.IpAdres}",
                        Category.Doip,
                        ServerType.G3,
                        ex);
                }

                throw; //could not detect a specific error type
            }
        }

        /// <summary>
        /// Each client is torn down in its own try block, so a failure on SCP does not keep SSH
        /// from being disconnected. Exceptions are swallowed, and the fields keep their disposed
        /// clients until the next start.
        /// </summary>
        private void Disconnect()
        {
            try
            {
                if (_scpClient != null)
                {
                    _scpClient.ErrorOccurred -= OnSshErrorOccurred;
                    _scpClient.Disconnect();
                    _scpClient.Dispose();
                }
            }
            catch (Exception ex)
            {
            }
            
            try
            {
                if (_sshClient != null)
                {
                    _sshClient.ErrorOccurred -= OnSshErrorOccurred;
                    _sshClient.Disconnect();
                    _sshClient.Dispose();
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Disposes a live gateway and both clients but leaves the log subjects open, so StartAsync
        /// can run again afterwards.
        /// </summary>
        public override Task StopAsync()
        {
            if (_tdsCentralUnitService != null && !_tdsCentralUnitService.IsDisposed())
                _tdsCentralUnitService.Dispose();
            Disconnect();
            return Task.CompletedTask;
        }

        /// <summary>
        /// Makes the given unit current. While the connection is CONNECTED or RUNNING, the new unit
        /// first inherits the old unit's identity; for example, it keeps the old serial number even
        /// if it arrives with a different one.
        /// </summary>
        public override void SwapCentralUnit(nbtfile.doip.CentralUnit centralUnit)
        {
            var serialnumber = _centralUnit.SerialNumber;
            var macadress = _centralUnit.MacAdres;
            var ipadress = _centralUnit.IpAdres;
            var portnumber = _centralUnit.PortNr;
            var publickey = _centralUnit.PublicKey;
            // Serial, MAC and public key are always copied in this branch, and IP and port too
            // unless _skipSyncConnectionInfo is set. In any other state the new unit is taken as
            // it is.
            if (ConnectionStatus == ConnectionStatus.CONNECTED || ConnectionStatus == ConnectionStatus.RUNNING)
            {
                centralUnit.SerialNumber = serialnumber;
                centralUnit.MacAdres = macadress;
                if (!_skipSyncConnectionInfo)
                {
                    centralUnit.IpAdres = ipadress;
                    centralUnit.PortNr = portnumber;
                }

                centralUnit.PublicKey = publickey;
            }

            _centralUnit = centralUnit;
        }

        private void UpdateCentralUnitSshCredentials(string user, string password)
        {
            CentralUnit.User = user;
            CentralUnit.Password = password;
        }

        /// <summary>
        /// Trusts the host key only if some fingerprint stored for a central unit (G2 or G3) on
        /// this host matches; with no match, or on any exception, CanTrust is left unchanged.
        /// </summary>
        private void OnHostKeyReceived(object sender, HostKeyEventArgs hostkey)
        {
            // do the check
            try
            {
                // True when any stored G2 or G3 fingerprint for this host and key type matches the
                // received fingerprint byte by byte, and false when none does.
                var ok = _fingerProvider.GetSshFinger(((BaseClient)sender).ConnectionInfo.Host, hostkey.HostKeyName, Category.Doip)
                    .Where(x => x.Item1 == ServerType.G2 || x.Item1 == ServerType.G3)
                    .Select(x => x.Item2.ToFingerPrintBytes())
                    .Select(x => x.SequenceEqual(hostkey.FingerPrint)).FirstOrDefault(x => x);
                hostkey.CanTrust = ok;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Any SSH or SCP client error is logged at ERROR and marks both statuses as down; their
        /// setters raise PropertyChanged.
        /// </summary>
        private void OnSshErrorOccurred(object sender, ExceptionEventArgs e)
        {
            _internalstream.OnNext(new LogEntry(
                Origin.COMMUNICATION,
                "Connect",
                "CentralConnection",
                string.Format("Unexpected error occured on {0}. {1}", sender.GetType().Name, e.Exception.Message),
                e.Exception.StackTrace,
                LogLevel.ERROR)
            {
                CreatedBy = Id,
                CentralUnitIdentifier = ProsoftCentralUnitId.ToString()
            });
            ConnectionStatus = ConnectionStatus.NOT_CONNECTED;
            CloudConnectionStatus = CentralUnitCloudConnectionStatus.UNDIFINED;
        }

        private void FirePropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
