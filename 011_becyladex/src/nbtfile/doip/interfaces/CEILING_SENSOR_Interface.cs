/*
 * Ceiling motion sensor interface with one motion-detector input, one sensor, one internal dimmer
 * and two motion-detector slots. Only slot 0 is created, because index 1 is reserved. Applying
 * offsets sets the input, sensor, dimmer and motion starts and rebuilds the dimmer at DimStart.
 * CreateMotionDetectors then points the input's "k" function set at the first motion detector.
 * Clone re-adds a copy of each dimmer, and DefStarLightName builds a "STARLIGHT-" name limited to
 * 20 characters of the interface name.
 */
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.doip;
using be.cyladex.nbtfile.doip.buttons;
using be.cyladex.nbtfile.doip.Extensions;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Resources;

namespace be.cyladex.nbtfile.doip.interfaces
{
    public class CEILING_SENSOR_Interface : InputInterface, MotionInteface, DimmerInteface
    {
        /// <summary>
        /// This motion-detector index is never created by CreateMotionDetectors.
        /// </summary>
        private const int StartLightMotionDetectorIndex = 1;

        /// <summary>
        /// First() throws when mButtons has no MotionDetectorButton. CreateButtonForIndex here only
        /// produces that type.
        /// </summary>
        public MotionDetectorButton MotionDectectorInput { get { return mButtons.Values.OfType<MotionDetectorButton>().First(); } }

        internal CEILING_SENSOR_Interface(int kind, BusAdres ba, bool fillDefaults, InputStartOffsets offsets) : base(kind, ba, fillDefaults)
        {
            // The base is constructed without offsets, and they are applied here. Null offsets
            // leave the starts unchanged and add no dimmer.
            SetStartOffsets_Internal(offsets);
        }

        protected override void SetStartOffsets_Internal(InputStartOffsets offsets)
        {
            if (offsets == null)
                return;

            SensStart = offsets.SensorStart;
            InpStart = offsets.InpStart;
            DimStart = offsets.DimmerStart;
            MotionStart = offsets.MotionStart;

            // Replaces dimmer 0 every time offsets are applied, so the dimmer always sits at the
            // current DimStart.
            mDimmers[0] = new TTDimmer("Internal ceiling sensor dimmer", 0, 0, BusAddress.CentralUnit, (short)DimStart, 0);
        }

        protected override void InitializeCounts()
        {
            InpCount = 1;
            SensCount = 1;
            DimCount = 1;
            MotionCount = 2;
        }

        public override Image GetImage(ResourceManager RsmPic)
        {
            return (Image)RsmPic.GetObject("TDS12150");
        }

        public override object Clone()
        {
            var cln = (CEILING_SENSOR_Interface)base.Clone();

            // Clears the list, then re-adds each TTDimmer as a Clone() of this instance's dimmer,
            // copying DimStart as well.
            cln.mDimmers.Clear();
            cln.DimStart = DimStart;
            foreach (var dimmer in mDimmers)
            {
                cln.mDimmers.Add(dimmer.Key, (TTDimmer)(dimmer.Value.Clone()));
            }

            return cln;
        }

        protected override void CreateMotionDetectors()
        {
            for (int i = 0; i < MotionCount; i++)
            {
                // With MotionCount 2, only i = 0 is created. Existing keys are kept.
                if (!mMotionDetectors.ContainsKey(i) && i != StartLightMotionDetectorIndex)
                {
                    mMotionDetectors.Add(i, CreateMotionDetectorForIndex(i));
                }
            }

            // Ties the input's "k" function set to the first motion detector, with action
            // FUNCTION_KEY_STATE and level 254.
            TTFncSet fnc = MotionDectectorInput.MotionDetectors.FirstOrDefault(x => x.NbtType == "k");
            fnc.SetSourceAddress(mMotionDetectors.Values.First().Address);
            fnc.Act = Actions.FUNCTION_KEY_STATE;
            fnc.Lvl = 254;
        }

        internal override TTButton CreateButtonForIndex(int i)
        {
            TTButton x = new MotionDetectorButton(28, (short)(InpStart + i), BusAddress.CentralUnit);
            x.IndexOnInterface = i;
            // Motion inputs here are built with remote use switched off.
            x.EnableRemote = false;
            return x;
        }

        public override Interface CreateCopy(BusAdres address, DoipTable table)
        {
            return (CEILING_SENSOR_Interface)base.CreateCopy(address, table);
        }

        public override void setOptions(int temp)
        {
            base.setOptions(temp);
        }

        public override byte getOptions()
        {
            return base.getOptions();
        }

        public override List<ConfigurableInputFunctions> ConfigurableFunctionsForInput(int inputNr, DefForm inputType)
        {
            // The same two options are returned for every input number and input type.
            var functions = new List<ConfigurableInputFunctions>(); //if buttons then AllowedButtonActions, if Switches, then switch settings
            functions.Add(ConfigurableInputFunctions.NoFunctionAssigned);
            functions.Add(ConfigurableInputFunctions.AllowStartingLight);
            return functions;
        }

        public override int GetTDS()
        {
            return 12150;
        }

        public TTDimmer GetDimmer(int position)
        {
            // Only position 0 passes the check. Negative positions go straight to the lookup.
            if (position > 0)
                throw new Exception("Invalid position");
            return mDimmers[position];
        }

        public IList<TTDimmer> GetDimmers()
        {
            return mDimmers.Values;
        }

        internal string DefStarLightName()
        {
            var name = "";
            var maxLengthStarLightName = 20;
            // Names longer than 20 characters keep only their last 20. For a 25-character name,
            // Substring(5, 20) is used, so the result is at most 10 + 20 = 30 characters.
            if (Name.Length > maxLengthStarLightName)
            {
                int n = Name.Length;
                name = "STARLIGHT-" + Name.Substring(n - 20, 20); //Furthermore in system this name is chomped to 30 characters
            }
            else
            {
                name = "STARLIGHT-" + Name;
            }
            return name;
        }
    }
}
