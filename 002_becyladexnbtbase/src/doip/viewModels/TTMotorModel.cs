/*
 * Exposes one motor definition to data-bound editors: each property reads or writes the wrapped
 * TTMotorBase and raises its change notification, plus notifications for values derived from it.
 * Durations the motor keeps as whole seconds are shown as DateTime values counted from midnight on
 * 1 January 2000 and read back from the time of day. Setting RunTimeUp or RunTimeDown may move the
 * other runtime too, steered by two flags. Every runtime write re-clamps both corrections to 40%
 * of the shorter runtime. The constructor fills the list of offered level indications from those
 * the motor supports.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtfile.doip.motors;
using be.cyladex.resources.Resources;

namespace be.cyladex.nbtbase.doip.viewModels
{
    public class TTMotorModel : ViewModelBase
    {
        /// <summary>
        /// Every property reads and writes this motor directly; nothing is buffered in the model.
        /// </summary>
        protected TTMotorBase mMotor;

        /// <summary>
        /// Each flag is set by its own runtime setter. While the flag of the other direction is
        /// clear and both runtimes are equal, an edit moves both runtimes together.
        /// LinkRunTimesIfEqual clears both flags once the runtimes match again.
        /// </summary>
        private bool mRuntimeDownChanged;
        private bool mRuntimeUpChanged;

        /// <summary>
        /// Each event is raised after the matching property notification, only when the value
        /// really changed, and always with empty EventArgs.
        /// </summary>
        public event EventHandler OnMotorZeroTextChanged;
        public event EventHandler OnMotorHundredTextChanged;
        public event EventHandler OnUpDownPositionChanged;

        /// <summary>
        /// These are the names passed to OnPropertyChanged. Most match the property they announce,
        /// but PULSETIME_PROPERTY names TotalSlatTime, and the two percent-equals names use the
        /// PostionUp/PostionDown spelling of their properties.
        /// </summary>
        public const String RUNTIME_UP_PROPERTY = "RunTimeUp";
        public const String RUNTIME_DOWN_PROPERTY = "RunTimeDown";
        public const String PULSETIME_PROPERTY = "TotalSlatTime";
        public const String INVERT_DIRECTION_PROPERTY = "InvertDirection";
        public const String CAN_INVERT_DIRECTION_PROPERTY = "CanInvertDirection";
        public const String CAN_AUTO_ADJUST_RUNTIMES_PROPERTY = "CanAutoAdjustRuntimes";
        public const String AUTO_ADJUST_RUNTIMES_PROPERTY = "AutoAdjustRunTimes";
        public const String LEVEL_INDICATION_PROPERTY = "LevelIndication";
        public const String CORRECTION_ZERO_PROPERTY = "CorrectionZero";
        public const String CORRECTION_HUNDRED_PROPERTY = "CorrectionHundred";
        public const String CORRECTIONS_VISIBLE_PROPERTY = "CorrectionsVisible";
        public const String MAX_CORRECTION_PROPERTY = "MaxCorrection";
        public const String POSITION_UP_PROPERTY = "PositionUp";
        public const String POSITION_DOWN_PROPERTY = "PositionDown";
        public const String POSITION_UP_PERCENT_EQUALS_PROPERTY = "PostionUpPercentEquals";
        public const String POSITION_DOWN_PERCENT_EQUALS_PROPERTY = "PostionDownPercentEquals";
        public const String LIMIT_UP_DOWN_TEXT_PROPERTY = "LimitUpDownText";
        public const String POSITION_SUN_PROPERTY = "PositionSun";
        public const String ACTION_DELAY_PROPERTY = "ActionDelay";
        public const String MINIMUM_HOLD_TIME_SUN = "MinimumHoldTimeSun";
        public const String HAS_SUN_PROTECTION_PROPERTY = "HasSunProtection";
        public const String POSITION_WIND_PROPERTY = "PositionWind";
        public const String MINIMUM_HOLD_TIME_WIND = "MinimumHoldTimeWind";
        public const String HAS_WIND_PROTECTION_PROPERTY = "HasWindProtection";
        public const String PROTECTION_ENABLED_PROPERTY = "ProtectionEnabled";
        public const String MOTOR_TYPE_HAS_SLATS_PROPERTY = "MotorTypeHasSlats";
        public const String MOTOR_TYPE_PROPERTY = "MotorType";
        public const String MOTOR_TYPE_DESCRIPTION_PROPERTY = "MotorTypeDescription";
        public const String MOTOR_TYPE_ZERO_PROPERTY = "MotorTypeZeroText";
        public const String MOTOR_TYPE_HUNDRED_PROPERTY = "MotorTypeHundredText";
        public const String MOTOR_TYPE_ARROW_TO_ZERO = "ArrowToZero";
        public const String MOTOR_TYPE_ARROW_TO_HUNDRED = "ArrowToHundred";
        public const String SUPPORTS_DOUBLE_RUNTIME_PROPERTY = "SupportsDoubleRuntime";
        public const String SUPPORTS_SINGLE_RUNTIME_PROPERTY = "SupportsSingleRuntime";
        /// <summary>
        /// Holds the level indications offered to the user, keyed by the MotorLevelIndicationTypes
        /// value in CmbObject.Index and kept in NONE, ALL, ONLY_0_AND_100 order. The field
        /// initializer runs before the constructor body, so InitValidLevelIndications can fill it
        /// there.
        /// </summary>
        protected BindingList<CmbObject> mValidLevelIndications = new BindingList<CmbObject>();

        /// <summary>
        /// The motor is also passed to the base class. The level indication list is built once
        /// here; a later change in what the motor supports only shows up through further
        /// UpdateLevelIndication calls.
        /// </summary>
        public TTMotorModel(TTMotorBase motor) : base(motor)
        {
            mMotor = motor;
            InitValidLevelIndications();
        }

        /// <summary>
        /// Nothing is restored; edits already written to the motor stay in place.
        /// </summary>
        public override void RestoreModelState()
        {

        }

        public TTAdres MotorAddress
        {
            get => mMotor.Address;
        }

        public DateTime RunTimeUp
        {
            get
            {
                return IntToDateTimeRef2000(mMotor.RuntimeUp);
            }
            set
            {
                // Only hour, minute and second count, so 00:01:30 becomes 90 seconds.
                int val = DateTimeToInt(value);
                // An unchanged value does nothing, so rebinding the same time neither sets the
                // flag nor re-links.
                if (mMotor.RuntimeUp != val)
                {
                    // The flag is set before the check, and the check reads only the down flag.
                    // With both runtimes at 30 and both flags clear, setting 40 moves both to 40
                    // and leaves only the up flag set, so a later RunTimeDown edit moves down
                    // alone.
                    mRuntimeUpChanged = true;
                    if (OtherDirectionTimeShouldChange(mRuntimeDownChanged))
                    {
                        SetRuntimes(val);
                    }
                    else
                    {
                        SetRuntimeUp(val);
                        // Clears both flags if this edit made up equal to down, so the pair is
                        // linked again.
                        LinkRunTimesIfEqual();
                    }
                }
            }
        }

        public DateTime RunTimeDown
        {
            get
            {
                return IntToDateTimeRef2000(mMotor.RuntimeDown);
            }
            set
            {
                int val = DateTimeToInt(value);
                if (mMotor.RuntimeDown != val)
                {
                    // This mirrors RunTimeUp with the roles of the two flags swapped.
                    mRuntimeDownChanged = true;
                    if (OtherDirectionTimeShouldChange(mRuntimeUpChanged))
                    {
                        SetRuntimes(val);
                    }
                    else
                    {
                        SetRuntimeDown(val);
                        LinkRunTimesIfEqual();
                    }
                }
            }
        }

        public decimal TotalSlatTime
        {
            get
            {
                // The motor stores 20 times the shown value, so a stored 25 reads as 1.25.
                return (decimal)mMotor.TotalSlatTime / 20;
            }
            set
            {
                // The cast truncates: 1.27 becomes 25.4 and then 25, which reads back as 1.25. The
                // change check compares stored integers.
                int seconds = (int)(value * 20);
                if (mMotor.TotalSlatTime != seconds)
                {
                    mMotor.TotalSlatTime = seconds;
                    OnPropertyChanged(PULSETIME_PROPERTY);
                }
            }
        }

        public bool InvertDirection
        {
            get
            {
                return mMotor.InvertDirection;
            }
            set
            {
                if (mMotor.InvertDirection != value)
                {
                    mMotor.InvertDirection = value;
                    OnPropertyChanged(INVERT_DIRECTION_PROPERTY);
                }
            }
        }

        public bool CanInvertDirection
        {
            get
            {
                return mMotor.CanInvertDirection;
            }
        }

        public bool CanAutoAdjustRuntimes
        {
            get
            {
                return mMotor.CanAdjustRuntimes;
            }
        }

        public bool AutoAdjustRunTimes
        {
            get
            {
                return mMotor.AutoAdjustRunTimes;
            }
            set
            {
                if (mMotor.AutoAdjustRunTimes != value)
                {
                    mMotor.AutoAdjustRunTimes = value;
                    OnPropertyChanged(AUTO_ADJUST_RUNTIMES_PROPERTY);
                }
            }
        }


        public CmbObject LevelIndication
        {
            get
            {
                // Built fresh on every read with an empty text; only Index reflects the motor's
                // setting.
                return new CmbObject((int)mMotor.LevelIndication, "");
            }
            set
            {
                if ((int)mMotor.LevelIndication != value.Index)
                {
                    mMotor.LevelIndication = (MotorLevelIndicationTypes)value.Index;
                    OnPropertyChanged(LEVEL_INDICATION_PROPERTY);
                    // CorrectionsVisible depends on the level indication, so it is announced too.
                    OnPropertyChanged(CORRECTIONS_VISIBLE_PROPERTY);
                }
            }
        }

        public DateTime CorrectionZero
        {
            get
            {
                return IntToDateTimeRef2000(mMotor.CorrectionZero);
            }
            set
            {
                // The value is stored as given; clamping to MaxCorrection happens only in
                // CheckCorrections, which runs on runtime writes.
                SetCorrectionZero(DateTimeToInt(value));
            }
        }

        public DateTime CorrectionHundred
        {
            get
            {
                return IntToDateTimeRef2000(mMotor.CorrectionHundred);
            }
            set
            {
                SetCorrectionHundred(DateTimeToInt(value));
            }
        }

        public bool CorrectionsVisible
        {
            get
            {
                // True only for ALL; NONE and ONLY_0_AND_100 hide the corrections.
                return mMotor.LevelIndication == MotorLevelIndicationTypes.ALL;
            }
        }

        public DateTime MaxCorrection
        {
            get
            {
                // Runtimes of 60 up and 45 down give 18 seconds, shown as 00:00:18.
                return IntToDateTimeRef2000(GetMaxCorrection());
            }
        }

        public CmbObject PositionUp
        {
            get
            {
                return new CmbObject(mMotor.mPositionUp, "");
            }

            set
            {
                // Positions are compared by Index only. After the property notification,
                // OnUpDownPositionChanged is raised for listeners.
                if (value.Index != mMotor.mPositionUp)
                {
                    mMotor.mPositionUp = value.Index;
                    OnPropertyChanged(POSITION_UP_PROPERTY);
                    if(OnUpDownPositionChanged != null)
                    {
                        OnUpDownPositionChanged(this, new EventArgs());
                    }

                }
            }
        }

        public CmbObject PositionDown
        {
            get
            {
                return new CmbObject(mMotor.mPositionDown, "");
            }
            set
            {
                // Same pattern as PositionUp, for the down position.
                if (value.Index != mMotor.mPositionDown)
                {
                    mMotor.mPositionDown = value.Index;
                    OnPropertyChanged(POSITION_DOWN_PROPERTY);
                    if(OnUpDownPositionChanged != null)
                    {
                        OnUpDownPositionChanged(this, new EventArgs());
                    }
                }
            }
        }

        public String PostionUpPercentEquals
        {
            get
            {
                // A PositionUp of 20 gives "20% = ".
                return mMotor.mPositionUp + "% = ";
            }
        }

        public String PostionDownPercentEquals
        {
            get
            {
                return mMotor.mPositionDown + "% = ";
            }
        }

        public string LimitUpDownText
        {
            get
            {
                // A new ResourceManager is created on each read and looks up the MotorDefinition
                // resources in the entry assembly, so the text follows the current UI culture at
                // read time.
                var manager = new System.Resources.ResourceManager("be.cyladex.nbtbase.usercontrols.MotorDefinition", System.Reflection.Assembly.GetEntryAssembly());
                // The format string receives the zero text as {0} and the hundred text as {1}.
                return string.Format(manager.GetString("lblLimitUpDown.Text"), MotorTypeZeroText, MotorTypeHundredText);
            }
        }

        public int PositionSun
        {
            get
            {
                return mMotor.PositionSun;
            }
            set
            {
                if (value != mMotor.PositionSun)
                {
                    mMotor.PositionSun = value;
                    OnPropertyChanged(POSITION_SUN_PROPERTY);
                }
            }
        }

        public DateTime ActionDelay
        {
            get
            {
                return IntToDateTimeRef2000(mMotor.ActionDelay);
            }
            set
            {
                // Seconds come from the time of day, as for the runtimes.
                int sec = DateTimeToInt(value);
                if (mMotor.ActionDelay != sec)
                {
                    mMotor.ActionDelay = sec;
                    OnPropertyChanged(ACTION_DELAY_PROPERTY);
                }
            }
        }

        public DateTime MinimumHoldTimeSun
        {
            get
            {
                return IntToDateTimeRef2000(mMotor.MinimumHoldTimeSun);
            }
            set
            {
                int sec = DateTimeToInt(value);
                if (mMotor.MinimumHoldTimeSun != sec)
                {
                    mMotor.MinimumHoldTimeSun = sec;
                    OnPropertyChanged(MINIMUM_HOLD_TIME_SUN);
                }
            }
        }

        public bool HasSunProtection
        {
            get
            {
                // Derived from the sun function set; the FunctionSetSun setter announces it.
                return mMotor.FunctionSetSun.HasDevice();
            }
        }

        public TTFncSet FunctionSetSun
        {
            get
            {
                return mMotor.FunctionSetSun;
            }
            set
            {
                // There is no equality check: every assignment replaces the set and announces
                // HasSunProtection, not FunctionSetSun itself.
                mMotor.FunctionSetSun = value;
                OnPropertyChanged(HAS_SUN_PROTECTION_PROPERTY);
            }
        }

        public CmbObject PositionWind
        {
            get
            {
                return new CmbObject(mMotor.PositionWind, "");
            }
            set
            {
                if (mMotor.PositionWind != value.Index)
                {
                    mMotor.PositionWind = value.Index;
                    OnPropertyChanged(POSITION_WIND_PROPERTY);
                }
            }
        }

        public DateTime MinimumHoldTimeWind
        {
            get
            {
                return IntToDateTimeRef2000(mMotor.MinimumHoldTimeWind);
            }
            set
            {
                int sec = DateTimeToInt(value);
                if (mMotor.MinimumHoldTimeWind != sec)
                {
                    mMotor.MinimumHoldTimeWind = sec;
                    OnPropertyChanged(MINIMUM_HOLD_TIME_WIND);
                }
            }
        }

        public bool HasWindProtection
        {
            get
            {
                return mMotor.FunctionSetWind.HasDevice();
            }
        }

        public bool ProtectionEnabled
        {
            get
            {
                // True when the motor can be sent to either 0% or 100%.
                return mMotor.SupportsLvlGoToPostion(0) || mMotor.SupportsLvlGoToPostion(100);
            }
            set
            {
                // Nothing is stored; assigning any value only raises the notification so that
                // bindings read the getter again.
                OnPropertyChanged(PROTECTION_ENABLED_PROPERTY);

            }
        }

        public TTFncSet FunctionSetWind
        {
            get
            {
                return mMotor.FunctionSetWind;
            }
            set
            {
                // As for the sun set, every assignment announces HasWindProtection.
                mMotor.FunctionSetWind = value;
                OnPropertyChanged(HAS_WIND_PROTECTION_PROPERTY);
            }
        }

        public TTFncSet FunctionSetLimitSwitchZero
        {
            get
            {
                return mMotor.LimitSwitchZero;
            }
            set
            {
                // Written without any notification, as is the hundred limit switch below.
                mMotor.LimitSwitchZero = value;
            }
        }

        public TTFncSet FunctionSetLimitSwitchHundred
        {
            get
            {
                return mMotor.LimitSwitchHundred;
            }
            set
            {
                mMotor.LimitSwitchHundred = value;
            }
        }

        public bool MotorTypeHasSlats
        {
            get
            {
                return mMotor.mMotorType.HasSlats;
            }
        }

        public MotorType MotorType
        {
            get
            {
                return mMotor.mMotorType;
            }
            set
            {
                // Types are compared by Index, so assigning a different object with the same Index
                // is ignored.
                if (mMotor.mMotorType.Index != value.Index)
                {
                    mMotor.mMotorType = value;
                    // Announces the texts and slat flag derived from the type; MotorType,
                    // ArrowToZero and ArrowToHundred themselves are not announced.
                    OnPropertyChanged(MOTOR_TYPE_DESCRIPTION_PROPERTY);
                    OnPropertyChanged(MOTOR_TYPE_ZERO_PROPERTY);
                    OnPropertyChanged(MOTOR_TYPE_HUNDRED_PROPERTY);
                    OnPropertyChanged(MOTOR_TYPE_HAS_SLATS_PROPERTY);
                }

            }
        }

        public String MotorTypeDescription
        {
            get
            {
                return MotorType.Description;
            }
            set
            {
                if (MotorType.Description != value)
                {
                    // Edits the description on the type object held by the motor, so every reader
                    // of mMotor.mMotorType sees the new text.
                    MotorType.Description = value;
                    OnPropertyChanged(MOTOR_TYPE_DESCRIPTION_PROPERTY);
                }
            }
        }
        public String MotorTypeZeroText
        {
            get
            {
                return MotorType.ZeroText;
            }
            set
            {
                if (MotorType.ZeroText != value)
                {
                    // The text is written into the motor's type object, as for the description.
                    MotorType.ZeroText = value;
                    OnPropertyChanged(MOTOR_TYPE_ZERO_PROPERTY);
                    if (OnMotorZeroTextChanged != null)
                        OnMotorZeroTextChanged(this, new EventArgs());

                }
            }
        }
        public String MotorTypeHundredText
        {
            get
            {
                return MotorType.HundredText;
            }
            set
            {
                if (MotorType.HundredText != value)
                {
                    MotorType.HundredText = value;
                    OnPropertyChanged(MOTOR_TYPE_HUNDRED_PROPERTY);
                    if (OnMotorHundredTextChanged != null)
                        OnMotorHundredTextChanged(this, new EventArgs());
                }
            }
        }

        public ImageComboboxObject ArrowToZero
        {
            get
            {
                // The Arrows value is cast to int as the combo index; text and image are empty
                // because the setter reads back only Index.
                return new ImageComboboxObject((int)MotorType.ArrowTowardsZero, "", null);
            }
            set
            {
                if ((int)MotorType.ArrowTowardsZero != value.Index)
                {
                    MotorType.ArrowTowardsZero = (Arrows)value.Index;
                    OnPropertyChanged(MOTOR_TYPE_ARROW_TO_ZERO);
                    // ArrowToHundred is derived from ArrowTowardsZero, so both are announced.
                    OnPropertyChanged(MOTOR_TYPE_ARROW_TO_HUNDRED);
                }
            }
        }

        public ImageComboboxObject ArrowToHundred
        {
            get
            {
                // Computed from the zero-side arrow through GetCorrespondingArrow; it has no
                // setter of its own.
                return new ImageComboboxObject((int)MotorType.GetCorrespondingArrow(MotorType.ArrowTowardsZero), "", null);
            }
        }

        public virtual bool SupportsSlattedTypes
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Subclasses may override this; SupportsSingleRuntime is always its inverse.
        /// </summary>
        public virtual bool SupportsDoubleRuntime
        {
            get
            {
                return true;
            }
        }

        public bool SupportsSingleRuntime
        {
            get
            {
                return !SupportsDoubleRuntime;
            }
        }

        public bool InvertDirectionVisible
        {
            get
            {
                // Uses the same source as CanInvertDirection.
                return mMotor.CanInvertDirection;
            }
        }

        /// <summary>
        /// Reads only the time of day, so 00:01:30 gives 90. The date part is dropped, so only
        /// values under one day round-trip: 90000 seconds shows as 2 January 01:00 and reads back
        /// as 3600.
        /// </summary>
        private int DateTimeToInt(DateTime value)
        {

            return value.Hour * 3600 + value.Minute * 60 + value.Second;
        }

        /// <summary>
        /// Turns seconds into a clock time on 1 January 2000, so a time picker can show the
        /// duration; 90 gives 00:01:30.
        /// </summary>
        private DateTime IntToDateTimeRef2000(int seconds)
        {
            return new DateTime(2000, 1, 1).AddSeconds(seconds);
        }

        #region proportional movement          

        /// <summary>
        /// Returns false once the other direction has been edited on its own; otherwise returns
        /// true only while both runtimes are still equal.
        /// </summary>
        private bool OtherDirectionTimeShouldChange(bool otherTimeChanged)
        {
            if (otherTimeChanged)
            {
                return false;
            }
            return RuntimeUpAndDownAreEqual();
        }

        private bool RuntimeUpAndDownAreEqual()
        {
            return mMotor.RuntimeDown == mMotor.RuntimeUp;
        }

        /// <summary>
        /// Writes down first, then up. Each write runs CheckCorrections, so the first check sees
        /// the new down with the old up, and the second gives the final clamp.
        /// </summary>
        private void SetRuntimes(int time)
        {
            SetRuntimeDown(time);
            SetRuntimeUp(time);
        }

        private void SetRuntimeUp(int time)
        {
            mMotor.RuntimeUp = time;
            CheckCorrections();
            OnPropertyChanged(RUNTIME_UP_PROPERTY);
        }

        private void SetRuntimeDown(int time)
        {
            mMotor.RuntimeDown = time;
            CheckCorrections();
            OnPropertyChanged(RUNTIME_DOWN_PROPERTY);
        }

        /// <summary>
        /// Once the runtimes are equal again, clearing both flags makes the next edit to either one
        /// move both.
        /// </summary>
        private void LinkRunTimesIfEqual()
        {
            if (RuntimeUpAndDownAreEqual())
            {
                mRuntimeDownChanged = false;
                mRuntimeUpChanged = false;
            }
        }

        #endregion

        private void SetCorrectionZero(int time)
        {
            // Stores and announces only on a real change; there is no range check here.
            if (mMotor.CorrectionZero != time)
            {
                mMotor.CorrectionZero = time;
                OnPropertyChanged(CORRECTION_ZERO_PROPERTY);
            }
        }

        private void SetCorrectionHundred(int time)
        {
            if (mMotor.CorrectionHundred != time)
            {
                mMotor.CorrectionHundred = time;
                OnPropertyChanged(CORRECTION_HUNDRED_PROPERTY);
            }
        }

        private int GetMaxCorrection()
        {
            // Takes 40% of the shorter runtime, truncated: 60 and 45 give 18, and 7 and 9 give 2
            // (2.8 truncated).
            return (int)(Math.Min(mMotor.RuntimeUp, mMotor.RuntimeDown) * 0.4);
        }

        /// <summary>
        /// Lowers any correction that exceeds the new maximum and never raises one. MaxCorrection
        /// is announced every time, even when nothing was clamped.
        /// </summary>
        private void CheckCorrections()
        {
            int max = GetMaxCorrection();
            if (mMotor.CorrectionHundred > max)
            {
                SetCorrectionHundred(max);
            }
            if (mMotor.CorrectionZero > max)
            {
                SetCorrectionZero(max);
            }
            OnPropertyChanged(MAX_CORRECTION_PROPERTY);
        }


        public override string ToString()
        {
            return mMotor.Name;
        }

        public BindingList<CmbObject> ValidLevelIndications
        {
            get
            {
                return mValidLevelIndications;
            }
        }

        public string TextForHundredPercent
        {
            get
            {
                // Uses the type's hundred text only when the down position is exactly 100; any
                // other down position gives the plain "100%".
                if (mMotor.mPositionDown == 100)
                {
                    return MotorTypeHundredText;
                }
                else
                {
                    return "100%";
                }
            }
        }
        public string TextForZeroPercent
        {
            get
            {
                // Uses the type's zero text only when the up position is exactly 0; otherwise
                // returns "0%".
                if (mMotor.mPositionUp == 0)
                {
                    return MotorTypeZeroText;
                }
                else
                {
                    return "0%";
                }
            }
        }

        /// <summary>
        /// Indexes 0, 1 and 2 set the order. If a type is unsupported, the next supported one is
        /// appended instead: with NONE and ONLY_0_AND_100 supported, ONLY_0_AND_100 asks for index
        /// 2 in a one-item list and lands at index 1.
        /// </summary>
        protected void InitValidLevelIndications()
        {
            UpdateLevelIndication(MotorLevelIndicationTypes.NONE, 0);
            UpdateLevelIndication(MotorLevelIndicationTypes.ALL, 1);
            UpdateLevelIndication(MotorLevelIndicationTypes.ONLY_0_AND_100, 2);
        }

        /// <summary>
        /// Brings one entry in line with what the motor supports. It adds the entry if supported
        /// and missing, removes it if present but unsupported, and otherwise leaves it alone, so
        /// repeated calls add no duplicates.
        /// </summary>
        protected void UpdateLevelIndication(MotorLevelIndicationTypes motorLevelIndicationType, int index)
        {
            CmbObject cmbObject = GetCmbObjectFromList(mValidLevelIndications, (int)motorLevelIndicationType);
            if (mMotor.SupportsLevelIndication(motorLevelIndicationType))
            {
                if (cmbObject != null)
                {
                    return;
                }
                // The entry with its localized text comes from a fresh GetAllLevelIndications
                // list.
                cmbObject = GetCmbObjectFromList(GetAllLevelIndications(), (int)motorLevelIndicationType);
                if (cmbObject != null)
                    InsertCmbObjectInList(mValidLevelIndications, cmbObject, index);


            }
            else
            {
                if (cmbObject != null)
                {
                    mValidLevelIndications.Remove(cmbObject);
                }
            }
        }

        public static void InsertCmbObjectInList(System.Collections.IList list, CmbObject c, int index)
        {
            // An index at or past the end appends instead of throwing.
            if (list.Count <= index)
            {
                list.Add(c);
            }
            else
            {
                list.Insert(index, c);
            }
        }

        public static CmbObject GetCmbObjectFromList(System.Collections.IList list, int key)
        {
            // Each element is cast to CmbObject, so any other element type throws. The first match
            // wins, and null means no match.
            foreach (CmbObject c in list)
            {
                if (c.Index == key)
                {
                    return c;
                }
            }
            return null;
        }

        public static List<CmbObject> GetAllLevelIndications()
        {
            // Texts come from the OutputDefForm resources in the assembly that holds ProsoftNames,
            // looked up on each call with the current UI culture.
            var manager = new System.Resources.ResourceManager("be.cyladex.resources.Resources.OutputDefForm", typeof(ProsoftNames).Assembly);
            return new List<CmbObject>()
            {
                new CmbObject((int)MotorLevelIndicationTypes.NONE, manager.GetString("MotorLevelIndicationTypes_NONE")),
                new CmbObject((int)MotorLevelIndicationTypes.ALL, manager.GetString("MotorLevelIndicationTypes_ALL")),
                new CmbObject((int)MotorLevelIndicationTypes.ONLY_0_AND_100, manager.GetString("MotorLevelIndicationTypes_ONLY_0_AND_100")),
            };
        }

        public bool SupportsLvlGoToPostion(int position)
        {
            return mMotor.SupportsLvlGoToPostion(position);
        }
    }
}
