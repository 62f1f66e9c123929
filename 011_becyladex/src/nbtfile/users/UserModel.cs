/*
 * Wraps a User object as a bindable editing model: each property reads or writes the user returned
 * by GetUser and reports changes through OnPropertyChanged using the property-name constants.
 * Several setters first raise a preview event whose handler can cancel the change: setting the
 * system-integrator flag, enabling logging, entering a non-blank email address, and adding or
 * changing a proximity tag or card number. Group and cloud role values are exchanged as display
 * names and translated through the Groups list and AllCloudRoles. If a name is not found there,
 * the group reads as unassigned and the role falls back to a default.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using be.cyladex.nbtbase.classes;
using be.cyladex.resources.Resources;
using be.cyladex.resources;
using Timer = System.Windows.Forms.Timer;
using System.ComponentModel;
using be.cyladex.nbtbase.CustomEventArgs;
using be.cyladex.nbtfile.users.cloud;

namespace be.cyladex.nbtfile.users
{
    public class UserModel : UserGroupModelBase
    {
        /// <summary>
        /// Groups the Group property searches to translate between a group name and its address;
        /// replacing the whole list raises the Group notification.
        /// </summary>
        private SortableBindingList<GroupModel> mGroups = new SortableBindingList<GroupModel>();
        /// <summary>
        /// Candidate roles searched by display name when CloudRole is set; its first entry is the
        /// fallback for an unknown name.
        /// </summary>
        internal BindingList<CloudRoleBase> AllCloudRoles = new BindingList<CloudRoleBase>();


        /// <summary>
        /// Property names passed to OnPropertyChanged, so they must match the public property names
        /// exactly.
        /// </summary>
        public const string PROXIMITY_TAG_PROPERTY = "ProximityTag";
        public const string PROXIMITY_CARD_PROPERTY = "ProximityCard";
        public const string GROUP_PROPERTY = "Group";
        public const string ALLOW_LOGGING_PROPERTY = "AllowLogging";
        public const string EMAIL_ADDRESS_PROPERTY = "EmailAddress";
        public const string CLOUD_ROLE_PROPERTY = "CloudRole";

        #region Event handlers

        /// <summary>
        /// Declared with new, so it hides an inherited member of the same name; CheckProximityValue
        /// raises this one.
        /// </summary>
        internal new event ProximityIDChangedEventHandler PreviewProximityIDChange;
        internal event AllowLoggingEnabledEventHandler PreviewAllowLoggingEnable;
        internal event NameChangedEventHandler PreviewEmailAddressChange;
        internal event PreviewIsSystemIntegratorChangedHandler PreviewIsSystemIntegratorChanged;

        #endregion

        internal SortableBindingList<GroupModel> Groups
        {
            get { return this.mGroups; }
            set
            {
                this.mGroups = value;
                this.OnPropertyChanged(GROUP_PROPERTY);
            }
        }

        public bool IsSystemIntegrator
        {
            get { return this.GetUser().IsSystemIntegrator; }
            set
            {
                if (this.PreviewIsSystemIntegratorChanged != null)
                {
                    PreviewCancelEventArgs<bool> e = new PreviewCancelEventArgs<bool>
                    {
                        NewValue = value,
                        OldValue = this.GetUser().IsSystemIntegrator
                    };
                    PreviewIsSystemIntegratorChanged(this, e);
                    // A cancelled change still raises the notification, so listeners re-read the
                    // unchanged value.
                    if (e.Cancel)
                    {
                        this.OnPropertyChanged("IsSystemIntegrator");
                        return;
                    }
                }
                this.GetUser().IsSystemIntegrator = value;
                this.OnPropertyChanged("IsSystemIntegrator");
            }
        }

        public string EmailAddress
        {
            get { return GetUser().EmailAddress; }
            set
            {
                // A value equal to the current one is ignored without asking the preview handler;
                // a null or blank value is accepted without asking it.
                if (!ObjectsAreEquals(value, this.EmailAddress) && this.CheckEmailValue(value))
                {
                    GetUser().EmailAddress = value;
                    this.OnPropertyChanged(EMAIL_ADDRESS_PROPERTY);
                    // Both the email and cloud role notifications are raised for every accepted
                    // email change.
                    this.OnPropertyChanged(CLOUD_ROLE_PROPERTY);
                }
            }
        }

        public string ProximityTag
        {
            get
            {
                // Returns null when the user has no Tag item; otherwise returns the number of the
                // first Tag item as decimal text.
                if (!GetUser().PortaAccessItems.Any(x => x.ItemType == PortaAccessItem.Type.Tag))
                {
                    return null;
                }
                return GetUser().PortaAccessItems.Where(x => x.ItemType == PortaAccessItem.Type.Tag).Select(x => x.Number).First().ToString();
            }
            set
            {
                // Empty, zero, non-numeric, negative or out-of-range text all give null, which
                // this setter treats as a request to remove the tag.
                uint? val = ParseUint(value);

                // Removal does not consult the preview handler; only the first Tag item is
                // removed.
                if ((val == null && GetUser().PortaAccessItems.Any(x => x.ItemType == PortaAccessItem.Type.Tag))) // remove
                {
                    GetUser().PortaAccessItems.Remove(GetUser().PortaAccessItems.Where(x => x.ItemType == PortaAccessItem.Type.Tag).FirstOrDefault());
                    this.OnPropertyChanged(PROXIMITY_TAG_PROPERTY);
                }
                else if (val == null && !GetUser().PortaAccessItems.Any(x => x.ItemType == PortaAccessItem.Type.Tag))
                {
                    //do nothing
                }
                else if (val != null && !GetUser().PortaAccessItems.Any(x => x.ItemType == PortaAccessItem.Type.Tag)) // create new item
                {
                    if (CheckProximityValue(val))
                    {
                        GetUser().PortaAccessItems.Add(new PortaAccessItem { ItemType = PortaAccessItem.Type.Tag, Number = val.Value });
                        this.OnPropertyChanged(PROXIMITY_TAG_PROPERTY);
                    }
                }
                else if (val != null && !GetUser().PortaAccessItems.Any(x => x.ItemType == PortaAccessItem.Type.Tag && x.Number == val.Value)) // update
                {
                    if (CheckProximityValue(val))
                    {
                        GetUser().PortaAccessItems.Remove(GetUser().PortaAccessItems.Where(x => x.ItemType == PortaAccessItem.Type.Tag).FirstOrDefault());
                        GetUser().PortaAccessItems.Add(new PortaAccessItem { ItemType = PortaAccessItem.Type.Tag, Number = val.Value });
                        this.OnPropertyChanged(PROXIMITY_TAG_PROPERTY);
                    }
                }
            }
        }

        public string ProximityCard
        {
            get
            {
                if (!GetUser().PortaAccessItems.Any(x => x.ItemType == PortaAccessItem.Type.Card))
                {
                    return null;
                }
                // Returns the first Card item's number as text, or null when none exists.
                return GetUser().PortaAccessItems.Where(x => x.ItemType == PortaAccessItem.Type.Card).Select(x => x.Number).First().ToString();
            }
            set
            {
                uint? val = ParseUint(value);

                // Follows the same four cases as ProximityTag, but for Card items: remove on null,
                // ignore null with no card, create if none, and replace only when the number
                // differs.
                if ((val == null && GetUser().PortaAccessItems.Any(x => x.ItemType == PortaAccessItem.Type.Card))) // remove
                {
                    GetUser().PortaAccessItems.Remove(GetUser().PortaAccessItems.Where(x => x.ItemType == PortaAccessItem.Type.Card).FirstOrDefault());
                    this.OnPropertyChanged(PROXIMITY_CARD_PROPERTY);
                }
                else if (val == null && !GetUser().PortaAccessItems.Any(x => x.ItemType == PortaAccessItem.Type.Card))
                {
                    //do nothing
                }
                else if (val != null && !GetUser().PortaAccessItems.Any(x => x.ItemType == PortaAccessItem.Type.Card)) // create new item
                {
                    if (CheckProximityValue(val))
                    {
                        GetUser().PortaAccessItems.Add(new PortaAccessItem { ItemType = PortaAccessItem.Type.Card, Number = val.Value });
                        this.OnPropertyChanged(PROXIMITY_CARD_PROPERTY);
                    }
                }
                else if (val != null && !GetUser().PortaAccessItems.Any(x =>  x.ItemType == PortaAccessItem.Type.Card && x.Number == val.Value)) // update
                {
                    if (CheckProximityValue(val))
                    {
                        GetUser().PortaAccessItems.Remove(GetUser().PortaAccessItems.Where(x => x.ItemType == PortaAccessItem.Type.Card).FirstOrDefault());
                        GetUser().PortaAccessItems.Add(new PortaAccessItem { ItemType = PortaAccessItem.Type.Card, Number = val.Value });
                        this.OnPropertyChanged(PROXIMITY_CARD_PROPERTY);
                    }
                }
            }
        }

        public bool AllowLogging
        {
            get { return GetUser().AllowLogging; }
            set
            {
                if (GetUser().AllowLogging != value)
                {
                    CancelEventArgs e = null;
                    // Only enabling can be cancelled; switching logging off is always applied.
                    if (value)
                    {
                        e = new CancelEventArgs();
                        if (PreviewAllowLoggingEnable != null)
                        {
                            PreviewAllowLoggingEnable(this, e);
                        }
                    }
                    if (e == null || !e.Cancel)
                    {
                        GetUser().AllowLogging = value;
                    }
                    // Raised even when the preview cancelled the change, so bound controls fall
                    // back to the stored value.
                    this.OnPropertyChanged(ALLOW_LOGGING_PROPERTY);
                }
            }
        }

        public string Group
        {
            get
            {
                try
                {
                    // A missing group and any exception during the lookup both yield the localized
                    // NoGroupAssigned text.
                    if (mGroups.GetItem<Group>(GetUser().Group) != null)
                        return mGroups.GetItem<Group>(GetUser().Group).Name;
                    else
                    {
                        return new System.Resources.ResourceManager(typeof(CardSoftRes).FullName,
                            typeof(ProsoftNames).Assembly).GetString("NoGroupAssigned");
                    }
                }
                catch (Exception)
                {
                    return new System.Resources.ResourceManager(typeof(CardSoftRes).FullName,
                            typeof(ProsoftNames).Assembly).GetString("NoGroupAssigned");
                }
            }
            set
            {
                TTAdres address = null;

                // A null or unknown name leaves address null, so the user's group is cleared.
                if (value != null && mGroups.GetItem<Group>(value) != null)
                {
                    address = mGroups.GetItem<Group>(value).Address;
                }


                if (address != this.GetUser().Group)
                {
                    GetUser().Group = address;
                    this.OnPropertyChanged(GROUP_PROPERTY);
                }
            }
        }

        public string CloudRole
        {
            get
            {
                // Reads DisplayName directly, so the user must already hold a cloud role.
                return GetUser().CloudRole.DisplayName;
            }
            set
            {
                if (GetUser().CloudRole.DisplayName != value)
                {
                    // An unknown name is not rejected; it resolves to a fallback role.
                    GetUser().CloudRole = GetCloudRoleByName(value);
                    this.OnPropertyChanged(CLOUD_ROLE_PROPERTY);
                }
            }
        }

        /// <summary>
        /// Returns the first role in AllCloudRoles whose DisplayName matches exactly. If none
        /// matches, it returns the list's first role, or a newly created NoAccess role when the
        /// list is empty.
        /// </summary>
        private CloudRoleBase GetCloudRoleByName(string cloudRoleName)
        {
            foreach (CloudRoleBase cloudRole in AllCloudRoles)
            {
                if (cloudRole.DisplayName == cloudRoleName)
                {
                    return cloudRole;
                }
            }
            if (AllCloudRoles.Count > 0)
            {
                // default on first role in list
                return AllCloudRoles[0];
            }
            return CloudRoleBase.CreateCloudRole(CloudRoles.NoAccess);
        }

        public Image AccessDefined
        {
            get
            {
                System.Resources.ResourceManager resPictures = new System.Resources.ResourceManager(typeof(Pictures).FullName, typeof(ProsoftNames).Assembly);
                return null;
            }
        }

        #region Constructor

        /// <summary>
        /// Default constructor
        /// </summary>
        public UserModel() : this(new User()) { }

        /// <summary>
        /// The user becomes the wrapped object that GetUser casts back.
        /// </summary>
        public UserModel(User user) : base(user)
        {
        }
        #endregion
        #region Methods

        /// <summary>
        /// Casts the base class's wrapped object to User. Every property in this class goes through
        /// this method.
        /// </summary>
        internal User GetUser()
        {
            return (User)this.mObject;
        }

        /// <summary>
        /// Converts text to a positive number or null. For example, "0042" gives 42, while "0", "",
        /// null, "abc" and "-5" all give null, because zero is mapped to null and parse failures
        /// are caught.
        /// </summary>
        private uint? ParseUint(string value)
        {
            uint? ret;

            try
            {
                ret = uint.Parse(value);
                if (ret == 0)
                    ret = null;
            }
            catch (System.Exception)
            {
                ret = null;
            }

            return ret;
        }


        /// <summary>
        /// The handler receives the trimmed address, but the setter stores the value as entered.
        /// Returns true unless a handler sets Cancel.
        /// </summary>
        private bool CheckEmailValue(string emailAddress)
        {
            if (emailAddress == null || emailAddress.Trim() == "") return true;
            CancelEventArgs e = new CancelEventArgs();
            if (this.PreviewEmailAddressChange != null)
            {
                this.PreviewEmailAddressChange(this, emailAddress.Trim(), e);
            }
            return !e.Cancel;
        }

        /// <summary>
        /// With no subscriber, Cancel keeps its default of false, so any number is accepted.
        /// </summary>
        private bool CheckProximityValue(uint? val)
        {
            if (val == null) return true;
            CancelEventArgs e = new CancelEventArgs();
            if (this.PreviewProximityIDChange != null)
            {
                this.PreviewProximityIDChange(this, val.Value, e);
            }
            return !e.Cancel;
        }

        #endregion

        #region Overrides

        /// <summary>
        /// Copies the saved state back into the wrapped user, undoing edits made through this
        /// model.
        /// </summary>
        public override void RestoreModelState()
        {
            ((User)base.ModelState).CopyStateTo(GetUser());
        }

        /// <summary>
        /// Returns the user's group address, which is null when no group is assigned.
        /// </summary>
        public override TTAdres GetGroupId()
        {
            return GetUser().Group;
        }

        #endregion

        #region Event Handling

        private void AccessRules_AccessRulesChanged()
        {
            this.OnPropertyChanged(ACCESS_DEFINED_PROPERTY);
        }

        #endregion
        #region Public interface

        public bool HasGroupDefinedRules(UserTable table)
        {
            Group group = table.GetGroup(this.GetGroupId());
            return false;
        }

        /// <summary>
        /// Returns true if this user has a valid email address defined.
        /// </summary>
        /// <returns></returns>
        public bool HasValidEmailAddress()
        {
            // Delegates the check to the wrapped user.
            return GetUser().HasValidEmailAddress();
        }

        #endregion


    }
}
