/*
 * Connects a client to one installation's central unit over AMQP and offers per-feature client
 * services that send commands over that connection. GetModel opens the connection on first use,
 * declares a private reply queue and pushes every delivered message into one shared subject; the
 * services, the authorization watchers and the keep-alive logic all read from it. Start runs a
 * ping/pong keep-alive: the first pong configuration sets a timeout window, and each pong resets
 * it. A missed window, a pong stream error or completion, an unauthenticated reply, or a
 * broker-side shutdown leads back through OnDisconnect or Start to a reconnect governed by
 * RetryPolicy. Progress is published on the Status subject, and Dispose completes the streams and
 * closes the connection at most once.
 */
using Google.Protobuf;
using Grpc.Core;
using RabbitMQ.Client;
using RabbitMQ.Client.Events;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Net;
using System.Reactive;
using System.Reactive.Concurrency;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Reactive.Threading.Tasks;
using System.Security.Authentication;
using System.Threading;
using System.Threading.Tasks;
using Cyladex.Doip.Connection.Core.Amqp;
using Cyladex.Doip.Connection.CurrentEnvironment;
using Cyladex.Doip.Connection.Core.Exceptions;
using Cyladex.Doip.Connection.Core.Extensions;
using Cyladex.Doip.Connection.Core.Interfaces;
using Cyladex.Doip.Connection.Core.Login;
using Cyladex.Doip.Connection.Core.Logging;
using Cyladex.Doip.Connection.Core.Services.Amqp;
using Cyladex.Doip.Connection.Extensions;
using Cyladex.Doip.Connection.Infrastructure.Discovery.Ssdp;
using Cyladex.Doip.Connection.Ssdp;

namespace Cyladex.Doip.Connection.Core
{
    /// <summary>
    /// An instance owns at most one AMQP connection and model at a time, kept in _amqpConnection
    /// and _currentModel. Client services receive GetModel, the token call, the queue name and
    /// RetryPolicy as lambdas rather than values. Each time a service invokes one after a
    /// reconnect, it gets the current channel, queue name and policy without being recreated.
    /// </summary>
    public class AmqpApiGateway : IApiGatewayT<DeviceInfo>, IApiGateway, IDisposable, INotifyPropertyChanged
    {
        private System.Exception _lastException;
        /// <summary>
        /// Set by Dispose(Exception), by OnDisconnect before a reconnect, and by the token
        /// supplier's error callback given in the constructor. The change notice goes through the
        /// token supplier, which is also where PropertyChanged handlers are attached.
        /// </summary>
        public System.Exception LastException
        {
            get => _lastException; private set { _lastException = value; _tokenSupplier.FirePropertieChanged(this, nameof(LastException)); }
        }

        private string _connectedAddress;
        public string ConnectedAddress
        {
            // GetModel assigns this the host name or resolved IP address it connected to. With
            // load balancing on, it shows which DNS address was picked.
            get => _connectedAddress; set { _connectedAddress = value; _tokenSupplier.FirePropertieChanged(this, nameof(ConnectedAddress)); }
        }

        /// <summary>
        /// Becomes true on the first pong and is never reset in this class. OnDisconnect reads it
        /// when deciding between disposing and reconnecting.
        /// </summary>
        private bool _hasConnected = false;
        /// <summary>
        /// When true, GetAddress spreads connections over the DNS addresses of the server instead
        /// of using the configured host name directly.
        /// </summary>
        private bool _clientConnectionLoadBalancer;
        /// <summary>
        /// Cache of resolved addresses that GetAddress draws from. Each used entry is removed, and
        /// an empty cache is refilled by a new DNS lookup.
        /// </summary>
        private List<IPAddress> _addressList = new List<IPAddress>();
        /// <summary>
        /// Set when GetModel opens a connection and cleared by the shutdown handler. Start uses it
        /// to choose between publishing CONNECTING_PROXY and CONNECTED_PROXY.
        /// </summary>
        private bool _isConnectedToCloud = false;
        /// <summary>
        /// Combined subscription for the consumer event stream and the two authorization watchers.
        /// GetModel disposes and rebuilds it for each new channel, so deliveries are not handled
        /// twice after a reconnect.
        /// </summary>
        private IDisposable _consumerSubscription = Disposable.Empty;
        private IDisposable _onDisconnectSubscription = Disposable.Empty;

        /// <summary>
        /// Receives one converted exception for each PermissionDenied error reply that carries a
        /// component header, as filtered in GetModel. The connection is not dropped for these.
        /// </summary>
        private Subject<Core.Exceptions.AuthorizationException> _authorizationFailureStream = new Subject<Core.Exceptions.AuthorizationException>();
        public IObservable<Core.Exceptions.AuthorizationException> AuthorizationFailureStream => _authorizationFailureStream;

        /// <summary>
        /// Timer subscription that calls OnDisconnect when no pong arrives within the window.
        /// ResetDisconnectedTimeout replaces it on every pong.
        /// </summary>
        private IDisposable _timeoutWindow = Disposable.Empty;
        /// <summary>
        /// Subscription to the pong stream returned by ConnectAsync. Disposing it together with the
        /// timer removes both keep-alive reconnect triggers.
        /// </summary>
        private IDisposable _pongSubscription = Disposable.Empty;

        /// <summary>
        /// Gets a log message stream. This is an internal stream not for logging to file or console.
        /// </summary>
        private readonly Subject<InternalLogEntry> _logStream = new Subject<InternalLogEntry>();
        /// <summary>
        /// Fed by connection progress and failures inside this class. Subscribers get only entries
        /// published after they subscribe.
        /// </summary>
        public IObservable<InternalLogEntry> LogStream => _logStream;


        /// <summary>
        /// Static, so the counter runs across all gateways in the process. Appended to the queue
        /// name, it keeps names distinct even for the same device, installation and process.
        /// </summary>
        private static int queueCount = 0;

        #region Publish Streams
        /// <summary>
        /// As a BehaviorSubject, it starts as DISCONNECTED and replays the latest state to new
        /// subscribers. This also lets InitializePingPongStream read the current state with
        /// FirstAsync.
        /// </summary>
        private BehaviorSubject<ApiGatewayStatus> _status = new BehaviorSubject<ApiGatewayStatus>(ApiGatewayStatus.DISCONNECTED);
        public IObservable<ApiGatewayStatus> Status => _status;

        /// <summary>
        /// This class never pushes to it. It is handed to the connection service together with the
        /// other publish streams and starts as CloudUnavailable.
        /// </summary>
        private BehaviorSubject<be.cyladex.g3.proto.endpoints.CloudState> _cloudStatus = new BehaviorSubject<be.cyladex.g3.proto.endpoints.CloudState>(be.cyladex.g3.proto.endpoints.CloudState.CloudUnavailable);
        public IObservable<be.cyladex.g3.proto.endpoints.CloudState> CloudStatus => _cloudStatus;

        private Subject<be.cyladex.g3.proto.endpoints.UpgradeCommand> _upgradeRequestStream = new Subject<be.cyladex.g3.proto.endpoints.UpgradeCommand>();
        public IObservable<be.cyladex.g3.proto.endpoints.UpgradeCommand> UpgradeRequestStream => _upgradeRequestStream;

        private Subject<be.cyladex.g3.proto.endpoints.ShowMessageCommand> _messagesToShowStream = new Subject<be.cyladex.g3.proto.endpoints.ShowMessageCommand>();
        public IObservable<be.cyladex.g3.proto.endpoints.ShowMessageCommand> MessagesToShowStream => _messagesToShowStream;

        /// <summary>
        /// A ReplaySubject of size one, so a subscriber that arrives late still receives the most
        /// recent license report.
        /// </summary>
        private SubjectBase<be.cyladex.g3.proto.endpoints.LicenseReport> _licenseReportStream = new ReplaySubject<be.cyladex.g3.proto.endpoints.LicenseReport>(1);
        public IObservable<be.cyladex.g3.proto.endpoints.LicenseReport> LicenseReportStream => _licenseReportStream;

        private Subject<be.cyladex.g3.proto.endpoints.SetDisplayCommand> _setScreenStateStream = new Subject<be.cyladex.g3.proto.endpoints.SetDisplayCommand>();
        public IObservable<be.cyladex.g3.proto.endpoints.SetDisplayCommand> SetScreenStateStream => _setScreenStateStream;

        private Subject<be.cyladex.g3.proto.endpoints.ShowCameraCommand> _showCameraStream = new Subject<be.cyladex.g3.proto.endpoints.ShowCameraCommand>();
        public IObservable<be.cyladex.g3.proto.endpoints.ShowCameraCommand> ShowCameraStream => _showCameraStream;

        private Subject<be.cyladex.g3.proto.endpoints.ShowCameraAndRecordCommand> _showCameraAndRecordStream = new Subject<be.cyladex.g3.proto.endpoints.ShowCameraAndRecordCommand>();
        public IObservable<be.cyladex.g3.proto.endpoints.ShowCameraAndRecordCommand> ShowCameraAndRecordStream => _showCameraAndRecordStream;

        private Subject<ChangedFileInfo> _interfaceConfigurationChangedStream = new Subject<ChangedFileInfo>();
        public IObservable<ChangedFileInfo> InterfaceConfigurationChangedStream => _interfaceConfigurationChangedStream;
        #endregion
        /// <summary>
        /// Reconnect delay in seconds. It is 15 at start and after each successful connect, 4 once
        /// pongs arrive, 8 after the pong stream completes, and 1 or 4 after token failures in
        /// CreateReconnectStream.
        /// </summary>
        private int _retryInterval = 15;
        private IEnvironment _environment = new ProductionEnvironment();

        /// <summary>
        /// onAmqpMessageReceived pushes every decoded delivery from the reply queue here. The
        /// subject is shared with the services that take it and with the authorization watchers in
        /// GetModel, and Dispose completes it.
        /// </summary>
        private Subject<AmqpReceivedMessage> _receivedMessages = new Subject<AmqpReceivedMessage>();
        /// <summary>
        /// Supplies the broker user name and password and parts of the queue name. GetModel refuses
        /// to connect while it is null, and Login replaces it.
        /// </summary>
        private DeviceInfo _currentCredentials;
        /// <summary>
        /// The constructor derives these routing keys and exchange names once, from the
        /// installation id and central unit number.
        /// </summary>
        private readonly string _routingKeyDoipCommandProtocol;
        private readonly string _routingKeyCancelStreamProtocol;
        private readonly string _routingKeyDoipEventsProtocol;
        private readonly string _routingKeyDoipErrorEventsProtocol;
        private readonly string _routingKeyKeepAliveProtocol;
        private readonly string _directMessageProtocol;
        private readonly string _routingKeyLogginProtocol;
        private readonly string _routingKeyPortaProtocol;
        private readonly string _routingKeyStartTunnel;
        private readonly string _routingKeyReleaseTunnel;
        private readonly string _amqpExchangeSend;
        private readonly string _amqpExchangeRecieve;
        private readonly string _amqpServer;
        private readonly int _ampqPort;
        private readonly bool _isSecurePort;
        private readonly string _virutalHostName;
        private readonly byte _centralUnitNumber;
        private readonly long _installationId;


        /// <summary>
        /// CloseConnection sets this to null, and GetModel replaces it whenever it needs a new
        /// channel.
        /// </summary>
        private RabbitMQ.Client.IConnection _amqpConnection;
        /// <summary>
        /// GetModel reuses this until the shutdown handler sets it to null. Only then does the next
        /// GetModel call open a fresh connection.
        /// </summary>
        private IModel _currentModel;


        /// <summary>
        /// GetModel sets this with each new channel. Services read it through a lambda, which
        /// returns the queue of the current connection at call time.
        /// </summary>
        private string _queueName;
        private bool _isDisposed = false;
        /// <summary>
        /// InitializePingPongStream creates a new one on every call and hands it to ConnectAsync.
        /// An error on it triggers OnDisconnect, and Dispose completes it.
        /// </summary>
        private Subject<bool> _pingBus;
        /// <summary>
        /// Supplies access tokens and also carries the gateway's PropertyChanged event and
        /// ProjectId.
        /// </summary>
        private readonly AccessTokenSupplier _tokenSupplier;
        public string CurrentToken { get => _tokenSupplier.CurrentToken; }







        /// <summary>
        /// CreateReconnectStream races this SSDP notification stream against its reconnect timer.
        /// </summary>
        private IObservable<Tuple<SsdpNotificationType, ApiGatewayInfo>> _notificationStream = new Subject<Tuple<SsdpNotificationType, ApiGatewayInfo>>();
        /// <summary>
        /// Passed to several services. Whatever they push here is exposed as CorruptedAmqpMessages.
        /// </summary>
        private Subject<Tuple<Exception, AmqpReceivedMessage>> _corruptedAmqpMessages = new Subject<Tuple<Exception, AmqpReceivedMessage>>();
        public IObservable<Tuple<Exception, AmqpReceivedMessage>> CorruptedAmqpMessages { get { return _corruptedAmqpMessages; } }




        /// <summary>
        /// Each client service is created on the first read of its property and then reused for the
        /// lifetime of the gateway.
        /// </summary>
        private RelayClientService _relayClientService;
        private AlarmClientService _alarmClientService;
        private AudioClientService _audioClientService;
        private EmailClientService _emailClientService;
        private TdsInterfaceClientService _tdsInterfaceClientService;
        private FlagClientService _flagClientService;
        private ConstantLightControlClientService _constantLightControlClientService;
        private ClockClientService _clockClientService;
        private DimmerClientService _dimmerClientService;
        private DisplayClientService _displayClientService;
        private MotorClientService _motorClientService;
        private ChartClientService _chartClientService;
        private LocalMoodClientService _localMoodClientService;
        private TimedLocalMoodClientService _timedLocalMoodClientService;
        private TimedFunctionClientService _timedFunctionClientService;
        private IfThenElseClientService _ifThenElseClientService;
        private ProcessClientService _processClientService;
        private StepClientService _stepClientService;
        private FanExhaustClientService _fanExhaustClientService;
        private FanCeilingClientService _fanCeilingClientService;
        private ClimateControlClientService _climateControlClientService;
        private ChargingPointClientService _chargingPointClientService;
        private InverterClientService _inverterClientService;
        private RgbClientService _rgbClientService;
        private TunableWhiteClientService _tunableWhiteClientService;
        private GuiMessageClientService _messageClientService;
        private ConfigurationFileClientService _configurationFileClientService;
        private UpdateStateClientService _updateStateClientService;
        private ProjectClientService _projectClientService;
        private LoggingClientService _loggingClientSerice;
        private PortaClientService _portaClientSerice;
        private RegimeClientService _regimeClientService;
        private RegimeGroupClientServiceService _regimeGroupClientService;
        private GeneralMoodClientService _generalMoodClientService;
        private ErrorClientService _errorClientService;
        private PresetControlClientService _presetControlClientService;
        private UserManagementClientService _userManagementClientService;
        private TunnelClientService _tunnelClientService;
        private VentilationClientService _ventilationClientService;
        private VentilationControllerClientService _ventilationControllerClientService;
        private ConnectionClientService _interfaceClientService;

        /// <summary>
        /// Every service property follows this pattern. The instance is built on first read from
        /// the send exchange, the command routing key and deferred lambdas for the channel, token,
        /// queue name and retry policy. The lambdas are evaluated only when the service invokes
        /// them.
        /// </summary>
        public IAlarm Alarm
        {
            get
            {
                if (_alarmClientService == null)
                    _alarmClientService = new AlarmClientService(
                            _amqpExchangeSend,
                            _routingKeyDoipCommandProtocol,
                            () => GetModel(),
                            async (x) => await _tokenSupplier.GetAccessTokenAsync(x).ConfigureAwait(false),
                             () => _queueName,
                            () => RetryPolicy);

                return _alarmClientService;
            }
        }
        public IAudio Audio
        {
            get
            {
                if (_audioClientService == null)
                    _audioClientService = new AudioClientService(
                        _amqpExchangeSend,
                        _routingKeyDoipCommandProtocol,
                        () => GetModel(),
                        async (x) => await _tokenSupplier.GetAccessTokenAsync(x).ConfigureAwait(false),
                         () => _queueName,
                        () => RetryPolicy);

                return _audioClientService;
            }
        }

        /// <summary>
        /// Unlike the command-only services, this one also receives the shared message subject,
        /// which gives it the delivered replies.
        /// </summary>
        public IChart Chart
        {
            get
            {
                if (_chartClientService == null)
                    _chartClientService = new ChartClientService(
                        _amqpExchangeSend,
                        _routingKeyDoipCommandProtocol,
                        () => GetModel(),
                        async (x) => await _tokenSupplier.GetAccessTokenAsync(x).ConfigureAwait(false),
                        () => _queueName,
                        _receivedMessages,
                        () => RetryPolicy);

                return _chartClientService;
            }
        }

        public IEmail Email
        {
            get
            {
                if (_emailClientService == null)
                    _emailClientService = new EmailClientService(
                        _amqpExchangeSend,
                        _routingKeyDoipCommandProtocol,
                       () => GetModel(),
                        async (x) => await _tokenSupplier.GetAccessTokenAsync(x).ConfigureAwait(false),
                        () => _queueName,
                        () => RetryPolicy);

                return _emailClientService;
            }
        }

        /// <summary>
        /// Returns the same ConnectionClientService instance as the private Interface property, so
        /// both names share one keep-alive service.
        /// </summary>
        public Interfaces.IConnection Connection
        {
            get
            {
                return Interface;
            }
        }

        public IInterface TdsInterface
        {
            get
            {
                // Besides the shared lambdas, this service gets the status subject, the received
                // messages and the stream cancel routing key.
                if (_tdsInterfaceClientService == null)
                    _tdsInterfaceClientService = new TdsInterfaceClientService(
                        _amqpExchangeSend,
                        _routingKeyDoipCommandProtocol,
                      () => GetModel(),
                        async (x) => await _tokenSupplier.GetAccessTokenAsync(x).ConfigureAwait(false),
                        () => _queueName,
                        _status,
                        _receivedMessages,
                        () => RetryPolicy, _routingKeyCancelStreamProtocol);
                return _tdsInterfaceClientService;
            }
        }

        public IRelay Relay
        {
            get
            {
                if (_relayClientService == null)
                    _relayClientService = new RelayClientService(
                        _amqpExchangeSend, _routingKeyDoipCommandProtocol, () => GetModel(),
                        async (x) => await _tokenSupplier.GetAccessTokenAsync(x).ConfigureAwait(false), () => _queueName, () => RetryPolicy);

                return _relayClientService;
            }
        }

        public IClock Clock
        {
            get
            {
                if (_clockClientService == null)
                    _clockClientService = new ClockClientService(_amqpExchangeSend, _routingKeyDoipCommandProtocol, () => GetModel(),
                        async (x) => await _tokenSupplier.GetAccessTokenAsync(x).ConfigureAwait(false),
                       () => _queueName,
                                _receivedMessages, () => RetryPolicy);
                return _clockClientService;
            }
        }
        public IConstantLightControl ConstantLightControl
        {
            get
            {
                if (_constantLightControlClientService == null)
                    _constantLightControlClientService = new ConstantLightControlClientService(_amqpExchangeSend, _routingKeyDoipCommandProtocol, () => GetModel(),
                        async (x) => await _tokenSupplier.GetAccessTokenAsync(x).ConfigureAwait(false), () => _queueName,
                        () => RetryPolicy);
                return _constantLightControlClientService;
            }
        }
        public IFlag Flag
        {
            get
            {
                if (_flagClientService == null)
                    _flagClientService = new FlagClientService(_amqpExchangeSend, _routingKeyDoipCommandProtocol, () => GetModel(),
                        async (x) => await _tokenSupplier.GetAccessTokenAsync(x).ConfigureAwait(false), () => _queueName,
                        () => RetryPolicy);
                return _flagClientService;
            }
        }
        public IDimmer Dimmer
        {
            get
            {
                if (_dimmerClientService == null)
                    _dimmerClientService = new DimmerClientService(_amqpExchangeSend, _routingKeyDoipCommandProtocol, () => GetModel(),
                        async (x) => await _tokenSupplier.GetAccessTokenAsync(x).ConfigureAwait(false), () => _queueName,
                        () => RetryPolicy);
                return _dimmerClientService;
            }
        }
        public IDisplay Display
        {
            get
            {
                // Also given the received messages and the corrupted-message subject. Whatever it
                // pushes there appears on CorruptedAmqpMessages.
                if (_displayClientService == null)
                    _displayClientService = new DisplayClientService(_amqpExchangeSend, _routingKeyDoipCommandProtocol, () => GetModel(),
                        async (x) => await _tokenSupplier.GetAccessTokenAsync(x).ConfigureAwait(false), () => _queueName,
                        _receivedMessages, () => RetryPolicy, _corruptedAmqpMessages);
                return _displayClientService;
            }
        }
        public IMotor Motor
        {
            get
            {
                if (_motorClientService == null)
                    _motorClientService = new MotorClientService(_amqpExchangeSend, _routingKeyDoipCommandProtocol, () => GetModel(),
                        async (x) => await _tokenSupplier.GetAccessTokenAsync(x).ConfigureAwait(false), () => _queueName,
                        () => RetryPolicy);
                return _motorClientService;
            }
        }

        public ILocalMood LocalMood
        {
            get
            {
                if (_localMoodClientService == null)
                    _localMoodClientService = new LocalMoodClientService(_amqpExchangeSend, _routingKeyDoipCommandProtocol, () => GetModel(),
                        async (x) => await _tokenSupplier.GetAccessTokenAsync(x).ConfigureAwait(false), () => _queueName,

                        () => RetryPolicy);
                return _localMoodClientService;
            }
        }
        public ITimedLocalMood TimedLocalMood
        {
            get
            {
                if (_timedLocalMoodClientService == null)
                    _timedLocalMoodClientService = new TimedLocalMoodClientService(_amqpExchangeSend, _routingKeyDoipCommandProtocol, () => GetModel(),
                        async (x) => await _tokenSupplier.GetAccessTokenAsync(x).ConfigureAwait(false), () => _queueName,
                        () => RetryPolicy);
                return _timedLocalMoodClientService;
            }
        }
        public ITimedFunction TimedFunction
        {
            get
            {
                if (_timedFunctionClientService == null)
                    _timedFunctionClientService = new TimedFunctionClientService(_amqpExchangeSend, _routingKeyDoipCommandProtocol, () => GetModel(),
                        async (x) => await _tokenSupplier.GetAccessTokenAsync(x).ConfigureAwait(false), () => _queueName,
                        () => RetryPolicy);
                return _timedFunctionClientService;
            }
        }
        public IIfThenElse IfThenElse
        {
            get
            {
                if (_ifThenElseClientService == null)
                    _ifThenElseClientService = new IfThenElseClientService(_amqpExchangeSend, _routingKeyDoipCommandProtocol, () => GetModel(),
                        async (x) => await _tokenSupplier.GetAccessTokenAsync(x).ConfigureAwait(false), () => _queueName,
                        () => RetryPolicy);
                return _ifThenElseClientService;
            }
        }
        public IProcess Process
        {
            get
            {
                if (_processClientService == null)
                    _processClientService = new ProcessClientService(_amqpExchangeSend, _routingKeyDoipCommandProtocol, () => GetModel(),
                        async (x) => await _tokenSupplier.GetAccessTokenAsync(x).ConfigureAwait(false), () => _queueName,
                        () => RetryPolicy);
                return _processClientService;
            }
        }
        public IStep Step
        {
            get
            {
                if (_stepClientService == null)
                    _stepClientService = new StepClientService(_amqpExchangeSend, _routingKeyDoipCommandProtocol, () => GetModel(),
                        async (x) => await _tokenSupplier.GetAccessTokenAsync(x).ConfigureAwait(false), () => _queueName,
                        () => RetryPolicy);
                return _stepClientService;
            }
        }
        public IFanExhaust FanExhaust
        {
            get
            {
                if (_fanExhaustClientService == null)
                    _fanExhaustClientService = new FanExhaustClientService(_amqpExchangeSend, _routingKeyDoipCommandProtocol, () => GetModel(),
                        async (x) => await _tokenSupplier.GetAccessTokenAsync(x).ConfigureAwait(false), () => _queueName, () => RetryPolicy);
                return _fanExhaustClientService;
            }
        }
        public IFanCeiling FanCeiling
        {
            get
            {
                if (_fanCeilingClientService == null)
                    _fanCeilingClientService = new FanCeilingClientService(_amqpExchangeSend, _routingKeyDoipCommandProtocol, () => GetModel(),
                        async (x) => await _tokenSupplier.GetAccessTokenAsync(x).ConfigureAwait(false), () => _queueName,
                       () => RetryPolicy);
                return _fanCeilingClientService;
            }
        }
        public IClimateControl ClimateControl
        {
            get
            {
                if (_climateControlClientService == null)
                    _climateControlClientService = new ClimateControlClientService(_amqpExchangeSend, _routingKeyDoipCommandProtocol, () => GetModel(),
                        async (x) => await _tokenSupplier.GetAccessTokenAsync(x).ConfigureAwait(false), () => _queueName,
                        () => RetryPolicy);
                return _climateControlClientService;
            }
        }
        public IChargingPointControl ChargingPointControl
        {
            get
            {
                if (_chargingPointClientService == null)
                    _chargingPointClientService = new ChargingPointClientService(_amqpExchangeSend, _routingKeyDoipCommandProtocol, () => GetModel(),
                        async (x) => await _tokenSupplier.GetAccessTokenAsync(x).ConfigureAwait(false), () => _queueName,
                        () => RetryPolicy);
                return _chargingPointClientService;
            }
        }
        public IInverter Inverter
        {
            get
            {
                if (_inverterClientService == null)
                    _inverterClientService = new InverterClientService(_amqpExchangeSend, _routingKeyDoipCommandProtocol, () => GetModel(),
                        async (x) => await _tokenSupplier.GetAccessTokenAsync(x).ConfigureAwait(false), () => _queueName,
                        () => RetryPolicy);
                return _inverterClientService;
            }
        }
        public IRgb Rgb
        {
            get
            {
                if (_rgbClientService == null)
                    _rgbClientService = new RgbClientService(_amqpExchangeSend, _routingKeyDoipCommandProtocol, () => GetModel(),
                        async (x) => await _tokenSupplier.GetAccessTokenAsync(x).ConfigureAwait(false), () => _queueName,
                       () => RetryPolicy);
                return _rgbClientService;
            }
        }
        public ITunableWhite TunableWhite
        {
            get
            {
                if (_tunableWhiteClientService == null)
                    _tunableWhiteClientService = new TunableWhiteClientService(_amqpExchangeSend, _routingKeyDoipCommandProtocol, () => GetModel(),
                        async (x) => await _tokenSupplier.GetAccessTokenAsync(x).ConfigureAwait(false), () => _queueName,
                        () => RetryPolicy);
                return _tunableWhiteClientService;
            }
        }
        public IGuiMessage Message
        {
            get
            {
                if (_messageClientService == null)
                    _messageClientService = new GuiMessageClientService(_amqpExchangeSend, _routingKeyDoipCommandProtocol, () => GetModel(),
                        async (x) => await _tokenSupplier.GetAccessTokenAsync(x).ConfigureAwait(false), () => _queueName,
                        () => RetryPolicy);
                return _messageClientService;
            }
        }
        public IConfigurationFile ConfigurationFile
        {
            get
            {
                if (_configurationFileClientService == null)
                    _configurationFileClientService = new ConfigurationFileClientService(
                        _amqpExchangeSend,
                        _routingKeyDoipCommandProtocol,
                        () => GetModel(),
                        async (x) => await _tokenSupplier.GetAccessTokenAsync(x).ConfigureAwait(false),
                        () => _queueName,
                        _receivedMessages, () => RetryPolicy, _corruptedAmqpMessages);

                return _configurationFileClientService;
            }
        }
        public IExecutableFile ExecutableFile
        {
            get
            {
                return null;
            }
        }
        public IState State
        {
            get
            {
                // The only service here given both exchanges together with the doip event key
                // ending in #. It also gets the status, the received messages, the stream cancel
                // key and the corrupted-message subject.
                if (_updateStateClientService == null)
                    _updateStateClientService = new UpdateStateClientService(
                        _amqpExchangeSend,
                        _amqpExchangeRecieve,
                        _routingKeyDoipCommandProtocol,
                        _routingKeyDoipEventsProtocol,
                        () => GetModel(),
                        async (x) => await _tokenSupplier.GetAccessTokenAsync(x).ConfigureAwait(false),
                         () => _queueName,
                        _status,
                        _receivedMessages, () => RetryPolicy, _routingKeyCancelStreamProtocol, _corruptedAmqpMessages);

                return _updateStateClientService;
            }
        }
        public IProject Project
        {
            get
            {
                // Takes the public Status observable, which is the same _status subject exposed
                // read-only.
                if (_projectClientService == null)
                    _projectClientService = new ProjectClientService(
                        _amqpExchangeSend,
                        _routingKeyDoipCommandProtocol,
                        () => GetModel(),
                        async (x) => await _tokenSupplier.GetAccessTokenAsync(x).ConfigureAwait(false),
                        () => _queueName,
                        this.Status,
                        _receivedMessages, () => RetryPolicy, _routingKeyCancelStreamProtocol);

                return _projectClientService;
            }
        }
        public Interfaces.ILogging Logging
        {
            get
            {
                // Uses the log event key, which has # where the central unit number would be. It
                // therefore matches log events from every unit of the installation.
                if (_loggingClientSerice == null)
                    _loggingClientSerice = new LoggingClientService(
                        _amqpExchangeSend,
                        _amqpExchangeRecieve,
                        _routingKeyDoipCommandProtocol,
                        _routingKeyLogginProtocol,
                        () => GetModel(),
                        async (x) => await _tokenSupplier.GetAccessTokenAsync(x).ConfigureAwait(false),
                        () => _queueName,
                        _status,
                        _receivedMessages, () => RetryPolicy, _routingKeyCancelStreamProtocol, _corruptedAmqpMessages);

                return _loggingClientSerice;
            }
        }
        public IPorta Porta
        {
            get
            {
                // Built like Logging, but with the porta event key, which also matches every
                // central unit of the installation.
                if (_portaClientSerice == null)
                    _portaClientSerice = new PortaClientService(
                        _amqpExchangeSend,
                        _amqpExchangeRecieve,
                        _routingKeyDoipCommandProtocol,
                        _routingKeyPortaProtocol,
                        () => GetModel(),
                        async (x) => await _tokenSupplier.GetAccessTokenAsync(x).ConfigureAwait(false),
                        () => _queueName,
                        _status,
                        _receivedMessages, () => RetryPolicy, _routingKeyCancelStreamProtocol, _corruptedAmqpMessages);

                return _portaClientSerice;
            }
        }

        public IRegime Regime
        {
            get
            {
                if (_regimeClientService == null)
                    _regimeClientService = new RegimeClientService(_amqpExchangeSend, _routingKeyDoipCommandProtocol, () => GetModel(),
                        async (x) => await _tokenSupplier.GetAccessTokenAsync(x).ConfigureAwait(false),
                        () => _queueName, () => RetryPolicy);

                return _regimeClientService;
            }
        }

        public IRegimeGroup RegimeGroup
        {
            get
            {
                if (_regimeGroupClientService == null)
                    _regimeGroupClientService = new RegimeGroupClientServiceService(
                        _amqpExchangeSend,
                        _routingKeyDoipCommandProtocol,
                        () => GetModel(),
                        async (x) => await _tokenSupplier.GetAccessTokenAsync(x).ConfigureAwait(false),
                         () => _queueName, () => RetryPolicy);

                return _regimeGroupClientService;
            }
        }

        public IGeneralMood GeneralMood
        {
            get
            {
                if (_generalMoodClientService == null)
                    _generalMoodClientService = new GeneralMoodClientService(
                        _amqpExchangeSend,
                        _routingKeyDoipCommandProtocol,
                       () => GetModel(),
                        async (x) => await _tokenSupplier.GetAccessTokenAsync(x).ConfigureAwait(false),
                         () => _queueName,
                        () => RetryPolicy);

                return _generalMoodClientService;
            }
        }

        public IError Erorr
        {
            get
            {
                // Built like Logging, but with the doip_error event key of this central unit.
                if (_errorClientService == null)
                    _errorClientService = new ErrorClientService(_amqpExchangeSend, _amqpExchangeRecieve, _routingKeyDoipCommandProtocol, _routingKeyDoipErrorEventsProtocol, () => GetModel(),
                       async (x) => await _tokenSupplier.GetAccessTokenAsync(x).ConfigureAwait(false),
                       () => _queueName, _status, _receivedMessages, () => RetryPolicy, _routingKeyCancelStreamProtocol, _corruptedAmqpMessages);
                return _errorClientService;
            }
        }

        public IPresetControl PresetControl
        {
            get
            {
                if (_presetControlClientService == null)
                    _presetControlClientService = new PresetControlClientService(_amqpExchangeSend, _routingKeyDoipCommandProtocol, () => GetModel(),
                        async (x) => await _tokenSupplier.GetAccessTokenAsync(x).ConfigureAwait(false), () => _queueName,
                        () => RetryPolicy);
                return _presetControlClientService;
            }
        }

        public IUserManagement UserManagement
        {
            get
            {
                if (_userManagementClientService == null)
                    _userManagementClientService = new UserManagementClientService(_amqpExchangeSend, _routingKeyDoipCommandProtocol, () => GetModel(),
                        async (x) => await _tokenSupplier.GetAccessTokenAsync(x).ConfigureAwait(false), () => _queueName,
                        _receivedMessages, () => RetryPolicy, _corruptedAmqpMessages);
                return _userManagementClientService;

            }
        }

        public ITunnel Tunnel
        {
            get
            {
                // Receives the start and release tunnel routing keys and the shared message
                // subject in addition to the common arguments.
                if (_tunnelClientService == null)
                    _tunnelClientService = new TunnelClientService(_amqpExchangeSend, _routingKeyDoipCommandProtocol, () => GetModel(),
                        async (x) => await _tokenSupplier.GetAccessTokenAsync(x).ConfigureAwait(false), () => _queueName,
                        _routingKeyStartTunnel, _routingKeyReleaseTunnel, _receivedMessages,
                        () => RetryPolicy);
                return _tunnelClientService;
            }
        }

        public IVentilation Ventilation
        {
            get
            {
                if (_ventilationClientService == null)
                    _ventilationClientService = new VentilationClientService(_amqpExchangeSend, _routingKeyDoipCommandProtocol, () => GetModel(),
                        async (x) => await _tokenSupplier.GetAccessTokenAsync(x).ConfigureAwait(false), () => _queueName,
                        () => RetryPolicy);
                return _ventilationClientService;
            }
        }

        public IVentilationController VentilationController
        {
            get
            {
                if (_ventilationControllerClientService == null)
                    _ventilationControllerClientService = new VentilationControllerClientService(_amqpExchangeSend, _routingKeyDoipCommandProtocol, () => GetModel(),
                        async (x) => await _tokenSupplier.GetAccessTokenAsync(x).ConfigureAwait(false), () => _queueName,
                        () => RetryPolicy);
                return _ventilationControllerClientService;
            }
        }

        /// <summary>
        /// The keep-alive service that InitializePingPongStream uses through ConnectAsync. It is
        /// handed all publish streams, the cloud and gateway status subjects, and the keep-alive
        /// routing key. This class itself only completes those streams.
        /// </summary>
        private ITdsConnection Interface
        {
            get
            {
                if (_interfaceClientService == null)
                    _interfaceClientService = new ConnectionClientService(
                        _amqpExchangeSend,
                        _routingKeyDoipCommandProtocol,
                        () => GetModel(),
                        async (x) => await _tokenSupplier.GetAccessTokenAsync(x).ConfigureAwait(false),
                        () => _queueName,
                        _receivedMessages,
                        _routingKeyKeepAliveProtocol,
                        _upgradeRequestStream,
                        _messagesToShowStream,
                        _licenseReportStream,
                        _setScreenStateStream,
                        _showCameraStream,
                        _showCameraAndRecordStream,
                        _interfaceConfigurationChangedStream, _cloudStatus, _status, () => RetryPolicy, _corruptedAmqpMessages
                        );

                return _interfaceClientService;
            }
        }

        /// <summary>
        /// Gets or sets the retry plan.
        /// </summary>
        public RetryPolicy RetryPolicy { get; set; }

        /// <summary>
        /// Handlers are attached to the token supplier. The supplier also raises the notices for
        /// LastException and ConnectedAddress, with this gateway as sender.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged
        {
            add => _tokenSupplier.PropertyChanged += value;

            remove => _tokenSupplier.PropertyChanged -= value;
        }

        /// <summary>
        /// Gets whether the gateway is started.
        /// </summary>
        public bool IsStarted { get; private set; }

        public string ProjectId
        {
            get
            {
                // Read from the token supplier; this class never sets it.
                return _tokenSupplier.ProjectId;
            }
        }

        /// <summary>
        /// Creates a new gateway for amqp connections.
        /// </summary>
        /// <param name="device">The device to use for amqp connection</param>
        /// <param name="amqpServer">Defines the amqp-server to servers</param>
        /// <param name="port">Defines the Amqp port to utilize</param>
        /// <param name="isSecurePort">Indicicates When true it will encrypt all amqp messages with TLS.</param>
        /// <param name="virutalHostName">Defines the virtual host name to connect to</param>
        /// <param name="installationId">Defines the installation id for which the gateway will connect.</param>
        /// <param name="centralUnitNumber">Defines the central unit number to which the gateway will connect</param>
        /// <param name="retryPolicy">Defines the retrypolicy for failure scenarios</param>
        public AmqpApiGateway(DeviceInfo device, string amqpServer, int port, bool isSecurePort, string virutalHostName, long installationId, byte centralUnitNumber, RetryPolicy retryPolicy, bool clientConnectionLoadBalancer)
        {
            // Values are only stored and names built here. GetModel is passed to the token
            // supplier as a lambda rather than called.
            _clientConnectionLoadBalancer = clientConnectionLoadBalancer;
            RetryPolicy = retryPolicy;
            _currentCredentials = device;
            // With installation 42 and central unit 3, commands use 42.3.doip.trigger and events
            // match 42.3.doip.event.#, where # matches any remaining words of the topic.
            _routingKeyDoipCommandProtocol = $"{installationId}.{centralUnitNumber}.{"doip"}.trigger";
            _routingKeyDoipEventsProtocol = $"{installationId}.{centralUnitNumber}.{"doip"}.event.#";
            _routingKeyDoipErrorEventsProtocol = $"{installationId}.{centralUnitNumber}.{"doip_error"}.event.#";
            _routingKeyKeepAliveProtocol = $"{installationId}.{centralUnitNumber}.{"sys"}.{"kal"}";
            // The interpolated "{0}" remains a literal placeholder. GetModel fills it with the
            // queue name through string.Format, giving for example 42.#.direct.Q.ui_...
            _directMessageProtocol = $"{installationId}.{"#"}.{"direct"}.{"{0}"}";
            _routingKeyStartTunnel = $"{installationId}.{centralUnitNumber}.{"tunnel"}.{"req_start_tunnel"}";
            _routingKeyReleaseTunnel = $"{installationId}.{centralUnitNumber}.{"tunnel"}.{"req_release_tunnel"}";
            _routingKeyCancelStreamProtocol = $"{installationId}.{centralUnitNumber}.stream.cancel";
            // Commands are published to X.42.IN for installation 42, while replies and events are
            // read from X.42.OUT.
            _amqpExchangeSend = $"X.{installationId}.IN";
            _amqpExchangeRecieve = $"X.{installationId}.OUT";
            _routingKeyLogginProtocol = $"{installationId}.{"#"}.log.event";
            _routingKeyPortaProtocol = $"{installationId}.{"#"}.porta.event";
            this._installationId = installationId;
            this._virutalHostName = virutalHostName;
            this._amqpServer = amqpServer;
            this._ampqPort = port;
            this._isSecurePort = isSecurePort;
            this._centralUnitNumber = centralUnitNumber;

            // The supplier gets lambdas, so it reads the current channel, queue name, device id
            // and connected host when it invokes them. The host lambda needs _amqpConnection to
            // have been set by GetModel.
            _tokenSupplier = new AccessTokenSupplier(
                () => GetModel(),
                _amqpExchangeSend,
                () => _queueName,
                installationId,
                centralUnitNumber,
                _environment, () => _currentCredentials.DeviceId.ToString(), () => _amqpConnection.Endpoint.HostName,
            _receivedMessages,
            ex => LastException = ex);
        }

        public bool IsDisposed()
        {
            return _isDisposed;
        }

        public void Dispose()
        {
            // Stores an exception naming a user request as LastException before teardown.
            Dispose(new Exception("Dispose reqeuested by user"));
        }

        private void Dispose(Exception ex)
        {
            // The flag is tested and set under a lock, so a second or concurrent call returns
            // without repeating the teardown.
            lock (this)
            {
                if (_isDisposed) return;
                _isDisposed = true;
            }
            if (ex != null)
                LastException = ex;

            // Subscriptions and the cancellation registration are released first, so their
            // callbacks stop before the streams are completed and the connection is closed.
            _consumerSubscription.Dispose();
            _onDisconnectSubscription.Dispose();
            _timeoutWindow.Dispose();
            _pongSubscription.Dispose();
            registration.Dispose();

            // Completing the public streams tells subscribers the sequences have ended. The token
            // supplier is disposed alongside them.
            _upgradeRequestStream.OnCompleted();
            _showCameraStream.OnCompleted();
            _showCameraAndRecordStream.OnCompleted();
            _interfaceConfigurationChangedStream.OnCompleted();
            _messagesToShowStream.OnCompleted();
            _licenseReportStream.OnCompleted();
            _tokenSupplier.Dispose();
            // STOPPED is published before the status subject is completed further down, so
            // subscribers get it as their last value.
            _status.OnNext(ApiGatewayStatus.STOPPED);
            // The subscription made in InitializePingPongStream has no completion handler, so
            // completing the bus does not trigger OnDisconnect. Any exception raised here is
            // ignored.
            if (_pingBus != null && !_pingBus.IsDisposed)
            {
                try
                {
                    _pingBus.OnCompleted();
                }
                catch (Exception exe) { }
            }

            if (_currentModel != null)
                _currentModel.Close();

            if (_amqpConnection != null)
                CloseConnection();

            // Exceptions thrown by subscribers during completion are ignored, so the rest of the
            // teardown still runs.
            try
            {
                _receivedMessages.OnCompleted();
            }
            catch (Exception exe) { }

            try
            {
                // Completing status last ends every status subscription, including a waiter
                // InitializePingPongStream may have left for CONNECTED_PROXY. A failure here is
                // only logged.
                _status.OnCompleted();
            }
            catch (Exception exe)
            {
                _logStream.OnNext(new InternalLogEntry("Failed to complete status." + exe.Message, be.cyladex.g3.proto.endpoints.LogLevel.Info));
                Console.WriteLine(exe.StackTrace);
            }
        }

        public Task Login(DeviceInfo credentials)
        {
            // GetModel reads the new credentials only when it opens a new connection, so a channel
            // that is already open keeps using the old ones.
            _currentCredentials = credentials;
            return Start(CancellationToken.None);
        }
        public Task Login(ILoginInfo loginInfo)
        {
            // Only DeviceInfo is accepted. Any other ILoginInfo, including null, throws
            // ArgumentException.
            if (!(loginInfo is DeviceInfo))
                throw new ArgumentException("Credentials needs to be a cloud device");

            return Login((DeviceInfo)loginInfo);
        }

        public Task Logout()
        {
            // Closing from the application side marks the shutdown as application-initiated, so
            // the shutdown handler does not reconnect after logout; the pong timeout, the pong
            // subscription and the token refresh are stopped first so they cannot reconnect either.
            ResetPingPong();
            _tokenSupplier.ClearCurrentToken();
            _currentModel?.Close();
            // The shutdown event from this application-side close still disposes and clears
            // _currentModel before returning. The next GetModel call therefore opens a new
            // connection.
            this.CloseConnection();
            _status.OnNext(ApiGatewayStatus.DISCONNECTED);
            return Task.CompletedTask;
        }

        /// <summary>
        /// On failure, Start calls itself after a delay while RetryPolicy is Retry, so one awaited
        /// call can span many attempts. With any other policy, the first failure disposes the
        /// gateway and rethrows.
        /// </summary>
        public async Task Start(CancellationToken cancel)
        {
            // A disposed gateway cannot be restarted; Start simply returns.
            if (_isDisposed)
                return;
            IsStarted = true;

            // The callback is registered only while the field still holds its default value. On
            // cancellation it disposes _onDisconnectSubscription and closes any open connection.
            if (registration == default) {
                registration = cancel.Register(() =>
                {
                    _onDisconnectSubscription.Dispose();
                if (_amqpConnection != null)
                    this.CloseConnection();
                });
            }

            _logStream.OnNext(new InternalLogEntry("Starting tds connection", be.cyladex.g3.proto.endpoints.LogLevel.Info));
            _status.OnNext(ApiGatewayStatus.STARTING);
            try
            {
                // After a broker shutdown _isConnectedToCloud is false, so the state returns to
                // CONNECTING_PROXY until GetModel reconnects.
                if (!_isConnectedToCloud)
                    _status.OnNext(ApiGatewayStatus.CONNECTING_PROXY);
                else
                    _status.OnNext(ApiGatewayStatus.CONNECTED_PROXY);
                // Completes only after the pong configuration has arrived. The registration is
                // then released, so cancelling the same token later no longer closes the
                // connection.
                await InitializePingPongStream(cancel).ConfigureAwait(false);
                registration.Dispose();

            }
            catch (Exception ex)
            {
                _logStream.OnNext(new InternalErrorLogEntry("Failed to connect to amqp gateway", ex));
                // Only RetryPolicy.Retry keeps trying here. Any other value publishes
                // DISCONNECTED, disposes the gateway and rethrows the original exception.
                if (RetryPolicy != Core.RetryPolicy.Retry)
                {
                    _status.OnNext(ApiGatewayStatus.DISCONNECTED);
                    Dispose();
                    throw;
                }

                // If Dispose ran elsewhere during the attempt, the failure becomes a
                // GatewayStoppedException instead of a retry.
                if (_isDisposed)
                    throw new GatewayStoppedException("Gateway disposed during start");
                // A cancelled token disposes the gateway and surfaces as
                // OperationCanceledException instead of a retry.
                if (cancel.IsCancellationRequested)
                {
                    _status.OnNext(ApiGatewayStatus.DISCONNECTED);
                    Dispose();
                    cancel.ThrowIfCancellationRequested();
                }
                _status.OnNext(ApiGatewayStatus.DISCONNECTED);
                // Token failures are recognised only by message text. The stored token is dropped
                // before the next attempt.
                if (ex.Message.Contains("JWT Token not found") || ex.Message.Contains("Invalid jwt token")) _tokenSupplier.ClearCurrentToken();
                // With the initial interval of 15, the next attempt starts after 15000 ms. The
                // delay honours the token, so cancelling during the wait throws out of Task.Delay.
                await Task.Delay(_retryInterval * 1000, cancel).ConfigureAwait(false);
                await Start(cancel).ConfigureAwait(false);

            }
        }

        /// <summary>
        /// Opens the keep-alive exchange in stages. It sets up the CONNECTING transition, calls
        /// ConnectAsync with a new ping bus and waits for the pong configuration. It then arms the
        /// pong timeout and watches the pong stream for values, errors and completion. Exceptions
        /// raised before those subscriptions exist propagate to Start or CreateReconnectStream.
        /// </summary>
        private async Task InitializePingPongStream(CancellationToken cancel)
        {
            _logStream.OnNext(new InternalLogEntry("Starting connection stream", be.cyladex.g3.proto.endpoints.LogLevel.Info));
            // The previous ping bus is disposed. The new one is what ConnectAsync and the handlers
            // below use.
            _pingBus?.Dispose();
            _pingBus = new Subject<bool>();
            //Check if we are already connected, so we dont connect while not
            ApiGatewayStatus status = await _status.FirstAsync();
            // If the proxy connection is already up, the state moves to CONNECTING at once.
            // Otherwise a one-shot subscription waits for the CONNECTED_PROXY that GetModel
            // publishes when it opens a connection.
            if (status == ApiGatewayStatus.CONNECTED_PROXY)
                _status.OnNext(ApiGatewayStatus.CONNECTING);
            else
                _status.FirstAsync(x => x == ApiGatewayStatus.CONNECTED_PROXY)
                    .Subscribe(x => _status.OnNext(ApiGatewayStatus.CONNECTING));
            // The returned pong stream is subscribed twice: once for the configuration report and
            // once for the long-lived pong subscription below.
            var pongStream = await Interface.ConnectAsync(_pingBus, cancel).ConfigureAwait(false);
            _logStream.OnNext(new InternalLogEntry("Connected to connection stream", be.cyladex.g3.proto.endpoints.LogLevel.Info));
            _logStream.OnNext(new InternalLogEntry("Waiting for pong configuration information", be.cyladex.g3.proto.endpoints.LogLevel.Info));
            // Amb follows whichever source signals first. The candidates are a
            // PongConfigurationInfo report, a timeout error if none arrives within 4 seconds, a
            // ping bus value mapped to an empty report, or the sequence built from the
            // cancellation token. A winning timeout error is rethrown by FirstAsync.
            var pongConfigurationStream = Observable.Amb(
                pongStream.Where(x => x.BodyCase == be.cyladex.g3.proto.endpoints.PongResultReport.BodyOneofCase.PongConfigurationInfo).Timeout(TimeSpan.FromSeconds(4)),
                _pingBus.Select(x => new be.cyladex.g3.proto.endpoints.PongResultReport()), cancel.AsTask<be.cyladex.g3.proto.endpoints.PongResultReport>().ToObservable());

            be.cyladex.g3.proto.endpoints.PongResultReport pongConfig = await pongConfigurationStream.FirstAsync();
            // Checked again so that a token cancelled during the wait does not go on to report
            // CONNECTED.
            cancel.ThrowIfCancellationRequested();
            _status.OnNext(ApiGatewayStatus.CONNECTED);
            // A successful connect resets the reconnect delay to 15 seconds, until the first pong
            // lowers it to 4.
            _retryInterval = 15;
            // Values are ignored. An error pushed on the ping bus disposes it and reconnects with
            // the current interval.
            _pingBus.Subscribe(x => { }, async ex =>
            {
                _pingBus.Dispose();
                await OnDisconnect(_retryInterval, ex).ConfigureAwait(false);
            });

            //Start the timeout timer for ping pong
            int timeout = pongConfig.PongConfigurationInfo.IntervalFrequency + 5;
            // The window is the server's interval plus 5 seconds. With IntervalFrequency 10, a
            // pong must arrive within 15 seconds or the timer calls OnDisconnect.
            _timeoutWindow = ResetDisconnectedTimeout(timeout, _timeoutWindow);
            // Each pong restarts the window, publishes RUNNING, sets _hasConnected (which
            // OnDisconnect checks) and lowers the reconnect delay to 4 seconds.
            _pongSubscription = pongStream.Subscribe(x =>
            {
                _logStream.OnNext(new InternalLogEntry("Received pong from server", be.cyladex.g3.proto.endpoints.LogLevel.Info));
                // Storing the new timer in the field inside the callback keeps Dispose and
                // ResetPingPong pointing at the latest window.
                _timeoutWindow = ResetDisconnectedTimeout(timeout, _timeoutWindow);
                _status.OnNext(ApiGatewayStatus.RUNNING);
                _hasConnected = true;
                _retryInterval = 4;
            }, async ex =>
            {
                _logStream.OnNext(new InternalErrorLogEntry("Unexpected error occured on ping pong stream", ex));
                // An error on the pong stream reconnects using the current interval, which is 4 if
                // pongs had already arrived.
                await OnDisconnect(_retryInterval, ex).ConfigureAwait(false);
            }, async () =>
            {
                _logStream.OnNext(new InternalLogEntry("Ping pong stream completed. Due to shutdown (reboot or reload)", be.cyladex.g3.proto.endpoints.LogLevel.Debug));
                // Completion uses an 8 second wait before the reconnect attempt instead of the 4
                // set by pongs.
                _retryInterval = 8;
                await OnDisconnect(_retryInterval, new System.Exception("Ping pong stream completed")).ConfigureAwait(false);
            });
            // The first ping is sent only after the pong subscription and timer exist, so the
            // first reply is handled by them.
            _pingBus.OnNext(true);
        }

        private void ResetPingPong()
        {
            // Removes both keep-alive reconnect triggers. OnDisconnect, Logout and the shutdown
            // handler call it so a stale timer or pong handler cannot start another reconnect.
            _timeoutWindow.Dispose();
            _pongSubscription.Dispose();
        }

        private IDisposable ResetDisconnectedTimeout(int timeoutWindow, IDisposable prevousSubscription)
        {
            _logStream.OnNext(new InternalLogEntry("Resetting timeout window", be.cyladex.g3.proto.endpoints.LogLevel.Info));
            // The previous timer is disposed before a new one is created, so at most one window is
            // pending for the field the caller stores the result in.
            prevousSubscription.Dispose();
            // The timer fires once after timeoutWindow seconds, logs a warning and calls
            // OnDisconnect. It passes the same window length as the reconnect wait.
            return Observable
                .Timer(new TimeSpan(0, 0, timeoutWindow))
                    .Do(x => _logStream.OnNext(new InternalLogEntry("Did not receive a pong message during window",
                           be.cyladex.g3.proto.endpoints.LogLevel.Warning)))
                    .Subscribe(async x => await OnDisconnect(timeoutWindow, new System.TimeoutException("Timeout on ping pong occured")).ConfigureAwait(false));
        }

        /// <summary>
        /// Create reconnect stream
        /// </summary>
        private async Task CreateReconnectStream(int timeout)
        {
            // Waits first, then retries the keep-alive. Token-related failures retry straight away
            // with the token cleared; anything else goes back through OnDisconnect, which may
            // dispose or wait again.
            _logStream.OnNext(new InternalLogEntry("Creating reconnection stream", be.cyladex.g3.proto.endpoints.LogLevel.Info));
            IObservable<long> timeoutHandler = null;
            // With a positive timeout, the wait ends at the first tick of an interval of that many
            // seconds or at the first Alive notification, whichever comes first. With 0,
            // Observable.Return ends it immediately.
            if (timeout > 0)
                timeoutHandler = Observable.Amb(Observable.Interval(TimeSpan.FromSeconds(timeout)), _notificationStream.Where(x => x.Item1 == SsdpNotificationType.Alive)
                .Select(y => (long)y.Item1));
            else timeoutHandler = Observable.Return(100L);
            // Only the first value is awaited, after which the timer and notification
            // subscriptions end.
            await timeoutHandler.FirstAsync();
            try
            {
                // Reconnect attempts run without a cancellation token.
                await InitializePingPongStream(CancellationToken.None).ConfigureAwait(false);

            }
            catch (Exception be)
            {
                _logStream.OnNext(new InternalErrorLogEntry("Failed to initialze ping pong stream", be));
                // Token failures are detected by TokenException or by message text. The token is
                // cleared and the retry runs with timeout 0, so it starts without waiting.
                if (be.Message.Contains("JWT Token not found") ||
                  be.Message.Contains("Invalid jwt token") || be is TokenException ||
                  be.Message.Contains("Not connected to main"))
                {
                    _tokenSupplier.ClearCurrentToken();
                    // TokenException and "Not connected to main" set the interval to 4 seconds,
                    // the JWT messages to 1. Later OnDisconnect calls use this interval; the
                    // immediate retry does not.
                    _retryInterval = be is TokenException || be.Message.Contains("Not connected to main") ? 4 : 1;
                    await CreateReconnectStream(0).ConfigureAwait(false);
                    return;
                }
                // Other failures go through OnDisconnect, which uses RetryPolicy to decide between
                // disposing and waiting _retryInterval seconds before another attempt.
                await OnDisconnect(_retryInterval, be).ConfigureAwait(false);
            }
        }


        private string GetAddress()
        {
            // Without load balancing, the configured server name is used as is.
            if (!_clientConnectionLoadBalancer) return _amqpServer;
            if (_addressList.Count == 0)
            {
                // Resolved only when the cache is empty. A DNS failure throws out of GetModel to
                // the caller.
                var e = Dns.GetHostEntry(_amqpServer);
                _addressList = e.AddressList.ToList();
            }
            var ran = new Random();
            var address = _addressList[ran.Next(0, _addressList.Count - 1)];
            // The chosen address is removed, so later reconnects use other cached addresses until
            // the cache is empty and DNS is queried again.
            _addressList.Remove(address);
            return address.ToString();
        }

        /// <summary>
        /// Cancellation registration made by Start; Start and Dispose release it.
        /// </summary>
        CancellationTokenRegistration registration;

        /// <summary>
        /// Returns the cached channel or builds a new connection, channel and reply queue. While
        /// building, it rewires the consumer and authorization watchers, attaches the shutdown
        /// handler and publishes CONNECTED_PROXY. Services call it through their lambdas, so it
        /// runs on the first command or during Start.
        /// </summary>
        private IModel GetModel()
        {
            if (_currentModel != null)
                return _currentModel;
            // Checked only when a new connection is needed. An open channel is returned even after
            // the credentials are replaced.
            if (_currentCredentials == null)
                throw new Exceptions.AuthenticationException("Authenticated device is required for amqp connection");

            var hostname = GetAddress();
            // Automatic recovery is off; reconnection is handled by the shutdown handler and Start
            // instead. The connection attempt is limited to 3000 ms.
            var factory = new ConnectionFactory
            {
                HostName = hostname,
                Port = _ampqPort,
                UserName = _currentCredentials.Name,
                Password = _currentCredentials.Password,
                VirtualHost = _virutalHostName,
                AutomaticRecoveryEnabled = false,
                RequestedHeartbeat = TimeSpan.FromSeconds(30000),
                RequestedConnectionTimeout = TimeSpan.FromMilliseconds(3000)
            };
            // TLS 1.2 is used with the configured server name, which remains the name sent for TLS
            // even when GetAddress returned a resolved IP address.
            if (_isSecurePort)
            {
                var sslOption = new SslOption
                {
                    Enabled = true,
                    ServerName = _amqpServer,
                    Version = SslProtocols.Tls12
                };
                factory.Ssl = sslOption;
            }
            // A failure to reach the broker or authenticate throws here, and the exception
            // propagates to the service or to Start.
            _amqpConnection = factory.CreateConnection();
            _currentModel = _amqpConnection.CreateModel();
            // Combines TDS number, process id, installation, central unit, device id and the
            // static counter, for example Q.ui_5_1234_42_3_<device>_0.
            _queueName = $"Q.ui_{_currentCredentials.TdsNumber}_{System.Diagnostics.Process.GetCurrentProcess().Id}_{_installationId}_{_centralUnitNumber}_{_currentCredentials.DeviceId}_{queueCount++}";
            // Exclusive and auto-delete, so the broker removes the queue when this connection
            // closes. Each reconnect therefore declares a new queue with the next counter value.
            _currentModel.QueueDeclare(_queueName, durable: false, exclusive: true, autoDelete: true);
            // Binds the keep-alive traffic of this central unit and the messages addressed
            // directly to this queue's name.
            _currentModel.QueueBind(_queueName, _amqpExchangeRecieve, _routingKeyKeepAliveProtocol);
            _currentModel.QueueBind(_queueName, _amqpExchangeRecieve, string.Format(_directMessageProtocol, _queueName));
            var queueConsumer = new EventingBasicConsumer(_currentModel);
            // The old consumer and watchers are disposed before the new ones are built, so
            // deliveries are not handled twice after a reconnect.
            _consumerSubscription.Dispose();
            // Messages from the send exchange are dropped, and handling moves off the client's
            // delivery thread onto a new-thread scheduler.
            _consumerSubscription = Observable.FromEventPattern<BasicDeliverEventArgs>(queueConsumer, "Received")
                .Where(x => x.EventArgs.Exchange != _amqpExchangeSend)
                .ObserveOn(NewThreadScheduler.Default)
                .Subscribe(e => onAmqpMessageReceived(e.EventArgs));
            // A reply with result error, a component header and PermissionDenied status becomes an
            // AuthorizationException on AuthorizationFailureStream.
            _consumerSubscription = StableCompositeDisposable.Create(_consumerSubscription, _receivedMessages.Where(x => x.Headers.ContainsKey("result")
                                && x.Headers.GetResult() == "error"
                                && x.Headers.ContainsKey("component") && x.Headers.GetStatusCode() == StatusCode.PermissionDenied).Select(x => x.Headers.ToAuthorizationException())
                                .Subscribe(x => _authorizationFailureStream.OnNext(x)));
            // An Unauthenticated error counts only when its jwtid header equals the id of the
            // current token, so a rejection of an older token is ignored. A match clears the token
            // and starts a reconnect.
            _consumerSubscription = StableCompositeDisposable.Create(_consumerSubscription, _receivedMessages.Where(x => x.Headers.ContainsKey("result")
                                && x.Headers.GetResult() == "error"
                                && x.Headers.GetStatusCode() == StatusCode.Unauthenticated)
                                .Where(x => _tokenSupplier.CurrentToken != null && this._tokenSupplier.CurrentTokenId != null
                                && x.Headers.ContainsKey("jwtid") && this._tokenSupplier.CurrentTokenId == x.Headers["jwtid"])
                                .Subscribe(async x => await OnUnAuthenticated().ConfigureAwait(false)));
            // Auto-acknowledge is on, so the broker treats messages as handled on delivery. The
            // consumer is registered as exclusive on the queue.
            _currentModel.BasicConsume(queueConsumer, _queueName, true, "all", false, true);
            // Attached to each new connection; the handler restarts the gateway after shutdowns
            // not initiated by the application.
            _amqpConnection.ConnectionShutdown += AmqpConnection_ConnectionShutdown;
            ConnectedAddress = hostname;
            // This publication fires the waiter set up in InitializePingPongStream, which then
            // moves the state to CONNECTING.
            _status.OnNext(ApiGatewayStatus.CONNECTED_PROXY);
            _isConnectedToCloud = true;
            return _currentModel;
        }

        /// <summary>
        /// Builds an AmqpReceivedMessage from the delivery's properties and a copied body array,
        /// then pushes it to the shared subject.
        /// </summary>
        private void onAmqpMessageReceived(BasicDeliverEventArgs args)
        {
            try
            {
                var message = new AmqpReceivedMessage
                {
                    MessageId = args.BasicProperties.MessageId,
                    CorrelationId = args.BasicProperties.CorrelationId,
                    ContentType = args.BasicProperties.ContentType,
                    EncodingType = args.BasicProperties.ContentEncoding,
                    RoutingKey = args.RoutingKey,
                    ExchangeOrigin = args.Exchange,
                    Body = args.Body.ToArray(),
                    Original = args
                };

                message.Headers = args.BasicProperties.Headers.ToHeaders();
                // MessageType is filled only when the messageType header is present; otherwise it
                // keeps its default.
                if (message.Headers.ContainsKey("messageType"))
                    message.MessageType = message.Headers["messageType"];

                _receivedMessages.OnNext(message);
            }
            catch (Exception ex)
            {
                // A delivery that fails to convert is logged and dropped, and the exception does
                // not reach the consumer subscription.
                _logStream.OnNext(new InternalLogEntry("Unexpected error occured on amqp message. " + ex.Message + ". " + ex.StackTrace,
                   be.cyladex.g3.proto.endpoints.LogLevel.Error));
            }
        }

        private void CloseConnection()
        {
            try
            {
                // Waits up to 4000 ms for the close handshake, then disposes the connection and
                // clears the field. Exceptions from these steps are ignored.
                this._amqpConnection.Close(TimeSpan.FromMilliseconds(4000));
                this._amqpConnection.Dispose();
                this._amqpConnection = null;
            }
            catch (Exception ex) { }
        }

        private async Task OnUnAuthenticated()
        {
            // The token is cleared before disconnecting, so the reconnect starts without the
            // rejected token.
            _tokenSupplier.ClearCurrentToken();
            await OnDisconnect(_retryInterval, new Exceptions.AuthenticationException("Unauthentication occured")).ConfigureAwait(false);
        }

        private async Task OnDisconnect(int timeout, Exception ex)
        {
            // Does nothing once the gateway is disposed, so timers or handlers firing during
            // teardown cannot reconnect.
            if (_isDisposed) return;

            _status.OnNext(ApiGatewayStatus.DISCONNECTED);

            // Disposes only when the policy is neither Retry nor RetryAfterSuccess and a pong has
            // been received before. In every other case (Retry, RetryAfterSuccess, or another
            // policy before the first pong) it reconnects.
            if (RetryPolicy != Core.RetryPolicy.Retry && (RetryPolicy != Core.RetryPolicy.RetryAfterSuccess && _hasConnected))
            {
                try
                {
                    Dispose(ex);
                }
                catch (Exception) { }

                return;
            }

            // Recorded only on the reconnect path; the dispose path records it through
            // Dispose(ex).
            LastException = ex;

            // Stops the old timer and pong subscription so they cannot call OnDisconnect again
            // while the reconnect waits.
            ResetPingPong();
            await CreateReconnectStream(timeout).ConfigureAwait(false);
        }

        private async void AmqpConnection_ConnectionShutdown(object sender, ShutdownEventArgs e)
        {
            // Raised for every connection close. Application-side closes such as Logout only clear
            // the model and publish DISCONNECTED. Closes from the broker or network also stop the
            // keep-alive and call Start again after the retry interval.
            if (_isDisposed) return;
            // Makes the next Start publish CONNECTING_PROXY until GetModel reconnects.
            _isConnectedToCloud = false;
            try
            {
                // Disposing the closed model may throw. The error is ignored and the field is
                // cleared, so GetModel builds a new channel.
                _currentModel.Dispose();
            }
            catch (Exception ex) { }
            _currentModel = null;
            _status.OnNext(ApiGatewayStatus.DISCONNECTED);
            if (e.Initiator == ShutdownInitiator.Application) return;
            ResetPingPong();
            // With the interval of 4 set by pongs, the restart begins 4 seconds after the
            // shutdown, without a cancellation token.
            await Task.Delay(_retryInterval * 1000).ConfigureAwait(false);
            await Start(CancellationToken.None).ConfigureAwait(false);
        }
    }
}
