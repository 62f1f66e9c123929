/*
 * Exposes a settable session id and anti-forgery token, with change notification so listeners can
 * react to new values.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace be.cyladex.cloud.Interfaces
{
    public interface IXsrfTokenSupplier : INotifyPropertyChanged
    {
        string SessionId { get; set; }
        string XsrfToken { get; set; }
    }
}
