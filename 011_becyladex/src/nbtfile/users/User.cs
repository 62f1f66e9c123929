/*
 * Models a user record that is read from and written to the nbt text format, exported to XML and
 * sorted in lists. The User class holds access items, group, logging, e-mail, cloud role, PIN and
 * expiry settings, and each setter raises PropertyChanged only on a real change. Reading goes
 * through InitFromNbt for the "u" line and ProcessOptionLineFromNbt for the "o" line, which the
 * base class dispatches; WriteToNbt emits those same two lines. The cloud role is tied to the
 * e-mail address, so the address has to be set before the role. UserComparer orders UserModel rows
 * by a chosen column and falls back to the name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Collections;
using be.cyladex.nbtbase.csv.annotations;
using System.Linq;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtfile.doip;
using be.cyladex.nbtfile.users.cloud;
using be.cyladex.nbtbase.Extensions;

namespace be.cyladex.nbtfile.users
{
    /// <summary>
    /// Equality, hashing and ordering all use Address alone, so two users with the same address are
    /// equal whatever their other settings.
    /// </summary>
    public class User : UserGroupBase, IComparable<User>
    {
        public const string PROXIMITYCARD_PROPERTY = "ProximityCard";

        /// <summary>
        /// Default group address until a caller or an option line sets one; option lines replace it
        /// with (0, 249, n).
        /// </summary>
        private TTAdres _group = new TTAdres(0, 249, 0);
        private bool _isSystemIntegrator = false;
        private string _emailAddress;
        /// <summary>
        /// Starts as NoAccess, and the CloudRole setter keeps it there while no non-blank e-mail
        /// address is set.
        /// </summary>
        private CloudRoleBase _CloudRole = CloudRoleBase.CreateCloudRole(CloudRoles.NoAccess);
        private bool _allowLogging;
        private ulong _expireDate;
        private bool _hasPin = false;
        private string _prefixPincode = "";
        private string _pincode = "";
        /// <summary>
        /// Holds card and tag entries, but the nbt and XML writers keep only the first entry of
        /// each type.
        /// </summary>
        private List<PortaAccessItem> _portaAccessItems = new List<PortaAccessItem>();

        public override event PropertyChangedEventHandler PropertyChanged;

        [Position(1)]
        public List<PortaAccessItem> PortaAccessItems
        {
            get { return _portaAccessItems; }
            set
            {
                // Compares references, so editing the list in place raises no PropertyChanged.
                if (_portaAccessItems == value) return;
                _portaAccessItems = value;
                PropertyChanged.FireEvent(this, nameof(PortaAccessItems));
            }
        }

        [Position(7)]
        public bool HasPin
        {
            get { return _hasPin; }
            set { if (_hasPin != value) { _hasPin = value; PropertyChanged.FireEvent(this, nameof(HasPin)); } }
        }

        [Position(2)]
        public TTAdres Group
        {
            get { return _group; }
            set
            {
                if (_group == value) return;
                _group = value;
                PropertyChanged.FireEvent(this, nameof(Group));
            }
        }


        [Position(6)]
        public bool IsSystemIntegrator
        {
            get { return _isSystemIntegrator; }
            set { if (_isSystemIntegrator != value) { _isSystemIntegrator = value; PropertyChanged.FireEvent(this, nameof(IsSystemIntegrator)); } }
        }

        [Position(4)]
        public string EmailAddress
        {
            get { return _emailAddress; }
            set
            {
                if (_emailAddress != value)
                {
                    _emailAddress = value;
                    // Apply the change
                    CloudRole = VerifyCloudEnabled(CloudRole);
                    PropertyChanged.FireEvent(this, "Emailaddress");
                }
            }
        }

        [Position(5)]
        public CloudRoleBase CloudRole
        {
            get
            {
                return _CloudRole;
            }
            set
            {
                // Coerces the role before comparing: without a valid e-mail address any incoming
                // role becomes NoAccess, so a role cannot be enabled before the address is set.
                value = VerifyCloudEnabled(value);
                if (value != CloudRole)
                {
                    _CloudRole = value;
                    PropertyChanged.FireEvent(this, nameof(CloudRole));
                }
            }
        }

        [Position(3)]
        public bool AllowLogging
        {
            get { return _allowLogging; }
            set { if (_allowLogging != value) { _allowLogging = value; PropertyChanged.FireEvent(this, nameof(AllowLogging)); } }
        }

        [Position(8)]
        public string PrefixPincode
        {
            get { return _prefixPincode; }
            set
            {
                if (_prefixPincode != value)
                {
                    _prefixPincode = value;
                    PropertyChanged.FireEvent(this, nameof(PrefixPincode));
                }
            }
        }

        [Position(9)]
        public string Pincode
        {
            get { return _pincode; }
            set
            {
                if (_pincode != value)
                {
                    _pincode = value;
                    PropertyChanged.FireEvent(this, nameof(Pincode));
                }
            }
        }

        [Position(10)]
        public ulong ExpireDate
        {
            get { return _expireDate; }
            set
            {
                if (_expireDate != value)
                {
                    _expireDate = value;
                    PropertyChanged.FireEvent(this, nameof(ExpireDate));
                }
            }
        }

        public User()
            : base()
        {
            AllowLogging = false;
            // Default users get address (0, 248, 0); InitFromNbt uses the same 248 middle part for
            // parsed ids.
            Address = new TTAdres(0, 248, 0);
        }

        public User(TTAdres id, String name)
            : base()
        {
            Address = id;
            Name = name;
            AllowLogging = false;

        }

        public override object Clone()
        {
            // Starts from the parameterless constructor and overwrites its default address;
            // AccessRuleBehavior is copied here because CopyStateTo does not carry it.
            User clone = new User();
            clone.Address = Address;
            clone.AccessRuleBehavior = AccessRuleBehavior;
            CopyStateTo(clone);
            return clone;
        }

        internal void CopyStateTo(User u)
        {
            base.CopyStateTo(u);
            // Clones each access item so the copy's list can be edited without touching this
            // user's items.
            u.PortaAccessItems = PortaAccessItems.Select(x => (PortaAccessItem)x.Clone()).ToList();
            u.Group = this.Group;
            u.AllowLogging = AllowLogging;
            u.EmailAddress = EmailAddress;
            u.HasPin = HasPin;
            u.Pincode = Pincode;
            u.PrefixPincode = PrefixPincode;
            u.IsSystemIntegrator = IsSystemIntegrator;
            u.ExpireDate = ExpireDate;
            // Must stay after EmailAddress: the role setter checks the copy's address and would
            // otherwise reset the role to NoAccess.
            u.CloudRole = CloudRole;
        }

        public override bool Equals(object obj)
        {
            // Any object that is not a User, including null, is unequal.
            if (!(obj is User)) return false;
            else return ((User)obj).Address.Equals(this.Address);
        }

        public override int GetHashCode()
        {
            return Address.GetHashCode();
        }

        private string GetRolesString()
        {
            return CloudRole.GetBackendName();
        }

        internal bool HasValidEmailAddress()
        {
            // Null, empty and whitespace-only addresses all count as missing.
            return EmailAddress != null && EmailAddress.Trim() != "";
        }

        // Checks for mail address
        private CloudRoleBase VerifyCloudEnabled(CloudRoleBase cloudRole)
        {
            if (!HasValidEmailAddress())
                return CloudRoleBase.CreateCloudRole(CloudRoles.NoAccess);
            return cloudRole;
        }

        // Used when reading nbt file
        protected override void ProcessOptionLineFromNbt(String line, int version)
        {
            // Any parse failure ends processing silently at that field, so values from earlier
            // fields stay applied and later settings keep their previous values.
            try
            {
                // Option line layout:
                // o;card;tag;group;allowLogging;email;cloudRole[;isSystemIntegrator]. Blank card
                // or tag fields, or fields holding 0, add no access item.
                String[] split = line.Split(';');
                // For "o;1234;;5;True;;0", field 1 adds a Card item 1234, the blank field 2 adds
                // no Tag, the group becomes (0, 249, 5), AllowLogging becomes true and the empty
                // e-mail forces CloudRole to NoAccess whatever field 6 holds. Items are appended
                // to the existing list, so processing a line twice adds them twice.
                if (!split[1].Trim().Equals("") && uint.Parse(split[1]) != 0) PortaAccessItems.Add(new PortaAccessItem
                {
                    Number = uint.Parse(split[1]),
                    ItemType = PortaAccessItem.Type.Card
                });
                if (!split[2].Trim().Equals("") && uint.Parse(split[2]) != 0) PortaAccessItems.Add(new PortaAccessItem
                {
                    Number = uint.Parse(split[2]),
                    ItemType = PortaAccessItem.Type.Tag
                });
                short group = short.Parse(split[3]);
                Group = new TTAdres(0, 249, group);
                AllowLogging = bool.Parse(split[4]);
                // mail address
                EmailAddress = split[5];
                // Parsed after the e-mail so the role check sees the address from this same line.
                CloudRole = CloudRoleBase.CreateCloudRole((CloudRoles)int.Parse(split[6]));
                // Lines with only seven fields, or an empty eighth, leave IsSystemIntegrator
                // unchanged.
                if (split.Length > 7 && !string.IsNullOrEmpty(split[7]) )
                {
                    IsSystemIntegrator = Convert.ToBoolean(split[7]);
                }
            }
            catch (Exception) { }
        }

        public override void WriteToNbt(NbtStreamWriter stwr, DoipTable table)
        {
            stwr.WriteData(
                "u",
                Address,
                Name);

            // The field order matches what ProcessOptionLineFromNbt reads. FirstOrDefault on uint
            // numbers yields 0 for a user without a card or tag, and the reader skips 0, so an
            // absent item stays absent when read back.
            stwr.WriteData(
                "o",
                PortaAccessItems
                .Where(x => x.ItemType == PortaAccessItem.Type.Card)
                .Select(x => x.Number)
                .FirstOrDefault(),
                PortaAccessItems
                .Where(x => x.ItemType == PortaAccessItem.Type.Tag)
                .Select(x => x.Number)
                .FirstOrDefault(),
                Group,
                AllowLogging,
                EmailAddress,
                (int)CloudRole.GetCloudRole(),
                IsSystemIntegrator.ToString()
                );

            base.WriteToNbt(stwr, table);
        }

        public override void InitFromNbt(String line, int version)
        {
            String[] uSplit = line.Split(';');
            // Field 1 is parsed as a short and becomes the third part of a (0, 248, n) address, so
            // "u;17;Desk" gives (0, 248, 17) named "Desk". Unlike the option line, parse errors
            // here are not caught and reach the caller.
            short grId = short.Parse(uSplit[1].Trim());
            TTAdres id1 = new TTAdres(0, 248, grId);

            Address = id1;
            Name = uSplit[2].Trim();
        }

        public int CompareTo(User other)
        {
            // Orders by address only, consistent with Equals and GetHashCode.
            return Address.CompareTo(other.Address);
        }

        internal void WriteToXml(System.Xml.XmlWriter writer)
        {
            writer.WriteStartElement("USER");
            writer.WriteAttributeString("id", Address.ToString());
            writer.WriteAttributeString("name", Name);
            writer.WriteAttributeString("email", _emailAddress);
            writer.WriteAttributeString("group", _group == null ? "" : _group.ToString());
            // A user without a tag or card writes "0", because FirstOrDefault on uint numbers
            // returns 0.
            writer.WriteAttributeString("proximityTag", PortaAccessItems.Where(x => x.ItemType == PortaAccessItem.Type.Tag).Select(x => x.Number).FirstOrDefault().ToString());
            writer.WriteAttributeString("proximityCard", PortaAccessItems.Where(x => x.ItemType == PortaAccessItem.Type.Card).Select(x => x.Number).FirstOrDefault().ToString());
            writer.WriteAttributeString("CloudRole", CloudRole.ToString());
            writer.WriteAttributeString("isSystemIntegrator", IsSystemIntegrator.ToString());
            writer.WriteAttributeString("allowLogging", AllowLogging.ToString());
            writer.WriteEndElement();
        }
    }

    /// <summary>
    /// The constructor used sets the mode: a column index, a property descriptor in Generic mode,
    /// or a property name, which leaves Generic mode without a descriptor and so orders by Name.
    /// </summary>
    public class UserComparer : IComparer<UserModel>
    {
        private UserPropertyColumnIndex mIndex;

        private String mPropertyName;

        private System.ComponentModel.PropertyDescriptor prop;


        public UserComparer(UserPropertyColumnIndex index) : base()
        {
            mIndex = index;
        }

        public UserComparer(System.ComponentModel.PropertyDescriptor prop)
        {
            this.prop = prop;
            mIndex = UserPropertyColumnIndex.Generic;
        }

        public UserComparer(String propertyName) : base()
        {
            mIndex = UserPropertyColumnIndex.Generic;
            mPropertyName = propertyName;
        }

        public int Compare(UserModel x, UserModel y)
        {
            // Null rows sort before non-null rows, and two nulls are equal.
            if (x == null && y == null)
            {
                return 0;
            }
            else if (x == null)
            {
                return -1;
            }
            else if (y == null)
            {
                return 1;
            }

            return CompareModels(x, y);
        }

        private int CompareModels(UserModel x, UserModel y)
        {
            // Any exception, including UncomparableException when both property values are null or
            // a failed IComparable cast, drops through to the Name comparison at the end.
            try
            {
                switch (mIndex)
                {
                    case UserPropertyColumnIndex.Generic:
                        if (prop != null)
                        {
                            prop.GetValue(x);
                            prop.GetValue(y);
                            // Descriptor values decide first; Name only breaks ties.
                            var result = CompareNullSafe((IComparable)prop.GetValue(x), (prop.GetValue(y)));
                            if (result != 0)
                            {
                                return result;
                            }
                        }
                        return x.Name.CompareTo(y.Name);
                    case UserPropertyColumnIndex.ProximityCard:
                        // Compares the first card numbers; users without a card get 0 and sort
                        // ahead of those with one. The uint overload is chosen, and its boxed
                        // values are never null.
                        return Compare(
                            x.GetUser().PortaAccessItems.Where(z => z.ItemType == PortaAccessItem.Type.Card).Select(z => z.Number).FirstOrDefault(),
                            y.GetUser().PortaAccessItems.Where(z => z.ItemType == PortaAccessItem.Type.Card).Select(z => z.Number).FirstOrDefault()
                        );
                    case UserPropertyColumnIndex.ProximityTag:
                        return Compare(
                            x.GetUser().PortaAccessItems.Where(z => z.ItemType == PortaAccessItem.Type.Tag).Select(z => z.Number).FirstOrDefault(),
                            y.GetUser().PortaAccessItems.Where(z => z.ItemType == PortaAccessItem.Type.Tag).Select(z => z.Number).FirstOrDefault()
                        );
                }
            }
            catch (Exception) { }
            // Reached for column indices the switch does not handle and after any caught
            // exception.
            return x.Name.CompareTo(y.Name);
        }

        private class UncomparableException : Exception { }

        /// <summary>
        /// Throws when both are null, so the caller's catch falls back to Name instead of treating
        /// the values as equal.
        /// </summary>
        private int CompareForNull(Object x, Object y)
        {
            if (x == null && y == null)
            {
                throw new UncomparableException();
            }
            else if (x == null)
            {
                return -1;
            }
            else if (y == null)
            {
                return 1;
            }

            return 0;
        }

        private int CompareNullSafe(IComparable x, object y)
        {
            int nullResult = CompareForNull(x, y);
            if (nullResult == 0)
            {
                return x.CompareTo(y);
            }
            return nullResult;
        }

        private int Compare(uint? x, uint? y)
        {
            int nullResult = CompareForNull(x, y);
            if (nullResult == 0)
            {
                return x.Value.CompareTo(y.Value);
            }
            return nullResult;
        }

        private int Compare(uint x, uint y)
        {
            int nullResult = CompareForNull(x, y);
            if (nullResult == 0)
            {
                return x.CompareTo(y);
            }
            return nullResult;
        }
    }
}
