/*
 * Holds the mode and fan-speed options of an HVAC component for data binding. Four checkable modes
 * live in Modes, and the swing, speed-count and auto-speed settings raise PropertyChanged when
 * they change. The Has* mode flags look up the checkbox whose Value matches a Sensors key. Swing
 * only counts while heating or cooling is checked, and SetMode clears it once both are off.
 * Setting SpeedCount to SPEED_NOCONTROL forces auto speed off.
 */
using System;
using System.ComponentModel;
using System.Text;
using be.cyladex.resources;
using be.cyladex.resources.Resources;
using be.cyladex.nbtbase.constants;
using System.Resources;
using be.cyladex.nbtfile.classes;

namespace be.cyladex.nbtbase.classes
{
    public class HvacModeAndSpeedProperties : INotifyPropertyChanged, ICloneable
    {
        public const string HAS_AUTO_SPEED_PROPERTY = "HasAutoSpeed";
        public const string CAN_HAVE_AUTOSPEED_PROPERTY = "CanHaveAutoSpeed";
        public const string SPEED_COUNT_PROPERTY = "SpeedCount";
        public const string HAS_SWING_PROPERTY = "HasSwing";

        public BindingList<CheckBoxObject> Modes { get; set; }

        /// <summary>
        /// These four keys are the same ones the constructor adds. A key with no matching entry in
        /// Modes reads as false.
        /// </summary>
        public bool HasCooling { get { return GetMode(Sensors.TEMP); } }
        public bool HasHeating { get { return GetMode(Sensors.NO); } }
        public bool HasVentilation { get { return GetMode(Sensors.VOCHT); } }
        public bool HasDry { get { return GetMode(Sensors.DARK); } }

        bool mHasSwing;

        /// <summary>
        /// The getter reports false whenever neither heating nor cooling is checked, whatever is
        /// stored in mHasSwing.
        /// </summary>
        public bool HasSwing {
            get 
            {
                if (!HasHeating && !HasCooling)
                {
                    return false;
                }

                return mHasSwing; 
            }
            set 
            {
                // With heating and cooling both off, the setter stores false and always raises the
                // notification, even if nothing changed.
                if (!HasHeating && !HasCooling)
                {
                    value = false;
                } else if (mHasSwing == value)
                {
                    return;
                }

                mHasSwing = value; 
                OnPropertyChanged(HAS_SWING_PROPERTY);
            }
            }

        SensorSpeeds mSpeedCount = SensorSpeeds.SPEED_LOWMEDMAX;

        public SensorSpeeds SpeedCount
        {
            get { return mSpeedCount; }
            set 
            {
                if (mSpeedCount != value)
                {
                    mSpeedCount = value;
                    OnPropertyChanged(SPEED_COUNT_PROPERTY);

                    // Switching to SPEED_NOCONTROL clears HasAutoSpeed through its setter, which
                    // raises its own notification if the flag was set.
                    if (mSpeedCount == SensorSpeeds.SPEED_NOCONTROL)
                    {
                        HasAutoSpeed = false;
                    }

                    // Every speed change re-announces CanHaveAutoSpeed, because that property is
                    // computed from SpeedCount.
                    OnPropertyChanged(CAN_HAVE_AUTOSPEED_PROPERTY);
                }
            }
        }

        bool mHasAutoSpeed;

        public bool HasAutoSpeed {
            get { return mHasAutoSpeed; }
            set 
            {
                // Turning auto speed on while SpeedCount is SPEED_NOCONTROL is refused. The
                // notification still fires, so bound listeners re-read the unchanged value.
                if (!CanHaveAutoSpeed & value)
                {
                    OnPropertyChanged(HAS_AUTO_SPEED_PROPERTY);
                    return;
                }

                if (mHasAutoSpeed != value)
                {
                    mHasAutoSpeed = value;
                    OnPropertyChanged(HAS_AUTO_SPEED_PROPERTY);
                }
            }
        }

        /// <summary>
        /// Clears the stored swing flag without raising PropertyChanged, so listeners only see the
        /// change through the HasSwing getter.
        /// </summary>
        public void UpdateSwingProperty()
        {
            if (!HasHeating && !HasCooling)
            {
                mHasSwing = false;
            }
        }

        public bool CanHaveAutoSpeed { get { return (SpeedCount != SensorSpeeds.SPEED_NOCONTROL); } }

        /// <summary>
        /// Constructor
        /// </summary>
        public HvacModeAndSpeedProperties()
        {
            Modes = new BindingList<CheckBoxObject>();
            // Each new instance loads the four mode captions from the InputDefForm resources in
            // the assembly that contains ProsoftNames. All four modes start checked.
            ResourceManager rm = new ResourceManager("be.cyladex.resources.Resources.InputDefForm", typeof(ProsoftNames).Assembly);

            Modes.Add(new CheckBoxObject(rm.GetString("ModeHeat"), Sensors.NO, true));
            Modes.Add(new CheckBoxObject(rm.GetString("ModeCool"), Sensors.TEMP, true));
            Modes.Add(new CheckBoxObject(rm.GetString("ModeVentilation"), Sensors.VOCHT, true));
            Modes.Add(new CheckBoxObject(rm.GetString("ModeDry"), Sensors.DARK, true));
        }

        #region Mode Voorkomens

        /// <summary>
        /// Returns True if the given mode is available for the HVAC component, otherwise False
        /// </summary>
        /// <param name="mode"></param>
        /// <returns></returns>
        bool GetMode(Sensors mode)
        {
            // If no entry has this key, the mode reads as unavailable.
            var cbobj = GetCheckBoxObject(mode);
            if (cbobj == null)
            {
                return false;
            }

            return cbobj.Checked;
        }

        /// <summary>
        /// Sets the voorkomens for modes.
        /// </summary>
        public void SetMode(Sensors mode, bool value)
        {
            var cbobj = GetCheckBoxObject(mode);
            if (cbobj == null)
            {
                return;
            }

            // Only a real change touches the checkbox. Afterwards swing is re-checked against the
            // heating and cooling state.
            if (cbobj.Checked != value)
            {
                cbobj.Checked = value;
                UpdateSwingProperty();
            }
        }

        CheckBoxObject GetCheckBoxObject(Sensors mode)
        {
            // Linear scan that returns the first entry whose Value casts to the requested Sensors
            // key, or null if there is none.
            foreach (CheckBoxObject cb in Modes)
            {
                Sensors sensor = (Sensors)cb.Value;

                if (sensor == mode)
                {
                    return cb;
                }
            }
            return null;
        }

        #endregion

        #region public event PropertyChangedEventHandler PropertyChanged;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Sometimes, other Properties are depending on the value of a specific property. This functions 
        /// notifies the observer of this Property that changes to it's value have occured.
        /// </summary>
        /// <param name="propertyName"></param>
        private void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion

        public object Clone()
        {
            // The order matters. The new instance starts with all modes checked and
            // SPEED_LOWMEDMAX, so HasAutoSpeed and HasSwing are accepted before SpeedCount and the
            // modes are copied. For example, with the source swing on and only ventilation
            // checked, HasSwing is first copied as true, then SetMode unchecks heating and cooling
            // and UpdateSwingProperty clears it.
            HvacModeAndSpeedProperties clonedExpProperties = new HvacModeAndSpeedProperties
            {
                HasAutoSpeed = HasAutoSpeed,
                HasSwing = HasSwing,
                SpeedCount = SpeedCount
            };

            clonedExpProperties.SetMode(Sensors.TEMP, HasCooling);
            clonedExpProperties.SetMode(Sensors.NO, HasHeating);
            clonedExpProperties.SetMode(Sensors.DARK, HasDry);
            clonedExpProperties.SetMode(Sensors.VOCHT, HasVentilation);

            return clonedExpProperties;
        }
    }
}
