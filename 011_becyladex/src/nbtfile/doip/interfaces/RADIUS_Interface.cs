/*
 * Motion sensor interface with one motion-detector input, one sensor and one motion detector. It
 * holds LED settings: a fixed white colour and a night brightness. It also holds immunity and
 * sensitivity, whose setters clamp them to 2–5 and 0–9. Offsets set only the sensor, input and
 * motion starts. CreateMotionDetectors points the input's "k" function set at the first detector,
 * and Clone copies brightness, immunity and sensitivity.
 */
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.doip;
using be.cyladex.nbtbase.Extensions;
using be.cyladex.nbtfile.doip.buttons;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Resources;

namespace be.cyladex.nbtfile.doip.interfaces
{
    public class RADIUS_Interface : InputInterface, MotionInteface
    {
        //Color
        private Color ledColor = Color.White;
        /// <summary>
        /// Night brightness starts at the LED_255 state's value.
        /// </summary>
        private byte mLedBrightness = LedStates.LED_255.GetUnderlayingValue();

        //Immunity
        public const int MinImmunity = 2;
        public const int MaxImmunity = 5;
        public const int DefaultImmunity = 2;
        /// <summary>
        /// Clone copies the field directly, bypassing the clamping in the setter.
        /// </summary>
        private int mImmunity = DefaultImmunity;

        public int Immunity
        {
            get { return mImmunity; }
            // Clamps into 2–5: setting 7 stores 5, and setting 0 stores 2.
            set { mImmunity = Math.Max(MinImmunity, Math.Min(MaxImmunity, value)); }
        }

        //Sensitivity
        public const int MinSensitivity = 0;
        public const int MaxSensitivity = 9;
        public const int DefaultSensitivity = 4;
        private int mSensitivity = DefaultSensitivity;

        public int Sensitivity
        {
            get { return mSensitivity; }
            // Clamps into 0–9: setting -1 stores 0, and setting 12 stores 9.
            set { mSensitivity = Math.Max(MinSensitivity, Math.Min(MaxSensitivity, value)); }
        }

        //Motion detector
        public MotionDetectorButton MotionDectectorInput { get { return mButtons.Values.OfType<MotionDetectorButton>().First(); } }
        
        internal RADIUS_Interface(int kind, BusAdres ba, bool fillDefaults, InputStartOffsets offsets) : base(kind, ba, fillDefaults)
        {
            SetStartOffsets_Internal(offsets);
        }

        protected override void SetStartOffsets_Internal(InputStartOffsets offsets)
        {
            // Null offsets leave every start as it was.
            if (offsets == null)
                return;

            SensStart = offsets.SensorStart;
            InpStart = offsets.InpStart;
            MotionStart = offsets.MotionStart;
        }

        protected override void InitializeCounts()
        {
            InpCount = 1;
            SensCount = 1;
            MotionCount = 1;
        }

        public override Image GetImage(ResourceManager RsmPic)
        {
            return (Image)RsmPic.GetObject("TDS12226");
        }
       
        protected override void CreateMotionDetectors()
        {
            // The base creates the detectors first, so the First() lookup below has an entry to
            // point the "k" function set at.
            base.CreateMotionDetectors();
            TTFncSet fnc = MotionDectectorInput.MotionDetectors.FirstOrDefault(x => x.NbtType == "k");
            fnc.SetSourceAddress(mMotionDetectors.Values.First().Address);
            fnc.Act = Actions.FUNCTION_KEY_STATE;
            fnc.Lvl = 254;
        }

        internal override TTButton CreateButtonForIndex(int i)
        {
            TTButton x = new MotionDetectorButton(28, (short)(InpStart + i), BusAddress.CentralUnit);
            x.IndexOnInterface = i;
            // Remote use is switched off for the single motion input.
            x.EnableRemote = false;
            return x;
        }

        public override List<ConfigurableInputFunctions> ConfigurableFunctionsForInput(int inputNr, DefForm inputType)
        {
            var functions = new List<ConfigurableInputFunctions>(); //if buttons then AllowedButtonActions, if Switches, then switch settings
            functions.Add(ConfigurableInputFunctions.NoFunctionAssigned);
            functions.Add(ConfigurableInputFunctions.AllowStartingLight);
            return functions;
        }

        public override int GetTDS()
        {
            return 12160;
        }

        public override object Clone()
        {
            var cln = (RADIUS_Interface)base.Clone();
            cln.mLedBrightness = mLedBrightness;
            cln.mImmunity = mImmunity;
            cln.mSensitivity = mSensitivity;
            return cln;
        }

        public override Color getLedColor()
        {
            return ledColor;
        }

        public override int getLedsNight()
        {
            return mLedBrightness;
        }

        public override void setLedsNight(int val)
        {
            // The byte cast keeps the low 8 bits in an unchecked context, so 256 becomes 0 and 300
            // becomes 44.
            mLedBrightness = (byte)val;
        }
    }
}
