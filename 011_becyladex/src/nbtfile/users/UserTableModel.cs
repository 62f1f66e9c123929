/*
 * Wraps a UserTable in bindable lists of user and group models for editing and keeps the table in
 * step with those lists. Each model raises preview events before a change, and the handlers here
 * veto the change when needed. They block blank or duplicate names, invalid or duplicate email
 * addresses, and proximity IDs already used by another user. They also block enabling system
 * integrator without an email address and disabling it on the last system integrator. Adding or
 * deleting rows in Users or Groups adds or removes the matching table entry, and group changes are
 * mirrored into GroupsWithNone. The constructor fills the lists before hooking ListChanged, so
 * loading existing entries does not add them to the table a second time.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.CustomEventArgs;
using be.cyladex.nbtbase.usercontrols;
using be.cyladex.nbtfile.users.cloud;

namespace be.cyladex.nbtfile.users
{
    public class UserTableModel : ViewModelBase
    {
        UserTable mTable;
        public SortableBindingList<UserModel> Users = new SortableBindingList<UserModel>();
        public SortableBindingList<GroupModel> Groups = new SortableBindingList<GroupModel>();
        public BindingList<CloudRoleBase> AllCloudRoles = new BindingList<CloudRoleBase>();

        /// <summary>
        /// Holds the same GroupModel instances as Groups, plus a leading placeholder entry that
        /// exists only here and never in Groups or the table.
        /// </summary>
        public SortableBindingList<GroupModel> GroupsWithNone = new SortableBindingList<GroupModel>();

        public UserTableModel(UserTable table) : base(table, false)
        {
            mTable = table;
            Users.AllowNew = true;
            Users.AllowRemove = true;
            Groups.AllowRemove = true;
            Groups.AllowNew = true;
            // The placeholder uses the localized NoGroupAssigned text, which
            // GroupModel_PreviewNameChange then reserves.
            GroupsWithNone.Add(new GroupModel(new Group(mTable.Rsm.GetString("NoGroupAssigned"), new TTAdres(0, 249, 0))));
            foreach (CloudRoleBase labValue in CloudRoleBase.GetAllCloudRoles())
            {
                AllCloudRoles.Add(labValue);
            }
            foreach (User obj in mTable.Users.Values)
            {
                var userModel = new UserModel(obj);
                ConfigureEventsForUserModel(userModel);
                Users.Add(userModel);
            }
            foreach (Group group in mTable.Groups.Values)
            {
                // Groups whose Address.mNr is 1 or less stay in the table but get no model in
                // either list.
                if (group.Address.mNr > 1)
                {
                    var groupModel = new GroupModel(group);
                    groupModel.PreviewNameChange += new NameChangedEventHandler(GroupModel_PreviewNameChange);
                    Groups.Add(groupModel);
                    GroupsWithNone.Add(groupModel);
                }
            }
            // ListChanged handlers are attached only now, so the initial fill above is not pushed
            // back into mTable.
            Users.RaiseListChangedEvents = true;
            Users.ListChanged += new SortableListChangedEventHandler(Users_ListChanged);
            Groups.RaiseListChangedEvents = true;
            Groups.ListChanged += new SortableListChangedEventHandler(Groups_ListChanged);
        }

        /// <summary>
        /// Every user model shares the same Groups and AllCloudRoles list instances; this runs both
        /// for loaded users and for rows added later.
        /// </summary>
        private void ConfigureEventsForUserModel(UserModel um)
        {
            um.Groups = Groups;
            um.AllCloudRoles = AllCloudRoles;
            um.PreviewNameChange += new NameChangedEventHandler(UserModel_PreviewNameChange);
            um.PreviewProximityIDChange += new ProximityIDChangedEventHandler(UserModel_PreviewProximityIDChange);
            um.PreviewAllowLoggingEnable += new AllowLoggingEnabledEventHandler(UserModel_PreviewAllowLoggingEnable);
            um.PreviewEmailAddressChange += new NameChangedEventHandler(UserModel_PreviewEmailAddressChange);
            um.PreviewIsSystemIntegratorChanged += Um_PreviewIsSystemIntegratorChanged;
        }

        /// <summary>
        /// Enabling requires a non-blank email address; disabling is allowed only while another
        /// user still has the flag, so once a system integrator exists at least one remains.
        /// </summary>
        private void Um_PreviewIsSystemIntegratorChanged(UserModel sender, PreviewCancelEventArgs<bool> e)
        {
            if (e.NewValue)
            {
                if (string.IsNullOrWhiteSpace(sender.EmailAddress))
                    e.Cancel = true;
            }
            else
            {
                e.Cancel = true;
                if (Users.Any(x => x != sender && x.IsSystemIntegrator))
                    e.Cancel = false;
            }
        }

        /// <summary>
        /// Rejects an ID that matches the Number of any access item belonging to another user in
        /// the table; the sender's own user is skipped by reference, so it can reuse one of its own
        /// numbers.
        /// </summary>
        private void UserModel_PreviewProximityIDChange(UserModel sender, uint newID, System.ComponentModel.CancelEventArgs e)
        {
            var user = sender.GetUser();
            foreach (User otherUser in mTable.Users.Values)
            {
                if (!ReferenceEquals(otherUser, user))
                {
                    if (otherUser.PortaAccessItems.Any(x => x.Number == newID))
                    {
                        e.Cancel = true;
                        return;
                    }
                }
            }
        }

        private void UserModel_PreviewAllowLoggingEnable(UserModel sender, System.ComponentModel.CancelEventArgs e)
        {
            // Only a No answer cancels; No is the default button, so just confirming the dialog
            // rejects the change.
            bool flag = DialogResult.No == TTMessageBox.Show("Please inform the card/tag user(s) that all access through the card/tag readers will be monitored and may be visualised by the manager(s) of the building.\n As you are considered the system integrator,  you may carry this responsibility depending on local law or other regulations.\nPlease confirm for agreement with a YES (or NO if not)", "ATTENTION,  IMPORTANT REMARK", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2);
            if (flag)
            {
                e.Cancel = true;
            }
        }

        private void GroupModel_PreviewNameChange(UserGroupModelBase target, string newName, System.ComponentModel.CancelEventArgs e)
        {
            // The name "ALL_USERS_GROUP" and the placeholder's localized name are reserved, so no
            // real group can take them.
            if ("ALL_USERS_GROUP".Equals(newName) || mTable.Rsm.GetString("NoGroupAssigned").Equals(newName))
            {
                e.Cancel = true;
                return;
            }
            PreviewNameChange(target.mObject, newName, e, mTable.Groups.Values.ToList());
        }

        private void UserModel_PreviewNameChange(UserGroupModelBase target, string newName, System.ComponentModel.CancelEventArgs e)
        {
            PreviewNameChange(target.mObject, newName, e, mTable.Users.Values.ToList());
        }

        /// <summary>
        /// Cancels when the helper rejects the address, or when another user in the table already
        /// has an equal address according to ObjectsAreEquals.
        /// </summary>
        private void UserModel_PreviewEmailAddressChange(UserGroupModelBase target, string newName, System.ComponentModel.CancelEventArgs e)
        {
            if (!EmailHelper.CheckEmailAddress(newName, true))
            {
                e.Cancel = true;
                return;
            }
            foreach (User otherUser in mTable.Users.Values)
            {
                if (target.mObject != otherUser && ObjectsAreEquals(otherUser.EmailAddress, newName))
                {
                    e.Cancel = true;
                    break;
                }
            }
        }

        /// <summary>
        /// Rejects null or whitespace-only names, and names equal to another element's Name.
        /// string.Equals is ordinal and case-sensitive, so "Admin" and "admin" can coexist; the
        /// target itself is skipped, so keeping its current name passes.
        /// </summary>
        private void PreviewNameChange<T>(UserGroupBase target, string newName, System.ComponentModel.CancelEventArgs e, List<T> list) where T : UserGroupBase
        {
            if (newName == null || newName.Trim().Equals(""))
            {
                e.Cancel = true;
                return;
            }
            foreach (T element in list)
            {
                UserGroupBase userGroupBase = element;
                if (userGroupBase != target && newName.Equals(userGroupBase.Name))
                {
                    e.Cancel = true;
                    break;
                }
            }
        }

        private void Users_ListChanged(object sender, SortableListChangedEventArgs e)
        {
            if (e.ListChangedType == ListChangedType.ItemAdded)
            {
                // A row created through the list gets the same wiring as loaded users before its
                // user goes into the table.
                UserModel userModel = Users[e.NewIndex];
                ConfigureEventsForUserModel(userModel);
                mTable.AddUser(userModel.GetUser(), 2);
                return;
            }
            if (e.ListChangedType == ListChangedType.ItemDeleted)
            {
                // Removal is by the user's Address key; any exception is swallowed, so the row is
                // gone from the list even if the table kept the user.
                try
                {
                    mTable.Users.Remove(((UserModel)e.DeletedObject).GetUser().Address);
                }
                catch (Exception)
                {
                }
            }
        }

        private void Groups_ListChanged(object sender, SortableListChangedEventArgs e)
        {
            if (e.ListChangedType == ListChangedType.ItemAdded)
            {
                // Hooks the reserved-name check, then mirrors the new group into the table and
                // into GroupsWithNone.
                GroupModel groupModel = Groups[e.NewIndex];
                groupModel.PreviewNameChange += new NameChangedEventHandler(GroupModel_PreviewNameChange);
                mTable.AddGroup(groupModel.GetGroup());
                GroupsWithNone.Add(groupModel);
                return;
            }
            if (e.ListChangedType == ListChangedType.ItemDeleted)
            {
                try
                {
                    // If removing from the table throws, the GroupsWithNone removal below is
                    // skipped as well.
                    mTable.Groups.Remove(((GroupModel)e.DeletedObject).GetGroup().Address);
                    GroupsWithNone.Remove((GroupModel)e.DeletedObject);
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Restores mTable from the snapshot held in ModelState. CopyStateTo copies the snapshot's
        /// state first. Then users not present in the snapshot, by Equals, are removed, and
        /// snapshot users missing from the table are re-added under their Address. Finally the
        /// groups collection is replaced by the snapshot's own.
        /// </summary>
        public override void RestoreModelState()
        {
            var org = (UserTable)ModelState;
            org.CopyStateTo(mTable);
            foreach (var item in mTable.Users.Where(x => !(org.Users.Any(y => y.Value.Equals(x.Value)))))
            {
                mTable.Users.Remove(item.Key);
            }
            foreach (var user in org.Users.Values)
            {
                if (!mTable.Users.ContainsValue(user))
                {
                    mTable.Users.Add(user.Address, user);
                }
            }
            mTable.Groups = org.Groups;
        }

        public void VerifyDataValid()
        {
            VerifyDataValid(Users);
            VerifyDataValid(Groups);
        }

        /// <summary>
        /// Drops rows whose Name is null or blank, stepping i back after each removal so the row
        /// that moved into slot i is checked too. Each removal raises ItemDeleted, so the handlers
        /// above also remove the entry from the table.
        /// </summary>
        private void VerifyDataValid<T>(SortableBindingList<T> list) where T : UserGroupModelBase
        {
            for (int i = 0; i < list.Count; i++)
            {
                if (list[i].Name == null || list[i].Name.Trim().Equals(""))
                {
                    list.RemoveAt(i);
                    i--;
                }
            }
        }
    }
}
