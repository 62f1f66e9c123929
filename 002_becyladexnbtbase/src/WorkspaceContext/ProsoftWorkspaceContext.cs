/*
 * Holds one workspace's state: the doip table reached through its manager, one proxy connection
 * per central unit in that table, and the cloud, credential, repository and version services
 * passed to the constructor. Changes to the table, to its Centrales collection and to the proxy
 * collection reach event handlers that create, swap, reuse, connect or dispose proxies, and in
 * remote mode connecting is paced by a three-second sequencer. Log entries, user interaction
 * requests, approval requests and prompt messages are gathered by pushing each new source stream
 * into a subject whose merge was published and connected once in the constructor. Transmitting
 * compares the configuration read back from a unit with the one just written to choose between a
 * reboot, a full or selective application restart, or a reload. Current is a static slot whose
 * setter raises a preview broadcast, assigns, then raises a change broadcast.
 */
namespace be.cyladex.nbtbase.WorkspaceContext
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Collections.Specialized;
    using System.ComponentModel;
    using System.Linq;
    using System.Text.RegularExpressions;
    using System.Reactive;
    using System.Reactive.Disposables;
    using System.Reactive.Linq;
    using System.Reactive.Subjects;
    using System.Dynamic;
    using System.Threading;
    using System.Threading.Tasks;
    using System.Configuration;
    using System.Web;
    using System.IO;
    using System.Text;
    using ICSharpCode.SharpZipLib.Zip;
    using Cyladex.Doip.Connection;
    using be.cyladex.cloud.Interfaces;
    using be.cyladex.cloud.Models;
    using be.cyladex.cloud;
    using be.cyladex.communication;
    using be.cyladex.communication.connection;
    using be.cyladex.communication.Extensions;
    using be.cyladex.communication.Interfaces;
    using be.cyladex.communication.Interfaces.Projectparts;
    using be.cyladex.connection;
    using be.cyladex.connection.Interfaces;
    using be.cyladex.connection.Query;
    using be.cyladex.connection.Message;
    using be.cyladex.nbtbase.Classes;
    
    using be.cyladex.nbtbase.Exceptions;
    using be.cyladex.nbtbase.Extensions;
    using be.cyladex.nbtbase.MetaData;
    using be.cyladex.nbtbase.interfaces;
    using be.cyladex.nbtfile.doip;
    using be.cyladex.connection.NbtReader;
    using be.cyladex.nbtfile.users;
    using be.cyladex.NbtSerializers;
    using be.cyladex.NbtSerializers.Reader;
    using be.cyladex.NbtSerializers.Reader.V1;
    using be.cyladex.nbtbase.classes;
    using be.cyladex.prosoft.Interfaces;
    using be.cyladex.prosoft.Classes;
    using be.cyladex.prosoft.Classes.Extensions;

    using Renci.SshNet;
    using Renci.SshNet.Common;
    using System.Xml.Schema;

    /// <summary>
    /// One instance serves one opened workspace and owns its connections, subjects and log writer;
    /// Dispose tears these down once and throws if called a second time.
    /// </summary>
    public class ProsoftWorkspaceContext : IWorkspaceContext, INotifyPropertyChanged, IDisposable, ILogProvider
    {
        /// <summary>
        /// Application names handed to RestartDoipAsync. GetApplicationsToRestart returns a subset
        /// of these, plus the extra name "tunnel" when the installation id segment changes.
        /// </summary>
        public const string MainDoipApplication = "main-doip";
        public const string Apigateway = "apigateway";
        public const string Usermanagament = "usermanagement";
        public const string Heos = "denon-heos";
        public const string Sonos = "sonos";
        public const string Linkplay = "linkplay";
        public const string Bose = "bose-soundtouch";
        public const string Nuvo = "nuvo";
        public const string Coolmaster = "coolmaster";
        public const string Cp = "cp";

        /// <summary>
        /// The full restart list, passed to RestartDoipAsync when a remote transmit ends in the
        /// restart branch after an application upgrade or a time zone change.
        /// </summary>
        private string[] _allDomainApplications = new[]
        {
            MainDoipApplication,
            Apigateway,
            Usermanagament,
            Heos,
            Sonos,
            Linkplay,
            Bose,
            Nuvo,
            Coolmaster,
            Cp
        };

        /// <summary>
        /// Static, so every workspace instance shares these two parsers; AddApprovalForConnection
        /// uses them to turn configuration change content into user and permission tables.
        /// </summary>
        private static IUserTableReader _userTableReader = new IniReaderUserTable();
        private static IPermissionsTableReader _permissionTableReader = new IniReaderPermissionsTable();

        /// <summary>
        /// Set by ChangeConnectionMode. While true in remote mode, Connect() connects only the
        /// first unit, and the sequencer connects the rest one at a time.
        /// </summary>
        private bool _startSequencer = true;
        /// <summary>
        /// Unit numbers the sequencer tries first. ChangeConnectionMode replaces the list only when
        /// a non-null list is passed, so passing null keeps the previous preference.
        /// </summary>
        private List<int> _validCentralUnits = new List<int>();
        /// <summary>
        /// Connections whose PropertyChanged is already bridged into
        /// _centralUnitConnectionStatusUpdates. CombineConnectionStatus checks this list, so the
        /// Reset path, which runs it again for every connection, adds no second bridge.
        /// </summary>
        private List<ICentraleConnectionManager> _registerdStatusChanges = new List<ICentraleConnectionManager>();
        private readonly string _versionNumber;

        /// <summary>
        /// Handed to every LocalCentralUnitConnection built by the local and remote factories.
        /// </summary>
        private readonly Func<string> _privateKeySupplier;
        /// <summary>
        /// Holds the Connect handles of the published approval and prompt streams and the one-shot
        /// status subscription made in the constructor.
        /// </summary>
        private CompositeDisposable _subscirptions = new CompositeDisposable();
        /// <summary>
        /// Holds only the subscriptions AddApprovalForConnection makes. A Reset on the proxy
        /// collection disposes it and builds a new one, so a disposed composite is never reused.
        /// </summary>
        private CompositeDisposable _configurationChanges = new CompositeDisposable();
        private CentralUnit _activeCentralUnit;
        private IPackedApplicationVersionSupplier _applicationVersionSupplier;
        private IPackedFirmwareVersionSupplier _firmwareVersionSupplier;
        private IPackedTunnelVersionSupplier _tunnelVersionSupplier;
        private string _id;
        /// <summary>
        /// Captured once in the constructor and also handed to the file log writer.
        /// </summary>
        private readonly DateTime _createdOn;
        /// <summary>
        /// Backing field of the static Current; read without notifications, written through the
        /// setter.
        /// </summary>
        private static IWorkspaceContext _current;
        private int _logHistoryInDays;
        private IProsoftDoipTableManager _doipTableManager;
        

        private ICloudAvailabilityService _cloudAvailabilityService;

        private ICredentialManager _credentialManager;
        private ICloudServices _cloudService;
        private nbtfile.interfaces.IIconConfigurationsRepository _iconConfigurationRepository;
        /// <summary>
        /// Mode used while no proxy exists. Once proxies exist, the ConnectionMode property reports
        /// the first proxy's mode instead.
        /// </summary>
        private ConnectionMode _connectionMode;
        /// <summary>
        /// Backing field of Installation, whose setter copies the installation name into the table
        /// metadata.
        /// </summary>
        private InstallationInfo _installation;
        private ISshTunnelService _sshTunnelService;
        /// <summary>
        /// Makes CheckForUpToDateOs and CheckForDifferentDoipProject run one at a time, so their
        /// prompts do not overlap; the constructor replaces this initial instance.
        /// </summary>
        private readonly SemaphoreSlim _semaphoreSlim = new SemaphoreSlim(1);
        private nbtbase.interfaces.ITranslationResourceService _translationResourceService;
        private ISshRelayServerRepository _sshRelayServerRepository;
        private IServiceSubscriptionRepository _serviceSubscriptionRepository;

        #region IRemoteConnectionManager

        private IRegisterAmqpService _registerAmqpService;
        /// <summary>
        /// One proxy per central unit of the loaded table. Its CollectionChanged events wire
        /// status, approvals and prompts for added proxies and drop cancellation entries for
        /// removed ones.
        /// </summary>
        private ObservableCollection<ProxyCentralUnitConnection> _centraleConnections = new ObservableCollection<ProxyCentralUnitConnection>();
        private IInstallationsRepository _installationRepositry;
        private ICredentialStore _credentialStore;

        #endregion

        #region RequestApproval

        /// <summary>
        /// Approvals the workspace raises itself (project mismatch, old OS, newer tables). It is
        /// the first stream pushed into _requestApprovalStreams, so these share RequestApprovals
        /// with connection approvals.
        /// </summary>
        private Subject<IRequestApproval> _innerRequestApproval;
        /// <summary>
        /// Stream of approval streams. The constructor pushes the inner subject, and
        /// AddApprovalForConnection pushes each connection's RequestApprovals; the published merge
        /// is RequestApprovals.
        /// </summary>
        private Subject<IObservable<IRequestApproval>> _requestApprovalStreams;

        /// <summary>
        /// Each proxy's PromptMessages is pushed here when it joins the collection; the published
        /// merge is PromptMessages.
        /// </summary>
        private Subject<IObservable<IPromptMessage>> _promptMessagesStreams;
        /// <summary>
        /// Replays every per-attempt status stream pushed so far, so a subscriber that comes late
        /// still gets earlier attempts. CleanWorkspace completes it and puts a fresh one in its
        /// place.
        /// </summary>
        private ReplaySubject<IObservable<Tuple<ICentraleConnectionManager, CommunicationState>>> _connectionCommunicationStateUpdates;
        /// <summary>
        /// The per-attempt BehaviorSubjects made by Connect, kept so CleanWorkspace can complete
        /// each of them.
        /// </summary>
        private List<BehaviorSubject<Tuple<ICentraleConnectionManager, CommunicationState>>> _internalList = new List<BehaviorSubject<Tuple<ICentraleConnectionManager, CommunicationState>>>();
        private ISshFingerProvider _fingerPrintProvider;

        #endregion

        #region ILogStreamProvider

        /// <summary>
        /// Log streams of the relay, the file reader, every writer and reader pipeline and every
        /// proxy. The constructor merges, publishes and connects it as LogStream, so each pushed
        /// stream feeds the file log writer.
        /// </summary>
        protected ReplaySubject<IObservable<LogEntry>> _broadCastLogStream;
        /// <summary>
        /// Entries written by WriteLog and LoadStoredCredentials. It is pushed into the broadcast
        /// first, and it replays the last 30 seconds to its own subscribers.
        /// </summary>
        private ReplaySubject<LogEntry> _relayLogStream;
        private ProsoftFileLogWriter _prosoftFileLogWriter;
        /// <summary>
        /// Non-null only while SetNewDoipTable runs. DoipTableManager_PropertyChanged checks it so
        /// the swap does not also trigger the full Reset rebuild.
        /// </summary>
        private IList<ProxyCentralUnitConnection> _reuseConnections;
        /// <summary>
        /// Product version handed to the file and central unit writers.
        /// </summary>
        private string _productVersion;
        private IDisposable _logSubscription;
        /// <summary>
        /// Fed by CombineConnectionStatus with the unit and its new status. The constructor echoes
        /// each value to the console and watches it for the active unit's status change.
        /// </summary>
        private SubjectBase<Tuple<CentralUnit, ConnectionStatus>> _centralUnitConnectionStatusUpdates = new Subject<Tuple<CentralUnit, ConnectionStatus>>();
        /// <summary>
        /// Every per-connection token source is linked to this one, so the Cancel in Dispose also
        /// cancels every pending connect.
        /// </summary>
        private CancellationTokenSource _globalConnectCancelationTokenSource = new CancellationTokenSource();
        /// <summary>
        /// One token source per proxy for its latest connect attempt. Disconnect,
        /// RecieveFromCentralUnit and the transmit write look tokens up here, and entries leave
        /// when their proxy leaves the collection.
        /// </summary>
        private Dictionary<ICentraleConnectionManager, CancellationTokenSource> _connectCancelationTokenSourceMap = new Dictionary<ICentraleConnectionManager, CancellationTokenSource>();

        #endregion
        /// <summary>
        /// The RESTORE folder under common application data; WriteBackupAsync puts one subfolder
        /// per sanitized project name in it.
        /// </summary>
        private DirectoryInfo _autoSaveDirectory;
        /// <summary>
        /// True only while WriteBackupAsync saves, so SaveCurrentProjectToFile keeps
        /// ReceiveFileName pointing at the user's file and not at the backup path.
        /// </summary>
        private bool isAutoSaving = false;
        /// <summary>
        /// Stream of user interaction streams: the inner subject, the file reader's and each
        /// central unit reader's. Its published merge is UserInteractionStream.
        /// </summary>
        private readonly Subject<IObservable<object>> _combinedUserInteractionStream;
        private readonly Subject<object> _innerUserInteractionStream;
        /// <summary>
        /// Built once in the constructor and reused by every TableFromFile call; its log and
        /// interaction streams are pushed into the workspace streams right after creation.
        /// </summary>
        private INbtReader<FileInfo, DoipTable> _fileReader;
        /// <summary>
        /// Subscription of the connect sequencer. It is Disposable.Empty until the sequencer first
        /// starts, and the remote Reset path compares it to that instance to decide whether to
        /// start one.
        /// </summary>
        private IDisposable _sequencer = Disposable.Empty;

        /// <summary>
        /// Static slot for the active workspace. Assigning it is the only way the two broadcasts
        /// fire, and reading it may return null before the first assignment.
        /// </summary>
        public static IWorkspaceContext Current
        {
            get => _current;
            set
            {
                // The preview carries both the old and new values and is raised before the field
                // changes, so listeners can detach from the old workspace.
                DoipEventBroadCast.FirePreviewPropertyChanged(null, new PreviewPropertyChangedEventArgs(nameof(WorkspaceContext), _current, value));
                _current = value;
                DoipEventBroadCast.FirePropertyChanged(null, new PropertyChangedEventArgs(nameof(WorkspaceContext)));
            }
        }
        public event PropertyChangedEventHandler PropertyChanged;

        
        /// <summary>
        /// Set in the constructor to the RESTORE folder. Replacing it changes where
        /// WriteBackupAsync writes.
        /// </summary>
        public DirectoryInfo AutoSaveDirectory 
        {
            get => _autoSaveDirectory;
            set => _autoSaveDirectory = value;
        }
        #region IWorkspaceContext

        /// <summary>
        /// The published merge of the inner interaction subject and the readers' streams. It is
        /// hot, so items raised while nobody listens are lost.
        /// </summary>
        public IObservable<Object> UserInteractionStream { get; private set; }


        /// <summary>
        /// Each read builds a new merge over the replay subject that is current at that moment. A
        /// subscription taken before CleanWorkspace stays on the completed subject, so later
        /// attempts need a new subscription.
        /// </summary>
        public IObservable<Tuple<ICentraleConnectionManager, CommunicationState>> ConnectionCommunicationStateUpdates => Observable.Merge(_connectionCommunicationStateUpdates);

        /// <summary>
        /// Exposes the subject directly; values arrive only for proxies bridged by
        /// CombineConnectionStatus.
        /// </summary>
        public IObservable<Tuple<CentralUnit, ConnectionStatus>> CentralUnitConnectionStatusUpdates => _centralUnitConnectionStatusUpdates;

        /// <summary>
        /// Assigned once in the constructor to the published merge, which is already connected.
        /// </summary>
        public IObservable<IRequestApproval> RequestApprovals    {    get;    private set;     }

        /// <summary>
        /// Assigned once in the constructor to the published merge of every proxy's prompt stream.
        /// </summary>
        public IObservable<IPromptMessage> PromptMessages    {    get;    private set;    }

        /// <summary>
        /// Read by GetCustomPasswordSupplier when a project is written to a file; null or empty
        /// selects the default file password and clears the custom flag.
        /// </summary>
        public string CustomPassword { get; set; }

        /// <summary>
        /// Forwards to the availability service. The handler attached in the
        /// CloudAvailabilityService setter raises this name whenever the service's IsAvailable
        /// changes.
        /// </summary>
        public bool IsCloudBackendAvailable => CloudAvailabilityService.IsAvailable;

        

        /// <summary>
        /// Handed to both file and central unit writers so icon configurations are written with the
        /// project.
        /// </summary>
        public be.cyladex.nbtfile.interfaces.IIconConfigurationsRepository IconConfigurationRepository
        {
            get => _iconConfigurationRepository;
            private set
            {
                // Reference comparison, so assigning the same repository again raises no
                // notification.
                if (_iconConfigurationRepository == value)
                    return;

                _iconConfigurationRepository = value;
                OnPropertyChanged(nameof(IconConfigurationRepository));
            }
        }

        /// <summary>
        /// Number of days, counted back from now, whose logs GetLogs requests; the constructor sets
        /// it to 6.
        /// </summary>
        public int LogHistoryInDays
        {
            get => _logHistoryInDays;
            set
            {
                if (_logHistoryInDays == value)
                    return;
                _logHistoryInDays = value;
                OnPropertyChanged(nameof(LogHistoryInDays));
            }
        }


        /// <summary>
        /// Forwarded like IsCloudBackendAvailable and re-raised by the same handler.
        /// </summary>
        public CloudAvailabilityReasons CloudAvailabilityReason => CloudAvailabilityService.CloudAvailabilityReason;

        /// <summary>
        /// Example: with no proxies the value stored by ChangeConnectionMode is returned; with
        /// proxies, the first proxy's mode, which ChangeConnectionMode also sets on every proxy.
        /// </summary>
        public ConnectionMode ConnectionMode => _centraleConnections.Count == 0 ? _connectionMode : _centraleConnections.First().ConnectionMode;


        /// <summary>
        /// Gets the Active central unit.
        /// </summary>
        /// <value> The Active central unit. </value>
        public CentralUnit ActiveCentralUnit
        {
            get => _activeCentralUnit;
            // No equality check, so every assignment raises PropertyChanged. The constructor's
            // status pipeline reads this property each time a status arrives.
            set
            {
                _activeCentralUnit = value;
                OnPropertyChanged("ActiveCentralUnit");
            }
        }

        /// <summary>
        /// Read by both DoipTable_PropertyChanged overloads; while null, no installation is looked
        /// up from a cloud identifier.
        /// </summary>
        public ICloudServices CloudService
        {
            get => _cloudService;
            private set
            {
                if (_cloudService == value)
                    return;

                _cloudService = value;
                OnPropertyChanged(nameof(CloudService));
            }
        }

        /// <summary>
        /// Gets The creation time of this instance
        /// </summary>
        /// <value>The created on.</value>
        public DateTime CreatedOn => _createdOn;

        /// <summary>
        /// Gets The credential manager.
        /// </summary>
        /// <value>The credential manager.</value>
        public ICredentialManager CredentialManager
        {
            // The constructor subscribes to this manager's PropertyChanged right after assignment;
            // a Device change drives login and logout handling.
            get => _credentialManager;
            private set
            {
                if (_credentialManager == value)
                    return;
                _credentialManager = value;
                OnPropertyChanged(nameof(CredentialManager));
            }
        }

        /// <summary>
        /// Gets or sets The doip table manager.
        /// </summary>
        /// <value>The doip table.</value>
        public IProsoftDoipTableManager DoipTableManager
        {
            // Getter used throughout; almost every table operation here reads DoipTable through
            // it.
            get => _doipTableManager;
            // Private setter, only assigned in the constructor.
            private set
            {
                if (_doipTableManager == value)
                    return;
                _doipTableManager = value;
                // The handlers are attached only to a non-null manager. A table already loaded at
                // this point is not handled until the manager raises PropertyChanged.
                if(_doipTableManager != null)
                {
                    _doipTableManager.PropertyChanged += DoipTableManager_PropertyChanged;
                    _doipTableManager.PreviewPropertyChanged += DoipTableManager_PreviewPropertyChanged;
                }
                OnPropertyChanged(nameof(DoipTableManager));
            }
        }

        /// <summary>
        /// Assigned once in the constructor and only exposed here.
        /// </summary>
        public IWorkFolderService WorkFolderService { get; }


        /// <summary>
        /// Gets The identifier of the project.
        /// </summary>
        /// <value>The identifier.</value>
        public string Id => _id;

        /// <summary>
        /// Set inside the Dispose lock before the remaining teardown, and read by
        /// StopRemoteConnectionsAfterLogout to stop after an awaited disconnect.
        /// </summary>
        public bool IsDisposed { get; private set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is opening project as template.
        /// </summary>
        /// <value><c>true</c> if this instance is opening project as template; otherwise, <c>false</c>.</value>
        public bool OpeningProjectAsTemplate { get; set; }

        /// <summary>
        /// Backing field; OnCredentialStoreChanged sets the property from whether the store already
        /// holds device credentials.
        /// </summary>
        private bool _makeCredentialsPresistant;
        /// <summary>
        /// Changing it saves or clears stored device credentials at once through
        /// OnMakeCredentialsPresistantChanged; assigning the current value does nothing.
        /// </summary>
        public bool MakeCredentialsPresistant
        {
            get
            {
                return _makeCredentialsPresistant;
            }
            set
            {
                if (_makeCredentialsPresistant == value)
                    return;
                _makeCredentialsPresistant = value;
                OnMakeCredentialsPresistantChanged();
            }
        }

        /// <summary>
        /// Handed to every reverse tunnel connection built by CreateRemoteCentralUnitConnection.
        /// </summary>
        public IRegisterAmqpService RegisterAmqpService
        {
            get => _registerAmqpService;
            private set
            {
                if (_registerAmqpService == value)
                    return;
                _registerAmqpService = value;
                this.OnPropertyChanged(nameof(RegisterAmqpService));
            }
        }

        /// <summary>
        /// Loaded on the thread pool after each login in CredentialManager_PropertyChanged.
        /// </summary>
        public ISshRelayServerRepository SshRelayServerRepository
        {
            get => _sshRelayServerRepository;
            private set
            {
                if (value == _sshRelayServerRepository)
                    return;

                _sshRelayServerRepository = value;
                OnPropertyChanged(nameof(this.SshRelayServerRepository));
            }
        }

        /// <summary>
        /// Loaded together with the relay server and installation repositories after login.
        /// </summary>
        public IServiceSubscriptionRepository ServiceSubscriptionRepository
        {
            get => _serviceSubscriptionRepository;
            private set
            {
                if (_serviceSubscriptionRepository == value)
                    return;
                _serviceSubscriptionRepository = value;
                OnPropertyChanged(nameof(ServiceSubscriptionRepository));
            }
        }

        /// <summary>
        /// Handed to every reverse tunnel connection in remote mode.
        /// </summary>
        public ISshTunnelService SshTunnelService
        {
            get => _sshTunnelService;
            private set
            {
                if (_sshTunnelService == value)
                    return;

                _sshTunnelService = value;
                OnPropertyChanged(nameof(SshTunnelService));
            }
        }

        /// <summary>
        /// Set once by the constructor; only exposed here.
        /// </summary>
        public int TdsNumber { get; private set; }

        /// <summary>
        /// Used for every translated string: writer resources, the default mail body and subject,
        /// and the unassigned group name.
        /// </summary>
        public nbtbase.interfaces.ITranslationResourceService TranslationResourceService
        {
            get => _translationResourceService;
            set
            {
                if (_translationResourceService == value)
                    return;
                _translationResourceService = value;
                OnPropertyChanged(nameof(TranslationResourceService));
            }
        }

        /// <summary>
        /// Set by the cloud lookups in the DoipTable_PropertyChanged overloads and cleared by
        /// CleanWorkspace.
        /// </summary>
        public InstallationInfo Installation
        {
            get => _installation;
            set
            {
                if (_installation == value)
                    return;

                // Reference comparison guards this, so a repeated lookup returning the same object
                // raises nothing.
                _installation = value;
                // Runs before PropertyChanged, so listeners already see the installation name
                // copied into the table metadata.
                OnInstallationChanged();
                OnPropertyChanged(nameof(Installation));
            }
        }

        /// <summary>
        /// No PropertyChanged is raised. Assignment runs OnCredentialStoreChanged, which may
        /// restore stored credentials in the background.
        /// </summary>
        public ICredentialStore CredentialStore
        {
            get => _credentialStore;
            private set 
            {
                if (_credentialStore == value)
                    return;

                _credentialStore = value;
                // This reads CredentialManager.Device, which is why the constructor assigns
                // CredentialManager before CredentialStore.
                OnCredentialStoreChanged();
            }
        }

        /// <summary>
        /// The handler is attached to the new value without a null check, so a null assignment
        /// throws; the constructor always passes the injected service.
        /// </summary>
        public ICloudAvailabilityService CloudAvailabilityService 
        {
            get => _cloudAvailabilityService;
            set
            {
                if (_cloudAvailabilityService == value)
                    return;

                // Stored before the handler is attached, so the re-raised properties read the new
                // service.
                _cloudAvailabilityService = value;
                // The poll's answers reach the main window as the workspace's own properties.
                _cloudAvailabilityService.PropertyChanged += (s, e) =>
                {
                    if (e.PropertyName == nameof(ICloudAvailabilityService.IsAvailable)) OnPropertyChanged(nameof(IsCloudBackendAvailable));
                    if (e.PropertyName == nameof(ICloudAvailabilityService.CloudAvailabilityReason)) OnPropertyChanged(nameof(CloudAvailabilityReason));
                };
                OnPropertyChanged(nameof(CloudAvailabilityService));
            }
        }

        /// <summary>
        /// Needed by CreateRemoteCentralUnitConnection only through Installation; this repository
        /// is loaded after login.
        /// </summary>
        public IInstallationsRepository InstallationRepository
        {
            get => _installationRepositry;
            set
            {
                if (_installationRepositry == value)
                    return;
                _installationRepositry = value;
                OnPropertyChanged(nameof(InstallationRepository));
            }
        }

        /// <summary>
        /// Published merge of every pushed log stream, connected in the constructor; the file log
        /// writer is its first subscriber.
        /// </summary>
        public IObservable<LogEntry> LogStream { get; private set; }

        #endregion

        #region Constructors

        /// <summary>
        /// Order matters: subjects and published streams first, then folders and the file reader
        /// built from the table manager's services (doipTableManager must not be null), then the
        /// services through their setters, and last the event handlers and the one-shot status
        /// pipeline.
        /// </summary>
        public ProsoftWorkspaceContext(
           string productVersion,
           IProsoftDoipTableManager doipTableManager,
           ICredentialStore credentialStore,
           ICredentialManager credentialManager,
           ICloudServices cloudService,
           ICloudAvailabilityService cloudAvailabilityService,
           ISshRelayServerRepository sshRelayServerRepository,
           IServiceSubscriptionRepository serviceSubscriptionRepository,
           ISshTunnelService sshTunnelService,
           IRegisterAmqpService registerAmqpService,
           nbtbase.interfaces.ITranslationResourceService translationResourceService,
           IInstallationsRepository installationRepository,
           int tdsNumber,
           IWorkFolderService workFolderService,
           ISshFingerProvider fingerPrintProvider,
           IPackedApplicationVersionSupplier applicationVersionSupplier,
           IPackedFirmwareVersionSupplier firmwareVersionSupplier,
           IPackedTunnelVersionSupplier tunnelVersionSupplier,
           Func<string> privateKeySupplier,
           
           nbtfile.interfaces.IIconConfigurationsRepository iconConfigurationRepository,
           string versionNumber
           )
        {
            // Goes through the setter, which raises PropertyChanged, though nobody can be
            // subscribed yet.
            this.LogHistoryInDays = 6;
            this._versionNumber = versionNumber;
            // Console echo of every status value; this subscription is not added to any composite.
            _centralUnitConnectionStatusUpdates.Subscribe(x => Console.Out.WriteLine(x.Item2));
            this._productVersion = productVersion;
            // A new GUID per instance, so two workspaces never share an Id.
            _id = Guid.NewGuid().ToString();
            _createdOn = DateTime.Now;


            // These four reassignments replace the instances the field initializers created, so
            // only the constructor's instances are used from here on.
            _semaphoreSlim = new SemaphoreSlim(1);
            _centraleConnections = new ObservableCollection<ProxyCentralUnitConnection>();
            _subscirptions = new CompositeDisposable();

            _configurationChanges = new CompositeDisposable();
            _innerRequestApproval = new Subject<IRequestApproval>();
            _requestApprovalStreams = new Subject<IObservable<IRequestApproval>>();
            _promptMessagesStreams = new Subject<IObservable<IPromptMessage>>();

            // Must exist before any Connect call, which pushes each attempt's status stream into
            // it.
            _connectionCommunicationStateUpdates = new ReplaySubject<IObservable<Tuple<ICentraleConnectionManager, CommunicationState>>>();

            // Both replay windows are 30 seconds. The broadcast keeps recently pushed streams, and
            // the relay keeps recent entries for any subscriber added within that window.
            _broadCastLogStream = new ReplaySubject<IObservable<LogEntry>>(TimeSpan.FromSeconds(30));
            _relayLogStream = new ReplaySubject<LogEntry>(TimeSpan.FromSeconds(30));

            // Publish followed by Connect keeps a single subscription to the merge, so each
            // approval is seen once by every subscriber of RequestApprovals.
            var requestApprovals = _requestApprovalStreams
                .Merge()
                .Publish();
            this.RequestApprovals = requestApprovals;
            _subscirptions.Add(requestApprovals.Connect());
            // The inner subject is pushed first so approvals the workspace raises itself flow
            // through the same published stream.
            _requestApprovalStreams.OnNext(_innerRequestApproval);

            var promptMessages = _promptMessagesStreams
             .Merge()
             .Publish();
            this.PromptMessages = promptMessages;
            // The prompt merge starts empty; proxies push their streams when
            // CentraleConnections_CollectionChanged sees them added.
            _subscirptions.Add(promptMessages.Connect());

            this.IconConfigurationRepository = iconConfigurationRepository;
            this.TdsNumber = tdsNumber;

            

            // Created on first run; the file log writer writes into this folder.
            var logDir = $@"{Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData)}\CYLADEX\PROSOFT\LOGS";
            if (!Directory.Exists(logDir))
                Directory.CreateDirectory(logDir);

            // Reused when present, created otherwise; either way _autoSaveDirectory points at it.
            var restoreDir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "CYLADEX", "PROSOFT", "RESTORE");
            if (!Directory.Exists(restoreDir))
                _autoSaveDirectory =  Directory.CreateDirectory(restoreDir);
            else
                _autoSaveDirectory = new DirectoryInfo(restoreDir);


            // Connecting here starts the merge before any log source is pushed; the relay stream
            // is pushed next so WriteLog entries reach LogStream.
            var observableStream = _broadCastLogStream.Merge().Publish();
            this.LogStream = observableStream;
            _logSubscription = observableStream.Connect();
            _broadCastLogStream.OnNext(_relayLogStream);



            _combinedUserInteractionStream = new Subject<IObservable<object>>();
            _innerUserInteractionStream = new Subject<object>();

            var observableUserInteractionStream = _combinedUserInteractionStream.Merge().Publish();
            // Connected at once and the connection is not kept, so the interaction merge runs for
            // the life of the instance.
            observableUserInteractionStream.Connect();

            this.UserInteractionStream = observableUserInteractionStream;

            _combinedUserInteractionStream.OnNext(_innerUserInteractionStream);

            // The reader gets the table manager's type services, two deserializer providers and
            // the system temp folder for unpacking.
            _fileReader = NbtFileParserBuilder.CreateNbtReader(
                doipTableManager.TdsInterfaceService,
                doipTableManager.CurveTypeService,
                doipTableManager.HeatingSystemTypeService,
                doipTableManager.CoolingSystemTypeService,
                doipTableManager.VentingSystemTypeService,
                doipTableManager.DryingSystemTypeService,
                new OpusDeserializerProvider(),
                new VoiceDeserializerProvider(),
                Path.GetTempPath());

            // The reader's streams are joined right after creation so its logs and questions reach
            // the workspace streams.
            _broadCastLogStream.OnNext(_fileReader.LogStream);
            _combinedUserInteractionStream.OnNext(_fileReader.UserInteractionStream);
            // The writer subscribes to LogStream. UpdateLogFileName returns without effect unless
            // the manager already holds a table.
            _prosoftFileLogWriter = new ProsoftFileLogWriter(logDir, _createdOn, this.LogStream);
            this.UpdateLogFileName(true);
            _firmwareVersionSupplier = firmwareVersionSupplier;
            _tunnelVersionSupplier = tunnelVersionSupplier;
            _applicationVersionSupplier = applicationVersionSupplier;

            // Services are assigned through their setters; each raises PropertyChanged, normally
            // with no listener yet.
            this.RegisterAmqpService = registerAmqpService;
            this.SshRelayServerRepository = sshRelayServerRepository;
            this.ServiceSubscriptionRepository = serviceSubscriptionRepository;


            InstallationRepository = installationRepository;
            DoipTableManager = doipTableManager;
            CredentialManager = credentialManager;
            CloudService = cloudService;
            // Attaches the availability handler that re-raises IsCloudBackendAvailable and
            // CloudAvailabilityReason.
            CloudAvailabilityService = cloudAvailabilityService;
            this.SshTunnelService = sshTunnelService;
            this.TranslationResourceService = translationResourceService;
            // Assigned after CredentialManager because OnCredentialStoreChanged reads
            // CredentialManager.Device and may start restoring stored credentials.
            CredentialStore = credentialStore;
            WorkFolderService = workFolderService;
            _fingerPrintProvider = fingerPrintProvider;

            _privateKeySupplier = privateKeySupplier;

            // Drives login and logout handling through the Device property.
            this.CredentialManager.PropertyChanged += CredentialManager_PropertyChanged;
  
            // From here on, every proxy added to the collection is wired for status, approvals and
            // prompts.
            _centraleConnections.CollectionChanged += CentraleConnections_CollectionChanged;
            // Buffer(2, 1) pairs each status of the active unit with the next one. Example:
            // NOT_CONNECTED then CONNECTING passes, while CONNECTED then CONNECTING does not;
            // single-item buffers are dropped by the count check. FirstAsync makes it fire once
            // per instance, then the OS and project checks run on the proxy whose unit number
            // matches the active unit.
            _subscirptions.Add(CentralUnitConnectionStatusUpdates
              .Where(x => ActiveCentralUnit != null)
              .Where(x => ActiveCentralUnit.Nr == x.Item1.Nr)
              .Buffer(2, 1)
              .Where(x => x.Count > 1)
              .Where(x => x[1].Item2 == ConnectionStatus.CONNECTING &&
              x[0].Item2 != ConnectionStatus.CONNECTED)
              .FirstAsync()
              .Subscribe(x => OnConnectionStatusConnected(_centraleConnections.Where(y => y.CentralUnit.Nr == ActiveCentralUnit.Nr).First())));
        }

        #endregion

        #region Methods

        /// <summary>
        /// Joins any outside log stream into LogStream; items it emitted before this call are not
        /// replayed.
        /// </summary>
        public void AddLogStream(IObservable<LogEntry> logStream)
        {
            _broadCastLogStream.OnNext(logStream);
        }


        /// <summary>
        /// Stores the mode and sequencer flag, optionally replaces the preferred unit list, starts
        /// or stops the sequencer, then switches every proxy so ConnectionMode agrees with the
        /// stored mode.
        /// </summary>
        public void ChangeConnectionMode(ConnectionMode connectionMode, List<int> validCentralUnits = null, bool startSequencer = true)
        {
            _connectionMode = connectionMode;
            _startSequencer = startSequencer;
            if (validCentralUnits != null)
                _validCentralUnits = validCentralUnits;
            // Only remote mode with the flag set runs the sequencer; any other combination
            // disposes it, and disposing twice is harmless.
            if (connectionMode == ConnectionMode.Remote && startSequencer)
                StartSeqencingConnections();
            else
                _sequencer.Dispose();

            foreach(var connection in _centraleConnections)
            {
                connection.ChangeConnectionMode(connectionMode);
            }

        }
        /// <summary>
        /// Order: drop the table, clear the installation, stop and dispose proxies, cancel pending
        /// connects, then clear the collection and complete and replace the status streams.
        /// </summary>
        public void CleanWorkspace()
        {
            if (DoipTableManager != null)
                DoipTableManager.DoipTable = null;

            Installation = null;
            ClearBufferedConnections();
            _reuseConnections?.Clear();

            foreach(var cancellationTokenSource in _connectCancelationTokenSourceMap.Values)
            {
                // Cancel throws ObjectDisposedException for sources that Connect or Disconnect
                // already disposed; catching it lets the loop cancel the rest.
                try
                {
                    cancellationTokenSource.Cancel();
                }
                catch(ObjectDisposedException)
                {
                  
                }
            }

            _connectCancelationTokenSourceMap.Clear();

            // Clearing raises Reset on the collection, which disposes the approval subscriptions;
            // with no proxies left nothing is rewired.
            _centraleConnections.Clear();
            foreach (var x in _internalList)
            {
                // Completing each per-attempt subject ends the inner streams merged from the
                // replay subject.
                x.OnCompleted();
            }

            _internalList.Clear();
            _connectionCommunicationStateUpdates.OnCompleted();
            // A fresh subject, so later attempts are reported on streams that have not completed.
            _connectionCommunicationStateUpdates = new ReplaySubject<IObservable<Tuple<ICentraleConnectionManager, CommunicationState>>>();
        }



        /// <summary>
        /// StopAsync is not awaited before Dispose, and proxies stay in the collection; callers
        /// clear or rebuild it afterwards.
        /// </summary>
        private void ClearBufferedConnections()
        {
            if (_centraleConnections.Count == 0)
                return;
            foreach (var x in _centraleConnections)
            {
                x.StopAsync();
                x.Dispose();
            }
        }

        /// <summary>
        /// Returns a completed task when no proxy exists. In remote mode with the sequencer only
        /// the first entry of Centrales is connected here; otherwise every unit is connected in
        /// parallel and the task completes when all do.
        /// </summary>
        public Task Connect(params KeyValuePair<string, object>[] startOptions)
        {
            if (_centraleConnections.Count == 0)
                return Task.CompletedTask;

            var connectTasks = new List<Task>();

            if (this.ConnectionMode == ConnectionMode.Remote && _startSequencer)
            {
                connectTasks.Add(Connect(DoipTableManager.DoipTable.Centrales.Values.First().Nr, null, startOptions));
            }
            else
            {
                foreach (var centraleUnit in DoipTableManager.DoipTable.Centrales)
                    connectTasks.Add(Connect(centraleUnit.Value.Nr, null, startOptions));
            }
            return Task.WhenAll(connectTasks);

            
        }

        /// <summary>
        /// Example: called with no options, the dictionary gets retryDelayInMillis 15000; a caller
        /// value for that key wins. A proxy for the unit number must exist, since the lookup result
        /// is used without a null check.
        /// </summary>
        public async Task Connect(byte centralUnitConnection, IProgress<CommunicationState> processReport, params KeyValuePair<string, object>[] startOptions)
        {
            //Converting process options in dictionary for a fast lookup
            var startOptionsDictionary = new Dictionary<string, object>();
            // Later duplicates of a key overwrite earlier ones.
            foreach (var startOption in startOptions)
                startOptionsDictionary[startOption.Key] = startOption.Value;

            if(!startOptionsDictionary.ContainsKey("retryDelayInMillis"))
            {
                startOptionsDictionary["retryDelayInMillis"] = 15000;
            }

            var connection = _centraleConnections.FirstOrDefault(x => x.CentralUnit.Nr == centralUnitConnection);

            //cancel an existing connect request;

            if (_connectCancelationTokenSourceMap.ContainsKey(connection) && !_connectCancelationTokenSourceMap[connection].IsCancellationRequested)
            {
                _connectCancelationTokenSourceMap[connection].Cancel();
                _connectCancelationTokenSourceMap[connection].Dispose();
            }

            //stop the current connection when connected;

            if (connection.ConnectionStatus == ConnectionStatus.CONNECTED)
            {
                // Awaited, so the old session is fully stopped before StartAsync begins a new one.
                await connection.StopAsync().ConfigureAwait(false);
            }

            // Linked to the global source, so Dispose also cancels this attempt.
            _connectCancelationTokenSourceMap[connection] = CancellationTokenSource.CreateLinkedTokenSource(_globalConnectCancelationTokenSource.Token);

            // Each attempt gets its own status stream, starting at Initializing. The stream is
            // pushed into the replaying subject so late subscribers see it, and kept in
            // _internalList so CleanWorkspace can complete it.
            var statuses = new BehaviorSubject<Tuple<ICentraleConnectionManager, CommunicationState>>(new Tuple<ICentraleConnectionManager, CommunicationState>(connection,CommunicationState.Initializing));
            _connectionCommunicationStateUpdates.OnNext(statuses);
            _internalList.Add(statuses);
            IProgress<CommunicationState> communicationState;

            // Progress posts to the context captured here, so statuses reach the subject on the
            // caller's context when one exists.
            if(processReport == null)
            {
                communicationState = new Progress<CommunicationState>(x => statuses.OnNext(new Tuple<ICentraleConnectionManager, CommunicationState>(connection, x)));
            }
            else
            {
                // With a caller reporter, each status goes to both the attempt's subject and the
                // caller.
                communicationState = new Progress<CommunicationState>(x =>
                {
                    statuses.OnNext(new Tuple<ICentraleConnectionManager, CommunicationState>(connection, x));
                    processReport.Report(x);
                });
            }
            // The awaited task ends when the proxy's StartAsync ends; statuses arrive through the
            // progress wrapper meanwhile.
            await connection.StartAsync(_connectCancelationTokenSourceMap[connection].Token,startOptionsDictionary, communicationState).ConfigureAwait(false);
        }


        /// <summary>
        /// Layers, inside out: local connection, connection manager, remapping, then retry. The
        /// gateway factory takes the IP from the unit it is given and the port from the captured
        /// cu.
        /// </summary>
        private ICentraleConnectionManager CreateLocalCentralUnitConnection(CentralUnit cu)
        {
            // A unit addressed as localhost runs in the Docker environment; all other units use
            // Production.
            Func<CentralUnit, EnvironmentType> environmentSupplier = x =>
            {
                if (x.IpAdres == "localhost")
                    return EnvironmentType.Docker;
                return EnvironmentType.Production;
            };

            var localCentralUnitConnection 
                = new LocalCentralUnitConnection(cu, 
                new SshCentralUnitService(), 
                _privateKeySupplier, 
                environmentSupplier,
                _fingerPrintProvider,
                (mode, central) => ApiGatewayClientBuilder.CreateApiGatewayConnection(central.ConnectionIp, cu.PortNr), 
                false);

            // Unlike the remote variant, this one adds the remap layer.
            var result =  new RetryCentralConnection(new RemapCentralConnection(new CentralUnitConnectionManager(localCentralUnitConnection)));
            return result;
        }

        /// <summary>
        /// Reads the message broker address, port and virtual host from app settings, falling back
        /// to the defaults in Constants, and wraps a local connection in a reverse tunnel manager.
        /// </summary>
        private ICentraleConnectionManager CreateRemoteCentralUnitConnection(CentralUnit cu)
        {
            Func<CentralUnit, EnvironmentType> environmentSupplier = x => EnvironmentType.Production;

            var amqpServer = ConfigurationManager.AppSettings["AmqpServerAdress"];
            // A missing key returns null, which selects the default; an empty value is kept as it
            // is.
            if (amqpServer == null)
                amqpServer = Constants.DefaultAmqpServerAdress;

            var amqpPort = ConfigurationManager.AppSettings["AmqpServerPort"];
            if (amqpPort == null)
                amqpPort = Constants.DefaultAmqpServerPort;


            var amqpVhost = ConfigurationManager.AppSettings["AmqpVirtualHost"];
            if (amqpVhost == null)
                amqpVhost = Constants.DefaultAmqpVirtualHost;

            // Needs Installation to be set and to contain a unit whose IdInProsoft equals cu.Nr,
            // since First throws when none matches; int.Parse throws on a non-numeric port.
            var centraleUnitConnection = new ReverseTunnelSshConnectionManager(
                            new LocalCentralUnitConnection(cu
                            , new SshCentralUnitService()
                            , _privateKeySupplier
                            , environmentSupplier
                            , _fingerPrintProvider
                            , (mode, central) => ApiGatewayClientBuilder.CreateApiGatewayConnection(central.ConnectionIp, cu.PortNr),
                            true),
                            Installation.InstallationId,
                            Installation.CentralUnits.First(x => x.IdInProsoft == cu.Nr).CentralUnitId,
                            CredentialManager.GetSshRelayServerCredentials(),
                            RegisterAmqpService,
                            this.SshTunnelService,
                            amqpServer,
                            int.Parse(amqpPort),
                            amqpVhost);

            // Retry wraps the manager directly, without the remap layer used locally.
            var result = new RetryCentralConnection(new CentralUnitConnectionManager(centraleUnitConnection));

            return result;
        }


        /// <summary>
        /// Any mode other than Local, NbtFile or Remote throws NotImplementedException.
        /// </summary>
        private ICentraleConnectionManager CreateCentralUnitConnection(ConnectionMode connectionMode, CentralUnit cu)
        {
            // A project created or opened as a file (NbtFile, FormMain.NewNBT/OpenNBT) reaches its
            // units over the local network, as after a logout.
            if (connectionMode == ConnectionMode.Local || connectionMode == ConnectionMode.NbtFile)
            {
                return CreateLocalCentralUnitConnection(cu);
            }
            else if (connectionMode == ConnectionMode.Remote)
            {
                return CreateRemoteCentralUnitConnection(cu);
            }
            else
            {
                throw new NotImplementedException("central unit connetion for connection mode " + connectionMode.ToString() + "is not yet implemented");
            }
        }

        /// <summary>
        /// Creates a proxy with the current mode and a factory it can call to build the inner
        /// connection for a given mode and unit, adds it to the collection, then joins its log
        /// stream.
        /// </summary>
        private ProxyCentralUnitConnection CreateCentralUnitConnection(CentralUnit cu)
        {
            var result = new ProxyCentralUnitConnection(cu, 
                this.ConnectionMode,
                (cm,centralUnit) => CreateCentralUnitConnection(cm,centralUnit));
            // Adding raises Add on the collection, which wires the proxy's status, approvals and
            // prompts before this method returns.
            _centraleConnections.Add(result);
            _broadCastLogStream.OnNext(result.LogStream);
            return result;
        }



        /// <summary>
        /// Finds the connection only among proxies that had a connect attempt. The source is
        /// cancelled and disposed but stays in the map, so a later Connect sees cancellation
        /// already requested and skips a second Cancel.
        /// </summary>
        public async Task Disconnect(byte centralUnitConnection)
        {
            var connection = _connectCancelationTokenSourceMap.Keys.FirstOrDefault(x => x.CentralUnit.Nr == centralUnitConnection);
            if (connection == null)
                return;

            _connectCancelationTokenSourceMap[connection].Cancel();
            _connectCancelationTokenSourceMap[connection].Dispose();

            // Stopping is awaited for any status other than NOT_CONNECTED.
            if (connection.ConnectionStatus != ConnectionStatus.NOT_CONNECTED)
            {
                await connection.StopAsync().ConfigureAwait(false);
            }
        }

        /// <summary>
        /// The stop list is taken before cancelling, and it skips NOT_CONNECTED and the two states
        /// that need other handling; every pending attempt is then cancelled and each listed proxy
        /// stopped one by one.
        /// </summary>
        public async Task Disconnect()
        {
            var connectionToStop = _centraleConnections
              .Where(x => x.ConnectionStatus != ConnectionStatus.NOT_CONNECTED &&
              x.ConnectionStatus != ConnectionStatus.RequiresForcantoThirdPartyCentralUnitState &&
              x.ConnectionStatus != ConnectionStatus.TransmitFailedRequiresReconnect).ToList();

          
            foreach(var x in _connectCancelationTokenSourceMap)
            {
                try
                {
                    // Cancel or Dispose may throw for a source already disposed by an earlier
                    // Disconnect; the exception is swallowed so the loop goes on.
                    x.Value.Cancel();
                    x.Value.Dispose();
                }
                catch(Exception)
                {

                }
            }

            foreach (var x in connectionToStop)
            {
                await x.StopAsync().ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Returns a flag telling whether a custom password is used, with the password bytes. ASCII
        /// encoding turns every non-ASCII character into a question mark.
        /// </summary>
        private Tuple<bool, byte[]> GetCustomPasswordSupplier()
        {
            if (string.IsNullOrEmpty(this.CustomPassword))
                return new Tuple<bool, byte[]>(false, Encoding.ASCII.GetBytes("<default-file-password>"));

            return new Tuple<bool, byte[]>(true, Encoding.ASCII.GetBytes(this.CustomPassword));
        }

        /// <summary>
        /// A second call throws before the lock. Inside the lock, connects are cancelled first,
        /// then streams, handlers, credentials, connections and the log writer are torn down.
        /// </summary>
        public void Dispose()
        {
            if (this.IsDisposed)
                throw new ObjectDisposedException(this.ToString());

            lock (this)
            {
                if (IsDisposed) return;
                // Cancelling the global source cancels every linked per-connection source before
                // the connections are cleared.
                _globalConnectCancelationTokenSource.Cancel();
                _globalConnectCancelationTokenSource.Dispose();
                _combinedUserInteractionStream.Dispose();
                _innerUserInteractionStream.Dispose();
                // Ends the published log merge, so no entry reaches the file log writer after this
                // point.
                _logSubscription.Dispose();

                _configurationChanges.Dispose();
                // Set before the rest of the teardown so StopRemoteConnectionsAfterLogout stops
                // after its awaited disconnect.
                IsDisposed = true;

                
                CloudAvailabilityService.Dispose();
                _centraleConnections.CollectionChanged -= CentraleConnections_CollectionChanged;
                DoipTableManager.PropertyChanged -= DoipTableManager_PropertyChanged;
  
                this.CredentialManager.PropertyChanged -= CredentialManager_PropertyChanged;

                CredentialManager.Dispose();
                // Proxies are stopped and disposed but not removed from the collection.
                ClearBufferedConnections();
                _broadCastLogStream.OnCompleted();
                _relayLogStream.OnCompleted();
                _prosoftFileLogWriter.Dispose();
                // OnCompleted is guarded so an exception from a status subscriber cannot abort
                // Dispose at its last step.
                try
                {
                    _centralUnitConnectionStatusUpdates.OnCompleted();
                }
                catch (Exception)
                {

                } 
            }
        }

        /// <summary>
        /// Returns a copy, so callers may enumerate it while the collection changes.
        /// </summary>
        public IList<ICentraleConnectionManager> GetCentralUnitConnectionServices()
        {
            return _centraleConnections.OfType<ICentraleConnectionManager>().ToList();
        }

        /// <summary>
        /// Returns the live collection; changes made through it raise the workspace's collection
        /// handlers.
        /// </summary>
        internal ObservableCollection<ProxyCentralUnitConnection> GetCentraleConnections()
        {
            return _centraleConnections;
        }

        public Version GetPackedApplicationVersion(int tdsNubmer)
        {
            // Forwards to the injected supplier for the given TDS number.
            return _applicationVersionSupplier.GetPackedApplicationVersion(tdsNubmer);
        }

        public Version GetPackedFirmwareVersion()
        {
            return _firmwareVersionSupplier.GetPackedFirmwareVersion();
        }

        public Version GetPackedTunnelVersion()
        {
            return _tunnelVersionSupplier.GetPackedTunnelVersion();
        }

        #region Central unit connection delegates

        /// <summary>
        /// Returns the first proxy whose unit has this serial number, or null.
        /// </summary>
        public ICentraleConnectionManager GetCentralConnectionService(string serialNumber)
        {
            return _centraleConnections.Where(x => x.CentralUnit.SerialNumber == serialNumber).FirstOrDefault();
        }

        /// <summary>
        /// Same copy as GetCentralUnitConnectionServices.
        /// </summary>
        public IList<ICentraleConnectionManager> GetCentralConnectionServices()
        {
            return _centraleConnections.OfType<ICentraleConnectionManager>().ToList();
        }

        
        #endregion



        /// <summary>
        /// Restores the device session from stored credentials. A null result means nothing is
        /// stored. On failure it logs, adding the HTTP error code for an HttpException, and clears
        /// the store so the next start does not retry.
        /// </summary>
        private async Task LoadStoredCredentials()
        {
            try
            {
                var credentialsWithId = this.CredentialStore.GetSavedDeviceCredentials();
                if (credentialsWithId == null)
                    return;

                await this.CredentialManager.RestoreDevice(credentialsWithId.Item1, credentialsWithId.Item2);
            }
            catch (Exception t)
            {
                var extra = t is HttpException httpException ? $" (HTTP {httpException.ErrorCode})" : "";
                this._relayLogStream.OnNext(new LogEntry(Origin.Prosoft, "Load credentials", GetType().Name, $"Failed to load presistent user credentials. {t.GetFullMessage()}{extra}", t.GetStackTraceIfUnexpected(), LogLevel.Error));
                this.CredentialStore.ClearPersistancyDeviceCredentials();
                this._relayLogStream.OnNext(new LogEntry(Origin.Prosoft, "Load credentials", GetType().Name, $"Cleared any stored credentials.", LogLevel.Information));
            }
        }

     

        /// <summary>
        /// Sets ReceiveFileName unless auto-saving, resets file version numbers from an empty list,
        /// removes orphaned moods, then writes with a new writer of version 1 whose log stream
        /// joins LogStream. A failure is logged and rethrown.
        /// </summary>
        public async Task<Tuple<SerializedResult, FileInfo>> SaveCurrentProjectToFile(string fileName, IProgress<ProgressInfo> progressInfo, CancellationToken cancelToken)
        {
            if(!isAutoSaving)
                DoipTableManager.DoipTable.NbtMetaData.ReceiveFileName = fileName;
            
            DoipTableManager.DoipTable.NbtMetaData.VersionInfo.UpdateFileVersionNumbers(new List<VersionInfo>());
            DoipTableManager.CleanupOrphanedStarLightMoods();

            // The password is supplied lazily, so CustomPassword is read when the writer asks for
            // it and not when it is built.
            var nbtWriter = NbtFileParserBuilder.CreateNbtWriter(
                1,
                fileName,
                _productVersion,
                () => GetCustomPasswordSupplier(),
                (resourceName, resourceString) =>
                    this.TranslationResourceService
                        .GetResourceManager(resourceName)
                        .GetString(resourceString),
                DoipTableManager.TdsInterfaceService,
                IconConfigurationRepository,
                this.TranslationResourceService,
                _versionNumber);

            this._broadCastLogStream.OnNext(nbtWriter.LogStream);

            try
            {
                return await nbtWriter.ApplyWrite(DoipTableManager.DoipTable, progressInfo, cancelToken).ConfigureAwait(false);
            }
            catch (Exception t)
            {
                this.WriteLog(new LogEntry(Origin.Prosoft, "save", "WorkspaceContext", $"Failed to save project to file. {t.Message}", t.StackTrace, LogLevel.Error));
                throw;
            }


        }

        /// <summary>
        /// Swaps the table while keeping live proxies. Each proxy is matched to a new unit by
        /// serial number, or else by IP, the new unit takes the old IP, port, user and password,
        /// and the proxy is swapped onto it. Unmatched proxies are disposed.
        /// </summary>
        public void SetNewDoipTable(DoipTable doiptable)
        {
            _reuseConnections = new List<ProxyCentralUnitConnection>();
            // Detached first so replacing the table does not trigger the Centrales handler; the
            // finally block attaches it again to the new table's collection.
            DoipTableManager.DoipTable.Centrales.CollectionChanged -= Centrals_CollectionChanged;
            var isFoundDifferentCentralUnit = false;
            try
            {
                // With _reuseConnections non-null, the manager's change handler skips its own
                // Reset rebuild during this assignment.
                DoipTableManager.DoipTable = doiptable;
                DoipTableManager.CleanupOrphanedStarLightMoods();
                foreach (var connection in _centraleConnections)
                {
                    // Serial matching is tried first. A proxy without a serial goes straight to IP
                    // matching, and one without a serial or IP is disposed below.
                    var sameCu = string.IsNullOrEmpty(connection.CentralUnit.SerialNumber) ?
                     null :
                     DoipTableManager.DoipTable.Centrales.Values.FirstOrDefault(x => x.SerialNumber == connection.CentralUnit.SerialNumber);
                    if (sameCu != null)
                    {
                        sameCu.IpAdres = connection.CentralUnit.IpAdres;
                        sameCu.PortNr = connection.CentralUnit.PortNr;
                        sameCu.User = connection.CentralUnit.User;
                        sameCu.Password = connection.CentralUnit.Password;
                        // Example: a proxy for unit 1 whose serial now sits at unit 2 sets the
                        // flag, so every proxy is re-added in unit number order further down.
                        if (connection.CentralUnit.Nr != sameCu.Nr)
                            isFoundDifferentCentralUnit = true;
                        connection.SwapCentralUnit(sameCu);
                        _reuseConnections.Add(connection);
                    }
                    else
                    {
                        var computerNetworkSettingsMatch = string.IsNullOrEmpty(connection.CentralUnit.IpAdres) ?
                              null :
                              DoipTableManager.DoipTable.Centrales.Values.FirstOrDefault(x => x.IpAdres == connection.CentralUnit.IpAdres);
                        if (computerNetworkSettingsMatch != null)
                        {
                            computerNetworkSettingsMatch.IpAdres = connection.CentralUnit.IpAdres;
                            computerNetworkSettingsMatch.PortNr = connection.CentralUnit.PortNr;
                            computerNetworkSettingsMatch.User = connection.CentralUnit.User;
                            computerNetworkSettingsMatch.Password = connection.CentralUnit.Password;
                            if (connection.CentralUnit.Nr != computerNetworkSettingsMatch.Nr)
                                isFoundDifferentCentralUnit = true;
                            connection.SwapCentralUnit(computerNetworkSettingsMatch);
                            _reuseConnections.Add(connection);
                        }
                    }
                }

                // Each removal raises Remove on the collection, which drops the proxy's
                // cancellation entry.
                foreach (var x in _centraleConnections.Where(x => !_reuseConnections.Any(y => y == x)).ToList())
                {
                    x.Dispose();
                    _centraleConnections.Remove(x);
                }

                // Units of the new table that no kept proxy points to, as index and unit pairs in
                // the shape Centrals_CollectionChanged reads.
                var found = DoipTableManager.DoipTable.Centrales.Where(x => !_centraleConnections.Any(y => y.CentralUnit == x.Value)).Select(x => new Tuple<int, CentralUnit>(x.Key, x.Value)).ToList();
                // With unchanged numbering, raising Add creates a proxy per missing unit and
                // connects those with an IP.
                if (!isFoundDifferentCentralUnit)
                    Centrals_CollectionChanged(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Add, found));
                else
                {
                    var alreadyMapped = _centraleConnections.ToList();
                    // Removing one by one raises Remove for each, so the kept proxies lose their
                    // cancellation entries and get new ones when they next connect.
                    foreach (var x in _centraleConnections.ToList())
                    {
                        _centraleConnections.Remove(x);
                    }
                    // Re-added from the highest unit number down. Units without a kept proxy get a
                    // new one and a connect that is not awaited.
                    foreach (var central in DoipTableManager.DoipTable.Centrales.Select(x => x.Value).OrderByDescending(x => x.Nr))
                    {
                        var resued = alreadyMapped.Where(x => x.CentralUnit == central).FirstOrDefault();
                        if (resued == null)
                        {
                            this.CreateCentralUnitConnection(central);
                            this.Connect(central.Nr, new Progress<CommunicationState>());
                        }
                        else
                        {
                            _centraleConnections.Add(resued);
                        }
                    }
                }

            }
            catch(Exception)
            {
                // On any failure the Reset path rebuilds proxies from whatever table is now set.
                Centrals_CollectionChanged(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
            }
            finally
            {
                // Cleared before re-attaching, so later table changes take the normal path.
                _reuseConnections = null;
                DoipTableManager.DoipTable.Centrales.CollectionChanged += Centrals_CollectionChanged;
            }



        }

        /// <summary>
        /// Trusts the host key only when a stored G3 fingerprint for this host and key type
        /// equals the presented one; with no match, CanTrust becomes false. Any exception leaves
        /// CanTrust as it was.
        /// </summary>
        private void SetValidDoipHost(object sender, HostKeyEventArgs hostkey)
        {
            try
            {
                var knownFinger = _fingerPrintProvider.GetSshFinger(((BaseClient)sender).ConnectionInfo.Host, hostkey.HostKeyName, Category.Doip)
                       .Where(x => x.Item1 == ServerType.G3)
                       .Select(x => x.Item2.ToFingerPrintBytes())
                      .Select(x => x.SequenceEqual(hostkey.FingerPrint))
                      .FirstOrDefault(x => x);


                hostkey.CanTrust = knownFinger;
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Builds a writer for this connection per call, joins its log stream, writes the table and
        /// disposes the writer. The unit environment is read through a lambda when the writer needs
        /// it.
        /// </summary>
        private async Task<SerializedResult> WriteDoipConfig(ICentraleConnectionManager connection, IProgress<ProgressInfo> progress, CancellationToken cancelToken)
        {
            var writePipeLine = NbtCentralUnitBuilder.CreateNbtWriter(
                connection,
                _productVersion,
                    (resourceName, resourceString) =>
                        TranslationResourceService
                          .GetResourceManager(resourceName)
                    .GetString(resourceString),
                () => connection.CentralUnitEnviroment,
                DoipTableManager.TdsInterfaceService,
                IconConfigurationRepository,this.TranslationResourceService, _versionNumber);

            this._broadCastLogStream.OnNext(writePipeLine.LogStream);

            var result = await writePipeLine.ApplyWrite(DoipTableManager.DoipTable, progress, cancelToken).ConfigureAwait(false);
            writePipeLine.Dispose();
            return result;
        }

        /// <summary>
        /// Reads the unit's table with a new reader pipeline whose interaction and log streams are
        /// joined to the workspace. Downloading and Deserializing progress map to the two receive
        /// steps, and other progress is dropped. The token comes from the cancellation map, so the
        /// connection needs an entry there.
        /// </summary>
        public async Task<DoipTable> RecieveFromCentralUnit(ICentraleConnectionManager connection, IProgress<ReceiveReport> progressInfo)
        {
            if (connection == null)
                throw new ArgumentNullException(nameof(connection));

            if (connection.ConnectionStatus < ConnectionStatus.CONNECTING && connection.ConnectionStatus > ConnectionStatus.CONNECTED)
                throw new InvalidDataException("Connection is in incorrect state");

            var readPipeLine = NbtCentralUnitBuilder.CreateNbtReader(connection.CentralUnitService, 
                DoipTableManager.TdsInterfaceService,
                DoipTableManager.CurveTypeService,
                DoipTableManager.HeatingSystemTypeService,
                DoipTableManager.CoolingSystemTypeService,
                DoipTableManager.VentingSystemTypeService,
                DoipTableManager.DryingSystemTypeService,
                () => connection.CentralUnitEnviroment);


            // Pushed before reading so questions the reader raises reach UserInteractionStream.
            _combinedUserInteractionStream.OnNext(readPipeLine.UserInteractionStream);

            var progress = new Progress<ProgressInfo>(x =>
            {
                if(x.Task == ProgressInfo.ExecutingTask.Downloading)
                {
                    progressInfo.Report(new ReceiveReport
                    {
                        ReceivePart = ReceivePart.ReceiveDoipTables
                    });
                }
                else if(x.Task == ProgressInfo.ExecutingTask.Deserializing)
                {
                    progressInfo.Report(new ReceiveReport
                    {
                        ReceivePart = ReceivePart.ParsingDoipTables
                    });
                }
            });

            _broadCastLogStream.OnNext(readPipeLine.LogStream);
            try
            {
                return await readPipeLine.ApplyRead(null, progress, _connectCancelationTokenSourceMap[connection].Token).ConfigureAwait(false);
            }
            finally
            {
                // The reader is disposed on success and on failure alike.
                readPipeLine.Dispose();
            }
        }

        /// <summary>
        /// Saves a backup into a folder named after the project. Every invalid file name character
        /// becomes an underscore, e.g. "A/B" gives "A_B". When 50 or more files exist, the oldest
        /// by creation time is deleted first, so with 50 files the folder holds 50 again after the
        /// write.
        /// </summary>
        public async Task WriteBackupAsync(string serialNumber)
        {
            var invalid = System.IO.Path.GetInvalidFileNameChars();
            var invalidRegStr = string.Format(@"[{0}]", Regex.Escape(new string(invalid)));
            var baseName = Regex.Replace(DoipTableManager.DoipTable.GlbVar.nameKl, invalidRegStr, "_");
            var directory = _autoSaveDirectory.GetDirectories().FirstOrDefault(x => x.Name.Equals(baseName));
            if (directory == null)
                directory = Directory.CreateDirectory(Path.Combine(_autoSaveDirectory.FullName, baseName));
            if (directory.GetFiles().Count() >= 50)
                directory.GetFiles().OrderBy(x => x.CreationTime).First().Delete();

            // Example: serial 123 and folder name Home give 123_Home_ followed by the timestamp
            // digits and the .nbt5 extension.
            var saveFileName = serialNumber + "_" + baseName + "_" + DateTime.Now.ToString("yyyyMMddhhmm") + ".nbt5";
            // Reset in finally so a failed save cannot leave auto-save mode on.
            isAutoSaving = true;
            try
            {
                await SaveCurrentProjectToFile(Path.Combine(directory.FullName, saveFileName), new Progress<ProgressInfo>(), CancellationToken.None).ConfigureAwait(false);
            }
            finally
            {
                isAutoSaving = false;
            }

        }

        /// <summary>
        /// Steps: start reading the unit's current configuration, await the caller's backup, update
        /// the SSDP name, time zone and M4, upgrade application, tunnel and firmware, write the
        /// table, then reboot, restart or reload. Errors are wrapped in TransmitException together
        /// with the report.
        /// </summary>
        public async Task<ComErrorReport> TransmitToCentralUnit(ICentraleConnectionManager connection, TransmitArtifacts transmitArtifacts, IProgress<TransmitReport> progress, string projectName, Task writingToBackup)
        {
            if (connection == null)
                throw new ArgumentNullException(nameof(connection));

            if (connection.ConnectionStatus < ConnectionStatus.CONNECTING && connection.ConnectionStatus > ConnectionStatus.CONNECTED)
                throw new InvalidDataException("Connection is in incorrect state");

            // True when the table has more than one unit and any unit lacks a public key; it marks
            // a later "Buffer cannot be null" failure as expected.
            var expectError = DoipTableManager.DoipTable.Centrales.Count > 1 && DoipTableManager.DoipTable.Centrales.Values.Any(x => x.PublicKey == null);

            // A unit not CONNECTED at the start is rebooted at the end; a successful M4 update
            // also forces this.
            var requireForceReboot = connection.ConnectionStatus != ConnectionStatus.CONNECTED;
            var watchdog = Disposable.Empty;

            WriteLog(new LogEntry(Origin.Prosoft, "transmit", "WorkspaceContext", "Start transmitting to cu " + connection.CentralUnit.Nr + " required reboot = " + requireForceReboot, LogLevel.Information));

            WriteLog(new LogEntry(Origin.Prosoft, "transmit", "WorkspaceContext", "Retrieving  previous nbt from cu " + connection.CentralUnit.Nr, LogLevel.Information));

            // Fields for selected steps start as IGNORED and turn SUCCES when done, so a report
            // carried by a TransmitException shows which steps never finished.
            var report = new ComErrorReport
            {
                StartUpError = Constants.IGNORED
            };

            if ((transmitArtifacts & TransmitArtifacts.Application) != 0)
            {
                report.TransmitApplicationUpgradeError = Constants.IGNORED;
                report.InstallApplicationUpgradeError= Constants.IGNORED;
            }

            if ((transmitArtifacts & TransmitArtifacts.Firmware) != 0)
            {
                report.TransmitFirmwareUpgradeError = Constants.IGNORED;
                report.InstallFirmwareUpgradeError = Constants.IGNORED;
            }

            if ((transmitArtifacts & TransmitArtifacts.Tunnel) != 0)
            {
                report.TransmitTunnelUpgradeError = Constants.IGNORED;
                report.InstallTunnelUpgradeError = Constants.IGNORED;
            }

            if ((transmitArtifacts & TransmitArtifacts.M4) != 0)
                report.UpdateM4UpgradeError = Constants.IGNORED;


            if ((transmitArtifacts & TransmitArtifacts.DoipConfig) != 0)
            {
                report.WriteFileError = Constants.IGNORED;
                report.DownloadError = Constants.IGNORED;
            }


            // A differing time zone is marked IGNORED as pending and set below; a matching one is
            // marked 0 and skipped.
            if (connection.TimeZone != DoipTableManager.DoipTable.GlbVar.getTimeZone())
                report.UpdateTimeZone = Constants.IGNORED;
            else
                report.UpdateTimeZone = 0;

            report.UpdateSsdpDefinitions = Constants.IGNORED;
            try
            {
                //Retrieve the current configs from the central unit
                //This will be used to compare to the new file to find out what is changed;
                var oldPartsTemp = GetOldConfigs(connection, CancellationToken.None).ConfigureAwait(false);


                DoipTableManager.DoipTable.NbtMetaData.VersionInfo.UpdateFileVersionNumbers(new List<VersionInfo>());
                report.BackupNbtFile = Constants.IGNORED;

                WriteLog(new LogEntry(Origin.Prosoft, "transmit", "WorkspaceContext", "Start writing backup nbt", LogLevel.Information));
                progress.Report(new TransmitReport
                {
                    TransmitPart = TransmitPart.WrittingBackup
                });
            

                // The caller's backup task is awaited here, and its failure aborts the transmit
                // through the catch below.
                await writingToBackup.ConfigureAwait(false);
                report.BackupNbtFile = Constants.SUCCES;
                progress.Report(new TransmitReport
                {
                    TransmitPart = TransmitPart.DoneReading
                });

                WriteLog(new LogEntry(Origin.Prosoft, "transmit", "WorkspaceContext", "Start updating SSDP config for cu " + connection.CentralUnit.Nr, LogLevel.Information));
                // An SSDP update failure is only logged and leaves the field IGNORED.
                try
                {
                    await connection.CentralUnitService.UpdateCUNameAsync(connection.CentralUnit.Name).ConfigureAwait(false);
                    WriteLog(new LogEntry(Origin.Prosoft, "transmit", "WorkspaceContext", $"Finished updating SSDP config for cu {connection.CentralUnit.Nr}", LogLevel.Information));
                    report.UpdateSsdpDefinitions = Constants.SUCCES;
                }
                catch
                {
                    WriteLog(new LogEntry(Origin.Prosoft, "transmit", "WorkspaceContext", $"Unable updating SSDP config for cu {connection.CentralUnit.Nr}", LogLevel.Information));
                }

                if (report.UpdateTimeZone == Constants.IGNORED)
                {
                    progress.Report(new TransmitReport
                    {
                        TransmitPart = TransmitPart.UpdatingTimeZone
                    });
                    WriteLog(new LogEntry(Origin.Prosoft, "transmit", "WorkspaceContext", $"Start updating Time zone config for cu {connection.CentralUnit.Nr}", LogLevel.Information));
                    await connection.CentralUnitService.SetTimeZoneAsync(DoipTableManager.DoipTable.GlbVar.getTimeZone()).ConfigureAwait(false);
                    report.UpdateTimeZone = Constants.SUCCES;
                    WriteLog(new LogEntry(Origin.Prosoft, "transmit", "WorkspaceContext", $"Finished updating timezone config for cu {connection.CentralUnit.Nr}", LogLevel.Information));

                }


                // The field is set to IGNORED above only when the M4 artifact is selected, so this
                // step runs only then; a failure is logged and the field stays IGNORED.
                if(report.UpdateM4UpgradeError == Constants.IGNORED)
                {
                    progress.Report(new TransmitReport
                    {
                        TransmitPart = TransmitPart.UpgradeM4
                    });
                    WriteLog(new LogEntry(Origin.Prosoft, "transmit", "WorkspaceContext", $"Start updating M4 for cu {connection.CentralUnit.Nr}", LogLevel.Information));
                    try
                    {
                        await connection.CentralUnitService.UpgradeM4Async(new Progress<TransmitReport>()).ConfigureAwait(false);
                        report.UpdateM4UpgradeError = Constants.SUCCES;
                        requireForceReboot = true;
                        WriteLog(new LogEntry(Origin.Prosoft, "transmit", "WorkspaceContext", $"Finished updating M4 for cu {connection.CentralUnit.Nr}", LogLevel.Information));
                    }
                    catch (Exception)
                    {
                        WriteLog(new LogEntry(Origin.Prosoft, "transmit", "WorkspaceContext", $"Failed updating M4 for cu {connection.CentralUnit.Nr}", LogLevel.Information));
                    }

                }


                if ((transmitArtifacts & TransmitArtifacts.Application) != 0)
                {
                    // Marks the application transfer done when the install phase is reported, then
                    // forwards every report.
                    var progressReport = new Progress<TransmitReport>(x =>
                    {
                        if (x.TransmitPart == TransmitPart.InstallingApplicationFile)
                        {
                            report.TransmitApplicationUpgradeError = Constants.SUCCES;
                        }
                        progress.Report(x);
                    });

                    WriteLog(new LogEntry(Origin.Prosoft, "transmit", "WorkspaceContext", $"Take over watchdog for cu {connection.CentralUnit.Nr}", LogLevel.Information));

                    // Started before the application upgrade and disposed at the reboot step or in
                    // finally.
                    watchdog = await connection.CentralUnitService.StartWatchDogAsync(300, default(CancellationToken)).ConfigureAwait(false);

                    WriteLog(new LogEntry(Origin.Prosoft, "transmit", "WorkspaceContext", $"Upgrading doip applicaton for cu {connection.CentralUnit.Nr}", LogLevel.Information));

                    await this.UpgradeApplication(connection, progressReport).ConfigureAwait(false);

                    WriteLog(new LogEntry(Origin.Prosoft, "transmit", "WorkspaceContext", $"Finished Upgrading doip applicaton for cu {connection.CentralUnit.Nr}", LogLevel.Information));

                    report.InstallApplicationUpgradeError = Constants.SUCCES;
                }

                if ((transmitArtifacts & TransmitArtifacts.Tunnel) != 0)
                {
                    // Marks the tunnel transfer done when its install phase is reported.
                    var progressReport = new Progress<TransmitReport>(x =>
                    {
                        if (x.TransmitPart == TransmitPart.InstallingTunnelFile)
                        {
                            report.TransmitTunnelUpgradeError = Constants.SUCCES;
                        }
                        progress.Report(x);
                    });
                    WriteLog(new LogEntry(Origin.Prosoft, "transmit", "WorkspaceContext", $"Start updating tunnel for cu {connection.CentralUnit.Nr}", LogLevel.Information));
                    await this.UpgradeTunnel(connection, progressReport).ConfigureAwait(false);
                    report.InstallTunnelUpgradeError = Constants.SUCCES;
                    WriteLog(new LogEntry(Origin.Prosoft, "transmit", "WorkspaceContext", $"Finished updating tunnel for cu {connection.CentralUnit.Nr}", LogLevel.Information));
                }

                if ((transmitArtifacts & TransmitArtifacts.Firmware) != 0)
                {
                    // Marks the firmware transfer done when its install phase is reported.
                    var progressReport = new Progress<TransmitReport>(x =>
                    {
                        if (x.TransmitPart == TransmitPart.InstallingFirmwareFile)
                        {
                            report.TransmitFirmwareUpgradeError = Constants.SUCCES;
                        }
                        progress.Report(x);
                    });

                    WriteLog(new LogEntry(Origin.Prosoft, "transmit", "WorkspaceContext", $"Start updating firmware for cu {connection.CentralUnit.Nr}", LogLevel.Information));
                    await this.UpgradeFirmware(connection, progressReport).ConfigureAwait(false);
                    report.InstallFirmwareUpgradeError = Constants.SUCCES;
                    WriteLog(new LogEntry(Origin.Prosoft, "transmit", "WorkspaceContext", $"Finished updating firmware for cu {connection.CentralUnit.Nr}", LogLevel.Information));
                }



                IDictionary<DoipProjectPartType, string> oldParts;
                try
                {
                    // A failed read yields an empty map; IsDifferentProject then returns true and
                    // the unit reboots.
                    oldParts = await oldPartsTemp;
                    WriteLog(new LogEntry(Origin.Prosoft, "transmit", "WorkspaceContext", $"Finished retrieving old nbt file for cu {connection.CentralUnit.Nr}", LogLevel.Information));
                }
                catch (Exception)
                {
                    oldParts = new Dictionary<DoipProjectPartType, string>();            
                }


                // Stays null unless DoipConfig is selected, and the comparison helpers below read
                // its properties.
                var serializedResult = default(SerializedResult);
                if((transmitArtifacts & TransmitArtifacts.DoipConfig) != 0)
                {
                    // Reading marks the file as written and reports table reading, Uploading
                    // reports the table upload, and Writing reports the file name from Info.
                    var progressReport = new Progress<ProgressInfo>(x =>
                    {
                        if (x.Task == ProgressInfo.ExecutingTask.Reading)
                        {
                            report.WriteFileError = Constants.SUCCES;
                        }
                        if(x.Task == ProgressInfo.ExecutingTask.Uploading)
                        {
                            progress.Report(new TransmitReport
                            {
                                TransmitPart = TransmitPart.UploadingDoipTables
                            });
                            return;
                        }
                        else if(x.Task == ProgressInfo.ExecutingTask.Reading)
                        {
                            progress.Report(new TransmitReport
                            {
                                TransmitPart = TransmitPart.StartReadingTabels
                            });
                            return;
                        }
                        else if(x.Task == ProgressInfo.ExecutingTask.Writing)
                        {
                            progress.Report(new TransmitReport
                            {
                                TransmitPart = TransmitPart.UploadingDoipFile,
                                Args = new [] {x.Info}
                            });
                        }
                    });

                    WriteLog(new LogEntry(Origin.Prosoft, "transmit", "WorkspaceContext", $"Updating doip table for cu {connection.CentralUnit.Nr}", LogLevel.Information));
                    // Uses the connection's connect token when one exists, so a Disconnect also
                    // cancels the write.
                    if (_connectCancelationTokenSourceMap.ContainsKey(connection))
                        serializedResult = await WriteDoipConfig(connection, progressReport, _connectCancelationTokenSourceMap[connection].Token).ConfigureAwait(false);
                    else
                        serializedResult = await WriteDoipConfig(connection, progressReport, CancellationToken.None).ConfigureAwait(false);
                    WriteLog(new LogEntry(Origin.Prosoft, "transmit", "WorkspaceContext", $"Finished updating doip table for cu {connection.CentralUnit.Nr}", LogLevel.Information));
                    
                    report.WriteFileError = Constants.SUCCES;
                    report.DownloadError = Constants.SUCCES;
                }


                // Optional services are refreshed when the project identifier differs or any
                // optional part was added or removed.
                var isDifferentProject = IsDifferentProject(oldParts, serializedResult);
                var hasRemovedOptionals = HasOptionalsRemoved(oldParts, serializedResult);
                var hasAddedOptionals = HasOptionalsAdded(oldParts, serializedResult);
                if (isDifferentProject || hasRemovedOptionals || hasAddedOptionals)
                {
                    progress.Report(new TransmitReport
                    {
                        TransmitPart = TransmitPart.RefreshingOptionals
                    });

                    WriteLog(new LogEntry(Origin.Prosoft, "transmit", "WorkspaceContext", $"Refreshing optional services on cu {connection.CentralUnit.Nr}", LogLevel.Information));
                    await connection.CentralUnitService.RefreshOptionalServicesAsync().ConfigureAwait(false);
                }


                progress.Report(new TransmitReport
                {
                    TransmitPart = TransmitPart.RefreshingLicenseExpiryTimer,
                });

                WriteLog(new LogEntry(Origin.Prosoft, "transmit", "WorkspaceContext", $"Refreshing license expiry timer on cu {connection.CentralUnit.Nr}", LogLevel.Information));
                await connection.CentralUnitService.RefreshLicenseExpiryTimerAsync().ConfigureAwait(false);

                // Three outcomes: reboot when forced or the project differs; a full restart after
                // an application install or time zone change; otherwise a restart or reload chosen
                // from what changed.
                if (requireForceReboot || isDifferentProject)
                {
                    progress.Report(new TransmitReport
                    {
                        TransmitPart = TransmitPart.Reboot,
                    });
                    // Released before rebooting, ahead of the final dispose in finally.
                    watchdog.Dispose();

                    WriteLog(new LogEntry(Origin.Prosoft, "transmit", "WorkspaceContext", $"Rebooting cu {connection.CentralUnit.Nr} . Because force reboot is true", LogLevel.Information));
                    await connection.CentralUnitService.RebootAsync().ConfigureAwait(false);
                  
                    WriteLog(new LogEntry(Origin.Prosoft, "transmit", "WorkspaceContext", $"Finished rebooting cu {connection.CentralUnit.Nr} . Because force reboot is true", LogLevel.Information));

                    report.StartUpError = Constants.SUCCES;
                   

               }
                else if (report.InstallApplicationUpgradeError == Constants.SUCCES || report.UpdateTimeZone == Constants.SUCCES)
                {
                    WriteLog(new LogEntry(Origin.Prosoft, "transmit", "WorkspaceContext", $"Restarting cu {connection.CentralUnit.Nr} . Because installation application", LogLevel.Information));
                    progress.Report(new TransmitReport
                    {
                        TransmitPart = TransmitPart.RestartDoip,
                    });
                    watchdog = await connection.CentralUnitService.StartWatchDogAsync(120, default(CancellationToken)).ConfigureAwait(false);
                    // Remote restarts name every domain application; local passes null.
                    if(ConnectionMode == ConnectionMode.Remote)
                        await connection.CentralUnitService.RestartDoipAsync(_allDomainApplications).ConfigureAwait(false);
                    else
                        await connection.CentralUnitService.RestartDoipAsync(null).ConfigureAwait(false);
                    report.StartUpError = Constants.SUCCES;
                }
                else
                {

                    // Example: only the doip text changed gives ["main-doip"] and a reload; an
                    // unchanged set also reloads. Adding a changed Sonos part gives
                    // ["main-doip","sonos"], restarted selectively unless an optional was removed
                    // or the installation id went to zero, which reboots.
                    var applicationsToUpgrade = GetApplicationsToRestart(oldParts, serializedResult);
                    if (applicationsToUpgrade.Length == 1 && applicationsToUpgrade[0] == MainDoipApplication || applicationsToUpgrade.Count() == 0)
                    {
                        progress.Report(new TransmitReport
                        {
                            TransmitPart = TransmitPart.ReloadDoip
                        });

                        WriteLog(new LogEntry(Origin.Prosoft, "transmit", "WorkspaceContext", $"Start reloading doip table for cu {connection.CentralUnit.Nr}", LogLevel.Information));
                        await connection.CentralUnitService.ReloadAsync(connection.CentralUnitEnviroment).ConfigureAwait(false);
                        report.StartUpError = Constants.SUCCES;
                        WriteLog(new LogEntry(Origin.Prosoft, "transmit", "WorkspaceContext", $"Finished reloading doip table for cu {connection.CentralUnit.Nr}", LogLevel.Information));
                    }
                    else if (HasOptionalsRemoved(oldParts, serializedResult) || HasProjectIdChanged(oldParts, serializedResult))
                    {
                        progress.Report(new TransmitReport
                        {
                            TransmitPart = TransmitPart.Reboot,
                        });

                        await connection.CentralUnitService.RebootAsync().ConfigureAwait(false);
                        report.StartUpError = Constants.SUCCES;
                    }
                    else
                    {
                        progress.Report(new TransmitReport
                        {
                            TransmitPart = TransmitPart.RestartDoip,
                        });
                        // Each restart takes the watchdog again with 120 before RestartDoipAsync.
                        watchdog = await connection.CentralUnitService.StartWatchDogAsync(120, default(CancellationToken)).ConfigureAwait(false);
                        await connection.CentralUnitService.RestartDoipAsync(applicationsToUpgrade).ConfigureAwait(false);
                        report.StartUpError = Constants.SUCCES;
                    }

                }
                return report;
            }
            catch (Exception t)
            {
                // A message containing "error: rpmdb" triggers a recovery call on the unit before
                // the failure is logged and wrapped.
                if (t.Message.Contains("error: rpmdb"))
                
                    await connection.CentralUnitService.RecoverRpmDbAsync();
                

                WriteLog(new LogEntry(Origin.Prosoft, "transmit", "WorkspaceContext", "Failed to transmit to central unit. " + t.Message, t.StackTrace, LogLevel.Error));
                // The last argument marks the failure as expected for multi-unit tables missing a
                // public key.
                if(expectError && t.Message.Contains("Buffer cannot be null"))
                {
                    throw new TransmitException("Failed to complete transmitting to central unit " + connection.CentralUnit.IpAdres, report, t, true);
                }
                throw new TransmitException("Failed to complete transmitting to central unit " + connection.CentralUnit.IpAdres, report, t, false);
            }
            finally
            {
                // Also covers the Disposable.Empty case when no watchdog was started.
                watchdog?.Dispose();
            }
        }

        /// <summary>
        /// Entries go through the relay subject into LogStream and so into the log file.
        /// </summary>
        public void WriteLog(LogEntry logEntry)
        {
            _relayLogStream.OnNext(logEntry);
        }

        /// <summary>
        /// The version and package are fetched when the service calls the supplier, keyed by the
        /// unit's TDS type.
        /// </summary>
        private async Task UpgradeApplication(ICentraleConnectionManager connection, IProgress<TransmitReport> progress)
        {
            await connection.CentralUnitService.InstallDoipApplicationAsync(new Func<Tuple<Version, FileInfo>>(() =>
                 new Tuple<Version, FileInfo>(
                     _applicationVersionSupplier.GetPackedApplicationVersion(connection.CentralUnit.TdsType),
                     _applicationVersionSupplier.GetPackedApplication(connection.CentralUnit.TdsType))), progress).ConfigureAwait(false);
        }

        private async Task UpgradeFirmware(ICentraleConnectionManager connection, IProgress<TransmitReport> progress)
        {
            // Version and firmware package are supplied lazily from the firmware supplier.
            await connection.CentralUnitService.InstallInterfaceFirmwareAsync(() =>
            new Tuple<Version, FileInfo>(
                _firmwareVersionSupplier.GetPackedFirmwareVersion(),
                _firmwareVersionSupplier.GetPackedFirmware()), progress).ConfigureAwait(false);
        }

        private async Task UpgradeTunnel(ICentraleConnectionManager connection, IProgress<TransmitReport> progress)
        {
            // Version and tunnel package are supplied lazily from the tunnel supplier.
            await connection.CentralUnitService.InstallTunnelAsync(() =>
            new Tuple<Version, FileInfo>(
                _tunnelVersionSupplier.GetPackedTunnelVersion(),
                _tunnelVersionSupplier.GetPackedTunnel()), progress).ConfigureAwait(false);
        }


        /// <summary>
        /// Example: LogHistoryInDays 6 requests now and now minus 1 to 5 days. The unit's project
        /// is then read unchanged, and both are zipped under the given name.
        /// </summary>
        public async Task<Tuple<string, byte[]>> GetLogs(ICentraleConnectionManager connection, string logfileName)
        {

            var logInfo = await connection.CentralUnitService.GetLogs(logfileName, connection.CentralUnitEnviroment, null,Enumerable.Range(0, LogHistoryInDays).Select(x => DateTime.Now.Subtract(new TimeSpan(x, 0, 0, 0))).ToArray());

            var receive = await new NbtReceiver<SerializedResult>(
                connection.CentralUnitService,
                new NbtDelegateReceive<SerializedResult, SerializedResult>(y => y),
                () => connection.CentralUnitEnviroment).ApplyRead(null, new Progress<ProgressInfo>(), CancellationToken.None).ConfigureAwait(false);

            var logContainer = new LogContainer
            {
                LogFileParts = logInfo,
                Project = receive
            };

            
            return new Tuple<string, byte[]>(logfileName, logContainer.ToZip());
        }


        /// <summary>
        /// Reads the logs for the given days, then the project with a two-minute limit. A failed or
        /// timed-out read is added to the returned errors and the zip holds no project.
        /// </summary>
        public async Task<Tuple<string, byte[], IList<string>>> GetLogsForDaysAndDump(ICentraleConnectionManager connection, string logfileName,
            DateTime[] days, IProgress<string> progressReporter)
        {
            var logInfo = await connection.CentralUnitService.GetLogs(logfileName, connection.CentralUnitEnviroment, progressReporter, days);

            progressReporter?.Report("Getting additional files");

            SerializedResult receive = null;
            try
            {

                // The source also cancels the read after two minutes, as a second guard beside the
                // race below.
                using (var cancel = new CancellationTokenSource(TimeSpan.FromMinutes(2.0)))
                {


                    // ReSharper disable once AccessToDisposedClosure
                    var nbtReader = new NbtReceiver<SerializedResult>(
                        connection.CentralUnitService,
                        new NbtDelegateReceive<SerializedResult, SerializedResult>(y => y),
                        () => connection.CentralUnitEnviroment);

                    var receiveTask = nbtReader.ApplyRead(null, new Progress<ProgressInfo>(), cancel.Token);


                    // Task.WhenAny against a two-minute delay detects the timeout even when the
                    // read ignores the token.
                    if (await Task.WhenAny(receiveTask, Task.Delay(TimeSpan.FromMinutes(2.0))).ConfigureAwait(false) != receiveTask)
                    {
                        // The continuation reads the exception of a read that fails later, so its
                        // fault is observed.
                        receiveTask.ContinueWith(x =>
                        {
                            var ex = x.Exception;
                        }, TaskContinuationOptions.OnlyOnFaulted);

                        throw new TimeoutException("Reading the configuration of the central unit timed out");
                    }

                    receive = await receiveTask.ConfigureAwait(false);
                }
            }
            catch (Exception t)
            {
                logInfo.Errors.Add("Failed to read the configuration of the central unit: " + t.Message);
            }


            var logContainer = new LogContainer
            {
                LogFileParts = logInfo,
                Project = receive
            };

            progressReporter?.Report("Zipping logs");

            return new Tuple<string, byte[], IList<string>>(logfileName, logContainer.ToZip(), logInfo.Errors);
        }



        /// <summary>
        /// Reads through the shared file reader, reporting progress nowhere.
        /// </summary>
        public async Task<DoipTable> TableFromFile(string filename, CancellationToken cancellationToken)
        {
            var progress = new Progress<ProgressInfo>();
            return await _fileReader.ApplyRead(new FileInfo(filename),progress, cancellationToken).ConfigureAwait(false);

        }

        /// <summary>
        /// Pushes an approval onto the workspace stream and returns the answer paired with the
        /// data, so the caller can apply the data when approved.
        /// </summary>
        private Task<Tuple<bool, T>> GetAskForPermissionToLoadData<T>(RequestApprovalForLoadingLatestData.DataType dataType, T data)
        {
            
            var approval = new RequestApprovalForLoadingLatestDataT<T>(dataType, data,CancellationToken.None);
            _innerRequestApproval.OnNext(approval);

            return approval.GetApprovalResult()
                .ContinueWith(x => new Tuple<bool, T>(x.Result,data));
        }

        /// <summary>
        /// Reads the unit's stored configuration and maps it with ToOldConfigurationsMap; a new
        /// object stands in as the reader input.
        /// </summary>
        private async Task<IDictionary<DoipProjectPartType, string>> GetOldConfigs(ICentraleConnectionManager connection, CancellationToken cancellationToken)
        {
            var progress = new Progress<ProgressInfo>();

            var receiver = new NbtReceiver<IDictionary<DoipProjectPartType, string>>(
                connection.CentralUnitService,
                new NbtDelegateReceive<SerializedResult, IDictionary<DoipProjectPartType, string>>(x => this.ToOldConfigurationsMap(x)),
                () => connection.CentralUnitEnviroment);

            return await receiver.ApplyRead(new object(), progress, cancellationToken);
        }

        /// <summary>
        /// Always yields all 16 keys, so ContainsKey checks elsewhere are false only for the empty
        /// map used when reading fails. Values may be null.
        /// </summary>
        private IDictionary<DoipProjectPartType, string> ToOldConfigurationsMap(
            SerializedResult result)
        {
            return new Dictionary<DoipProjectPartType, string>()
            {
                [DoipProjectPartType.Doip] = result.DoipConfigurationAsString,
                [DoipProjectPartType.CentralUnit] = result.CentralUnitConfigurationAsString,
                [DoipProjectPartType.Gateway] = result.GatewayConfigurationAsString,
                [DoipProjectPartType.License] = result.LicenseConfigurationAsString,
                [DoipProjectPartType.GatewaySettings] = result.GateWaySettingsAsString,
                [DoipProjectPartType.UserTable] = result.UserTableConfiguration.ConfigAsString,
                [DoipProjectPartType.UserTableSettings] = result.UserTableSettingsAsString,
                [DoipProjectPartType.PermissionTable] = result.PermissionsTableConfiguration.ConfigAsString,
                [DoipProjectPartType.Heos] = result.HeosConfigurationAsString,
                [DoipProjectPartType.Sonos] = result.SonosConfigurationAsString,
                [DoipProjectPartType.Linkplay] = result.LinkplayConfigurationAsString,
                [DoipProjectPartType.Bose] = result.BoseConfigurationAsString,
                [DoipProjectPartType.Nuvo] = result.NuvoConfigurationAsString,
                [DoipProjectPartType.Coolmaster] = result.CoolmasterConfigurationsAsString,
                [DoipProjectPartType.CP8] = result.CPConfigurationAsString,
                [DoipProjectPartType.Project] = result.ProjectInoAsString
            };
        }




        /// <summary>
        /// A part counts as removed when it was present on the unit and is absent now. Absent means
        /// null, except Coolmaster which uses the empty string, and the tunnel by the word "tunnel"
        /// in the project text.
        /// </summary>
        private bool HasOptionalsRemoved(IDictionary<DoipProjectPartType, string> oldConfigs, SerializedResult result)
        {
            if(oldConfigs.ContainsKey(DoipProjectPartType.Heos) && oldConfigs[DoipProjectPartType.Heos] != null && result.HeosConfigurationAsString == null)
                return true;

            if (oldConfigs.ContainsKey(DoipProjectPartType.Sonos) && oldConfigs[DoipProjectPartType.Sonos] != null && result.SonosConfigurationAsString == null)
                return true;

            if (oldConfigs.ContainsKey(DoipProjectPartType.Linkplay) && oldConfigs[DoipProjectPartType.Linkplay] != null && result.LinkplayConfigurationAsString == null)
                return true;

            if (oldConfigs.ContainsKey(DoipProjectPartType.Nuvo) && oldConfigs[DoipProjectPartType.Nuvo] != null && result.NuvoConfigurationAsString == null)
                return true;

            if (oldConfigs.ContainsKey(DoipProjectPartType.Bose) && oldConfigs[DoipProjectPartType.Bose] != null && result.BoseConfigurationAsString == null)
                return true;

            if (oldConfigs.ContainsKey(DoipProjectPartType.Coolmaster) && oldConfigs[DoipProjectPartType.Coolmaster] != "" && result.CoolmasterConfigurationsAsString == "")
                return true;

            if (oldConfigs.ContainsKey(DoipProjectPartType.CP8) && oldConfigs[DoipProjectPartType.CP8] != null && result.CPConfigurationAsString == null)
                return true;

            if (oldConfigs.ContainsKey(DoipProjectPartType.Project) && oldConfigs[DoipProjectPartType.Project].Contains("tunnel") && !result.ProjectInoAsString.Contains("tunnel"))
                return true;

            return false;
        }

        /// <summary>
        /// A missing project entry counts as different. Both project texts need a line starting
        /// with project_identifier, since First throws otherwise. The 19 skipped characters are
        /// that key plus one separator, e.g. "project_identifier=abc" gives "abc".
        /// </summary>
        private bool IsDifferentProject(IDictionary<DoipProjectPartType, string> oldConfigs, SerializedResult result)
        {
            if (!oldConfigs.ContainsKey(DoipProjectPartType.Project))
                return true;

            var oldProjectIdentifierLine = oldConfigs[DoipProjectPartType.Project].Split(new[] { "\r\n", "\n" }, StringSplitOptions.None).First(x => x.StartsWith("project_identifier"));

            var oldProjectId = string.Empty;
            if (oldProjectIdentifierLine != null && oldProjectIdentifierLine.Contains("project_identifier"))
                oldProjectId = oldProjectIdentifierLine.Substring(19).Trim();

            var newProjectIdentifierLine = result.ProjectInoAsString.Split(new[] { "\r\n", "\n" }, StringSplitOptions.None).First(x => x.StartsWith("project_identifier"));

            var newProjectId = string.Empty;
            if (newProjectIdentifierLine != null && newProjectIdentifierLine.Contains("project_identifier"))
                newProjectId = newProjectIdentifierLine.Substring(19).Trim();

            return oldProjectId != newProjectId;
        }

        /// <summary>
        /// Mirror of HasOptionalsRemoved: a part absent on the unit and present in the new result.
        /// </summary>
        private bool HasOptionalsAdded(IDictionary<DoipProjectPartType, string> oldConfigs, SerializedResult result)
        {
            if (oldConfigs.ContainsKey(DoipProjectPartType.Heos) && oldConfigs[DoipProjectPartType.Heos] == null && result.HeosConfigurationAsString != null)
                return true;

            if (oldConfigs.ContainsKey(DoipProjectPartType.Sonos) && oldConfigs[DoipProjectPartType.Sonos] == null && result.SonosConfigurationAsString != null)
                return true;

            if (oldConfigs.ContainsKey(DoipProjectPartType.Linkplay) && oldConfigs[DoipProjectPartType.Linkplay] == null && result.LinkplayConfigurationAsString != null)
                return true;

            if (oldConfigs.ContainsKey(DoipProjectPartType.Nuvo) && oldConfigs[DoipProjectPartType.Nuvo] == null && result.NuvoConfigurationAsString != null)
                return true;

            if (oldConfigs.ContainsKey(DoipProjectPartType.Bose) && oldConfigs[DoipProjectPartType.Bose] == null && result.BoseConfigurationAsString != null)
                return true;

            if (oldConfigs.ContainsKey(DoipProjectPartType.Coolmaster) && oldConfigs[DoipProjectPartType.Coolmaster] == "" && result.CoolmasterConfigurationsAsString != "")
                return true;

            if (oldConfigs.ContainsKey(DoipProjectPartType.CP8) && oldConfigs[DoipProjectPartType.CP8] == null && result.CPConfigurationAsString != null)
                return true;

            if (oldConfigs.ContainsKey(DoipProjectPartType.Project) && !oldConfigs[DoipProjectPartType.Project].Contains("tunnel") && result.ProjectInoAsString.Contains("tunnel"))
                return true;

            return false;
        }

        /// <summary>
        /// True only when the unit had a non-zero installation id and the new one is zero. The id
        /// sits between "project_installation_id=" (24 characters, skipped) and
        /// "project_applications=". Example: "project_installation_id=42\r\nproject_applications="
        /// gives 42.
        /// </summary>
        private bool HasProjectIdChanged(IDictionary<DoipProjectPartType, string> oldConfigs, SerializedResult result)
        {
            long oldProjectId = 0;

            var configsAsString = oldConfigs[DoipProjectPartType.Project];
            if (!string.IsNullOrEmpty(configsAsString))
            {
                var idStartIndex = configsAsString.IndexOf("project_installation_id=");
                var idEndIndex = configsAsString.IndexOf("project_applications=");
                // An empty old project text keeps zero; a non-empty one must contain both keys in
                // this order for Substring and long.Parse to succeed.
                oldProjectId = long.Parse(configsAsString.Substring(idStartIndex, idEndIndex - idStartIndex).Substring(24).Replace("\r", "").Replace("\n", ""));
                
            }

            var oldStartIndex = result.ProjectInoAsString.IndexOf("project_installation_id=");
            var oldEndIndex = result.ProjectInoAsString.IndexOf("project_applications=");
            var newProjectId = long.Parse(result.ProjectInoAsString.Substring(oldStartIndex, oldEndIndex - oldStartIndex).Substring(24).Replace("\r", "").Replace("\n", ""));
            if (oldProjectId != 0 && newProjectId == 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Builds the restart list from differences. Doip or central unit text gives main-doip;
        /// gateway, settings, or license text before "TTBIF" gives apigateway; user or permission
        /// tables ignoring four header lines, or user settings, give usermanagement; each optional
        /// text gives its name; the installation id segment gives "tunnel".
        /// </summary>
        private string[] GetApplicationsToRestart(IDictionary<DoipProjectPartType, string> oldConfigs, SerializedResult result)
        {
            var applicationsToUpgrade = new List<string>();

            if (oldConfigs[DoipProjectPartType.Doip] != result.DoipConfigurationAsString || oldConfigs[DoipProjectPartType.CentralUnit] != result.CentralUnitConfigurationAsString)
            {
                applicationsToUpgrade.Add(MainDoipApplication);
            }

            if ((!oldConfigs.ContainsKey(DoipProjectPartType.GatewaySettings) || oldConfigs[DoipProjectPartType.GatewaySettings] != result.GateWaySettingsAsString)
                    || !oldConfigs.ContainsKey(DoipProjectPartType.Gateway) || oldConfigs[DoipProjectPartType.Gateway] != result.GatewayConfigurationAsString
                    || oldConfigs[DoipProjectPartType.License].Substring(0, oldConfigs[DoipProjectPartType.License].IndexOf("TTBIF")) != result.LicenseConfigurationAsString.Substring(0, result.LicenseConfigurationAsString.IndexOf("TTBIF")))
            {
                applicationsToUpgrade.Add(Apigateway);
            }

            if (!oldConfigs.ContainsKey(DoipProjectPartType.UserTable) || !oldConfigs.ContainsKey(DoipProjectPartType.UserTableSettings)
                                                          || !oldConfigs.ContainsKey(DoipProjectPartType.PermissionTable)
                                                          || !IsBodyEquals(oldConfigs[DoipProjectPartType.UserTable], result.UserTableConfiguration.ConfigAsString, 4)
                                                          || oldConfigs[DoipProjectPartType.UserTableSettings] != result.UserTableSettingsAsString
                                                          ||   !IsBodyEquals(oldConfigs[DoipProjectPartType.PermissionTable], result.PermissionsTableConfiguration.ConfigAsString, 4
                                                          ))
            {
                applicationsToUpgrade.Add(Usermanagament);
            }

            if (!oldConfigs.ContainsKey(DoipProjectPartType.Heos) && result.HeosConfigurationAsString != null ||
                oldConfigs.ContainsKey(DoipProjectPartType.Heos) && oldConfigs[DoipProjectPartType.Heos] != result.HeosConfigurationAsString)
            {
                applicationsToUpgrade.Add(Heos);
            }

            if (!oldConfigs.ContainsKey(DoipProjectPartType.Sonos) && result.SonosConfigurationAsString != null ||
                oldConfigs.ContainsKey(DoipProjectPartType.Sonos) && oldConfigs[DoipProjectPartType.Sonos] != result.SonosConfigurationAsString)
            {
                applicationsToUpgrade.Add(Sonos);
            }

            if (!oldConfigs.ContainsKey(DoipProjectPartType.Linkplay) && result.LinkplayConfigurationAsString != null ||
                oldConfigs.ContainsKey(DoipProjectPartType.Linkplay) && oldConfigs[DoipProjectPartType.Linkplay] != result.LinkplayConfigurationAsString)
            {
                applicationsToUpgrade.Add(Linkplay);
            }

            if (!oldConfigs.ContainsKey(DoipProjectPartType.Bose) && result.BoseConfigurationAsString != null ||
                oldConfigs.ContainsKey(DoipProjectPartType.Bose) && oldConfigs[DoipProjectPartType.Bose] != result.BoseConfigurationAsString)
            {
                applicationsToUpgrade.Add(Bose);
            }

            if (!oldConfigs.ContainsKey(DoipProjectPartType.Nuvo) && result.NuvoConfigurationAsString != null ||
                oldConfigs.ContainsKey(DoipProjectPartType.Nuvo) && oldConfigs[DoipProjectPartType.Nuvo] != result.NuvoConfigurationAsString)
            {
                applicationsToUpgrade.Add(Nuvo);
            }

            // For Coolmaster an empty string means absent, so a missing old entry counts only when
            // the new text is non-empty.
            if (!oldConfigs.ContainsKey(DoipProjectPartType.Coolmaster) && result.CoolmasterConfigurationsAsString != "" ||
                oldConfigs.ContainsKey(DoipProjectPartType.Coolmaster) && oldConfigs[DoipProjectPartType.Coolmaster] != result.CoolmasterConfigurationsAsString)
            {
                applicationsToUpgrade.Add(Coolmaster);
            }

            if (!oldConfigs.ContainsKey(DoipProjectPartType.CP8) && result.CPConfigurationAsString != null ||
              oldConfigs.ContainsKey(DoipProjectPartType.CP8) && oldConfigs[DoipProjectPartType.CP8] != result.CPConfigurationAsString)
            {
                applicationsToUpgrade.Add(Cp);
            }

            string oldId = string.Empty, newId = string.Empty;
            var config = oldConfigs[DoipProjectPartType.Project];
            if (!string.IsNullOrEmpty(config))
            {
                var oldStartIndex = config.IndexOf("project_installation_id=");
                var oldEndIndex = config.IndexOf("project_applications=");
                // The raw segment is compared, line breaks included, unlike HasProjectIdChanged
                // which parses a number.
                oldId = config.Substring(oldStartIndex, oldEndIndex - oldStartIndex);
            }

            var newStartIndex = result.ProjectInoAsString.IndexOf("project_installation_id=");
            var newEndIndex = result.ProjectInoAsString.IndexOf("project_applications=");
            newId = result.ProjectInoAsString.Substring(newStartIndex, newEndIndex - newStartIndex);

            if(!oldId.Equals(newId))
            {
                applicationsToUpgrade.Add("tunnel");
            }

            return applicationsToUpgrade.ToArray();
        }

        /// <summary>
        /// Two nulls are equal and one null is not. Splitting on carriage return and line feed with
        /// empty entries removed makes CRLF and LF texts compare equal, and the first headerLines
        /// lines are ignored.
        /// </summary>
        private bool IsBodyEquals(string oldContent, string newContent, int headerLines)
        {
            if (oldContent == null && newContent != null)
                return false;
            if (oldContent != null && newContent == null)
                return false;
            if (oldContent == null && newContent == null)
                return true;

            var oldSplitted = oldContent.Split(Environment.NewLine.ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
            var newSplitted = newContent.Split(Environment.NewLine.ToCharArray(), StringSplitOptions.RemoveEmptyEntries);

            return oldSplitted.Skip(headerLines).SequenceEqual(newSplitted.Skip(headerLines));
        }


        /// <summary>
        /// Every three seconds it takes a snapshot of the proxies and the disconnected ones among
        /// them, and ends when a tick finds none disconnected. It waits while any proxy
        /// re-established after a drop is neither connected nor in the third-party state.
        /// </summary>
        private void StartSeqencingConnections()
        {
            _sequencer.Dispose();
            _sequencer = Observable
            .Interval(TimeSpan.FromSeconds(3))
            .Select(x => _centraleConnections.ToList())
            .Where(x => x.Any())
            .Select(x => x.Where(y => y.State == CentralConnectionStatus.Disconnected))
            .TakeWhile(x => x.Count() > 0)
            .Where(x => x.Any() && _centraleConnections.Where(y => y.State == CentralConnectionStatus.ConnectionRestablished)
            .All(y => y.ConnectionStatus == ConnectionStatus.CONNECTED || y.ConnectionStatus == ConnectionStatus.RequiresForcantoThirdPartyCentralUnitState))
            .Select(x => x.OrderByDescending(y => _validCentralUnits.Any(z => z == y.CentralUnit.Nr)).ThenBy(y => y.CentralUnit.Nr).First())
        .Subscribe(x => Connect(x.CentralUnit.Nr, new Progress<CommunicationState>()));
        }


        /// <summary>
        /// Subscribes to the connection's configuration changes for this project. A user or
        /// permission table with another Id, or a clock table with a higher Id, is offered for
        /// approval and applied if accepted. Then the connection's own approvals join
        /// RequestApprovals.
        /// </summary>
        private void AddApprovalForConnection(ICentraleConnectionManager connection)
        {
            _configurationChanges.Add(connection.ConfigurationChanges
                .Where(x => new Guid(x.ProjectId).Equals(DoipTableManager.DoipTable.NbtMetaData.VersionInfo.UniqueIdentifier))
                .Where(x => x.Adres.Equals(DoipTableManager.DoipTable.UserTable.Address))
                .Select(x => _userTableReader.GetUserTabels(x.ConfigurationContent))
                .Where(x => x != null)
                .Where(x => x.Id != DoipTableManager.DoipTable.UserTable.Id)
                .Select( x => Observable.FromAsync(() => GetAskForPermissionToLoadData(RequestApprovalForLoadingLatestData.DataType.UserTable, x)))
                .Merge()
                .Where(x => x.Item1)
                .Subscribe(x => DoipTableManager.DoipTable.UserTable = x.Item2));

            // Same flow as the user table, but empty content is skipped before parsing.
            _configurationChanges.Add(connection.ConfigurationChanges
                .Where(x => new Guid(x.ProjectId).Equals(DoipTableManager.DoipTable.NbtMetaData.VersionInfo.UniqueIdentifier))
                .Where(x => x.Adres.Equals(DoipTableManager.DoipTable.PermmissionsTable.Address))
                .Where(x => !string.IsNullOrEmpty(x.ConfigurationContent))
                .Select(x => _permissionTableReader.GetPermissionsTable(x.ConfigurationContent))
                .Where(x => x != null)
                .Where(x => x.Id != DoipTableManager.DoipTable.PermmissionsTable.Id)
                .Select(x => Observable.FromAsync(() => GetAskForPermissionToLoadData(RequestApprovalForLoadingLatestData.DataType.PermissionTable, x)))
                .Merge()
                .Where(x => x.Item1)
                .Subscribe(x => DoipTableManager.DoipTable.PermmissionsTable = x.Item2)
                );

            // The clock table index comes from the file name without ".ini" and must parse as an
            // integer indexing ClockTables.
            _configurationChanges.Add(connection.ConfigurationChanges
               .Where(x => new Guid(x.ProjectId).Equals(DoipTableManager.DoipTable.NbtMetaData.VersionInfo.UniqueIdentifier))
               .Where(x => x.Adres.mFnc == 75)
               .Where(x => !string.IsNullOrEmpty(x.ConfigurationContent))
               .Select(x => new Tuple<string, Tuple<HeaderInfo, List<TTClockLine>>>(
                      x.FileName.Replace(".ini", string.Empty)
                       , new IniReadClockTableConfig(1, x.FileName.Replace(".ini", string.Empty)).GetDoipObjects(x.ConfigurationContent)))
               .Where(x => x.Item2.Item1.Id > DoipTableManager.DoipTable.ClockTables[int.Parse(x.Item1)].Id)
               .Select(x =>Observable.FromAsync(() => GetAskForPermissionToLoadData(RequestApprovalForLoadingLatestData.DataType.ClockTable, x)))
               .Merge()
               .Where(x => x.Item1)
               .Subscribe(x =>
               {
                    // On approval, the clock lines of that table's type are removed, the loaded
                    // lines added, and the table takes the loaded Id so the same version is not
                    // offered again.
                    var currentTable = x.Item2;
                    var clockTables = DoipTableManager.DoipTable.ClockTables[int.Parse(currentTable.Item1)];
                    var loadedResult = currentTable.Item2;
                    foreach(var existing in DoipTableManager.DoipTable.ClockLines.Values.Where(y => y.ClockList == clockTables.ClockTableTypes).ToList())
                   {
                       DoipTableManager.DoipTable.ClockLines.Remove(existing.GetHashCode());
                   }

                foreach (var v in loadedResult.Item2)
                   {
                        this.DoipTableManager.AddClockLine(v);
                   }

                   clockTables.Id = loadedResult.Item1.Id;
               }));
            _requestApprovalStreams.OnNext(connection.RequestApprovals);
        }

        /// <summary>
        /// Add wires each new proxy; Reset rewires every proxy and drops cancellation entries of
        /// proxies no longer present; Remove drops the removed proxies' cancellation entries.
        /// </summary>
        private void CentraleConnections_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                foreach (var newConnection in e.NewItems.OfType<ProxyCentralUnitConnection>())
                {
                    CombineConnectionStatus(newConnection);

                    AddApprovalForConnection(newConnection);

                    this._promptMessagesStreams.OnNext(newConnection.PromptMessages);
                }
            }
            else if (e.Action == NotifyCollectionChangedAction.Reset)
            {
                // The subscriptions AddApprovalForConnection made go, as it makes them again below;
                // the workspace's own (approvals and prompts reaching the window) stay.
                this._configurationChanges.Dispose();
                this._configurationChanges = new CompositeDisposable();

                foreach (var oldConnection in _centraleConnections)
                {
                    CombineConnectionStatus(oldConnection);
                    AddApprovalForConnection(oldConnection);
                    this._promptMessagesStreams.OnNext(oldConnection.PromptMessages);
                }

                // Keys are copied with ToList so the map can be changed while iterating.
                foreach (var staleConnection in _connectCancelationTokenSourceMap.Keys.Where(x => !_centraleConnections.Any(y => y == x)).ToList())
                {
                    _connectCancelationTokenSourceMap.Remove(staleConnection);
                }

            }
            else if (e.Action == NotifyCollectionChangedAction.Remove)
            {
                foreach (var newConnection in e.OldItems.OfType<ProxyCentralUnitConnection>())
                {
                    _connectCancelationTokenSourceMap.Remove(newConnection);
                }
            }
        }

        /// <summary>
        /// Bridges the connection's ConnectionStatus changes into the shared status subject, once
        /// per connection. The subscription handle is not kept.
        /// </summary>
        private void CombineConnectionStatus(ICentraleConnectionManager connection)
        {
            if (_registerdStatusChanges.Contains(connection))
                return;

            Observable
                .FromEvent<PropertyChangedEventHandler, PropertyChangedEventArgs>(
                fsHandler => (x, y) => fsHandler(y),
                fsHandler => connection.PropertyChanged += fsHandler,
                fsHandler => connection.PropertyChanged -= fsHandler)
                .Where(x => x.PropertyName == "ConnectionStatus")
                .Select(x => new Tuple<CentralUnit, ConnectionStatus>(connection.CentralUnit, connection.ConnectionStatus))
                .Subscribe(x => _centralUnitConnectionStatusUpdates.OnNext(x));
            _registerdStatusChanges.Add(connection);
        }

        /// <summary>
        /// Runs after the active unit's status change. When the unit's project GUID is non-empty
        /// and differs from the open table, it asks for approval, reads the unit's table and swaps
        /// it in with SetNewDoipTable. Any failure is ignored and the semaphore released.
        /// </summary>
        private async Task CheckForDifferentDoipProject(ICentraleConnectionManager connection)
        {
            await _semaphoreSlim.WaitAsync().ConfigureAwait(false);
            try
            {
                var id = await connection.CentralUnitService.GetDoipIdentifierAsync();
                if (id.Equals(DoipTableManager.DoipTable.NbtMetaData.VersionInfo.UniqueIdentifier))
                    return;
                
                if (id.Equals(Guid.Empty))
                    return;

                var request = new RequestGetDoipTableFromCentralUnit();
                _innerRequestApproval.OnNext(request);

                if (!await request.GetApprovalResult().ConfigureAwait(false))
                {
                    return;
                }
                var table = await RecieveFromCentralUnit(connection,new Progress<ReceiveReport>());

                this.SetNewDoipTable(table);
            }
            catch (Exception)
            {
                //Ignore errors will resolve themselfs
            }
            finally
            {
                _semaphoreSlim.Release();
            }
        }

        /// <summary>
        /// A unit with a known build number below the threshold raises a warning approval, and the
        /// method waits for it before releasing the semaphore; the answer is not used.
        /// </summary>
        private async Task CheckForUpToDateOs(ICentraleConnectionManager connection)
        {
            await _semaphoreSlim.WaitAsync().ConfigureAwait(false);
            try
            {
                if (connection.CentralUnit.BuildNumber > 0 && connection.CentralUnit.BuildNumber < 20240801)
                {
                    var warning = new WarnForOutOfDateOs(connection.CentralUnit.BuildNumber);
                    _innerRequestApproval.OnNext(warning);

                    await warning.GetApprovalResult().ConfigureAwait(false);
                }
            }
            finally
            {
                _semaphoreSlim.Release();
            }
        }

        /// <summary>
        /// Keeps proxies in step with the table's Centrales: Replace swaps or creates, Add creates
        /// and connects units with an IP, Reset rebuilds, and Remove disposes and removes.
        /// </summary>
        private void Centrals_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == NotifyCollectionChangedAction.Replace)
            {
                foreach (Tuple<int, CentralUnit> central in e.NewItems.OfType<Tuple<int, CentralUnit>>())
                {
                    // A replaced unit is matched by serial number first, then by unit number; only
                    // with no match is a new proxy created, without connecting.
                    var connection = _centraleConnections.Where(x => x.CentralUnit.SerialNumber == central.Item2.SerialNumber).FirstOrDefault();
                    if (connection != null)
                    {
                        connection.SwapCentralUnit(central.Item2);
                        continue;
                    }
                    connection = _centraleConnections.Where(x => x.CentralUnit.Nr == central.Item2.Nr).FirstOrDefault();
                    if(connection != null)
                    {
                        connection.SwapCentralUnit(central.Item2);
                        continue;
                    }

                    this.CreateCentralUnitConnection(central.Item2);
                }
            }
            else if (e.Action == NotifyCollectionChangedAction.Add)
            {
                foreach (Tuple<int, CentralUnit> central in e.NewItems.OfType<Tuple<int, CentralUnit>>())
                {            
                    this.CreateCentralUnitConnection(central.Item2);

                    if (!string.IsNullOrEmpty(central.Item2.IpAdres))
                    {
                        this.Connect(central.Item2.Nr, new Progress<CommunicationState>());
                    }
                }
            }
            else if (e.Action == NotifyCollectionChangedAction.Reset)
            {
                // Outside remote mode the old proxies are stopped and disposed, one is created per
                // unit from the highest number down, and all are connected if any unit has an IP.
                if(this.ConnectionMode != ConnectionMode.Remote)
                {
                    ClearBufferedConnections();
                    foreach (var central in DoipTableManager.DoipTable.Centrales.Select(x => x.Value).OrderByDescending(x => x.Nr))
                        this.CreateCentralUnitConnection(central);
                    
                    if(DoipTableManager.DoipTable.Centrales.Any(x => !string.IsNullOrEmpty(x.Value.IpAdres)))
                        this.Connect();
                }
                else
                {
                    // Remote Reset reuses proxies by serial number and swaps them onto the new
                    // units. New proxies connect unless some old or current proxy is
                    // re-established after a drop, which leaves them to the sequencer.
                    var found = new List<ProxyCentralUnitConnection>();
                    var alreadyMapped = _centraleConnections.ToList();
                    _centraleConnections.Clear();
                    foreach (var central in DoipTableManager.DoipTable.Centrales.Select(x => x.Value).OrderByDescending(x => x.Nr))
                    {
                        var resued = alreadyMapped.Where(x => x.CentralUnit.SerialNumber == central.SerialNumber).FirstOrDefault();
                        if (resued == null)
                        {
                            found.Add(this.CreateCentralUnitConnection(central));
                            if (ConnectionMode == ConnectionMode.Remote && alreadyMapped.Union(_centraleConnections).Any(x => x.State == CentralConnectionStatus.ConnectionRestablished))
                                continue;
                            this.Connect(central.Nr, new Progress<CommunicationState>());
                        }
                        else
                        {
                            resued.SwapCentralUnit(central);
                            _centraleConnections.Add(resued);
                            found.Add(resued);
                        }
                    }

                    // Old proxies without a matching unit are stopped without awaiting and
                    // removed.
                    foreach (var x in alreadyMapped.Where(x => !found.Any(y => y == x)).ToList())
                    {
                        x.StopAsync().ConfigureAwait(false);
                        _centraleConnections.Remove(x);
                    }

                    // Starts the sequencer only if it never started before, detected by the
                    // Disposable.Empty reference.
                    if (_centraleConnections.Count > 0 && _sequencer == Disposable.Empty)
                        StartSeqencingConnections();
                }
            }
            else if(e.Action == NotifyCollectionChangedAction.Remove)
            {
                // Dispose failures are ignored so the proxy is still removed, which raises Remove
                // and drops its cancellation entry.
                foreach (Tuple<int, CentralUnit> central in e.OldItems.OfType<Tuple<int, CentralUnit>>())
                {
                    var connection = _centraleConnections.Where(x => x.CentralUnit == central.Item2).FirstOrDefault();
                    try
                    {
                        connection.Dispose();
                    }
                    catch(Exception)
                    {

                    }

                    _centraleConnections.Remove(connection);
                }
            }
        }

        /// <summary>
        /// Only Device changes matter. Logout in remote mode stops remote sessions, and any logout
        /// clears stored credentials. Login saves credentials when persistence is on and loads
        /// three repositories on the thread pool without awaiting.
        /// </summary>
        private void CredentialManager_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName != "Device")
            {
                return;
            }

            if (this.CredentialManager.Device == null && this.ConnectionMode == ConnectionMode.Remote)
            {
                this.StopRemoteConnectionsAfterLogout();
            }

            if (this.CredentialManager.Device == null)
            {
                this.CredentialStore.ClearPersistancyDeviceCredentials();
            }
            else
            {
                if (this.MakeCredentialsPresistant)
                    this.CredentialStore.SaveDeviceCredentials(
                        this.CredentialManager.Device.DeviceId,
                        this.CredentialManager.GetDeviceCredentials());

                Task.Run(() =>
                {
                    this.SshRelayServerRepository.Load();
                    this.ServiceSubscriptionRepository.Load();
                    this.InstallationRepository.Load();
                });
            }
        }

        /// <summary>
        /// async void, so every failure is caught and logged here. Order: stop the sequencer,
        /// disconnect all, stop if disposed meanwhile, switch to local mode, then log the outcome.
        /// </summary>
        private async void StopRemoteConnectionsAfterLogout()
        {
            this._sequencer.Dispose();

            try
            {
                await this.Disconnect();
            }
            catch (Exception e)
            {
                this.WriteLog(new LogEntry(
                    Origin.Prosoft, "Credentials", this.GetType().Name,
                    $"Failed to stop the remote connections after logout. {e.GetFullMessage()}", e.GetStackTraceIfUnexpected(), LogLevel.Warning));
            }

            if (this.IsDisposed)
            {
                return;
            }

            try
            {
                this.ChangeConnectionMode(ConnectionMode.Local);
            }
            catch (Exception e)
            {
                this.WriteLog(new LogEntry(
                    Origin.Prosoft, "Credentials", this.GetType().Name,
                    $"Failed to switch to local connections after logout. {e.GetFullMessage()}", e.GetStackTraceIfUnexpected(), LogLevel.Error));
                return;
            }

            this.WriteLog(new LogEntry(
                Origin.Prosoft, "Credentials", this.GetType().Name,
                "Logged out during a remote session, remote connections stopped. Use connect to connect locally.", LogLevel.Information));
        }

        /// <summary>
        /// Any manager property change with a table present starts a new project log, attaches the
        /// table handlers, rebuilds proxies with a Reset unless inside SetNewDoipTable, and runs
        /// the table setup without awaiting it.
        /// </summary>
        private void DoipTableManager_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (DoipTableManager.DoipTable == null)
            {
                return;
            }

            this.UpdateLogFileName(true);

            DoipTableManager.DoipTable.PropertyChanged += DoipTable_PropertyChanged;
            DoipTableManager.DoipTable.PreviewPropertyChanged += DoipTable_PreviewPropertyChanged;

            if(_reuseConnections == null)
            {
                DoipTableManager.DoipTable.Centrales.CollectionChanged += Centrals_CollectionChanged;
                Centrals_CollectionChanged(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
            }


            DoipTable_PropertyChanged(DoipTableManager.DoipTable);
        }

        /// <summary>
        /// Detaches from the outgoing table before the manager replaces it, so the old table's
        /// events no longer reach this workspace.
        /// </summary>
        private void DoipTableManager_PreviewPropertyChanged(object sender, PreviewPropertyChangedEventArgs e)
        {
            if (e.PropertyName != nameof(DoipTableManager.DoipTable))
                return;

            if (e.OldValue != null)
            {
                var oldDoipTable = e.OldValue as DoipTable;
                if (oldDoipTable != null)
                {
                    oldDoipTable.PropertyChanged -= DoipTable_PropertyChanged;
                    oldDoipTable.PreviewPropertyChanged -= DoipTable_PreviewPropertyChanged;
                    oldDoipTable.Centrales.CollectionChanged -= Centrals_CollectionChanged;
                }
            }
        }

        /// <summary>
        /// When the table's Centrales collection itself is replaced, the handler moves to the new
        /// collection and a Reset rebuilds proxies for it.
        /// </summary>
        private void DoipTable_PreviewPropertyChanged(object sender, PreviewPropertyChangedEventArgs e)
        {
            if (e.PropertyName != nameof(DoipTable.Centrales))
                return;

            if (e.OldValue != null)
            {
                ((TTSortedList<int, CentralUnit>)e.OldValue).CollectionChanged -= Centrals_CollectionChanged;
            }

            if (e.NewValue != null)
            {
                ((TTSortedList<int, CentralUnit>)e.NewValue).CollectionChanged += Centrals_CollectionChanged;
                Centrals_CollectionChanged(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
            }
        }

        /// <summary>
        /// Needs both the log writer and a table. The name comes from the metadata
        /// InstallationName, or from GlbVar.nameKl when that is blank. A new table starts a project
        /// log; otherwise the current one is renamed.
        /// </summary>
        private void UpdateLogFileName(bool isNewDoipTable)
        {
            if (this._prosoftFileLogWriter == null || this.DoipTableManager?.DoipTable == null)
            {
                return;
            }

            var doipTable = this.DoipTableManager.DoipTable;
            var installationName = doipTable.NbtMetaData?.InstallationName;
            if (string.IsNullOrWhiteSpace(installationName))
            {
                installationName = doipTable.GlbVar?.nameKl;
            }

            if (isNewDoipTable)
            {
                this._prosoftFileLogWriter.StartProject(installationName);
            }
            else
            {
                this._prosoftFileLogWriter.RenameProject(installationName);
            }
        }

        /// <summary>
        /// An installation name change renames the log. Only a CloudIdentifier change outside
        /// template mode goes on: the same id does nothing, a non-positive id clears the
        /// installation, and a positive id fetches it when a cloud service exists.
        /// </summary>
        private async void DoipTable_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "NbtMetaData.InstallationName")
            {
                this.UpdateLogFileName(false);
            }

            if (this.OpeningProjectAsTemplate)
            {
                return;
            }

            var doipTable = sender as DoipTable;
            if (doipTable == null)
            {
                return;
            }

            if (e.PropertyName != "NbtMetaData.CloudIdentifier")
            {
                return;
            }

            if (this.Installation != null && doipTable.NbtMetaData.CloudIdentifier == this.Installation.InstallationId)
            {
                return;
            }

            if (this.Installation != null && doipTable.NbtMetaData.CloudIdentifier <= 0)
            {
                this.Installation = null;
                return;
            }

            if (this.CloudService == null)
            {
                return;
            }

            if (doipTable.NbtMetaData.CloudIdentifier <= 0)
            {
                return;
            }

            this.Installation = await this.CloudService.GetInstallationAsync(doipTable.NbtMetaData.CloudIdentifier);
        }

        /// <summary>
        /// Fills an empty body and subject of the email entry looked up with
        /// TTEmail.GetHashCode(501) from translations, and renames the group whose address number
        /// is 0. Then it applies the same installation rules as the event overload.
        /// </summary>
        private async Task DoipTable_PropertyChanged(DoipTable doipTable)
        {
            if (doipTable != null)
            {
                var inQueryMessage = doipTable.Emails[TTEmail.GetHashCode(501)];
                if (string.IsNullOrEmpty(inQueryMessage.Body))
                    inQueryMessage.Body = this.TranslationResourceService
                        .GetResourceManager("be.cyladex.resources.Resources.ProsoftNames").GetString("PORTA_MAIL_BODY");

                if (string.IsNullOrEmpty(inQueryMessage.Subject))
                    inQueryMessage.Subject = this.TranslationResourceService
                        .GetResourceManager("be.cyladex.resources.Resources.ProsoftNames").GetString("PORTA_MAIL_SUBJECT");

                var noGroupAssigned = doipTable.UserTable.Groups.Values
                    .Where(y => y.Address.mNr == 0)
                    .FirstOrDefault();
                if (noGroupAssigned != null)
                    noGroupAssigned.Name = this.TranslationResourceService
                        .GetResourceManager("be.cyladex.resources.Resources.CardSoftRes").GetString("NoGroupAssigned");
            }

            if (this.OpeningProjectAsTemplate)
            {
                return;
            }

            if (this.Installation != null && doipTable.NbtMetaData.CloudIdentifier == this.Installation.InstallationId)
            {
                return;
            }

            if (this.Installation != null && doipTable.NbtMetaData.CloudIdentifier <= 0)
            {
                this.Installation = null;
                return;
            }

            if (this.CloudService == null)
            {
                return;
            }

            if (doipTable.NbtMetaData.CloudIdentifier <= 0)
            {
                return;
            }

            this.Installation = await this.CloudService.GetInstallationAsync(doipTable.NbtMetaData.CloudIdentifier);
        }



        /// <summary>
        /// Saves when persistence is on and a device is logged in, and clears when it is off. With
        /// persistence on but no device, nothing is saved until the next login.
        /// </summary>
        private void OnMakeCredentialsPresistantChanged()
        {
            if (this.CredentialManager == null || this.CredentialStore == null)
                return;

            if(this.MakeCredentialsPresistant && this.CredentialManager.Device != null)
            {
                this.CredentialStore.SaveDeviceCredentials(this.CredentialManager.Device.DeviceId,
                    this.CredentialManager.GetDeviceCredentials());
            }
            else if(!this.MakeCredentialsPresistant)
            {
                this.CredentialStore.ClearPersistancyDeviceCredentials();
            }
        }

        /// <summary>
        /// Copies the installation name into the table metadata only when the table is linked to
        /// the cloud (positive identifier) and its name is empty or different.
        /// </summary>
        private void OnInstallationChanged()
        {
            if(this.Installation != null)
            {
                if(this.DoipTableManager.DoipTable != null)
                {
                    if(this.DoipTableManager.DoipTable.NbtMetaData.CloudIdentifier > 0)
                    {
                        if (string.IsNullOrEmpty(this.DoipTableManager.DoipTable.NbtMetaData.InstallationName) ||
                            this.DoipTableManager.DoipTable.NbtMetaData.InstallationName != this.Installation.Name)
                        {
                            this.DoipTableManager.DoipTable.NbtMetaData.InstallationName = this.Installation.Name;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// async void, run by the one-shot status pipeline. The OS check finishes before the
        /// project check, and each holds the semaphore in turn.
        /// </summary>
        private async void OnConnectionStatusConnected(ICentraleConnectionManager connection)
        {
            await this.CheckForUpToDateOs(connection).ConfigureAwait(false);
            await this.CheckForDifferentDoipProject(connection).ConfigureAwait(false);
        }

        /// <summary>
        /// Sets the persistence flag from whether the store holds credentials. While no device is
        /// logged in, stored credentials are restored on the default scheduler without awaiting.
        /// </summary>
        private void OnCredentialStoreChanged()
        {
            if(this.CredentialStore != null)
            {
                this.MakeCredentialsPresistant = this.CredentialStore.HasDeviceCredentialsStored();
            }
            if(this.CredentialStore != null && this.CredentialManager.Device == null)
            {
                Task.Factory.StartNew(async () =>
                {
                    await this.LoadStoredCredentials();
                }, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default);
            }
        }

        #endregion
        /// <summary>
        /// Public, so outside code can raise notifications for this instance; listeners are called
        /// on the calling thread.
        /// </summary>
        public void OnPropertyChanged(string propertyName)
        {
            if (this.PropertyChanged == null)
            {
                return;
            }

            this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
