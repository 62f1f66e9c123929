/*
 * Row model for a combined list of users and groups, where each row is either a group row or a
 * user row and raises PropertyChanged only when a value really changes. A group row follows its
 * group model and updates its title when the group's Name changes. A user row can point to a
 * parent row and shows or hides itself as that parent's IsExpanded changes, which lets groups
 * collapse. The extension methods build a user row from a User, with a masked pincode and up to
 * two access item numbers, and a group row from a Group.
 */
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.Extensions;
using be.cyladex.nbtfile.users;
using System.ComponentModel;
using System.Linq;

namespace be.cyladex.prosoft.usercontrols.ViewModels
{
    public class UserGroupRowView : INotifyPropertyChanged
    {
        #region Properties

        private TTAdres _id;
        public TTAdres Id
        {
            get { return _id; }
            private set 
            {
                if(_id == value)
                    return;

                _id = value;
                PropertyChanged.FireEvent(this, "Id");
            }
        }

        private string _title;
        public string Title
        {
            get { return _title; }
            private set
            {
                if(_title == value) 
                    return;

                _title = value;
                PropertyChanged.FireEvent(this, "Title");
            }
        }

        private string _email;
        public string Email
        {
            get { return _email; }
            set
            {
                if (_email == value)
                    return;

                _email = value;
                PropertyChanged.FireEvent(this, "Email");
            }
        }

        private string _item1;
        public string Item1
        {
            get { return _item1; }
            set
            {
                if (_item1 == value)
                    return;

                _item1 = value;
                PropertyChanged.FireEvent(this, "Item1");
            }
        }

        private string _item2;
        public string Item2
        {
            get { return _item2; }
            set
            {
                if (_item2 == value)
                    return;

                _item2 = value;
                PropertyChanged.FireEvent(this, "Item2");
            }
        }


        /// <summary>
        /// Set only by the constructors: true for group rows and false for user rows.
        /// </summary>
        private bool _isGroup;
        public bool IsGroup
        {
            get { return _isGroup; }
            private set
            {
                if(_isGroup == value)
                    return;

                _isGroup = value;
                PropertyChanged.FireEvent(this, "IsGroup");
            }
        }

        private bool _hasCloudConnection;
        public bool HasCloudConnection
        {
            get { return _hasCloudConnection; }
            set
            {
                if (_hasCloudConnection == value)
                    return;

                _hasCloudConnection = value;
                PropertyChanged.FireEvent(this, "HasCloudConnection");
            }
        }

        /// <summary>
        /// Holds display text; the extension method fills it with a masked form, not the raw
        /// pincode.
        /// </summary>
        private string _pincode;
        public string Pincode
        {
            get { return _pincode; }
            set 
            {
                if(_pincode == value)
                    return;

                _pincode = value;
                PropertyChanged.FireEvent(this, "Pincode");
            }
        }

        private bool _hasPorta;
        public bool HasPorta
        {
            get { return _hasPorta;}
            set 
            {
                if(_hasPorta == value)
                    return;

                _hasPorta = value;
                PropertyChanged.FireEvent(this, "HasPorta");
            }
        }

        private bool _isSystemIntegrator;
        public bool IsSystemIntegrator
        {
            get { return _isSystemIntegrator; }
            set
            {
                if (_isSystemIntegrator == value)
                    return;

                _isSystemIntegrator = value;
                PropertyChanged.FireEvent(this, "IsSystemIntegrator");
            }
        }

        /// <summary>
        /// Starts true. When a group row toggles it, child rows listening through
        /// Parent_PropertyChanged copy the new value into their IsVisible.
        /// </summary>
        private bool _isExpanded = true;
        public bool IsExpanded
        {
            get { return _isExpanded; }
            set 
            {
                if (_isExpanded == value)
                    return;

                _isExpanded = value;
                PropertyChanged.FireEvent(this, "IsExpanded");
            }
        }

        private bool _isVisible = true;
        public bool IsVisible
        {
            get { return _isVisible; }
            set
            {
                if (_isVisible == value)
                    return;

                _isVisible = value;
                PropertyChanged.FireEvent(this, "IsVisible");
            }
        }

        /// <summary>
        /// True when the id's mNr is 0, and fixed at construction.
        /// </summary>
        public bool IsDefault { get; }
        /// <summary>
        /// The object the row was built from: the group model for group rows or the user model for
        /// user rows. GroupModel_PropertyChanged casts it to Group.
        /// </summary>
        public object Model { get; }

        private UserGroupRowView _parent;
        public UserGroupRowView Parent
        {
            get { return _parent; }
            // Moves the PropertyChanged subscription from the old parent to the new one, so the
            // row follows only its current parent; a null parent leaves it with no subscription.
            set
            {
                if (_parent == value)
                    return;

                if (_parent != null)
                    _parent.PropertyChanged -= Parent_PropertyChanged;

                _parent = value;

                if (_parent != null)
                    _parent.PropertyChanged += Parent_PropertyChanged;

                PropertyChanged.FireEvent(this, "Parent");
            }
        }

        #endregion

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Group-row constructor. It subscribes to groupModel straight away, so groupModel must not
        /// be null. It should also be a Group, because the Name handler casts Model to Group.
        /// </summary>
        public UserGroupRowView(TTAdres id, string title, INotifyPropertyChanged groupModel)
        {
            _id = id;
            _title = title;
            _isGroup = true;
            Model = groupModel;
            IsDefault = id.mNr == 0;

            groupModel.PropertyChanged += GroupModel_PropertyChanged;
        }

        /// <summary>
        /// User-row constructor. The backing fields are filled directly so that no change events
        /// fire while the row is being built.
        /// </summary>
        public UserGroupRowView(TTAdres id, string title, bool hasCloudConnection, string pincode, bool hasPorta, bool isSystemIntegrator, INotifyPropertyChanged model, UserGroupRowView parent)
        {
            // Assigned to the field; the subscription to the parent's PropertyChanged
            // is made below.
            _parent = parent;
            _id = id;
            _title = title;
            _isGroup = false;
            _hasCloudConnection = hasCloudConnection;
            _pincode = pincode;
            _hasPorta = hasPorta;
            _isSystemIntegrator = isSystemIntegrator;
            Model = model;
            IsDefault = id.mNr == 0;

            if (Parent != null)
                Parent.PropertyChanged += Parent_PropertyChanged;
        }

        private void Parent_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only IsExpanded matters: a collapsed parent hides the row and an expanded parent
            // shows it again.
            if(e.PropertyName == "IsExpanded")
                IsVisible = Parent.IsExpanded;
        }

        private void GroupModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Title takes the group's current name; the group's other property changes are
            // ignored.
            if (e.PropertyName == "Name")
                Title = ((Group)Model).Name;
        }
    }

    public static class UserGroupRowViewEx
    {
        public static UserGroupRowView ToUserGroupRowView(this User user)
        {
            // A user without a pin gets an empty pincode string.
            string pincode = "";
            if (user.HasPin)
                pincode = user.PrefixPincode + string.Concat(Enumerable.Repeat("*", user.Pincode.Length));

            // The parent is null here, so the row starts visible and linked to no group. The cloud
            // flag is true whenever GetCloudRole() is nonzero, and HasPorta is taken from
            // AllowLogging.
            return new UserGroupRowView(user.Address, user.Name, user.CloudRole.GetCloudRole() != 0, pincode, user.AllowLogging, user.IsSystemIntegrator, user, null)
            {
                Email = user.EmailAddress,
                Item1 = user.PortaAccessItems.Count > 0 ? user.PortaAccessItems[0].Number.ToString() : string.Empty,
                Item2 = user.PortaAccessItems.Count > 1 ? user.PortaAccessItems[1].Number.ToString() : string.Empty
            };
        }

        public static UserGroupRowView ToUserGroupRowView(this Group group)
        {
            return new UserGroupRowView(group.Address, group.Name, group);
        }
    }
}
