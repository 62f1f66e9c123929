/*
 * Combines the State and ConnectionStatus of a list of central connection managers into one pair
 * of notifying properties. The constructor merges each connection's PropertyChanged events for
 * those two names into one stream and shares it through Publish. Each name goes to a handler that
 * recomputes the aggregate over the whole list. State is Connected when any connection is
 * Connected, and ConnectionStatus mirrors the first connection. Dispose ends the shared
 * subscription, which detaches the handlers from the connections.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using be.cyladex.connection;
using be.cyladex.connection.Interfaces;
using be.cyladex.nbtbase.Extensions;
using System.ComponentModel;

namespace be.cyladex.nbtbase.Connections
{
    public class ConnectionStatusAggreator : INotifyPropertyChanged, IDisposable
    {
        private ConnectionStatus _connectionStatus;
        public ConnectionStatus ConnectionStatus
        {
            get { return _connectionStatus; }
            set
            {
                // An equal value returns early, so listeners get no event for an assignment that
                // changes nothing.
                if (_connectionStatus == value)
                {
                    return;
                }
                _connectionStatus = value;
                PropertyChanged.FireEvent(this, nameof(ConnectionStatus));
            }
        }
        private CentralConnectionStatus _centralConnectionState;
        public CentralConnectionStatus State
        {
            get { return _centralConnectionState; }
            set
            {
                if (_centralConnectionState == value)
                {
                    return;
                }
                _centralConnectionState = value;
                PropertyChanged.FireEvent(this, nameof(State));
            }
        }


        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;

        #endregion
        private IList<ICentraleConnectionManager> _connections;
        private CompositeDisposable _subscriptions = new CompositeDisposable();

        public ConnectionStatusAggreator(IList<ICentraleConnectionManager> connections)
        {
            _connections = connections;
            // Source stays null until the first connection. The first stream is taken as it is and
            // each later one is merged in, so an empty list leaves it null.
            IObservable<PropertyChangedEventArgs> source = null;
            foreach (var connection in connections)
            {
                var subscription = Observable.FromEvent<PropertyChangedEventHandler, PropertyChangedEventArgs>(
                    handler =>
                    {
                        return delegate (object sender, PropertyChangedEventArgs e)
                        {
                            handler(e);
                        };
                    },
                    fsHandler => connection.PropertyChanged += fsHandler,
                    fsHandler => connection.PropertyChanged -= fsHandler)
                    .Where(x => x.PropertyName == nameof(connection.State) || x.PropertyName == nameof(connection.ConnectionStatus));
                if(source == null)
                {
                    source = subscription;
                    continue;
                }
                source = Observable.Merge(source, subscription);
            }

            // With no connections the constructor returns before subscribing or computing
            // anything, so State and ConnectionStatus keep their default values.
            if (source == null)
            {
                return;
            }

            // Publish lets both filtered subscriptions share one subscription to each connection's
            // event. Connect is called only after both are attached, so no event is missed. Its
            // disposable is kept, so Dispose detaches the event handlers.
            var group = source.Publish();
            _subscriptions.Add(group.Where(x => x.PropertyName == nameof(State)).DistinctUntilChanged().Subscribe(x => onConnectionStateChanged(x)));
            _subscriptions.Add(group.Where(x => x.PropertyName == nameof(ConnectionStatus)).DistinctUntilChanged().Subscribe(x => onConnectionStatusChanged(x)));
            _subscriptions.Add(group.Connect());

            // Events only report later changes, so both aggregates are computed once here from the
            // connections' current values.
            onConnectionStateChanged(new PropertyChangedEventArgs(nameof(State)));
            onConnectionStatusChanged(new PropertyChangedEventArgs(nameof(ConnectionStatus)));
        }

        public void Dispose()
        {
            _subscriptions.Dispose();
        }

        private void onConnectionStateChanged(PropertyChangedEventArgs e)
        {
            // One Connected connection is enough. For example, Disconnected, Connected,
            // Disconnected gives Connected, while a list with none Connected gives Disconnected.
            this.State = (_connections.Select(x => x.State).Any(x => x == CentralConnectionStatus.Connected))
                            ? CentralConnectionStatus.Connected
                            : CentralConnectionStatus.Disconnected;
        }

        private void onConnectionStatusChanged(PropertyChangedEventArgs e)
        {
            // Only the first connection's status is used, whichever connection raised the event.
            this.ConnectionStatus = _connections.Select(x => x.ConnectionStatus).FirstOrDefault();
        }
    }
}
