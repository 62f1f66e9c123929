using System.Collections.Specialized;

namespace be.cyladex.nbtbase.classes
{
    /// <summary>
    /// One view over several observable collections: every change of any of them is raised again
    /// as this view's CollectionChanged, with the changed collection as sender.
    /// </summary>
    public class CollectionView : INotifyCollectionChanged
    {
        public event NotifyCollectionChangedEventHandler CollectionChanged;

        public CollectionView(INotifyCollectionChanged[] sources)
        {
            foreach (var source in sources)
            {
                source.CollectionChanged += Source_CollectionChanged;
            }
        }

        private void Source_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            CollectionChanged?.Invoke(sender, e);
        }
    }
}
