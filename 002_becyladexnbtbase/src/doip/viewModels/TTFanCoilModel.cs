/*
 * Wraps a TTFanCoil for data binding. Each property reads from the fan coil and, on a real change,
 * writes back and raises a property notification. Switch delays are stored on the fan coil as
 * whole seconds and exposed as DateTime values whose minute and second carry the count. The Modes
 * list holds one ModeModel for heating and one for cooling. Each ModeModel reads and writes its
 * allow flag through GetModeEnabled and SetModeEnabled on this model, keyed by the
 * ClimateControlMode value it was given.
 */
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtfile.doip;

using System;
using System.ComponentModel;
using System.Resources;

namespace be.cyladex.nbtbase.doip.viewModels
{
    public class TTFanCoilModel : ViewModelBase
    {
        public const string NAME_PROPERTY = "Name";
        public const string CONTROLTYPE_PROPERTY = "ControlType";
        public const string SUPPORTEDSPEEDS_PROPERTY = "SupportedSpeeds";
        public const string SWITCH_ON_DELAY_PROPERTY = "SwitchOnDelay";
        public const string SWITCH_OFF_DELAY_PROPERTY = "SwitchOffDelay";
        public const string VALVE_PROTECTION_PROPERTY = "ValveProtection";
       

        private TTFanCoil mFcu;
        public string Name
        {
            get { return mFcu.Name; }
            set
            {
                if (!Equals(mFcu.Name, value))
                {
                    mFcu.Name = value;
                    OnPropertyChanged( NAME_PROPERTY);
                }

            }
        }

        /// <summary>
        /// The int is cast to and from FanControlType. C# does not check an int cast to an enum, so
        /// any value is stored.
        /// </summary>
        public Int32 ControlType
        {
            get { return (Int32)mFcu.VentilationControlType; }
            set
            {
                if ((Int32)mFcu.VentilationControlType != value)
                {
                    mFcu.VentilationControlType =(FanControlType) value;
                    OnPropertyChanged(CONTROLTYPE_PROPERTY);
                }
            }
        }

        /// <summary>
        /// Uses the same unchecked int cast, to and from FanSupportedSpeeds.
        /// </summary>
        public Int32 SupportedSpeeds
        {
            get { return (Int32)mFcu.SupportedFanSpeeds; }
            set
            {
                if ((Int32)mFcu.SupportedFanSpeeds != value)
                {
                    mFcu.SupportedFanSpeeds =(FanSupportedSpeeds) value;

                    OnPropertyChanged(SUPPORTEDSPEEDS_PROPERTY);
                }
            }
        }

        /// <summary>
        /// The value is converted to whole seconds before comparing, so a different DateTime with
        /// the same minute and second raises no event.
        /// </summary>
        public DateTime SwitchOnDelay
        {
            get { return GetDateTimeFromSeconds(mFcu.mSwitchOnDelay); }
            set
            {
                int seconds = GetSecondsFromDateTime(value);
                if (seconds != this.mFcu.mSwitchOnDelay)
                {
                    mFcu.mSwitchOnDelay = seconds;
                    OnPropertyChanged(SWITCH_ON_DELAY_PROPERTY);
                }
            }
        }

        public DateTime SwitchOffDelay
        {
            get { return GetDateTimeFromSeconds(mFcu.mSwitchOffDelay); }
            set
            {
                int seconds = GetSecondsFromDateTime(value);
                if (seconds != this.mFcu.mSwitchOffDelay)
                {
                    mFcu.mSwitchOffDelay = seconds;
                    OnPropertyChanged(SWITCH_OFF_DELAY_PROPERTY);
                }
            }
        }

        public bool FanCoolingAlwaysOn
        {
            get { return mFcu.FanCoolingAlwaysOn; }
            set
            {
                if (value == mFcu.FanCoolingAlwaysOn)
                {
                    return;
                }

                mFcu.FanCoolingAlwaysOn = value;
                OnPropertyChanged(nameof(FanCoolingAlwaysOn));
            }
        }
        public bool FanHeatingAlwaysOn
        {
            get { return mFcu.FanHeatingAlwaysOn; }
            set
            {
                if (mFcu.FanHeatingAlwaysOn == value) { return; }
                mFcu.FanHeatingAlwaysOn = value;
                OnPropertyChanged(nameof(FanHeatingAlwaysOn));
            }
        }

        public bool ValveProtection
        {
            get { return this.mFcu.ValveProtection; }
            set
            {
                if (this.mFcu.ValveProtection != value)
                {
                    mFcu.ValveProtection = value;
                    OnPropertyChanged(VALVE_PROTECTION_PROPERTY);
                }
            }
        }

        /// <summary>
        /// Filled once in the constructor and exposed read-only, so its entries are fixed after
        /// construction.
        /// </summary>
        private BindingList<ModeModel> mModes;

        public BindingList<ModeModel> Modes { get { return mModes; } }

        public TTFanCoilModel(TTFanCoil fcu)
            : base(fcu, false)
        {
            mFcu = fcu;
            mModes = new BindingList<ModeModel>();
            // Display names for the mode entries come from the InputDefForm resources in the
            // assembly that holds ProsoftNames, looked up by the keys ModeHeat and ModeCool.
            ResourceManager Rsm = new ResourceManager("be.cyladex.resources.Resources.InputDefForm", typeof(resources.Resources.ProsoftNames).Assembly);
            // Only heating and cooling get entries. Ventilation has no ModeModel, although
            // GetModeEnabled and SetModeEnabled handle it.
            Modes.Add(new ModeModel(this, (int)constants.ClimateControlMode.HEAT, Rsm.GetString("ModeHeat")));
            Modes.Add(new ModeModel(this, (int)constants.ClimateControlMode.COOL, Rsm.GetString("ModeCool")));

        }

        /// <summary>
        /// Casts the saved ModelState to TTFanCoil and copies its state onto the wrapped fan coil.
        /// </summary>
        public override void RestoreModelState()
        {
            ((TTFanCoil)ModelState).CopyStateTo(mFcu);
        }


        /// <summary>
        /// The hour and date are ignored. For example, 00:02:30 gives 2*60+30=150. The result is
        /// kept within 0 to 3599 seconds.
        /// </summary>
        private Int32 GetSecondsFromDateTime(DateTime dt)
        {
            var seconds = dt.Minute * 60 + dt.Second;
            if (seconds < 0) return 0;
            if (seconds >= 60 * 60) return (60 * 60) - 1;
            return seconds;
        }

        private DateTime GetDateTimeFromSeconds(Int32 seconds)
        {
            // Seconds must be 0 to 3599, because a minute above 59 or a negative part makes the
            // DateTime constructor throw ArgumentOutOfRangeException. For example, 150 becomes 2
            // minutes 30 seconds on a fixed date.
            return new DateTime(2000, 1, 1, 0, seconds / 60, seconds % 60);
        }

        internal bool GetModeEnabled(Int32 mode)
        {
            // Mode numbers other than HEAT, COOL and VENT read as disabled.
            switch (mode)
            {
                case (Int32)constants.ClimateControlMode.HEAT:
                    return mFcu.mAllowHeating;
                case (Int32)constants.ClimateControlMode.COOL:
                    return mFcu.mAllowCooling;
                case (Int32)constants.ClimateControlMode.VENT:
                    return mFcu.mAllowVentilation;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Raises no notification itself; ModeModel.ModeEnabled raises it for the entry that
        /// changed. Unknown mode numbers are silently ignored.
        /// </summary>
        public void SetModeEnabled(Int32 mode, bool value)
        {
            switch (mode)
            {
                case (Int32)constants.ClimateControlMode.HEAT:
                    mFcu.mAllowHeating = value;
                    break;
                case (Int32)constants.ClimateControlMode.COOL:
                    mFcu.mAllowCooling = value;
                    break;
                case (Int32)constants.ClimateControlMode.VENT:
                    mFcu.mAllowVentilation = value;
                    break;
                default:
                    break;
            }

        }


    }

    /// <summary>
    /// Binding entry for one climate mode. It holds no flag of its own, so ModeEnabled reflects the
    /// fan coil's current allow flag on every read.
    /// </summary>
    public class ModeModel : INotifyPropertyChanged
    {
        private TTFanCoilModel mModel;
        private Int32 mMode;
        public bool ModeEnabled
        {
            get { return mModel.GetModeEnabled(mMode); }
            set
            {
                // Compares against the fan coil's current value, so an unchanged assignment raises
                // no event.
                if (this.ModeEnabled != value)
                {
                    mModel.SetModeEnabled(mMode, value);
                    if (PropertyChanged != null)
                        PropertyChanged(this, new PropertyChangedEventArgs("ModeEnabled"));
                }
            }
        }

        private string mName;
        public string Name { get { return mName; } }
        public ModeModel(TTFanCoilModel fanModel, int mode, string name)
        {
            mModel = fanModel;
            mMode = mode;
            mName = name;
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
