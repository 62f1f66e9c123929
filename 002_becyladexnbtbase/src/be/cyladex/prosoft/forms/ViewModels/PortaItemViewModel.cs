/*
 * Bindable view of a numbered item that is either a card or a tag. Once either flag is set through
 * its property, IsCard and IsTag are kept opposite. Each setter raises its event and then sets the
 * other flag to the inverse.
 */
using System.ComponentModel;
using be.cyladex.nbtbase;
using be.cyladex.nbtbase.Extensions;

namespace be.cyladex.prosoft.forms.ViewModels
{
	public class PortaItemViewModel : INotifyPropertyChanged
	{
		uint _number;
		bool _isCard;
		bool _isTag;

		public uint Number
		{
			get => _number;
			set
			{
				if (_number == value) return;
				_number = value;
				this.PropertyChanged.FireEvent(this, nameof(this.Number));
			}
		}

		public bool IsCard
		{
			get => _isCard;
			set
			{
				if (_isCard == value) return;
				_isCard = value;
				this.PropertyChanged.FireEvent(this, nameof(this.IsCard));
				// Example: with IsCard false and IsTag true, setting IsCard true fires IsCard and
				// sets IsTag false. That fires IsTag and calls IsCard = true, which stops at the
				// equality check.
				this.IsTag = !this.IsCard;
			}
		}

		public bool IsTag
		{
			get => _isTag;
			set
			{
				if (_isTag == value) return;
				_isTag = value;
				this.PropertyChanged.FireEvent(this, nameof(this.IsTag));
				this.IsCard = !this.IsTag;
			}
		}

		public object Model { get; }

		public event PropertyChangedEventHandler PropertyChanged;

		public PortaItemViewModel(uint number, bool isCard, bool isTage, object model)
		{
			// Fields are set without the coupling, so both flags may start equal.
			this._number = number;
			this._isCard = isCard;
			this._isTag = isTage;
			this.Model = model;
		}
	}
}
