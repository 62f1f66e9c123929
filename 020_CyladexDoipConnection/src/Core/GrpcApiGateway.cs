/*
 * Connects the client to one gateway over gRPC and gives callers a client object for each feature
 * area. Every feature client is built on first use and shares one cached channel, the current
 * access-token supplier and a read-through of RetryPolicy. Start opens a ping/pong stream whose
 * pongs, timeouts, errors and completion drive the status subject and schedule reconnects. SSDP
 * notifications filtered to this gateway clear the token, shorten or lengthen the retry delay, and
 * can switch the address. An address switch drops the channel and the cached clients so they are
 * rebuilt against the new host. Dispose tears down every subscription, emits STOPPED and completes
 * the status stream.
 */
using Google.Protobuf.WellKnownTypes;
using Grpc.Core;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reactive;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Reactive.Threading.Tasks;
using System.Threading;
using System.Threading.Tasks;
using Cyladex.Doip.Connection.Authentication;
using Cyladex.Doip.Connection.Core.Exceptions;
using Cyladex.Doip.Connection.Core.Grpc;
using Cyladex.Doip.Connection.Core.Interfaces;
using Cyladex.Doip.Connection.Core.Login;
using Cyladex.Doip.Connection.Core.Logging;
using Cyladex.Doip.Connection.Core.Services.Grpc;
using Cyladex.Doip.Connection.CurrentEnvironment;
using Cyladex.Doip.Connection.Extensions;
using Cyladex.Doip.Connection.Ssdp;
using be.cyladex.g3.proto.endpoints;

namespace Cyladex.Doip.Connection.Core
{
    /// <summary>
    /// Gateway keyed on ILoginInfo, but Login below accepts only LoginByPin and throws
    /// ArgumentException for any other credential type.
    /// </summary>
    internal class GrpcApiGateway : IApiGatewayT<ILoginInfo>
    {
        /// <summary>
        /// Paired with _centralUnitNumber, matches SSDP notifications and rediscovered gateways by
        /// project. When null it can be filled from the token supplier's ProjectId.
        /// </summary>
        private string _projectId;
        /// <summary>
        /// Exception does not overload ==, so the early return skips only the very same instance.
        /// The change notice is raised through the token supplier's FirePropertieChanged, with this
        /// gateway as sender, and not through this class's own PropertyChanged event.
        /// </summary>
        public Exception LastException { get => _lastException; private set
            {
                if (_lastException == value) return;
                _lastException = value;
                    _tokenSupplier.FirePropertieChanged(this, nameof(LastException));
            } }
        private Exception _lastException;


        /// <summary>
        /// The command and report streams are handed out as IObservable so callers can only
        /// subscribe. The subjects behind them are fed by the ConnectionClientService built in
        /// Interface.
        /// </summary>
        public IObservable<AuthorizationException> AuthorizationFailureStream => _authorizationFailureStream;

        public IObservable<UpgradeCommand> UpgradeRequestStream => _upgradeRequestStream;

        public IObservable<ShowMessageCommand> MessagesToShowStream => _messagesToShowStream;

        /// <summary>
        /// Backed by a ReplaySubject of size 1, so a subscriber that arrives late still gets the
        /// latest license report at once.
        /// </summary>
        public IObservable<LicenseReport> LicenseReportStream => _licenseReportStream;

        public IObservable<SetDisplayCommand> SetScreenStateStream => _setScreenStateStream;

        public IObservable<ShowCameraCommand> ShowCameraStream => _showCameraStream;

        public IObservable<ShowCameraAndRecordCommand> ShowCameraAndRecordStream => _showCameraAndRecordStream;

        public IObservable<ChangedFileInfo> InterfaceConfigurationChangedStream => _interfaceConfigurationChangedStream;


        /// <summary>
        /// Set on the first pong. While it is false, OnDisconnect keeps retrying whatever the
        /// RetryPolicy is.
        /// </summary>
        private bool _hasConnected = false;
        private readonly Subject<AuthorizationException> _authorizationFailureStream = new Subject<AuthorizationException>();
        private readonly Subject<UpgradeCommand> _upgradeRequestStream = new Subject<UpgradeCommand>();
        private readonly Subject<ShowMessageCommand> _messagesToShowStream = new Subject<ShowMessageCommand>();
        /// <summary>
        /// The replay buffer of one keeps only the newest report; older ones are dropped.
        /// </summary>
        private readonly ReplaySubject<LicenseReport> _licenseReportStream = new ReplaySubject<LicenseReport>(1);
        private readonly Subject<SetDisplayCommand> _setScreenStateStream = new Subject<SetDisplayCommand>();
        private readonly Subject<ShowCameraCommand> _showCameraStream = new Subject<ShowCameraCommand>();
        private readonly Subject<ShowCameraAndRecordCommand> _showCameraAndRecordStream = new Subject<ShowCameraAndRecordCommand>();
        private readonly Subject<ChangedFileInfo> _interfaceConfigurationChangedStream = new Subject<ChangedFileInfo>();

        /// <summary>
        /// These start as Disposable.Empty so Dispose and ResetPingPong can dispose them without
        /// null checks, even before any connection was made.
        /// </summary>
        private IDisposable _onDisconnectSubscription = Disposable.Empty;
        private IDisposable _notification = Disposable.Empty;
        private IDisposable _timeoutWindow = Disposable.Empty;
        private IDisposable _pongSubscription = Disposable.Empty;
        private IDisposable _reconnectToStatusStream = Disposable.Empty;

        /// <summary>
        /// Begins as CloudUnavailable and is handed to the connection client, which may push newer
        /// cloud states. Being a BehaviorSubject, each subscriber gets the current state first.
        /// </summary>
        private BehaviorSubject<be.cyladex.g3.proto.endpoints.CloudState> _cloudStatus = new BehaviorSubject<be.cyladex.g3.proto.endpoints.CloudState>(CloudState.CloudUnavailable);

        /// <summary>
        /// Shared, already-connected SSDP stream for this gateway. The constructors and
        /// CreateReconnectStream subscribe to it.
        /// </summary>
        private IObservable<Tuple<Infrastructure.Discovery.Ssdp.SsdpNotificationType, ApiGatewayInfo>> _notificationStream;

        /// <summary>
        /// Shared by every channel GetChannel creates. Keepalive pings go every 2*60*1000 = 120000
        /// ms with a 1*10*1000 = 10000 ms wait for the ack, and pings are at least 120000 ms apart.
        /// </summary>
        private static readonly List<ChannelOption> channelOptions = new List<ChannelOption>
        {
            new ChannelOption("grpc.keepalive_time_ms", 2 * 60 * 1000),
            new ChannelOption("grpc.keepalive_timeout_ms", 1 * 10 * 1000),
            new ChannelOption("grpc.keepalive_permit_without_calls", 1),                // 1: allow keepalive pings even when there are no calls on the channel, 0 disallow
            new ChannelOption("grpc.http2.min_time_between_pings_ms", 2 * 60 * 1000),
            new ChannelOption("grpc.http2.max_pings_without_data", 0),                  // 0:means unlimited
        };

        /// <summary>
        /// Passed to each AccessTokenSupplier that CreateAccessTokenService builds.
        /// </summary>
        private IEnvironment environment = new ProductionEnvironment();
        /// <summary>
        /// Seconds CreateReconnectStream waits before its next attempt. An SSDP Alive or a fresh
        /// connect sets 15, Update sets 3, and each pong sets 4. A completed stream sets 8,
        /// TokenException or "Not connected to main" sets 4, other token errors and a rediscovered
        /// gateway set 1.
        /// </summary>
        private int _retryInterval = 15;

        /// <summary>
        /// Starts at DISCONNECTED and replays the current value to new subscribers. A normal run
        /// moves STARTING, CONNECTING, CONNECTED, RUNNING; failures return it to DISCONNECTED, and
        /// Dispose emits STOPPED and then completes it.
        /// </summary>
        private BehaviorSubject<ApiGatewayStatus> _status = new BehaviorSubject<ApiGatewayStatus>(ApiGatewayStatus.DISCONNECTED);

        /// <summary>
        /// There is no equality check, so assigning the same address still raises the event and
        /// still drops the channel and cached clients. The SSDP handler in the second constructor
        /// compares addresses before assigning.
        /// </summary>
        public string ConnectedAddress { get => _address; private set { 
                var prevAdress = _address;
                _address = value;
                // The event carries both the previous and the new address. The constructors write
                // _address directly, so no event fires at construction.
                PropertyChanged(this, new PropertyChangedWithValueEventArgs(nameof(ConnectedAddress), prevAdress, _address));
                // Runs after _address is updated, so the next GetChannel builds its channel
                // against the new host.
                OnConnectionAddressChanged();
            } }

        private string _address;
        private readonly int _grpcPort;

        /// <summary>
        /// Read straight from whichever token supplier is current. It changes when
        /// CreateAccessTokenService replaces the supplier.
        /// </summary>
        public string CurrentToken => _tokenSupplier.CurrentToken;

        /// <summary>
        /// Pattern shared by the feature properties: the client is created on first read and cached
        /// until OnConnectionAddressChanged clears the field. It receives delegates, not values, so
        /// the channel, the token and RetryPolicy are looked up when the client calls them. A later
        /// change to any of the three is therefore seen without rebuilding the client.
        /// </summary>
        public IAlarm Alarm
        {
            get
            {
                if (_alarmClientService == null)
                    _alarmClientService = new AlarmClientService(() => GetChannel(), async (cancel) => await _tokenSupplier.GetAccessTokenAsync(cancel).ConfigureAwait(false), () => this.RetryPolicy);
                return _alarmClientService;
            }
        }

        public IAudio Audio
        {
            get
            {
                if (_audioClientService == null)
                    _audioClientService = new AudioClientService(() => GetChannel(), async (cancel) => await _tokenSupplier.GetAccessTokenAsync(cancel).ConfigureAwait(false), () => this.RetryPolicy);
                return _audioClientService;
            }
        }

        public IClock Clock
        {
            get
            {
                if (_clockClientService == null)
                    _clockClientService = new ClockClientService(() => GetChannel(), async (cancel) => await _tokenSupplier.GetAccessTokenAsync(cancel).ConfigureAwait(false), () => this.RetryPolicy);
                return _clockClientService;
            }
        }

        public IClimateControl ClimateControl
        {
            get
            {
                if (_climateControlService == null)
                    _climateControlService = new ClimateControlClientService(() => GetChannel(), async (cancel) => await _tokenSupplier.GetAccessTokenAsync(cancel).ConfigureAwait(false), () => this.RetryPolicy);
                return _climateControlService;
            }
        }

        public IChargingPointControl ChargingPointControl
        {
            get
            {
                if (_chargingPointService == null)
                    _chargingPointService = new ChargingPointClientService(() => GetChannel(), async (cancel) => await _tokenSupplier.GetAccessTokenAsync(cancel).ConfigureAwait(false), () => this.RetryPolicy);
                return _chargingPointService;
            }
        }

        public IInverter Inverter
        {
            get
            {
                if (_inverterService == null)
                    _inverterService = new InverterClientService(() => GetChannel(), async (cancel) => await _tokenSupplier.GetAccessTokenAsync(cancel).ConfigureAwait(false), () => this.RetryPolicy);
                return _inverterService;
            }
        }

        public IChart Chart
        {
            get
            {
                if (_chartClientService == null)
                    _chartClientService = new ChartClientService(() => GetChannel(), async (cancel) => await _tokenSupplier.GetAccessTokenAsync(cancel).ConfigureAwait(false), () => this.RetryPolicy);
                return _chartClientService;
            }
        }

        public IStep Step
        {
            get
            {
                if (_stepClientService == null)
                    _stepClientService = new StepClientService(() => GetChannel(), async (cancel) => await _tokenSupplier.GetAccessTokenAsync(cancel).ConfigureAwait(false), () => this.RetryPolicy);
                return _stepClientService;
            }
        }

        public IEmail Email
        {
            get
            {
                if (_emailClientService == null)
                    _emailClientService = new EmailClientService(() => GetChannel(), async (cancel) => await _tokenSupplier.GetAccessTokenAsync(cancel).ConfigureAwait(false), () => this.RetryPolicy);
                return _emailClientService;
            }
        }

        public IFanExhaust FanExhaust
        {
            get
            {
                if (_fanExhaustClientService == null)
                    _fanExhaustClientService = new FanExhaustClientService(() => GetChannel(), async (cancel) => await _tokenSupplier.GetAccessTokenAsync(cancel).ConfigureAwait(false), () => this.RetryPolicy);
                return _fanExhaustClientService;
            }
        }

        public IFanCeiling FanCeiling
        {
            get
            {
                if (_fanCeilingClientService == null)
                    _fanCeilingClientService = new FanCeilingClientService(() => GetChannel(), async (cancel) => await _tokenSupplier.GetAccessTokenAsync(cancel).ConfigureAwait(false), () => this.RetryPolicy);
                return _fanCeilingClientService;
            }
        }

        public IIfThenElse IfThenElse
        {
            get
            {
                if (_ifThenElseClientService == null)
                    _ifThenElseClientService = new IfThenElseClientService(() => GetChannel(), async (cancel) => await _tokenSupplier.GetAccessTokenAsync(cancel).ConfigureAwait(false), () => this.RetryPolicy);
                return _ifThenElseClientService;
            }
        }

        public IProcess Process
        {
            get
            {
                if (_processClientService == null)
                    _processClientService = new ProcessClientService(() => GetChannel(), async (cancel) => await _tokenSupplier.GetAccessTokenAsync(cancel).ConfigureAwait(false), () => this.RetryPolicy);
                return _processClientService;
            }
        }

        /// <summary>
        /// Unlike most feature clients, this one also receives the Status stream.
        /// </summary>
        public IInterface TdsInterface
        {
            get
            {
                if (_tdsInterfaceClientService == null)
                    _tdsInterfaceClientService = new TdsInterfaceClientService(() => GetChannel(), async (cancel) => await _tokenSupplier.GetAccessTokenAsync(cancel).ConfigureAwait(false), this.Status, () => this.RetryPolicy);
                return _tdsInterfaceClientService;
            }
        }

        public IDimmer Dimmer
        {
            get
            {
                if (_dimmerClientService == null)
                    _dimmerClientService = new DimmerClientService(() => GetChannel(), async (cancel) => await _tokenSupplier.GetAccessTokenAsync(cancel).ConfigureAwait(false), () => this.RetryPolicy);
                return _dimmerClientService;
            }
        }

        public IDisplay Display
        {
            get
            {
                if (_displaySerivce == null)
                    _displaySerivce = new DisplayClientService(() => GetChannel(), async (cancel) => await _tokenSupplier.GetAccessTokenAsync(cancel).ConfigureAwait(false), () => this.RetryPolicy);
                return _displaySerivce;
            }
        }

        /// <summary>
        /// Also receives the Status stream, like TdsInterface.
        /// </summary>
        public ILogging Logging
        {
            get
            {
                if (_loggingClientService == null)
                    _loggingClientService = new LoggingClientService(() => GetChannel(), async (cancel) => await _tokenSupplier.GetAccessTokenAsync(cancel).ConfigureAwait(false), this.Status, () => this.RetryPolicy);
                return _loggingClientService;
            }
        }

        /// <summary>
        /// Gets a factory for a typed Porta client instead of the raw channel, plus the Status
        /// stream.
        /// </summary>
        public IPorta Porta
        {
            get
            {
                if (_portaClientService == null)
                    _portaClientService = new PortaClientService(() => getPortaServiceClient(), async (cancel) => await _tokenSupplier.GetAccessTokenAsync(cancel).ConfigureAwait(false), this.Status, () => this.RetryPolicy);
                return _portaClientService;
            }
        }

        public IFlag Flag
        {
            get
            {
                if (_flagService == null)
                    _flagService = new FlagClientService(() => GetChannel(), async (cancel) => await _tokenSupplier.GetAccessTokenAsync(cancel).ConfigureAwait(false), () => this.RetryPolicy);
                return _flagService;
            }
        }

        public IMotor Motor
        {
            get
            {
                if (_motorClientService == null)
                    _motorClientService = new MotorClientService(() => GetChannel(), async (cancel) => await _tokenSupplier.GetAccessTokenAsync(cancel).ConfigureAwait(false), () => this.RetryPolicy);
                return _motorClientService;
            }
        }

        public IRelay Relay
        {
            get
            {
                if (_relayClientService == null)
                    _relayClientService = new RelayClientService(() => GetChannel(), async (cancel) => await _tokenSupplier.GetAccessTokenAsync(cancel).ConfigureAwait(false), () => this.RetryPolicy);
                return _relayClientService;
            }
        }

        public IConstantLightControl ConstantLightControl
        {
            get
            {
                if (_constantLightControlClientService == null)
                    _constantLightControlClientService = new ConstantLightControlClientService(() => GetChannel(), async (cancel) => await _tokenSupplier.GetAccessTokenAsync(cancel).ConfigureAwait(false), () => this.RetryPolicy);
                return _constantLightControlClientService;
            }
        }

        public IPresetControl PresetControl
        {
            get
            {
                if (_presetControlClientService == null)
                    _presetControlClientService = new PresetControlClientService(() => GetChannel(), async (cancel) => await _tokenSupplier.GetAccessTokenAsync(cancel).ConfigureAwait(false), () => this.RetryPolicy);
                return _presetControlClientService;
            }
        }

        public ILocalMood LocalMood
        {
            get
            {
                if (_localMoodClientService == null)
                    _localMoodClientService = new LocalMoodClientService(() => GetChannel(), async (cancel) => await _tokenSupplier.GetAccessTokenAsync(cancel).ConfigureAwait(false), () => this.RetryPolicy);
                return _localMoodClientService;
            }
        }

        public IGeneralMood GeneralMood
        {
            get
            {
                if (_generalMoodClientService == null)
                    _generalMoodClientService = new GeneralMoodClientService(() => GetChannel(), async (cancel) => await _tokenSupplier.GetAccessTokenAsync(cancel).ConfigureAwait(false), () => this.RetryPolicy);
                return _generalMoodClientService;
            }
        }

        public ITimedLocalMood TimedLocalMood
        {
            get
            {
                if (_timedLocalMoodService == null)
                    _timedLocalMoodService = new TimedLocalMoodClientService(() => GetChannel(), async (cancel) => await _tokenSupplier.GetAccessTokenAsync(cancel).ConfigureAwait(false), () => this.RetryPolicy);
                return _timedLocalMoodService;
            }
        }

        public ITimedFunction TimedFunction
        {
            get
            {
                if (_timedFunctionClientService == null)
                    _timedFunctionClientService = new TimedFunctionClientService(() => GetChannel(), async (cancel) => await _tokenSupplier.GetAccessTokenAsync(cancel).ConfigureAwait(false), () => this.RetryPolicy);
                return _timedFunctionClientService;
            }
        }

        /// <summary>
        /// Built on a factory that wraps the current channel in a StateUpdateService client, and is
        /// also given Status.
        /// </summary>
        public IState State
        {
            get
            {
                if (_updateStateService == null)
                    _updateStateService = new UpdateStateClientService(() => GetStateUpdateServiceClient(), async (cancel) => await _tokenSupplier.GetAccessTokenAsync(cancel).ConfigureAwait(false), this.Status, () => this.RetryPolicy);
                return _updateStateService;
            }
        }

        public IGuiMessage Message
        {
            get
            {
                if (_guiMessageService == null)
                    _guiMessageService = new GuiMessageClientService(() => GetChannel(), async (cancel) => await _tokenSupplier.GetAccessTokenAsync(cancel).ConfigureAwait(false), () => this.RetryPolicy);
                return _guiMessageService;
            }
        }

        /// <summary>
        /// This token lambda awaits without ConfigureAwait(false), so it resumes on the captured
        /// context where one exists.
        /// </summary>
        public IConfigurationFile ConfigurationFile
        {
            get
            {
                if (_configurationClientService == null)
                    _configurationClientService = new ConfigurationFileClientService(() => GetChannel(), async (cancel) => await _tokenSupplier.GetAccessTokenAsync(cancel), () => this.RetryPolicy);
                return _configurationClientService;
            }
        }

        public IExecutableFile ExecutableFile
        {
            get
            {
                if (_executableFileClientService == null)
                    _executableFileClientService = new ExecutableFileClientService(() => GetChannel(), async (cancel) => await _tokenSupplier.GetAccessTokenAsync(cancel), () => this.RetryPolicy);
                return _executableFileClientService;
            }
        }

        public IProject Project
        {
            get
            {
                if (_projectClientService == null)
                    _projectClientService = new ProjectClientService(() => GetChannel(), async (cancel) => await _tokenSupplier.GetAccessTokenAsync(cancel), () => this.RetryPolicy);
                return _projectClientService;
            }
        }

        /// <summary>
        /// The property name is used as it stands. The client is built on a typed ErrorService
        /// client factory and also receives Status.
        /// </summary>
        public IError Erorr
        {
            get
            {
                if (_errorClientService == null)
                    _errorClientService = new ErrorClientService(() => getErrorServiceClient(), async (cancel) => await _tokenSupplier.GetAccessTokenAsync(cancel), this.Status, () => this.RetryPolicy);
                return _errorClientService;
            }
        }

        public IRgb Rgb
        {
            get
            {
                if (_rgbClientService == null)
                    _rgbClientService = new RgbClientService(() => GetChannel(), async (cancel) => await _tokenSupplier.GetAccessTokenAsync(cancel), () => this.RetryPolicy);
                return _rgbClientService;
            }
        }
       
        public ITunableWhite TunableWhite
        {
            get
            {
                if (_tunableWhiteService == null)
                    _tunableWhiteService = new TunableWhiteClientService(() => GetChannel(), async (cancel) => await _tokenSupplier.GetAccessTokenAsync(cancel), () => this.RetryPolicy);
                return _tunableWhiteService;
            }
        }


        /// <summary>
        /// Private so that only this class drives the connection stream. All the command subjects,
        /// _cloudStatus and _status are passed in so the client can publish into them.
        /// </summary>
        private ITdsConnection Interface
        {
            get
            {
                // The same subject instances are passed on every rebuild, so subscribers to the
                // public streams stay attached after an address change.
                if (_interfaceClientService == null)
                    _interfaceClientService = new ConnectionClientService(() => GetChannel(), async (cancel) => await _tokenSupplier.GetAccessTokenAsync(cancel), _upgradeRequestStream,
                    _messagesToShowStream, _licenseReportStream, _setScreenStateStream, _showCameraStream, _showCameraAndRecordStream,
                    _interfaceConfigurationChangedStream, _cloudStatus, _status, () => this.RetryPolicy);

                return _interfaceClientService;
            }
        }

        /// <summary>
        /// Exposes the connection client through its narrower IConnection interface.
        /// </summary>
        public IConnection Connection => Interface;

        /// <summary>
        /// Read-only view of _status, so callers cannot push status values.
        /// </summary>
        public IObservable<ApiGatewayStatus> Status { get => _status; }

        public IObservable<CloudState> CloudStatus { get => _cloudStatus; }

        public IRegime Regime
        {
            get
            {
                if (_regimeClientService == null)
                    _regimeClientService = new RegimeClientService(() => GetChannel(), async (cancel) => await _tokenSupplier.GetAccessTokenAsync(cancel), () => this.RetryPolicy);
                return _regimeClientService;
            }
        }

        public IRegimeGroup RegimeGroup
        {
            get
            {
                if (_regimeGroupClientService == null)
                    _regimeGroupClientService = new RegimeGroupClientServiceService(() => GetChannel(), async (cancel) => await _tokenSupplier.GetAccessTokenAsync(cancel), () => this.RetryPolicy);
                return _regimeGroupClientService;
            }
        }

        /// <summary>
        /// Also created eagerly in both constructors, so Login and Logout work before first access.
        /// It is rebuilt here after an address change clears it.
        /// </summary>
        public IUserManagement UserManagement
        {
            get
            {
                if (_userManagementClientService == null)
                    _userManagementClientService = new UserManagementClientService(() => GetChannel(), async (cancel) => await _tokenSupplier.GetAccessTokenAsync(cancel), () => this.RetryPolicy);
                return _userManagementClientService;
            }
        }

        /// <summary>
        /// Like TdsInterface and Logging, this client also receives the Status stream.
        /// </summary>
        public ITunnel Tunnel
        {
            get
            {
                if (_tunnelClientService == null)
                    _tunnelClientService = new TunnelClientService(() => GetChannel(), async (cancel) => await _tokenSupplier.GetAccessTokenAsync(cancel), this.Status, () => this.RetryPolicy);
                return _tunnelClientService;
            }
        }

        public IVentilation Ventilation
        {
            get
            {
                if (_ventilationClientService == null)
                    _ventilationClientService = new VentilationClientService(() => GetChannel(), async (cancel) => await _tokenSupplier.GetAccessTokenAsync(cancel), () => this.RetryPolicy);
                return _ventilationClientService;
            }
        }

        public IVentilationController VentilationController
        {
            get
            {
                if (_ventilationControllerClientService == null)
                    _ventilationControllerClientService = new VentilationControllerClientService(() => GetChannel(), async (cancel) => await _tokenSupplier.GetAccessTokenAsync(cancel), () => this.RetryPolicy);
                return _ventilationControllerClientService;
            }
        }



        /// <summary>
        /// Internal log entries from connect, reconnect and timeout handling. It is a plain
        /// Subject, so only entries emitted after subscribing are seen.
        /// </summary>
        public IObservable<InternalLogEntry> LogStream => _logStream;
        private readonly Subject<InternalLogEntry> _logStream = new Subject<InternalLogEntry>();

        /// <summary>
        /// Starts with an empty delegate so it can be invoked without a null check.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged = delegate { };

        /// <summary>
        /// Read at each disconnect and by every feature client through its lambda. The None check
        /// in the first constructor reads it only once, at construction.
        /// </summary>
        public RetryPolicy RetryPolicy { get; set; }

        /// <summary>
        /// Stays default until Start registers a callback. Start compares it with default so it
        /// registers at most once per token.
        /// </summary>
        private CancellationTokenRegistration _registration = default(CancellationTokenRegistration);

        /// <summary>
        /// Only Start sets this, to true. Nothing in this class sets it back to false.
        /// </summary>
        public bool IsStarted { get; private set; } = false; 

        /// <summary>
        /// Changing the value also widens the first constructor's SSDP filter, since that filter
        /// reads ProjectId on each notification.
        /// </summary>
        public string ProjectId { get => _projectId; set
            {
                if (_projectId == value) return;
                _projectId = value;
                _tokenSupplier.FirePropertieChanged(this, nameof(ProjectId));
            } }

        /// <summary>
        /// Matches notifications by address, or by project and central-unit number when both are
        /// known. Retry and rediscovery behaviour then follow RetryPolicy.
        /// </summary>
        public GrpcApiGateway(string address, ApplicationProtocol oauthApplicationProtocol, int oauthPort, string authorizationPath, int grpcPort, 
            string clientId, IChallangeAuthenticationProtocol challengeAuthenticationProtocol, Func<string> clientSecretSupplier, 
            RetryPolicy retryPolicy, string projectId = null, byte? centralUnitNumber = null)
        {
            _address = address;
            _grpcPort = grpcPort;
            RetryPolicy = retryPolicy;
            _oauthPort = oauthPort;
            _oauthApplicationProtocol = oauthApplicationProtocol;
            _projectId = projectId;
            _centralUnitNumber = centralUnitNumber;
            // Must run before anything that reads _tokenSupplier, including the SSDP handler below
            // and the token lambdas.
            CreateAccessTokenService(oauthApplicationProtocol, oauthPort, authorizationPath, clientId, challengeAuthenticationProtocol,clientSecretSupplier, retryPolicy);
            // Created here so UserManagement is usable at once. GetChannel is passed as a
            // delegate, so no channel is opened here.
            _userManagementClientService = new UserManagementClientService(() => GetChannel(), async (cancel) => await _tokenSupplier.GetAccessTokenAsync(cancel).ConfigureAwait(false), () => this.RetryPolicy);

            // && binds tighter than ||, so a notification passes on an address match alone, or on
            // a project match when ProjectId and the unit number are both set. Publish and Connect
            // give all subscribers one underlying SSDP subscription, which starts immediately.
            // Disposing _notification in Dispose stops it.
            var notification = SsdpService.NotificationStream()
                .Where(x => x.Item2.Address == address || ProjectId != null && _centralUnitNumber.HasValue && x.Item2.ProjectId == ProjectId && x.Item2.CentralUnitNumber == _centralUnitNumber.Value)
                .Publish();
            _notification = notification.Connect();
            _notificationStream = notification;

            // The subscription is not stored; it lives as long as the published SSDP stream.
            _notificationStream.Where(x => x.Item1 == Infrastructure.Discovery.Ssdp.SsdpNotificationType.Alive || x.Item1 == Infrastructure.Discovery.Ssdp.SsdpNotificationType.Update)
                .Subscribe(x => {
                    _tokenSupplier.ClearCurrentToken();
                    // Clearing the token makes the next call fetch a fresh one. Alive sets a 15 s
                    // retry delay and Update sets 3 s.
                    _retryInterval = x.Item1 == Infrastructure.Discovery.Ssdp.SsdpNotificationType.Alive ?  15 : 3;
                });

            // With RetryPolicy.None, the first DISCONNECTED or STOPPED status shuts the channel
            // once. Status replays its current value on subscription, so FirstAsync takes that
            // value straight away. The shutdown body runs only if _channel is non-null at that
            // moment.
            if (this.RetryPolicy == RetryPolicy.None)
            {
                // Dispose and the cancellation callback in Start both dispose this subscription.
                _onDisconnectSubscription = Status.Where(x => x == ApiGatewayStatus.DISCONNECTED || x == ApiGatewayStatus.STOPPED)
                                                    .FirstAsync()
                                                    .Where(x => _channel != null)
                                                    .Subscribe(async x =>
                                                    {
                                                        try
                                                        {
                                                            await _channel.ShutdownAsync().ConfigureAwait(false);
                                                        }
                                                        catch (Exception)
                                                        {
                                                        }
                                                        _channel = null;
                                                    });
            }
        }

        /// <summary>
        /// Built from an SSDP discovery result and listens on that result's local address.
        /// _centralUnitNumber is assigned only in the first constructor, so OnDisconnect's
        /// rediscovery never runs for gateways built here. Address moves arrive through the SSDP
        /// handler below instead.
        /// </summary>
        public GrpcApiGateway(string address, ApplicationProtocol oauthApplicationProtocol, int oauthPort, string authorizationPath, int grpcPort,
            string clientId, IChallangeAuthenticationProtocol challengeAuthenticationProtocol, Func<string> clientSecretSupplier,
            Cyladex.Doip.Connection.Ssdp.ApiGatewayInfo ssdpInfo,
            RetryPolicy retryPolicy)
        {
            _address = address;
            _grpcPort = grpcPort;
            RetryPolicy = retryPolicy;
            _oauthPort = oauthPort;
            _oauthApplicationProtocol = oauthApplicationProtocol;
            // Only the project id is taken from the SSDP result. The filter below compares against
            // the captured ssdpInfo values, not ProjectId.
            _projectId = ssdpInfo.ProjectId;
            CreateAccessTokenService(oauthApplicationProtocol, oauthPort, authorizationPath, clientId, challengeAuthenticationProtocol, clientSecretSupplier, retryPolicy);
            _userManagementClientService = new UserManagementClientService(() => GetChannel(), async (cancel) => await _tokenSupplier.GetAccessTokenAsync(cancel).ConfigureAwait(false), () => this.RetryPolicy);

            // The parentheses make the project and unit-number pair a single alternative to the
            // address match.
            var notification = SsdpService.NotificationStream(ssdpInfo.LocalAddress)
                .Where(x => x.Item2.Address == ssdpInfo.Address || (x.Item2.ProjectId == ssdpInfo.ProjectId && x.Item2.CentralUnitNumber == ssdpInfo.CentralUnitNumber))
                .Publish();
            _notification = notification.Connect();
            _notificationStream = notification;

            _notificationStream.Where(x => x.Item1 == Infrastructure.Discovery.Ssdp.SsdpNotificationType.Alive || x.Item1 == Infrastructure.Discovery.Ssdp.SsdpNotificationType.Update)
                .Subscribe(x => {
                    _tokenSupplier.ClearCurrentToken();
                    _retryInterval = x.Item1 == Infrastructure.Discovery.Ssdp.SsdpNotificationType.Alive ? 15 : 3;
                    // A notification from the current address only refreshes the token and the
                    // retry delay.
                    if (_address.Equals(x.Item2.Address))
                        return;
                    // This setter drops the channel and cached clients and updates _address first.
                    // CreateAccessTokenService depends on that order, because it builds its base
                    // URL from _address.
                    ConnectedAddress = x.Item2.Address;
                    // A new supplier pointed at the new host replaces the old one, using the
                    // settings captured from the constructor call.
                    CreateAccessTokenService(oauthApplicationProtocol, oauthPort, authorizationPath, clientId, challengeAuthenticationProtocol, clientSecretSupplier, retryPolicy);
                });
        }

        /// <summary>
        /// Runs one connect attempt. It opens the connection stream, waits for the first pong
        /// configuration, then arms a timeout that each pong resets. Any failure before CONNECTED
        /// is thrown to CreateReconnectStream. Later errors, completion or a missed pong go to
        /// OnDisconnect.
        /// </summary>
        private async Task InitializePingPongStream(CancellationToken cancel)
        {
            _logStream.OnNext(new InternalLogEntry($"Starting connection stream to {ConnectedAddress}", LogLevel.Info));
            _status.OnNext(ApiGatewayStatus.CONNECTING);
            // Each attempt gets a fresh ping bus, and the one from the previous attempt is
            // disposed.
            _pingBus?.Dispose();
            _pingBus = new Subject<bool>();
            // The connection client receives the bus and returns, once connected, the observable
            // of pong reports.
            var results = Interface.ConnectAsync(_pingBus, cancel);
            var resultObservable = await results.ConfigureAwait(false);
            _logStream.OnNext(new InternalLogEntry($"Connected to connection stream for {ConnectedAddress}", LogLevel.Info));
            _logStream.OnNext(new InternalLogEntry($"Waiting for pong configuration information from {ConnectedAddress}", LogLevel.Info));
            // Only a PongConfigurationInfo body counts as the first reply. Other pong bodies are
            // ignored here.
            var pongfirstObservable = resultObservable.Where(x => x.BodyCase == PongResultReport.BodyOneofCase.PongConfigurationInfo);
            // If the ping bus emits before any configuration arrives, an empty report stands in
            // for it.
            var pingFirstObservable = _pingBus.Select(x => new PongResultReport());
            // Amb keeps whichever source signals first. A 4-second silence makes Timeout raise an
            // error that reaches the caller through FirstAsync.
            var firstTimeoutObservable = Observable.Amb(pongfirstObservable.Timeout(new TimeSpan(0, 0, 4)), pingFirstObservable, cancel.AsTask<PongResultReport>().ToObservable());
            var pongResult = await firstTimeoutObservable.FirstAsync();

            // Stops before CONNECTED if the token was cancelled while waiting.
            // CreateReconnectStream passes CancellationToken.None, so that path never cancels.
            cancel.ThrowIfCancellationRequested();

            // Reconnect delay resets to 15 s once the stream is up.
            _status.OnNext(ApiGatewayStatus.CONNECTED);
            _retryInterval = 15;
            // An error on the ping bus disposes it and runs the disconnect path. Completion, as
            // sent by Dispose, is ignored.
            _pingBus.Subscribe(x => { }, async ex =>
            {
                _pingBus.Dispose();
                await OnDisconnect(ex).ConfigureAwait(false);
            });
            // The window is used as whole seconds by ResetDisconnectedTimeout. An
            // IntervalFrequency of 10 gives a 15 s window before the connection counts as lost.
            int timeout = pongResult.PongConfigurationInfo.IntervalFrequency + 5;
            // The previous window is disposed, so at most one timeout timer is active at a time.
            _timeoutWindow = ResetDisconnectedTimeout(timeout, _timeoutWindow);
            // Each pong restarts the window and marks the gateway RUNNING. Errors and completion
            // both end in OnDisconnect.
            _pongSubscription = resultObservable
                .Subscribe(x =>
                {
                    _logStream.OnNext(new InternalLogEntry($"Received pong from server {ConnectedAddress}", LogLevel.Info));
                    _timeoutWindow = ResetDisconnectedTimeout(timeout, _timeoutWindow);
                    _status.OnNext(ApiGatewayStatus.RUNNING);
                    _hasConnected = true;
                    // After at least one pong, a later drop retries after 4 s unless a handler
                    // sets another delay.
                    _retryInterval = 4;
                },
                    async x =>
                    {
                        _logStream.OnNext(new InternalErrorLogEntry($"Unexpected error occured on ping pong stream to {ConnectedAddress}", x));
                        await OnDisconnect(x).ConfigureAwait(false);
                    }, async () =>
                    {
                        _logStream.OnNext(new InternalLogEntry($"Ping pong stream completed. Due to shutdown (reboot or reload) of {ConnectedAddress}", LogLevel.Debug));
                        // A server-side end of the stream waits 8 s before reconnecting.
                        _retryInterval = 8;
                        await OnDisconnect(new Exception($"Ping pong stream completed from {ConnectedAddress}")).ConfigureAwait(false);
                    });
            // Sent last, so a reply that comes back at once already finds the timeout window and
            // pong handlers in place.
            _pingBus.OnNext(true);

        }

        /// <summary>
        /// Waits, then tries to connect. A delay of 0 connects at once, which is how Start uses it.
        /// Otherwise it waits for retryInterval seconds or for the first non-Alive SSDP
        /// notification, whichever comes first. Token-type failures loop back here through
        /// recursion with a short delay; other failures go through OnDisconnect, which may call
        /// back here.
        /// </summary>
        private async Task CreateReconnectStream(int retryInterval)
        {
            _logStream.OnNext(new InternalLogEntry($"Creating reconnection stream to {ConnectedAddress}", LogLevel.Info));
            IObservable<long> retryObs;

            // A notification stream that ends (no SSDP listener could be opened) must not win the
            // race with the retry interval: FirstAsync of an empty sequence throws.
            if (retryInterval > 0)
                retryObs = Observable.Amb(Observable.Interval(new TimeSpan(0, 0, retryInterval)), _notificationStream.Where(y => y.Item1 != Infrastructure.Discovery.Ssdp.SsdpNotificationType.Alive).Select(y => (long)y.Item1).Concat(Observable.Never<long>()));
            else
                retryObs = Observable.Return(100L);

            // Only the arrival matters; the value that wins is discarded.
            await retryObs.FirstAsync();
            // A gateway disposed during the wait opens no new channel: nothing would shut it down,
            // and its open call would hold gRPC's shutdown at the program's exit.
            if (_isDisposed) return;
            // Failures from the whole connect attempt, including the 4 s configuration timeout,
            // land in the catch below.
            try
            {
                await InitializePingPongStream(CancellationToken.None).ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                _logStream.OnNext(new InternalErrorLogEntry($"Failed to initialize ping pong stream to {ConnectedAddress}", ex));
                // Recognised by exception type or by message text. Messages are matched with
                // case-sensitive Contains.
                if (ex.Message.Contains("JWT Token not found")
                    || ex.Message.Contains("Invalid jwt token") || ex is TokenException
                    || ex.Message.Contains("Not connected to main"))
                {
                    _tokenSupplier.ClearCurrentToken();
                    // TokenException or "Not connected to main" waits 4 s; the two JWT messages
                    // wait 1 s.
                    _retryInterval = ex is TokenException || ex.Message.Contains("Not connected to main") ? 4 : 1;
                // Retries directly without emitting DISCONNECTED, so status stays at CONNECTING
                // across these retries.
                await CreateReconnectStream(_retryInterval).ConfigureAwait(false);
                }
                else
                {
                    
                    // Records the error and emits DISCONNECTED. RetryPolicy and _hasConnected then
                    // decide between another reconnect and Dispose.
                    await OnDisconnect(ex).ConfigureAwait(false);
                }
            }
        }

        /// <summary>
        /// Replaces the one-shot timer that treats a missing pong as a disconnect. The caller must
        /// store the returned subscription, or the next reset cannot cancel this timer.
        /// </summary>
        private IDisposable ResetDisconnectedTimeout(int timeoutWindow, IDisposable prevousSubscription)
        {
            _logStream.OnNext(new InternalLogEntry($"Resetting timeout window for {ConnectedAddress}", LogLevel.Info));
            // Cancelling first keeps an older window from firing after a pong has arrived.
            prevousSubscription.Dispose();
            // Fires once after timeoutWindow seconds. It logs a warning, then disconnects with a
            // TimeoutException.
            return Observable.Timer(new TimeSpan(0, 0, timeoutWindow)).Do(x => _logStream.OnNext(new InternalLogEntry($"Did not receive a pong message during window for {ConnectedAddress}", LogLevel.Warning)))
                .Subscribe(async x => await OnDisconnect(new TimeoutException("Timeout on ping pong occured")).ConfigureAwait(false));
        }

        private string GetBaseAddress(ApplicationProtocol oauthApplicationProtocol, string address, int oauthPort)
        {
            if (oauthApplicationProtocol == ApplicationProtocol.HTTP)
                return $"http://{address}:{oauthPort}";
            else if (oauthApplicationProtocol == ApplicationProtocol.HTTPS)
                return $"https://{address}:{oauthPort}";
            else
                throw new NotImplementedException($"No mapping defined for application protocol {oauthApplicationProtocol.ToString()}");
        }

        /// <summary>
        /// Each call wraps whatever channel GetChannel returns at that moment. The same holds for
        /// the two factories below.
        /// </summary>
        private be.cyladex.g3.proto.endpoints.StateUpdateService.StateUpdateServiceClient GetStateUpdateServiceClient()
        {
            return new be.cyladex.g3.proto.endpoints.StateUpdateService.StateUpdateServiceClient(GetChannel());
        }

        private be.cyladex.g3.proto.endpoints.ErrorService.ErrorServiceClient getErrorServiceClient()
        {
            return new be.cyladex.g3.proto.endpoints.ErrorService.ErrorServiceClient(GetChannel());
        }

        private be.cyladex.g3.proto.endpoints.PortaService.PortaServiceClient getPortaServiceClient()
        {
            return new be.cyladex.g3.proto.endpoints.PortaService.PortaServiceClient(GetChannel());
        }

        /// <summary>
        /// Opens the channel on first use and caches it until OnConnectionAddressChanged clears it.
        /// It uses insecure credentials and the shared keepalive options.
        /// </summary>
        private ChannelBase GetChannel()
        {
            int port = _grpcPort;
            // A gRPC port of 0 means use the port reported by the token supplier.
            if (port == 0)
                port = _tokenSupplier.GrpcPort;
            // _address and the port are read only when the channel is created, so a later address
            // change needs the channel cleared.
            if (_channel == null)
                _channel = new global::Grpc.Core.Channel(_address, port, ChannelCredentials.Insecure, channelOptions);
            return _channel;
        }

        /// <summary>
        /// The one channel shared by every feature client.
        /// </summary>
        private ChannelBase _channel;
        /// <summary>
        /// Replaced by CreateAccessTokenService. The token lambdas read this field on each call, so
        /// they always reach the newest supplier.
        /// </summary>
        private AccessTokenSupplier _tokenSupplier;
        private AlarmClientService _alarmClientService;
        private AudioClientService _audioClientService;
        private ClockClientService _clockClientService;
        private RelayClientService _relayClientService;
        private ConstantLightControlClientService _constantLightControlClientService;
        private DimmerClientService _dimmerClientService;
        private EmailClientService _emailClientService;
        private MotorClientService _motorClientService;
        private TunnelClientService _tunnelClientService;
        private VentilationClientService _ventilationClientService;
        private VentilationControllerClientService _ventilationControllerClientService;
        private LocalMoodClientService _localMoodClientService;
        private TimedLocalMoodClientService _timedLocalMoodService;
        private TimedFunctionClientService _timedFunctionClientService;
        private ClimateControlClientService _climateControlService;
        private ChargingPointClientService _chargingPointService;
        private InverterClientService _inverterService;
        private UpdateStateClientService _updateStateService;
        private FlagClientService _flagService;
        private GuiMessageClientService _guiMessageService;
        private DisplayClientService _displaySerivce;
        private IfThenElseClientService _ifThenElseClientService;
        private ProcessClientService _processClientService;
        private TdsInterfaceClientService _tdsInterfaceClientService;
        private LoggingClientService _loggingClientService;
        private ProjectClientService _projectClientService;
        private PortaClientService _portaClientService;
        private ErrorClientService _errorClientService;
        private RgbClientService _rgbClientService;
        private RegimeClientService _regimeClientService;
        private TunableWhiteClientService _tunableWhiteService;
        private ChartClientService _chartClientService;
        private PresetControlClientService _presetControlClientService;
        private ConfigurationFileClientService _configurationClientService;
        private ExecutableFileClientService _executableFileClientService;
        private GeneralMoodClientService _generalMoodClientService;
        private StepClientService _stepClientService;
        private RegimeGroupClientServiceService _regimeGroupClientService;
        private UserManagementClientService _userManagementClientService;
        private ConnectionClientService _interfaceClientService;
        private FanExhaustClientService _fanExhaustClientService;
        private FanCeilingClientService _fanCeilingClientService;
        /// <summary>
        /// Set under a lock in Dispose. Start, OnDisconnect and CreateReconnectStream check it so
        /// they do nothing once the gateway is disposed.
        /// </summary>
        private bool _isDisposed;
        private readonly ApplicationProtocol _oauthApplicationProtocol;
        private readonly int _oauthPort;
        private byte? _centralUnitNumber;

        /// <summary>
        /// Exposed as a method and not a property; it reads the same flag Dispose sets.
        /// </summary>
        public bool IsDisposed()
        {
            return _isDisposed;
        }

        /// <summary>
        /// Passes a reason so LastException records why the gateway stopped.
        /// </summary>
        public void Dispose()
        {
            Dispose(new Exception("Dispose reqeuested by user"));
        }

        /// <summary>
        /// Tears down in order and runs at most once. It disposes the cancellation registration,
        /// the subscriptions, the token supplier and the timers, then emits STOPPED. After that it
        /// completes the ping bus, starts the channel shutdown and finally completes Status.
        /// </summary>
        private void Dispose(Exception ex)
        {
            // Only the flag check and set are locked. Only the first caller goes on to the
            // teardown below.
            lock (this)
            {
                if (_isDisposed) return;
                _isDisposed = true;
            }
            // A null reason leaves LastException as it was.
            if (ex != null)
                LastException = ex;
            _registration.Dispose();
            // Disposed before STOPPED is emitted, so the RetryPolicy.None shutdown subscription
            // does not react to that status.
            _onDisconnectSubscription.Dispose();
            _notification.Dispose();
            _tokenSupplier.Dispose();
            _timeoutWindow.Dispose();
            _pongSubscription.Dispose();
            _reconnectToStatusStream.Dispose();
            // Emitted before Status completes, so subscribers see STOPPED as the last value.
            _status.OnNext(ApiGatewayStatus.STOPPED);

            // Calling OnCompleted on a disposed Subject throws ObjectDisposedException. The
            // IsDisposed check avoids that, and the catch covers anything else.
            if (_pingBus != null && !_pingBus.IsDisposed)
            {
                try
                {
                    _pingBus.OnCompleted();
                }
                catch (Exception)
                {

                }
            }
            
            if (_channel != null)
            {
                try
                {
                    // The shutdown is started but not awaited, and the field keeps its reference.
                    _channel.ShutdownAsync().ConfigureAwait(false);
                }
                catch (Exception)
                {

                }
            }
            try
            {
                // Completing Status ends every subscriber's sequence, including the feature
                // clients that were given Status.
                _status.OnCompleted();
            }
            catch (Exception z)
            {
                _logStream.OnNext(new InternalLogEntry("Failed to complete status." + z.Message, LogLevel.Info));
                Console.WriteLine(z.StackTrace);
            }
        }

        /// <summary>
        /// Swaps in a new token supplier. The old one is unhooked before disposal so its later
        /// events are not forwarded. Errors the new supplier reports are stored in LastException.
        /// </summary>
        private void CreateAccessTokenService(ApplicationProtocol oauthApplicationProtocol, int oauthPort, string authorizationPath, string clientId,
            IChallangeAuthenticationProtocol challengeAuthenticationProtocol, Func<string> clientSecretSupplier, RetryPolicy retryPolicy)
        {
            // Null on the first call from a constructor.
            if (_tokenSupplier != null)
            {
                _tokenSupplier.PropertyChanged -= TokenSupplier_PropertyChanged;
                _tokenSupplier.Dispose();
            }
            // Uses the current _address, so callers that change the host must set ConnectedAddress
            // first.
            var baseAdress = GetBaseAddress(oauthApplicationProtocol, _address, oauthPort);
            // The new supplier starts with no token of its own, so the next call authenticates
            // again.
            _tokenSupplier = new AccessTokenSupplier(baseAdress, authorizationPath, clientId, challengeAuthenticationProtocol,clientSecretSupplier, (ex) => LastException = ex, environment);
            _tokenSupplier.PropertyChanged += TokenSupplier_PropertyChanged;
        }

        /// <summary>
        /// Ends the user context on the gateway through UserManagement. The getter rebuilds that
        /// client if an address change cleared it.
        /// </summary>
        public async Task Logout()
        {
            await UserManagement.DestroyUserContextAsync().ConfigureAwait(false);
        }

        /// <summary>
        /// Sends only the pin code from the credentials.
        /// </summary>
        public async Task Login(LoginByPin pincode)
        {
            await UserManagement.SetUserContextByPinCodeAsync(pincode.PinCode).ConfigureAwait(false);
        }

        /// <summary>
        /// Stops the pong timer and pong subscription before a reconnect, so the old stream's
        /// events cannot start another disconnect.
        /// </summary>
        private void ResetPingPong()
        {
            _timeoutWindow.Dispose();
            _pongSubscription.Dispose();
        }

        /// <summary>
        /// Recreated on each connect attempt. Dispose completes it.
        /// </summary>
        private Subject<bool> _pingBus;

        /// <summary>
        /// Ignored after Dispose. It registers the cancellation callback once, emits STARTING and
        /// attempts an immediate connect. The returned task finishes when that first attempt and
        /// any token-retry chain behind it finish.
        /// </summary>
        public async Task Start(CancellationToken cancel)
        {
            // A disposed gateway stays idle and IsStarted is not set.
            if (_isDisposed) return;
            IsStarted = true;
            _logStream.OnNext(new InternalLogEntry($"Starting tds connection to {ConnectedAddress}", LogLevel.Info));
            // Registers only when no registration exists, so calling Start again with another
            // token does not add a second callback.
            if (_registration == default(CancellationTokenRegistration))
            {
                // Resetting the registration in the callback lets a later Start register against a
                // new token.
                _registration = cancel.Register(() => {
                    _registration = default(CancellationTokenRegistration);
                    _onDisconnectSubscription.Dispose();

                    // The channel is shut, and the services made on it go with it: the reconnect
                    // loop outlives this token and makes a new channel and new services.
                    OnConnectionAddressChanged();
                });
            }

          
                // Announces the start before the first attempt moves status to CONNECTING.
                _status.OnNext(ApiGatewayStatus.STARTING);
                // A delay of 0 makes CreateReconnectStream skip the wait.
                await CreateReconnectStream(0).ConfigureAwait(false);
        }

        /// <summary>
        /// Accepts only LoginByPin; every other credential type throws ArgumentException.
        /// </summary>
        public Task Login(ILoginInfo credentials)
        {
            if (!(credentials is LoginByPin))
                throw new ArgumentException($"Credentials needs to be a pin code in form of type string");
            return Login((LoginByPin)credentials);
        }

        /// <summary>
        /// Records the error, emits DISCONNECTED, then reconnects or disposes. For example, with
        /// RetryPolicy.None a gateway that never got a pong keeps retrying. Once a pong has
        /// arrived, the next drop disposes it.
        /// </summary>
        private async Task OnDisconnect(Exception ex)
        {
            // After Dispose, late timer or stream callbacks end here with no effect.
            if (_isDisposed) return;
            LastException = ex;
            _status.OnNext(ApiGatewayStatus.DISCONNECTED);

            // Retry and RetryAfterSuccess always reconnect. Any other policy reconnects only until
            // the first pong.
            if (RetryPolicy == RetryPolicy.Retry || RetryPolicy == RetryPolicy.RetryAfterSuccess || !_hasConnected)
            {
                ResetPingPong();
                // Only discover for a new gateway when looking for a corresponding CU with a project
                if (ProjectId != null && _centralUnitNumber.HasValue)
                {
                    // Only the first constructor sets _centralUnitNumber, so this search runs only
                    // for gateways built that way with a known ProjectId.
                    var gateways = await SsdpService.DiscoverGatewayAsync(5).ConfigureAwait(false);
                    // When several gateways match, the first in the discovery result is used.
                    var gateway = gateways.Where(x => x.ProjectId == _projectId && x.CentralUnitNumber == _centralUnitNumber.Value).FirstOrDefault();
                    if (gateway != null)
                    {
                        // Set even if the address is unchanged. That still clears the channel and
                        // the cached clients.
                        ConnectedAddress = gateway.Address;
                        _retryInterval = 1;
                        // The new supplier reuses the URL, client id, challenge protocol and
                        // secret provider of the one it replaces, pointed at the new address.
                        CreateAccessTokenService(_oauthApplicationProtocol, _oauthPort, _tokenSupplier.AuthorizeUrl, _tokenSupplier.ClientId, _tokenSupplier.ChallengeAuthenticationProtocol, _tokenSupplier.ClientSecretProvider, RetryPolicy);
                    }
                }
                 
                // Uses the delay set by whatever ran last: 1 s after a rediscovery, or whatever
                // the pong, SSDP or error handlers left.
                await CreateReconnectStream(_retryInterval).ConfigureAwait(false);

            }else
            {
                // Any exception from Dispose is swallowed so the disconnect path does not throw
                // into its caller.
                try
                {
                    Dispose(ex);
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Starts shutting down the current channel without awaiting it, then clears the channel
        /// and the cached feature clients listed. The next property read builds a fresh client on a
        /// new channel. Callers that still hold an old client reference keep the old one.
        /// </summary>
        private void OnConnectionAddressChanged()
        {
            // Starts the shutdown without awaiting it, so this method returns before the channel
            // has closed.
            if (_channel != null)
                _channel.ShutdownAsync();

            // Cleared so the next GetChannel call builds a channel against the current _address
            // and port.
            _channel = null;
            _alarmClientService = null;
            _audioClientService = null;
            _clockClientService = null;
            _climateControlService = null;
            _chargingPointService = null;
            _chartClientService = null;
            _stepClientService = null;
            _emailClientService = null;
            _fanExhaustClientService = null;
            _fanCeilingClientService = null;
            _ifThenElseClientService = null;
            _processClientService = null;
            _tdsInterfaceClientService = null;
            _dimmerClientService = null;
            _displaySerivce = null;
            _loggingClientService = null;
            _flagService = null;
            _motorClientService = null;
            _relayClientService = null;
            _constantLightControlClientService = null;
            _presetControlClientService = null;
            _localMoodClientService = null;
            _generalMoodClientService = null;
            _timedLocalMoodService = null;
            _timedFunctionClientService = null;
            _updateStateService = null;
            _guiMessageService = null;
            _configurationClientService = null;
            _executableFileClientService = null;
            _projectClientService = null;
            _rgbClientService = null;
            _tunableWhiteService = null;
            _interfaceClientService = null;
            _regimeClientService = null;
            _regimeGroupClientService = null;
            _userManagementClientService = null;
            _tunnelClientService = null;
            _ventilationClientService = null;
            _ventilationControllerClientService = null;

        }

        /// <summary>
        /// Forwards every token-supplier property change to this gateway's listeners, with this
        /// gateway as the sender.
        /// </summary>
        private void TokenSupplier_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            PropertyChanged(this, e);
            // Takes the project id from the supplier only while this gateway has none. If the
            // ProjectId setter raises this handler again, ProjectId is no longer null, so the
            // assignment is not repeated.
            if (e.PropertyName == nameof(ProjectId) && ProjectId == null)
                ProjectId = _tokenSupplier.ProjectId;
        }
    }
}
