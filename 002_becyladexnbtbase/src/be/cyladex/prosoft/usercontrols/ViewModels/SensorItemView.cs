/*
 * Bindable row for a sensor item, holding an id, a name, a read-only flag and a checked state. Id
 * and Name are fixed after construction. Changing IsChecked first passes the new value to the
 * callback supplied by the creator and then raises PropertyChanged.
 */
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.Extensions;
using System;
using System.ComponentModel;

namespace be.cyladex.prosoft.usercontrols.ViewModels
{
    public class SensorItemView : INotifyPropertyChanged
    {
        #region Properties

        private TTAdres _id;
        public TTAdres Id
        {
            get { return _id; }
            private set
            {
                if (_id == value)
                    return;

                _id = value;
                PropertyChanged.FireEvent(this, "Id");
            }
        }

        private string _name;
        public string Name
        {
            get { return _name; }
            private set 
            {
                if(_name == value)
                    return;

                _name = value;
                PropertyChanged.FireEvent(this, "Name");
            }
        }

        private bool _isChecked = true;
        public bool IsChecked
        {
            get { return _isChecked;} 
            set 
            { 
                if(_isChecked == value)
                    return;

                _isChecked = value;
                // The callback runs before the notification, so it has already run by the time
                // listeners hear of the change; setting the same value again calls neither.
                _applyChange(value);
                PropertyChanged.FireEvent(this, "IsChecked");
            }
        }

        public bool IsReadOnly { get; set; }

        #endregion

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Invoked without a null check on every real change of IsChecked, so a callback must be
        /// supplied whenever IsChecked can be set.
        /// </summary>
        private Action<bool> _applyChange;

        public SensorItemView(TTAdres id, bool isChecked, string name, bool isReadOnly, Action<bool> applyChange)
        {
            _id = id;
            _name = name;
            _isChecked = isChecked;
            _applyChange = applyChange;
            IsReadOnly = isReadOnly;
        }
    }
}
