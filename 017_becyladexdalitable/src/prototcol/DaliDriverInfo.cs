/*
 * Exposes a DALI driver's address, type, name and version as bindable properties. Each setter
 * compares the incoming value with the stored one and returns early when they are equal, so
 * PropertyChanged is raised only on an actual change. When the value differs, the setter stores it
 * and calls FirePropertyChanged, which gets the property name from the compiler.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace be.cyladex.dalitable.prototcol
{
    public class DaliDriverInfo : INotifyPropertyChanged
    {
        private string _name;
        private byte _adress;
        private int _type;
        private byte _version;

        public event PropertyChangedEventHandler PropertyChanged;

        public byte Adress
        {
            get => _adress;
            set
            {
                if (_adress == value)
                {
                    return;
                }
                _adress = value;
                FirePropertyChanged();
            }
        }

        public int Type
        {
            get => _type;
            set
            {
                if (_type == value)
                {
                    return;
                }
                _type = value;
                FirePropertyChanged();
            }
        }

        public string Name
        {
            get => _name;
            set
            {
                // String equality compares content, so assigning an equal but separate string
                // instance raises no event.
                if (_name == value)
                {
                    return;
                }
                _name = value;
                FirePropertyChanged();
            }
        }

        public byte Version
        {
            get => _version;
            set
            {
                if (_version == value)
                {
                    return;
                }
                _version = value;
                FirePropertyChanged();
            }
        }

        /// <summary>
        /// Setters call this with no argument, so CallerMemberName supplies the property name. For
        /// example, the Version setter raises the event with "Version".
        /// </summary>
        private void FirePropertyChanged([CallerMemberName] string name = "")
        {
            // The null-conditional call skips raising the event when nothing is subscribed.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }
    }
}
