namespace Cyladex.Doip.Connection.Core
{
    /// <summary>
    /// Extends the standard property-changed event so handlers receive the values themselves;
    /// callers that only read PropertyName keep working unchanged.
    /// </summary>
    public class PropertyChangedWithValueEventArgs : System.ComponentModel.PropertyChangedEventArgs
    {
        /// <summary>
        /// Gets the old value before the change.
        /// </summary>
        public virtual object OldValue { get; private set; }

        /// <summary>
        /// Gets the new value after the change.
        /// </summary>
        public virtual object NewValue { get; private set; }

        /// <summary>
        /// Initializes a new instance of the class.
        /// </summary>
        /// <param name="propertyName">Name of the property that changed.</param>
        /// <param name="oldValue">The old value.</param>
        /// <param name="newValue">The new value.</param>
        public PropertyChangedWithValueEventArgs(string propertyName, object oldValue, object newValue) : base(propertyName)
        {
            // Both values are stored as given and set only here, so null is passed through and the
            // pair cannot change after construction.
            OldValue = oldValue;
            NewValue = newValue;
        }
    }
}
