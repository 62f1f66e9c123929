using System;

namespace be.cyladex.nbtbase
{
    /// <summary>
    /// Carries a property name together with its old and new values; the values are boxed objects,
    /// so receivers cast them to the property's type.
    /// </summary>
    public class PreviewPropertyChangedEventArgs : EventArgs
    {
        /// <summary>
        ///     The name of the property that has changed, or is about to change.
        /// </summary>
        public string PropertyName { get; private set; }

        /// <summary>
        ///     The value of the property before the change.
        /// </summary>
        public object OldValue { get; private set; }

        /// <summary>
        ///     The value the property has after the change.
        /// </summary>
        public object NewValue { get; private set; }

        /// <param name="propertyName">The name of the property being changed.</param>
        /// <param name="oldValue">The current value of the property.</param>
        /// <param name="newValue">The value the property has after the change.</param>
        public PreviewPropertyChangedEventArgs(string propertyName, object oldValue, object newValue)
        {
            // Stored as given; null names or values are not rejected here.
            this.PropertyName = propertyName;
            this.OldValue = oldValue;
            this.NewValue = newValue;
        }
    }
}
