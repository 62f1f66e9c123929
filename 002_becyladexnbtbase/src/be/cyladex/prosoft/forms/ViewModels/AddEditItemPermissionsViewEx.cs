/*
 * Wraps a PermissionRule in a bindable object that exposes its item name, group name and
 * allow/deny state, raising PropertyChanged when any of them changes. The extension method reads
 * the display string and the group name from the DoipTable and derives both flags from the rule
 * type. The rule itself is kept as Model, and the setters here never write back to it.
 */
using be.cyladex.nbtbase;
using be.cyladex.nbtbase.Extensions;
using be.cyladex.nbtfile.doip;
using be.cyladex.nbtfile.users;
using System;
using System.ComponentModel;

namespace be.cyladex.prosoft.forms.ViewModels
{
	public static class AddEditItemPermissionsViewEx
	{
		public static AddEditItemPermissionsView ToAddEditItemPermissionsView(this PermissionRule permissionRule, DoipTable doipTable)
		{
			// Each flag is true only for its own rule type, so a rule of any other type gives
			// false for both IsAllowed and IsDenied.
			return new AddEditItemPermissionsView(
				itemName: doipTable.GetDisplayString(permissionRule.ComponentAddress, false, true),
				groupName: doipTable.UserTable.Groups[permissionRule.UserGroupId].Name,
				isAllowed: permissionRule.PermissionRuleType == PermissionRule.Type.Allow,
				isDendied: permissionRule.PermissionRuleType == PermissionRule.Type.Denied,
				permissionRule);
		}
	}

	public class AddEditItemPermissionsView : INotifyPropertyChanged
	{
		private string _itemName;
		private string _groupName;
		private bool _isDenied;
		private bool _isAllowed;

		public string ItemName
		{
			get => this._itemName;
			set
			{
				// Assigning an equal value, compared with string ==, returns before the event, so
				// bindings are notified only of real changes.
				if (this._itemName == value) return;

				this._itemName = value;

				this.PropertyChanged.FireEvent(this, nameof(this.ItemName));
			}
		}

		public string GroupName
		{
			get => this._groupName;
			set
			{
				if (this._groupName == value) return;

				this._groupName = value;

				this.PropertyChanged.FireEvent(this, nameof(this.GroupName));
			}
		}

		public bool IsAllowed
		{
			get => this._isAllowed;
			set
			{
				if (this._isAllowed == value) return;

				this._isAllowed = value;

				this.PropertyChanged.FireEvent(this, nameof(this.IsAllowed));
			}
		}

		public bool IsDenied
		{
			get => this._isDenied;
			set
			{
				if (this._isDenied == value) return;

				this._isDenied = value;

				this.PropertyChanged.FireEvent(this, nameof(this.IsDenied));
			}
		}

		public PermissionRule Model { get; private set; }

		public event PropertyChangedEventHandler PropertyChanged;

		public AddEditItemPermissionsView(
			string itemName,
			string groupName,
			bool isAllowed,
			bool isDendied,
			PermissionRule model)
		{
			// Fields are written directly, so no PropertyChanged is raised while the object is
			// built.
			this._itemName = itemName;
			this._groupName = groupName;
			this._isAllowed = isAllowed;
			this._isDenied = isDendied;
			this.Model = model;
		}
	}
}
