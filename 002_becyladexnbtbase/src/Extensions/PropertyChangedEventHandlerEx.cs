using System.ComponentModel;

namespace be.cyladex.nbtbase.Extensions
{
    public static class PropertyChangedEventHandlerEx
    {
        /// <summary>
        /// Raises PropertyChanged for the named property; does nothing while nobody listens.
        /// </summary>
        public static void FireEvent(this PropertyChangedEventHandler handler, object sender, string propertyName)
        {
            handler?.Invoke(sender, new PropertyChangedEventArgs(propertyName));
        }
    }
}
