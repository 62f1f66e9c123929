/*
 * Shared base for users and groups that keeps the address, access-rule behavior and name, and
 * turns nbt lines into access data. ProcesLineFromNbt passes "o" lines to the subclass hook
 * ProcessOptionLineFromNbt and turns "+" lines into AccessItem entries attached either to a
 * reader's first access control or to the table's global list. UserGroupModelBase wraps one of
 * these objects for views, exposing its id and a Name whose changes listeners can veto.
 */
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtfile.doip;
using static be.cyladex.nbtfile.doip.TTAccessControl;
using be.cyladex.nbtbase.Extensions;
using System;
using System.ComponentModel;
using System.Linq;

namespace be.cyladex.nbtfile.users
{
    public abstract class UserGroupBase : NbtObject, INotifyPropertyChanged
    {
        private TTAdres _id;
        public TTAdres Address
        {
            get
            {
                return _id;
            }
            set
            {
                if (_id != value)
                {
                    _id = value;
                    // Raised under the name "UserId", not "Address", so listeners must watch that
                    // name.
                    PropertyChanged.FireEvent(this, "UserId");
                }
            }
        }
        /// <summary>
        /// Stored AccessRuleBehavior values: no reader (AccessRule.READER_NONE), all readers except
        /// denied ones (READER_ALL) and only the allowed readers (READER_MULTIPLE). Any larger value
        /// is the key of the one reader the rules apply to.
        /// </summary>
        public static class AccessRuleBehaviorType
        {
            public const int AllowAdminOnly = AccessRule.READER_NONE;
            public const int AllowAllExcept = AccessRule.READER_ALL;
            public const int DenyAllExcept = AccessRule.READER_MULTIPLE;
        }

        public bool HasAccessToAllComponents
        {
            // True only for AllowAllExcept; a single-reader key or either of the other two
            // constants gives false.
            get { return AccessRuleBehavior == AccessRuleBehaviorType.AllowAllExcept; }
        }

        private int _accessRuleBehavior = 1;
        public int AccessRuleBehavior
        {
            get { return _accessRuleBehavior; }
            set
            {
                if (_accessRuleBehavior == value) return;
                _accessRuleBehavior = value;
                PropertyChanged.FireEvent(this, nameof(AccessRuleBehavior));
            }
        }

        virtual public event PropertyChangedEventHandler PropertyChanged;

        protected UserGroupBase()
        { }

        /// <summary>
        /// Copies only Name, as a new string instance; a null Name leaves the target's Name as it
        /// was.
        /// </summary>
        internal virtual void CopyStateTo(UserGroupBase ugb)
        {
            if (Name != null)
            {
                ugb.Name = String.Copy(Name);
            }
        }

        /// <summary>
        /// Writes nothing here; User writes its own lines and then calls this.
        /// </summary>
        public override void WriteToNbt(NbtStreamWriter stwr, DoipTable table)
        {
        }

        public override Object ProcesLineFromNbt(DoipTable table, String line, int version, bool fixAudioZoneLoad = false)
        {
            if (line.StartsWith("o"))
            {
                ProcessOptionLineFromNbt(line, version);
            }
            else if (line.StartsWith("+"))
            {
                AccessRule ar = new AccessRule();
                ar.InitFromNbt(line, version);

                // Rules that grant no access produce no item and return null.
                if (!ar.UserHasAccess) return null;

                // The reader is found by matching the hash of its bus address against the rule's
                // ReaderKey; the first match wins.
                InputInterface inputInterface = table.InputInterfaces.Values
                    .Where(x => x.BusAddress.GetHashCode() == ar.ReaderKey)
                    .FirstOrDefault();

                if (inputInterface != null)
                {
                    // Attaches only to the interface's first access control, and the item records
                    // that control's address.
                    AccessItem accessItem = new AccessItem(Address) { IsGlobalRule = false, Padress = inputInterface.mAccesssControls[0].Address };
                    inputInterface.mAccesssControls[0].AccessItems.Add(accessItem);
                    return new Tuple<AccessItem, AccessRule>(accessItem, ar);
                }
                else if (ar.ReaderKey == 1)
                {
                    // With no matching interface, key 1 yields a global item, stored in the
                    // table's global list under its hash code.
                    AccessItem accessItem = new AccessItem(Address) { IsGlobalRule = true };
                    table.GlobalAccessItems.Add(accessItem.GetHashCode(), accessItem);
                    return new Tuple<AccessItem, AccessRule>(accessItem, ar);
                }
            }
            // Other line kinds, and "+" lines whose reader key matches nothing, return null.
            return null;
        }

        protected virtual void ProcessOptionLineFromNbt(String line, int version)
        { }
    }

    public abstract class UserGroupModelBase : ViewModelBase
    {
        internal UserGroupBase mObject;

        public const string NAME_PROPERTY = "Name";

        public const string ACCESS_DEFINED_PROPERTY = "AccessDefined";

        public abstract TTAdres GetGroupId();

        internal event NameChangedEventHandler PreviewNameChange;

        public string ID
        {
            get
            {
                // Returns an empty string when no address is set.
                return mObject.Address?.ToString() ?? "";
            }
        }

        public string Name
        {
            get
            {
                return mObject.Name;
            }
            set
            {
                if (mObject.Name != value)
                {
                    // PreviewNameChange handlers can cancel the rename; PropertyChanged for Name
                    // is raised either way, so bound views re-read the value, which is still the
                    // old name after a cancel.
                    CancelEventArgs e = new CancelEventArgs();
                    if (PreviewNameChange != null)
                        PreviewNameChange(this, value, e);
                    if (!e.Cancel)
                        mObject.Name = value;
                    OnPropertyChanged(NAME_PROPERTY);
                }
            }
        }

        public UserGroupModelBase(UserGroupBase data) : base(data, false)
        {
            mObject = data;
        }

        public TTAdres GetId()
        {
            return mObject.Address;
        }
    }
}
