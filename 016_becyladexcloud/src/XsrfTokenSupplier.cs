/*
 * Holds the XSRF token and the session id as mutable values that other components read and set.
 * Only changes to SessionId raise PropertyChanged.
 */
using System.ComponentModel;
using be.cyladex.cloud.Interfaces;

namespace be.cyladex.cloud
{
    public class XsrfTokenSupplier : IXsrfTokenSupplier, INotifyPropertyChanged
    {

        public event PropertyChangedEventHandler PropertyChanged;

        private string _xsrfToken;

        /// <summary>
        /// Unlike SessionId, assigning a new token notifies no listeners, so observers must read it
        /// again themselves.
        /// </summary>
        public string XsrfToken
        {
            get => _xsrfToken;
            set
            {
	            if (_xsrfToken == value)
	            {
		            return;
                }
	            _xsrfToken = value;
            }
        }

        private string _sessionId;

        public string SessionId
        {
            get => _sessionId;
            set
            {
	            if (value == _sessionId)
	            {
		            return;
                }
	            _sessionId = value;
	            OnPropertyChanged("SessionId");
            }
        }

        private void OnPropertyChanged(string property)
        {
	        var handler = PropertyChanged;
	        // Invoking through the local copy means a handler removed between the check and the
	        // call cannot cause a null reference.
	        handler?.Invoke(this, new PropertyChangedEventArgs(property));
        }
    }
}
