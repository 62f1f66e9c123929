using System;

namespace be.cyladex.nbtbase.CustomEventArgs
{
    /// <summary>
    /// A list item moved from one position to another: the old index, the new index and the moved
    /// item.
    /// </summary>
    public class ItemOrderChangedEventArgs : EventArgs
    {
        public int PreviousPosition { get; }

        public int NewPosition { get; }

        public object Source { get; }

        public ItemOrderChangedEventArgs(int previousPosition, int newPosition, object source)
        {
            PreviousPosition = previousPosition;
            NewPosition = newPosition;
            Source = source;
        }
    }
}
