/*
 * Describes one allow or deny rule that links a user or group address to a component address,
 * together with the operations it covers. Each property setter ignores an unchanged value and
 * otherwise raises PropertyChanged with the property's name. Equality compares the user or group,
 * the rule type and the component. The hash combines only the user or group and the component, so
 * rules that differ only in type share a hash but still compare unequal.
 */
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.interfaces;
using be.cyladex.nbtfile.interfaces;

using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using be.cyladex.nbtbase.Extensions;

namespace be.cyladex.nbtfile.users
{
    public class PermissionRule : INotifyPropertyChanged
    {
        public enum Operation
        {
            Execute,
            Read,
            Write
        }

        public List<Operation> Operations { get; set; }

        private TTAdres _userGroupId;
        public TTAdres UserGroupId
        {
            get { return _userGroupId; }
            set
            {
                // An unchanged value raises no event, so bound listeners are not notified
                // redundantly.
                if (value == _userGroupId)
                    return;
                _userGroupId = value;
                PropertyChanged.FireEvent(this, "UserGroupId");
            }
        }

        public enum Type
        {
            Denied,
            Allow,
        }

        /// <summary>
        /// Function numbers of the components a rule applies to (ComponentAddress.mFnc).
        /// </summary>
        public enum ComponentType
        {
            AccessControlReader = nbtbase.constants.Functions.ACCESS_CONTROL,
        }

        private Type _permissionRuleType;
        public Type PermissionRuleType
        {
            get { return _permissionRuleType; }

            set
            {
                if (_permissionRuleType == value)
                    return;
                _permissionRuleType = value;
                PropertyChanged.FireEvent(this, "PermissionRuleType");
            }
        }

        private TTAdres _address;
        public TTAdres ComponentAddress
        {
            get { return _address; }
            set
            {
                if (_address == value)
                    return;
                _address = value;
                PropertyChanged.FireEvent(this, "ComponentAddress");
            }
        }
        
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Operations defaults to every Operation value: Execute, Read and Write. The properties
        /// are assigned before anyone can subscribe, so no event fires here.
        /// </summary>
        public PermissionRule(TTAdres userOrGroup, Type permissionType, TTAdres component)
        {
            ComponentAddress = component;
            PermissionRuleType = permissionType;
            UserGroupId = userOrGroup;
            Operations = Enum.GetValues(typeof(Operation)).OfType<Operation>().ToList();
        }

        /// <summary>
        /// Starts at 23 and, for each hash, multiplies by 31 and adds it; with hashes a and b the
        /// result is (23*31 + a)*31 + b. The rule type is left out, which stays consistent with
        /// Equals because equal rules share user or group and component.
        /// </summary>
        public override int GetHashCode()
        {
            return GetObjectHashes().Aggregate(23, (hash, itemHash) => hash * 31 + itemHash);
        }

        private IEnumerable<int> GetObjectHashes()
        {
            yield return UserGroupId.GetHashCode();
            yield return ComponentAddress.GetHashCode();
        }

        /// <summary>
        /// Any object that is not a PermissionRule is unequal.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;
            PermissionRule rule = (obj as PermissionRule);
            if (rule == null)
                return false;

            return UserGroupId.Equals(rule.UserGroupId) &&
                   PermissionRuleType == rule.PermissionRuleType &&
                   ComponentAddress.Equals(rule.ComponentAddress);
        }
    }
}
