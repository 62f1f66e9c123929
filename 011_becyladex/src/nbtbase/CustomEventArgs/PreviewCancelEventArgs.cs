using System.ComponentModel;

namespace be.cyladex.nbtbase.CustomEventArgs
{
    /// <summary>
    /// Raised before a value changes: listeners see the old and the new value and may veto the
    /// change through Cancel.
    /// </summary>
    public class PreviewCancelEventArgs<T> : CancelEventArgs
    {
        public T OldValue { get; set; }

        public T NewValue { get; set; }
    }
}
