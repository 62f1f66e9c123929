/*
 * Holds the progress of a connection attempt for data binding. The retry counters and the state
 * raise PropertyChanged only when their value really changes. Each state change is also logged
 * under the current retry number.
 */
using System.Collections.Generic;
using System.ComponentModel;
using be.cyladex.communication;

namespace be.cyladex.prosoft.Classes
{
    public class CentralConnectionStatusInfo : INotifyPropertyChanged
    {
        private int _totalRetryCounts;
        private int _retyCount;
        private CommunicationState _currentState;
        public int TotalRetryCounts
        {
            get { return _totalRetryCounts; }
            set
            {
                if (_totalRetryCounts == value) return;
                _totalRetryCounts = value;
                FirePropertyChanged("TotalRetryCounts");
            }
        }
        public int RetryCount
        {
            get { return _retyCount; }
            set
            {
                if (_retyCount == value) return;
                _retyCount = value;
                FirePropertyChanged("RetryCount");
            }
        }
        public CommunicationState State
        {
            get { return _currentState; }
            set
            {
                if (_currentState == value) return;
                _currentState = value;
                // The state is keyed by the current RetryCount, so RetryCount must be set first. A
                // later state in the same retry overwrites the earlier one: states A and then B
                // under retry 2 leave only B.
                _latestCommunicationStateByRetry[_retyCount] = value;
                FirePropertyChanged("CurrentState");
            }
        }

        public CentralConnectionStatusInfo() { }

        public CentralConnectionStatusInfo(CommunicationState state)
        {
            // Field initializers run before this body, so the dictionary already exists here.
            // Passing the enum's default value changes nothing, leaving the log empty and raising
            // no event.
            State = state;
        }
        private readonly Dictionary<int, CommunicationState> _latestCommunicationStateByRetry = new Dictionary<int, CommunicationState>();
        public Dictionary<int, CommunicationState> LatestCommunicationStateByRetry
        {
            get { return _latestCommunicationStateByRetry; }
        }

        /// <summary>
        /// Handed out as the live dictionary and never written by this class, so callers add their
        /// entries to it directly.
        /// </summary>
        private readonly Dictionary<int, System.Exception> _exceptionDuringConnection = new Dictionary<int, System.Exception>();
        public Dictionary<int, System.Exception> ExceptionDuringConnection
        {
            get { return _exceptionDuringConnection; }
        }
        public event PropertyChangedEventHandler PropertyChanged;
        private void FirePropertyChanged(string name)
        {
            if (PropertyChanged == null) return;
            PropertyChanged(this, new PropertyChangedEventArgs(name));
        }
    }
}
