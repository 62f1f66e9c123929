/*
 * Pairs a user name with a flag saying whether that user has the user function. ViewModelBase
 * receives the UserFunctionItem and the skipClone flag.
 */
using be.cyladex.nbtbase;
using be.cyladex.nbtbase.Extensions;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtfile.doip;

namespace be.cyladex.prosoft.forms.ViewModels
{
	public class UserFunctionViewModel : ViewModelBase
	{
		private string _userName;
		private bool _hasUserFunction;

		public string UserName
		{
			get => _userName;
			set
			{
				if (_userName == value) return;

				_userName = value;
				this.OnPropertyChanged(nameof(this.UserName));
			}
		}

		public bool HasUerFunction
		{
			get => _hasUserFunction;
			set
			{
				if (_hasUserFunction == value) return;

				_hasUserFunction = value;
				this.OnPropertyChanged(nameof(this.HasUerFunction));
			}
		}

		public UserFunctionViewModel(string username, bool hasUserFunction, TTAccessControl.UserFunctionItem model, bool skipClone = false)
			: base(model, skipClone)
		{
			// Going through the properties means OnPropertyChanged runs during construction
			// whenever a value differs from its default of null or false.
			UserName = username;
			HasUerFunction = hasUserFunction;
		}
	}
}
