/*
 * Wraps a PermissionRule as a bindable row with a display item name, the rule's group name and an
 * allowed flag, and each of them raises PropertyChanged when it changes. The view listens to its
 * rule, so a change to the rule's PermissionRuleType recomputes and announces the allowed flag.
 * The extension method builds the row from a rule and a DoipTable, taking the item text and the
 * group looked up by the rule's UserGroupId.
 */
using be.cyladex.nbtbase.Extensions;
using be.cyladex.nbtfile.doip;
using be.cyladex.nbtfile.users;
using System.ComponentModel;

namespace be.cyladex.prosoft.usercontrols.ViewModels
{
    public class ItemPermissionsView : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        private PermissionRule _model;

        private string _itemName; 
        public string ItemName
        {
            get { return _itemName; }
            set 
            { 
                if (_itemName == value)
                    return;

                _itemName = value; 
                PropertyChanged.FireEvent(this, "ItemName");
            }
        }

        private string _groupName;
        public string GroupName
        {
            get { return _groupName; }
            set 
            { 
                if(_groupName == value)
                    return;

                _groupName = value;
                PropertyChanged.FireEvent(this, "GroupName"); 
            }
        }

        private bool _isAllowed;
        public bool IsAllowed
        {
            get { return _isAllowed; }
            set
            {
                if(_isAllowed == value)
                    return;

                _isAllowed = value;
                PropertyChanged.FireEvent(this, "IsAllowed");
            }
        }

        public PermissionRule Model
        {
            get { return _model; }
            // Moves the PropertyChanged subscription from the old rule to the new one, so the view
            // follows only the rule it currently wraps; setting the same rule again does nothing.
            private set 
            {
                if(_model == value)
                    return;

                if(_model != null)
                    Model.PropertyChanged -= Model_PropertyChanged;

                _model = value;

                if(_model != null)
                    Model.PropertyChanged += Model_PropertyChanged;
            }
        }

        /// <summary>
        /// The backing fields are filled directly, so no change events fire during construction;
        /// Model then goes through its setter so the subscription to the rule is made.
        /// </summary>
        public ItemPermissionsView(string itemName, string groupName, bool isAllowed, PermissionRule model)
        {
            _itemName = itemName;
            _groupName = groupName;
            _isAllowed = isAllowed;
            Model = model;
        }

        private void Model_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // IsAllowed is true only for an Allow rule type, and any other type clears it.
            if (e.PropertyName == "PermissionRuleType")
                IsAllowed = Model.PermissionRuleType == PermissionRule.Type.Allow;
        }
    }

    public static class ItemPermissionsViewEx
    {
        public static ItemPermissionsView ToItemPermissionsView(this PermissionRule rule, DoipTable doipTable)
        {
            // The allowed flag is read from the rule once here and then kept in step by
            // Model_PropertyChanged; the group name is read once and is not updated afterwards.
            return new ItemPermissionsView(doipTable.GetDisplayString(rule.ComponentAddress, false, true), doipTable.UserTable.Groups[rule.UserGroupId].Name, rule.PermissionRuleType == PermissionRule.Type.Allow, rule);
        }
    }
}
