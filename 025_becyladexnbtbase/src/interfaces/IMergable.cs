/*
 * Merges a source object in, reporting ItemChanged notifications to an observer.
 */
using System;

namespace be.cyladex.nbtbase.interfaces
{
    public interface IMergable
    {
        void Merge(object source, IObserver<ItemChanged> changes);
    }
}
