/*
 * An ObservableCollection that also carries a public Tags dictionary for attaching arbitrary
 * key-value data; its constructors can fill the items from a list or any sequence.
 */
using System.Collections.Generic;

namespace be.cyladex.nbtfile.classes
{
    public class ObservableCollectionWithTags<T> : System.Collections.ObjectModel.ObservableCollection<T>
    {
        public Dictionary<object, object> Tags = new Dictionary<object, object>();

        public ObservableCollectionWithTags() : base() { }

        public ObservableCollectionWithTags(List<T> list) : base(list) { }

        public ObservableCollectionWithTags(IEnumerable<T> collection) : base(collection) { }
    }
}
