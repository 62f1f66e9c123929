/*
 * Wraps SortedList so that each change made through this type raises CollectionChanged after the
 * change is done, with the key and value paired in a Tuple. Since these members hide rather than
 * override the base ones, a call made through a SortedList or IDictionary reference changes the
 * list without raising an event.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;

namespace be.cyladex.nbtbase.classes
{
    /// <summary>
    /// A SortedList that reports its changes. Each changed entry is passed in NewItems/OldItems
    /// as a Tuple of key and value; Clear raises Reset.
    /// </summary>
    public class TTSortedList<TKey, TValue> : SortedList<TKey, TValue>, INotifyCollectionChanged
    {
        public event NotifyCollectionChangedEventHandler CollectionChanged;

        public TTSortedList()
        {
        }

        /// <summary>
        /// Entries copied in from the dictionary raise no event, since no handler can be attached
        /// yet.
        /// </summary>
        public TTSortedList(IDictionary<TKey, TValue> dictionary)
            : base(dictionary)
        {
        }

        public new TValue this[TKey key]
        {
            get { return base[key]; }
            set
            {
                TValue old;
                // An existing key raises Replace with the new and the old pair; a new key goes
                // through Add, so it raises Add instead of Replace.
                if (TryGetValue(key, out old))
                {
                    base[key] = value;
                    OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Replace,
                        Tuple.Create(key, value), Tuple.Create(key, old)));
                }
                else
                {
                    Add(key, value);
                }
            }
        }

        public new void Add(TKey key, TValue value)
        {
            base.Add(key, value);
            OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Add, Tuple.Create(key, value)));
        }

        public new bool Remove(TKey key)
        {
            TValue old;
            // A missing key returns false and raises no event.
            if (!TryGetValue(key, out old))
                return false;

            base.Remove(key);
            OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Remove, Tuple.Create(key, old)));
            return true;
        }

        public new void RemoveAt(int index)
        {
            // Goes through Remove by key so the removed pair is reported; an index outside 0 to
            // Count-1 throws from Keys.
            Remove(Keys[index]);
        }

        public new void Clear()
        {
            base.Clear();
            OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
        }

        protected virtual void OnCollectionChanged(NotifyCollectionChangedEventArgs e)
        {
            CollectionChanged?.Invoke(this, e);
        }
    }

    public static class TTSortedListEx
    {
        public static TTSortedList<TKey, TValue> ToTTSortedList<TKey, TValue>(this IDictionary<TKey, TValue> dictionary)
        {
            return new TTSortedList<TKey, TValue>(dictionary);
        }
    }
}
