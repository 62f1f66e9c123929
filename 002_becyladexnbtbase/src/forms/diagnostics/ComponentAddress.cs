/*
 * Pairs an address string with an optional data object and raises PropertyChanged when the address
 * changes, so bound views can refresh. Data can be set only through the constructor.
 */
using System.ComponentModel;
using be.cyladex.nbtbase.Extensions;

namespace be.cyladex.nbtbase.forms.diagnostics
{
    public class ComponentAddress : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        private string _address;

        public ComponentAddress(string address)
        {
            this.Address = address;
        }

        public ComponentAddress(string address, object data)
        {
            this.Address = address;
            this.Data = data;
        }

        public object Data { get; private set; }

        public string Address
        {
            get => _address;
            set
            {
                // Assigning the current address again returns early, so no change notification is
                // raised.
                if (_address == value) return;
                _address = value;
                PropertyChanged.FireEvent(this, nameof(Address));
            }
        }
    }
}
