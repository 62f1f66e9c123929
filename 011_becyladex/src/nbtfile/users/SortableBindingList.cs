/*
 * Extends BindingList with sorting, lookup of user or group models by id or name, and its own
 * ListChanged event that carries the removed item for deletions. RemoveItem stores the item before
 * the base class removes it and raises ItemDeleted. The handler forwards that item and then clears
 * it. ApplySortCore sorts the backing list in place only when it is a List of UserModel, then
 * raises a Reset notification.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Collections;
using be.cyladex.nbtbase.classes;

namespace be.cyladex.nbtfile.users
{
    public delegate void SortableListChangedEventHandler(object sender, SortableListChangedEventArgs e);

    public class SortableBindingList<T> : BindingList<T> where T : UserGroupModelBase
    {
        /// <summary>
        /// Holds the item being removed only between RemoveItem and the notification it triggers;
        /// it is reset to null after each notification.
        /// </summary>
        private object DeletedObject;
        private bool mIsSorted;
        private ListSortDirection mSortDirection;
        private PropertyDescriptor mSortProperty;

        public SortableBindingList()
        {
            init();
        }
        public SortableBindingList(IList<T> list)
            : base(list)
        {
            init();
        }

        /// <summary>
        /// Shares its name with BindingList's ListChanged; init wires the base event to the handler
        /// below, which raises this one.
        /// </summary>
        public event SortableListChangedEventHandler ListChanged;

        private void init()
        {
            base.ListChanged += new ListChangedEventHandler(SortableBindingList_ListChanged);
        }
        /// <summary>
        /// Only ItemDeleted notifications carry DeletedObject; others pass null. The stored item is
        /// cleared even when nobody is subscribed.
        /// </summary>
        void SortableBindingList_ListChanged(object sender, ListChangedEventArgs e)
        {
            if (this.ListChanged != null)
            {
                if (e.ListChangedType == ListChangedType.ItemDeleted)
                    this.ListChanged(sender, new SortableListChangedEventArgs(e, DeletedObject));
                else
                    this.ListChanged(sender, new SortableListChangedEventArgs(e, null));
            }
            DeletedObject = null;
        }
       
        #region Public Methods
        /// <summary>
        /// Returns the item with the desired id
        /// </summary>
        internal U GetItem<U>(TTAdres id) where U : UserGroupBase
        {
            // Ids are compared with ==, and the wrapped object is cast to U, which throws if it is
            // of another type.
            foreach (T item in Items)
            {
                UserGroupModelBase usg = item;
                if (usg.GetId() == id)
                    return (U)usg.mObject;
            }
            return null;
        }

        internal U GetItem<U>(string value) where U : UserGroupBase
        {
            // A null name returns null without scanning, and the match is an exact, case-sensitive
            // comparison with Name.
            if (value != null)
            {
                foreach (T item in Items)
                {
                    UserGroupModelBase usg = item;
                    if (value.Equals(usg.Name))
                        return (U)usg.mObject;
                }
            }
            return null;
        }

        #endregion

        #region Sorting Overrides
        protected override bool SupportsSortingCore
        {
            get { return true; }
        }
        protected override bool IsSortedCore
        {
            get { return mIsSorted; }
        }
        protected override ListSortDirection SortDirectionCore
        {
            get { return mSortDirection; }
        }
        protected override PropertyDescriptor SortPropertyCore
        {
            get { return mSortProperty; }
        }
        protected override void RemoveSortCore()
        {
            // Restores the unsorted state: ascending, no property, not sorted.
            mSortDirection = ListSortDirection.Ascending;
            mSortProperty = null;
            mIsSorted = false;
        }
        #endregion

        #region Sorting methods
        protected override void ApplySortCore(PropertyDescriptor prop, ListSortDirection direction)
        {
            mSortProperty = prop;

            mSortDirection = direction;

            // Sorting happens only when the backing list is a List of UserModel; otherwise the
            // property and direction are recorded, but the list stays unsorted and no event is
            // raised.
            List<UserModel> itemsList = this.Items as List<UserModel>; 
            if (itemsList == null) return;

            UserComparer comparer = null;
            // The ProximityCard and ProximityTag columns use a column-index comparer; every other
            // property is compared through its descriptor.
            switch (prop.Name)
            { 
                case "ProximityCard": comparer = new UserComparer(UserPropertyColumnIndex.ProximityCard);
                    break; 
                case "ProximityTag": comparer = new UserComparer(UserPropertyColumnIndex.ProximityTag);
                    break; 
                default: comparer = new UserComparer(prop);
                    break;
            }
            itemsList.Sort(comparer);

            // Descending order comes from sorting ascending and then reversing the list.
            if (direction == ListSortDirection.Descending)
                itemsList.Reverse();
            mIsSorted = true;
            // Reset tells bound views to reread the whole list, since many positions may have
            // changed.
            this.OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
        }

        private int Compare(T lhs, T rhs)
        {
            int result = OnComparison(lhs, rhs);
            // invert if descending
            if (mSortDirection == ListSortDirection.Descending)
                result = -result;
            return result;
        }

        private int OnComparison(T lhs, T rhs)
        {
            object lhsValue = lhs == null ? null : mSortProperty.GetValue(lhs);
            object rhsValue = rhs == null ? null : mSortProperty.GetValue(rhs);
            if (lhsValue == null)
            {
                return (rhsValue == null) ? 0 : -1; //nulls are equal
            }
            if (rhsValue == null)
            {
                return 1; //first has value, second doesn't
            }
            if (lhsValue is IComparable)
            {
                return ((IComparable)lhsValue).CompareTo(rhsValue);
            }
            if (lhsValue.Equals(rhsValue))
            {
                return 0; //both are the same
            }
            return lhsValue.ToString().CompareTo(rhsValue.ToString()); //not comparable, compare ToString
        }

        #endregion
        protected override void RemoveItem(int index)
        {
            try
            {
                // The item is captured first because the base class raises ItemDeleted only after
                // the item is gone. A failing lookup is swallowed so that base.RemoveItem still
                // runs.
                DeletedObject = this[index];
            }
            catch (Exception) { }
            base.RemoveItem(index);
        }
    }

    /// <summary>
    /// Wraps a ListChangedEventArgs, exposes its fields and adds the removed item; it does not
    /// derive from EventArgs.
    /// </summary>
    public class SortableListChangedEventArgs
    {
        private ListChangedEventArgs mListChangedEventArgs;
        public object DeletedObject { get; private set; }

        public SortableListChangedEventArgs(ListChangedEventArgs e, object deletedObject)
        {
            DeletedObject = deletedObject;
            mListChangedEventArgs = e;
        }

        public ListChangedType ListChangedType
        {
            get { return mListChangedEventArgs.ListChangedType; }
        }

        public int NewIndex
        {
            get { return mListChangedEventArgs.NewIndex; }
        }
        public int OldIndex
        {
            get { return mListChangedEventArgs.OldIndex; }
        }
        public PropertyDescriptor PropertyDescriptor
        {
            get { return mListChangedEventArgs.PropertyDescriptor; }
        }
    }
}
