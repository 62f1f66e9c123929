/*
 * Carries a changed object together with its kind of change. The generic subclass only types the
 * constructor argument and still stores the item as object.
 */
namespace be.cyladex.nbtbase.interfaces
{
    public abstract class ItemChanged
    {
        public Change ChangeType { get; }
        public object ChangedItemOjbect { get; }

        public ItemChanged(object changedItem, Change changedType)
        {
            ChangeType = changedType;
            ChangedItemOjbect = changedItem;
        }

    }
    public sealed class ItemChangedT<T> : ItemChanged
    {
        public ItemChangedT(T item, Change changedType) : base(item, changedType)
        {
        }

    }
}
