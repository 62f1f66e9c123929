/*
 * A button device built on buttons.CardSoftButton that keeps two tagged collections. The first
 * holds access items, each pairing a user-or-group address with a condition set, a group function
 * set and Mask, Chop and Id matching values. The second holds user function items, each pairing a
 * user address with a function set. The access collection carries a "GetAddress" tag whose
 * delegate reports this control's current Address, so code that reaches the collection can find
 * its owner. Display and file strings come from the interface in a DoipTable that owns this
 * address. Clone deep-copies both collections and re-points the tag at the clone.
 */
namespace be.cyladex.nbtfile.doip
{
    using be.cyladex.nbtbase.classes;
    using be.cyladex.nbtbase.constants;
    using be.cyladex.nbtfile.classes;
    using be.cyladex.nbtfile.doip.Extensions;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;

    public class TTAccessControl : buttons.CardSoftButton
    {
        private ObservableCollectionWithTags<AccessItem> _accessItems = new ObservableCollectionWithTags<AccessItem>();
        private ObservableCollectionWithTags<UserFunctionItem> _userFunctionItems = new ObservableCollectionWithTags<UserFunctionItem>();

        public TTAccessControl(string name, TTAdres adres)
            : base(name, adres)
        {
            // The delegate closes over this instance and reads Address each time it is called, so
            // it follows later address changes instead of freezing the value at construction.
            _accessItems.Tags["GetAddress"] = new Func<TTAdres>(() => Address);
        }

        public ObservableCollectionWithTags<AccessItem> AccessItems
        {
            get { return _accessItems; }
            set { _accessItems = value; }
        }

        /// <summary>
        /// True when the reader controls access through its access items and permission rules.
        /// </summary>
        public bool ControlMode { get; set; } = true;

        public ObservableCollectionWithTags<UserFunctionItem> UserFunctionItems
        {
            get { return _userFunctionItems; }
            set { _userFunctionItems = value; }
        }

        public override object Clone()
        {
            var clone = new TTAccessControl(Name, Address) { ControlMode = ControlMode };

            // OfType silently drops any clone that is not an AccessItem, where Cast below would
            // throw; both nested Clone methods return their own type, so nothing is dropped today.
            clone.AccessItems = new ObservableCollectionWithTags<AccessItem>
                                    (
                                    AccessItems.Select(x => x.Clone()).OfType<AccessItem>().ToList()
                                    );
            // The constructor registered its tag on the collection this assignment replaced, so it
            // is set again here; closing over clone makes it report the clone's address rather
            // than the source's.
            clone.AccessItems.Tags["GetAddress"] = new Func<TTAdres>(() => clone.Address);

            clone.UserFunctionItems = new ObservableCollectionWithTags<UserFunctionItem>(
                                        UserFunctionItems.Select(x => x.Clone()).Cast<UserFunctionItem>().ToList());

            clone.Lang = Lang.Clone();
            return clone;
        }

        public override string GetDisplayString(bool addfunction, bool addNumber, DoipTable tabel)
        {
            // GetOwnerInterface returns a pair whose Item2 is the owning interface, or null when
            // no input interface owns Address; addfunction is not used.
            InputInterface owner = tabel.GetOwnerInterface<InputInterface>(Address).Item2;

            if (owner != null)
            {
                String retVal = "";
                // With addNumber the result reads "<bus address> <name>", otherwise just the
                // interface name.
                if (addNumber)
                {
                    retVal += owner.BusAddress + " ";
                }
                retVal += owner.Name;
                return retVal;
            }
            // With no owner the load number is shown as two digits, e.g. load 7 gives "07".
            return Load.ToString("00");
        }

        public override IEnumerable<TTFncSet> GetAllFunctionSets()
        {
            // The four button sets come first, then one group function per access item in
            // collection order; the access items' Condition sets are not included.
            var retVal = new List<TTFncSet>() { Kort, Lang, ExtraShort, ExtraLong };
            retVal.AddRange(AccessItems.Select(x => x.GroupFunction));
            return retVal;
        }

        public override string GetFileString(bool addfunction, bool addNumber, DoipTable tabel)
        {
            // Dereferences Item2 directly, so an owning Interface must exist for Address.
            return tabel.GetOwnerInterface<Interface>(Address).Item2.Name;
        }

        /// <summary>
        /// Pairs one user address with the function set that user triggers.
        /// </summary>
        public class UserFunctionItem : ICloneable
        {
            /// <summary>
            /// Each item starts from its own clone of TTFncSet.Empty, so editing it leaves the
            /// shared Empty set untouched.
            /// </summary>
            private TTFncSet _function = TTFncSet.Empty.Clone();

            public UserFunctionItem(TTAdres userId)
            {
                this.UserId = userId;
            }

            public TTAdres UserId { get; private set; }

            public TTFncSet Function
            {
                get { return _function; }
                set { _function = value; }
            }

            public object Clone()
            {
                // The UserId reference is passed along as it is, while the function set is cloned.
                return new UserFunctionItem(UserId) { Function = Function.Clone() };
            }
        }

        /// <summary>
        /// One permission rule: a user or group address, the condition set that must hold, the
        /// function set to run, plus Mask, Chop and Id used to match cards.
        /// </summary>
        public class AccessItem : ICloneable
        {
            private TTFncSet _condition = TTFncSet.Empty.Clone();
            private TTFncSet _function = TTFncSet.Empty.Clone();

            public AccessItem(TTAdres userOrGroupId)
            {
                this.UserOrGroupId = userOrGroupId;
            }

            public TTFncSet Condition
            {
                get { return _condition; }
                set { _condition = value; }
            }

            public TTFncSet GroupFunction
            {
                get { return _function; }
                set { _function = value; }
            }

            public TTAdres UserOrGroupId { get; private set; }

            public bool IsGlobalRule { get; set; }

            /// <summary>
            /// Address of the access control that holds the item: the component its permission
            /// rules name. Made global, the item drops the rules on that address.
            /// </summary>
            public TTAdres Padress { get; set; }

            /// <summary>
            /// Id of an item that matches every card; with Mask and Chop 0 it covers all items.
            /// </summary>
            public const int IdMatchAllItems = -1;

            public int Mask { get; set; }

            public int Chop { get; set; }

            public int Id { get; set; } = IdMatchAllItems;

            public object Clone()
            {
                // Condition and GroupFunction are cloned; UserOrGroupId and Padress are passed as
                // the same references.
                return new AccessItem(UserOrGroupId) { Condition = Condition.Clone(), GroupFunction = GroupFunction.Clone(), Mask = Mask, Chop = Chop, Id = Id, Padress = Padress };
            }
        }
    }
}
