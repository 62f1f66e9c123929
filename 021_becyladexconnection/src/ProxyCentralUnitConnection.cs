/*
 * Wraps one replaceable inner central-unit connection behind a stable object. The inner connection
 * is built by the supplied factory from the current mode and unit, and each of its event and log
 * streams is pushed into a subject of streams. Those subjects are merged and published once in the
 * constructor, so subscribers keep receiving events after a mode switch without subscribing again.
 * Properties forward to the inner connection and fall back to defaults, or to locally stored mode
 * and unit, when none exists yet. StartAsync records its arguments so ChangeConnectionMode can
 * rebuild the connection and restart it if the old one was Started.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reactive.Subjects;
using System.Reactive.Linq;
using System.Threading.Tasks;
using System.Threading;
using be.cyladex.nbtbase.interfaces;
using be.cyladex.communication;
using be.cyladex.communication.Interfaces;
using be.cyladex.nbtfile.doip;
using Cyladex.Doip.Connection;
using be.cyladex.connection.Interfaces;
using System.Reactive.Disposables;
using be.cyladex.nbtbase.classes;
using be.cyladex.connection.Exceptions;
using be.cyladex.connection.Query;
using be.cyladex.connection.Message;

namespace be.cyladex.connection
{
    public class ProxyCentralUnitConnection : ICentraleConnectionManager, ILogProvider
    {
        #region Init
        private ICentraleConnectionManager _currentConnection;
        /// <summary>
        /// Keeps every subscriber of PropertyChanged so events raised by whichever inner connection
        /// is current can be relayed to them.
        /// </summary>
        private List<PropertyChangedEventHandler> _propertyChangedHandlers = new List<PropertyChangedEventHandler>();
        /// <summary>
        /// Called with the mode and unit each time a new inner connection is needed; the result
        /// must not be null, because CreateNewConnection subscribes to it at once.
        /// </summary>
        private readonly Func<ConnectionMode, CentralUnit, ICentraleConnectionManager> _centralConnectionBuilder;
        /// <summary>
        /// Each inner connection's stream is pushed in once; Merge flattens them all, and a stream
        /// from a disposed connection stays in the merge until it completes.
        /// </summary>
        private Subject<IObservable<IRequestApproval>> _requestApprovalStreams = new Subject<IObservable<IRequestApproval>>();
        private Subject<IObservable<IPromptMessage>> _promptMessageStreams = new Subject<IObservable<IPromptMessage>>();
        private Subject<IObservable<ConfigurationFileChangedEventArgs>> _configurationChangesStreams = new Subject<IObservable<ConfigurationFileChangedEventArgs>>();
        private Subject<IObservable<PermissionDeniedException>> _abortEventStreams = new Subject<IObservable<PermissionDeniedException>>();
        private Subject<LogEntry> _innerLogStream = new Subject<LogEntry>();
        private Subject<IObservable<LogEntry>> _logStreams = new Subject<IObservable<LogEntry>>();

        /// <summary>
        /// Kept with the runtime info and progress fields so a mode change can restart the new
        /// connection with the same arguments StartAsync last received.
        /// </summary>
        private CancellationToken _lastUsedCancellationToken;
        /// <summary>
        /// Holds the Connect handles of the published streams; disposing it stops their shared
        /// subscriptions.
        /// </summary>
        private CompositeDisposable _subscriptions = new CompositeDisposable();
        #endregion


        public ProxyCentralUnitConnection(CentralUnit centralUnit, ConnectionMode connectionMode, Func<ConnectionMode,CentralUnit,ICentraleConnectionManager> centralConnectionBuilder)
        {
            _centralConnectionBuilder = centralConnectionBuilder;
            this.ConnectionMode = connectionMode;

            // Publish and an immediate Connect make a hot stream: all subscribers share one
            // subscription to the merge, and events raised before someone subscribes are not kept.
            RequestApprovals = _requestApprovalStreams.Merge().Publish();
            _subscriptions.Add(((IConnectableObservable<IRequestApproval>) RequestApprovals).Connect());

            PromptMessages= _promptMessageStreams.Merge().Publish();
            _subscriptions.Add(((IConnectableObservable<IPromptMessage>)PromptMessages).Connect());

            AbortEvents = _abortEventStreams.Merge().Publish();
            _subscriptions.Add(((IConnectableObservable<PermissionDeniedException>)AbortEvents).Connect());
            
            ConfigurationChanges= _configurationChangesStreams.Merge().Publish();
            _subscriptions.Add(((IConnectableObservable<ConfigurationFileChangedEventArgs>)ConfigurationChanges).Connect());
            // Replay(10000) buffers the most recent 10000 entries, so a late subscriber still sees
            // earlier log history, including entries from previous inner connections.
            var replayedLogStream = _logStreams.Merge().Replay(10000);
            LogStream = replayedLogStream;
            // Id is read again for each entry as it arrives, so an entry passes only if its
            // CreatedBy equals the Id of the inner connection current at that moment.
            LogStream = LogStream.Where(x => x.CreatedBy == Id);
            _logStreams.OnNext(_innerLogStream);
            _subscriptions.Add(replayedLogStream.Connect());

            _centralUnit = centralUnit;
        }
        public string Id => this._currentConnection.Id;
        /// <summary>
        /// With no inner connection these version getters return an empty Version rather than null.
        /// </summary>
        public Version ApplicationVersion => _currentConnection?.ApplicationVersion ?? new Version();
        public Version FirmwareVersion => _currentConnection?.FirmwareVersion ?? new Version();
        public Version TunnelVersion => _currentConnection?.TunnelVersion ?? new Version();
        public Tuple<Version, Version> M4Version => _currentConnection?.M4Version ?? new Tuple<Version, Version>(new Version(), new Version());
        public string TimeZone => _currentConnection?.TimeZone;
        public string CurrentLogLevel => _currentConnection?.CurrentLogLevel;
        public CentralUnitCloudConnectionStatus CloudConnectionStatus => _currentConnection?.CloudConnectionStatus ?? CentralUnitCloudConnectionStatus.UNDIFINED;
        public CentralUnitVersion CentralUnitVersion =>  this._currentConnection?.CentralUnitVersion ?? CentralUnitVersion.Undifined;
        public ConnectionType ConnectionType => _currentConnection?.ConnectionType ?? ConnectionType.Undifined;
        /// <summary>
        /// The getter prefers the inner connection's mode. The private setter only writes the
        /// field, which is what is read once no inner connection exists.
        /// </summary>
        public ConnectionMode ConnectionMode { get => _currentConnection?.ConnectionMode ?? _connectionMode; private set => _connectionMode = value;}
        public ICentralUnitService CentralUnitService => _currentConnection?.CentralUnitService;
        public IApiGateway TdsCentralUnitService => _currentConnection?.TdsCentralUnitService;
        public IObservable<PermissionDeniedException> AbortEvents { get; private set; }
        public IObservable<IRequestApproval> RequestApprovals { get; private set; }
        public IObservable<IPromptMessage> PromptMessages { get; private set; }
        public IObservable<ConfigurationFileChangedEventArgs> ConfigurationChanges { get; private set; }
        public ConnectionStatus ConnectionStatus => this._currentConnection?.ConnectionStatus ?? ConnectionStatus.NOT_CONNECTED;
        public IObservable<LogEntry> LogStream { get; private set; }
        public CentralConnectionStatus State { get => this._currentConnection?.State ?? CentralConnectionStatus.Undefined; }
        /// <summary>
        /// Falls back to the unit from the constructor or from SwapCentralUnit.
        /// </summary>
        public  CentralUnit CentralUnit => this._currentConnection?.CentralUnit ?? _centralUnit;
        public string CentralUnitName => this._currentConnection?.CentralUnitName ?? CentralUnit.Name;
        public IDictionary<String, String> CentralUnitEnviroment => _currentConnection?.CentralUnitEnviroment;
        /// <summary>
        /// Each handler is stored twice: in the list, for relaying inner events, and in the
        /// delegate, for the proxy's own ConnectionMode notification.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                _propertyChangedHandlers.Add(value);
                _propertyChanged += value;
            }
            remove
            {
                _propertyChangedHandlers.Remove(value);
                _propertyChanged -= value;
            }
        }

        #region Public methods
        /// <summary>
        /// For example, if the mode changes while the inner connection is Started, the old
        /// connection is disposed, a new one is built, PropertyChanged is raised, and the
        /// StartAsync task is returned. If the old connection was not Started, or none existed, a
        /// completed task is returned. An unchanged mode does nothing.
        /// </summary>
        public Task ChangeConnectionMode(ConnectionMode connectionMode)
        {
            if (ConnectionMode == connectionMode)
            {
                return Task.CompletedTask;
            }
            ConnectionMode = connectionMode;
            // Stopped is the default, so a switch made before any connection exists never starts
            // one.
            var oldStatus = CentralConnectionStatus.Stopped;
            if(_currentConnection != null)
            {
                oldStatus = _currentConnection.State;
                _currentConnection.Dispose();
                _currentConnection.PropertyChanged -= _currentConnection_PropertyChanged;
                _currentConnection = null;
            }
            CreateNewConnection();
            // Raised with the proxy as sender, unlike the relayed inner events.
            _propertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(ConnectionMode)));
            if(oldStatus == CentralConnectionStatus.Started)
            {
                return StartAsync(_lastUsedCancellationToken, _currentRuntimeInfo, _processReport);
            }
            return Task.CompletedTask;
        }

        /// <summary>
        /// With no inner connection, the address is written into the stored unit, so the next
        /// connection is built with it.
        /// </summary>
        public void ChangeConnectionInfo(string ip, int port)
        {
            if(_currentConnection != null)
            {
                _currentConnection.ChangeConnectionInfo(ip, port);
                return;
            }
            else
            {
                _centralUnit.PortNr = port;
                _centralUnit.IpAdres = ip;
            }
        }

        private void CreateNewConnection()
        {
            // Called after _currentConnection is cleared or still null, so this reads the field
            // set by the constructor or by ChangeConnectionMode.
            var connectionMode = ConnectionMode;
            // An Undifined mode is built as Local, the same as the field's default.
            if (connectionMode == ConnectionMode.Undifined)
            {
                connectionMode = ConnectionMode.Local;
            }
            _currentConnection = this._centralConnectionBuilder(connectionMode, _centralUnit);
            _currentConnection.PropertyChanged += _currentConnection_PropertyChanged;
            // Feeding each new stream into its subject puts the new connection's events on the
            // existing public streams.
            _abortEventStreams.OnNext(_currentConnection.AbortEvents);
            _requestApprovalStreams.OnNext(_currentConnection.RequestApprovals);
            _promptMessageStreams.OnNext(_currentConnection.PromptMessages);
            _configurationChangesStreams.OnNext(_currentConnection.ConfigurationChanges);
            _logStreams.OnNext(_currentConnection.LogStream);
        }

        private void _currentConnection_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Events are forwarded with the inner connection as sender, not this proxy. They come
            // on the connection's threads while handlers are added on the UI thread: a copy is read.
            foreach(var handler in _propertyChangedHandlers.ToList())
            {
                handler.Invoke(sender, e);
            }
        }

        /// <summary>
        /// Completing the outer subjects lets each merge end once its remaining inner streams
        /// complete. The inner connection is then disposed and the published streams are
        /// disconnected.
        /// </summary>
        public void Dispose()
        {
            _abortEventStreams.OnCompleted();
            _requestApprovalStreams.OnCompleted();
            _promptMessageStreams.OnCompleted();
            _logStreams.OnCompleted();
            _configurationChangesStreams.OnCompleted();
            _innerLogStream.OnCompleted();
            if(_currentConnection != null)
            {
                _currentConnection.Dispose();
            }
            _subscriptions.Dispose();
        }

        /// <summary>
        /// Does nothing when no connection has been built yet.
        /// </summary>
        public Task RebootAsync()
        {
            if(_currentConnection == null)
            {
                return Task.CompletedTask;
            }
            return _currentConnection.RebootAsync();
        }

        /// <summary>
        /// The arguments are stored before anything else so a later mode change can repeat this
        /// start. The inner connection is created on the first call.
        /// </summary>
        public Task StartAsync(CancellationToken cancel, IDictionary<string, object> runtimeInfo, IProgress<CommunicationState> processReport)
        {
            _processReport = processReport;
            _lastUsedCancellationToken = cancel;
            _currentRuntimeInfo = runtimeInfo;
            if (_currentConnection == null)
            {
                CreateNewConnection();
            }
            return _currentConnection.StartAsync(cancel, runtimeInfo, processReport);
        }

        public Task StopAsync()
        {
            if (_currentConnection == null)
            {
                return Task.CompletedTask;
            }
            return _currentConnection.StopAsync();
        }

        /// <summary>
        /// The stored unit is always updated, so a connection built later uses it too.
        /// </summary>
        public void SwapCentralUnit(CentralUnit centralUnit)
        {
            _centralUnit = centralUnit;
            if (_currentConnection == null)
            {
                return;
            }
            _currentConnection.SwapCentralUnit(centralUnit);
        }
        #endregion


        #region Internal
        private CentralUnit _centralUnit;
        private IDictionary<string,object> _currentRuntimeInfo;
        private IProgress<CommunicationState> _processReport;
        private PropertyChangedEventHandler _propertyChanged;
        private ConnectionMode _connectionMode = ConnectionMode.Local;
        #endregion
    }
}
