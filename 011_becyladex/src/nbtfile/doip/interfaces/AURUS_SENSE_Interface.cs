/*
 * Sensing interface with nine inputs: 0–1 are touch-panel buttons with feedback, 2–7 are
 * remote-only, and 8 is a motion-detector button. Input 8 offers only the PIR and IR functions.
 * Once the base motion detectors exist, the motion button's "k" function is pointed at the first
 * detector and set to drive the interface LED. Bit 0x80 of the option byte holds
 * MotionDetectorFeedbackOnIRLed. Deleting the interface also removes the motion detectors it owns
 * from the table.
 */
using System.Drawing;
using System.Linq;
using System.Resources;
using System.Collections.Generic;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.doip;
using be.cyladex.nbtfile.exceptions;
using be.cyladex.nbtfile.interfaces;
using be.cyladex.nbtfile.doip.buttons;
using be.cyladex.nbtfile.doip.Extensions;
using be.cyladex.print.print;

namespace be.cyladex.nbtfile.doip.interfaces
{
	public class AURUS_SENSE_Interface : AURUSInterface, MotionInteface
	{
	    public bool MotionDetectorFeedbackOnIRLed { get; set; }

	    /// <summary>
	    /// First throws when no motion-detector button exists, so this property is only usable
	    /// after the buttons are created.
	    /// </summary>
	    public MotionDetectorButton MotionDectectorInput => mButtons.Values.OfType<MotionDetectorButton>().First();

	    internal AURUS_SENSE_Interface(int kind, BusAdres ba, bool fillDefaults, InputStartOffsets offsets=null) : base(kind, ba, fillDefaults, offsets)
		{
            MotionDetectorFeedbackOnIRLed = true;
		}

        protected override void CreateMotionDetectors()
        {
            base.CreateMotionDetectors();
            // Requires the motion button to already hold a function with NbtType "k", and at least
            // one motion detector to exist.
            TTFncSet aurusLedFnc2 = MotionDectectorInput.MotionDetectors.FirstOrDefault(x => x.NbtType == "k");
            aurusLedFnc2.SetSourceAddress(mMotionDetectors.Values.First().Address);
            aurusLedFnc2.Act = Actions.LedInterface;
            aurusLedFnc2.Lvl = 254;
        }

        /// <summary>
        /// Counts are fixed whatever the Kind: 9 inputs, 2 sensors, 1 buzzer and 1 motion detector.
        /// </summary>
        protected override void InitializeCounts()
		{
			InpCount = 9;
			SensCount = 2;
			BuzzerCount = 1;
		    MotionCount = 1;
		}

		internal override TTButton CreateButtonForIndex(int i)
		{
		    if (i < 2)
		        return new TouchPanelButton(52, (short)(InpStart + i), BusAddress.CentralUnit);
		    if (i < 8)
		        return new RemoteOnlyButton(52, (short)(InpStart + i), BusAddress.CentralUnit);
		    // Index 8, the last input when InpCount is 9, becomes the motion-detector button with
		    // type 28 and remote control disabled.
		    return new MotionDetectorButton(28, (short)(InpStart + i), BusAddress.CentralUnit)
            {
	            IndexOnInterface = i,
                EnableRemote = false
            };
		}

		internal override bool ButtonHasFeedBack(int i)
		{
		    return i<2;
		}

		public override Image GetImage(ResourceManager RsmPic)
		{
			Image image = (Image) RsmPic.GetObject("TDS12025");
			return image;
		}

		public override object Clone()
		{
		    AURUS_SENSE_Interface intf = (AURUS_SENSE_Interface)base.Clone();
		    intf.MotionDetectorFeedbackOnIRLed = MotionDetectorFeedbackOnIRLed;
			return intf;
		}

	    /// <summary>
	    /// Bit 0x80 holds the IR LED feedback flag. A cleared bit turns it off and a set bit turns
	    /// it on.
	    /// </summary>
	    public override void setOptions(int temp)
	    {
	        base.setOptions(temp);
	        MotionDetectorFeedbackOnIRLed = (temp&0x80)!=0;
	    }

	    public override byte getOptions()
	    {
	        // Base bits are kept and 0x80 is added when the flag is set. For example, base 0x05
	        // with the flag set gives 0x85.
	        byte tempA = base.getOptions();
	        if (MotionDetectorFeedbackOnIRLed)
	            tempA |= 0x80;
	        return tempA;
	    }
	    /// <summary>
	    /// Removes every motion detector in the table that is owned by this interface. This is
	    /// done after the base cleanup.
	    /// </summary>
	    public override void PrepareForDelete(DoipTable table)
	    {
	        base.PrepareForDelete(table);
	        // Owners are matched by reference to this instance. ToList copies the matches first so
	        // the dictionary is not changed while it is being enumerated, and entries are removed
	        // by their Load key.
	        table.MotionDetectors.Values.Where(x => ReferenceEquals(table.GetOwnerInterface<Interface>(x.Address)?.Item2, this)).ToList().ForEach(x => { table.MotionDetectors.Remove(x.Load); });
	    }

	    public override List<ConfigurableInputFunctions> ConfigurableFunctionsForInput(int inputNr,DefForm inputType)
	    {
	        // Input 8 is the motion-detector input.
	        if (inputNr == 8)
	        {
	            return new List<ConfigurableInputFunctions>()
	            {
	                ConfigurableInputFunctions.PIR,
	                ConfigurableInputFunctions.IR
	            };
	        }
	        return new List<ConfigurableInputFunctions>()
	        {
	            ConfigurableInputFunctions.None,
	        };
	    }

        public override int GetTDS()
        {
            return 12025;
        }

        public override bool HasRotation()
	    {
	        return false;
	    }
	}
}
