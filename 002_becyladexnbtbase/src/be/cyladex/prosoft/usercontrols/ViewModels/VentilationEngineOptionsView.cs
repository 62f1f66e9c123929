/*
 * Bindable options for one ventilation engine, identified by its id: a maximum-health flag, a fan
 * speed, three delays and a minimum on-time. Each editable setter ignores an unchanged value.
 * Otherwise it stores the value, passes the whole view to the callback given at construction, and
 * only then raises PropertyChanged. The callback therefore always sees every option with the new
 * value already in place. The constructor writes the fields directly, so building the view neither
 * calls the callback nor raises events.
 */
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.Extensions;
using System;
using System.ComponentModel;

namespace be.cyladex.prosoft.usercontrols.ViewModels
{
    public class VentilationEngineOptionsView : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Receives the view itself rather than the single changed value, so one handler can read
        /// all options at once. It is called without a null check, so a callback must be supplied.
        /// </summary>
        private Action<VentilationEngineOptionsView> _applyChange;

        private TTAdres _id;
        public TTAdres Id
        {
            get { return _id; }
            private set 
            {
                if(_id == value) 
                    return;

                _id = value;
                PropertyChanged.FireEvent(this, "Id");
            }
        }

        private bool _isMaximumHealthChecked;
        public bool IsMaximumHealthChecked
        {
            get { return _isMaximumHealthChecked; }
            set 
            {
                if(_isMaximumHealthChecked == value)
                    return; 

                _isMaximumHealthChecked = value;
                _applyChange(this);
                PropertyChanged.FireEvent(this, "IsMaximumHealthChecked");
            }
        }

        private FanSpeed _fanSpeed;
        public FanSpeed FanSpeed
        {
            get { return _fanSpeed; }
            set 
            {
                if(_fanSpeed == value)
                    return;

                _fanSpeed = value;
                _applyChange(this);
                PropertyChanged.FireEvent(this, "FanSpeed");
            }
        }

        private int _delayLow;
        public int DelayLow
        {
            get { return _delayLow; }
            set 
            { 
                if(_delayLow == value)
                    return;

                _delayLow = value;
                // Example: raising DelayLow from 5 to 10 stores 10, calls the callback while
                // DelayLow already reads 10, and then notifies "DelayLow"; setting 10 again does
                // nothing.
                _applyChange(this);
                PropertyChanged.FireEvent(this, "DelayLow");
            }
        }

        private int _delayMedium;
        public int DelayMedium
        {
            get { return _delayMedium; }
            set
            {
                if (_delayMedium == value)
                    return;

                _delayMedium = value;
                _applyChange(this);
                PropertyChanged.FireEvent(this, "DelayMedium");
            }
        }

        private int _delayHigh;
        public int DelayHigh
        {
            get { return _delayHigh; }
            set
            {
                if (_delayHigh == value)
                    return;

                _delayHigh = value;
                _applyChange(this);
                PropertyChanged.FireEvent(this, "DelayHigh");
            }
        }


        private int _mimumOnTime;
        public int MimumOnTime
        {
            get { return _mimumOnTime; }
            set 
            {
                if(_mimumOnTime == value)
                    return;

                _mimumOnTime = value;
                _applyChange(this);
                PropertyChanged.FireEvent(this, "MimumOnTime");
            }
        }

        /// <summary>
        /// The parameter order differs from the property order. maximumFanspeed becomes FanSpeed
        /// and minimumOnTIme becomes MimumOnTime, so positional callers must match this order
        /// exactly.
        /// </summary>
        public VentilationEngineOptionsView(TTAdres id, bool isMaximumHealthChecked, int delayLow, int delayMedium, int delayHigh, FanSpeed maximumFanspeed, int minimumOnTIme, Action<VentilationEngineOptionsView> applyChange)
        {
            _id = id;
            _delayLow = delayLow;
            _delayMedium = delayMedium;
            _delayHigh = delayHigh;
            _fanSpeed = maximumFanspeed;
            _mimumOnTime = minimumOnTIme;
            _isMaximumHealthChecked = isMaximumHealthChecked;
            _applyChange = applyChange;
        }
    }
}
