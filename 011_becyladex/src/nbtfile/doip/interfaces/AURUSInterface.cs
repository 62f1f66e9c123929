/*
 * Models a family of touch-panel input interfaces. The variant held in Kind sets the input, sensor
 * and buzzer counts, the button class made for each input, which buttons give feedback, the
 * picture resource and the numeric TDS code. One byte packs two four-bit LED levels: the high
 * nibble is the "on" level and the low nibble is the "night" level. That byte is read from option
 * field 5, appended to the option line and carried over by Clone. CreateCopy clears the copy's
 * sensors and renumbers its display, button and buzzer addresses from its start offsets.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Resources;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.doip;
using be.cyladex.nbtbase.interfaces;
using be.cyladex.nbtfile.doip.buttons;
using be.cyladex.nbtfile.exceptions;
using be.cyladex.nbtfile.interfaces;
using be.cyladex.print.print;
namespace be.cyladex.nbtfile.doip.interfaces
{
	public class AURUSInterface: InputInterface
	{
		/// <summary>
		/// Packed LED brightness: high nibble is the "on" level, low nibble the "night" level. For
		/// example, 0x5A gives on = 0x50 and night = 0x0A.
		/// </summary>
		protected byte mLedBrightness = 0;
		internal AURUSInterface(int kind, BusAdres ba, bool fillDefaults, InputStartOffsets offsets=null) : base(kind, ba, fillDefaults, offsets)
		{

		}

		/// <summary>
		/// Defaults are 8 inputs, 1 buzzer and 1 sensor. ATS622, ATS628 and ATS624 override these
		/// to 3 sensors with 2, 4 or 6 inputs; every other kind keeps the defaults.
		/// </summary>
		protected override void InitializeCounts()
		{
			InpCount = 8;
			BuzzerCount = 1;
			SensCount = 1;
			if (Kind == Interfaces.ATS622)
			{
				SensCount = 3;
				InpCount = 2;
			}
			else
			{
                if (Kind == Interfaces.ATS628)
				{
					SensCount = 3;
					InpCount = 4;
				}
				else
				{
                    if (Kind == Interfaces.ATS624)
					{
						SensCount = 3;
						InpCount = 6;
					}
				}
			}
		}


        /// <summary>
        /// Takes only the sensor, input, buzzer and motion starts from the offsets; the display
        /// start is not read here.
        /// </summary>
        protected override void SetStartOffsets_Internal(InputStartOffsets offsets)
        {
            SensStart = offsets.SensorStart;
            InpStart = offsets.InpStart;
            BuzzerStart = offsets.BuzzerStart;
	        MotionStart = offsets.MotionStart;
        }

		/// <summary>
		/// For ATS4300, OLED20_MASTER and ATS628PLUS/ATS640, indexes from 1, 2 and 4 upward become
		/// remote-only buttons, and lower indexes fall through to a touch-panel button.
		/// ATS622/628/624 always get couple buttons. The address number is InpStart + i, e.g.
		/// InpStart 40 and i 3 gives 43.
		/// </summary>
		internal override TTButton CreateButtonForIndex(int i)
		{
			switch (Kind)
			{
			case Interfaces.ATS4300:
				if (i >= 1)                     //i>=1 ->> more than one key for each output channel
					return new RemoteOnlyButton(52, (short)(InpStart + i), BusAddress.CentralUnit) { IndexOnInterface = i };
				break;
			case Interfaces.OLED20_MASTER:
				if (i >= 2)
					return new RemoteOnlyButton(52, (short)(InpStart + i), BusAddress.CentralUnit) { IndexOnInterface = i };
				break;
			case Interfaces.ATS628PLUS:
			case Interfaces.ATS640:
				if (i >= 4)
					return new RemoteOnlyButton(52, (short)(InpStart + i), BusAddress.CentralUnit) { IndexOnInterface = i };
				break;
			case Interfaces.ATS622:
			case Interfaces.ATS628:
			case Interfaces.ATS624:
				return new CoupleButton(52, (short)(InpStart + i), BusAddress.CentralUnit) { IndexOnInterface = i };
			}
		    return new TouchPanelButton(52, (short)(InpStart + i), BusAddress.CentralUnit) { IndexOnInterface = i };
		}

        /// <summary>
        /// Buttons, displays and buzzers on the copy are renumbered consecutively in dictionary
        /// value order. For example, three buttons with InpStart 10 become 10, 11 and 12.
        /// </summary>
        public override Interface CreateCopy(BusAdres address, DoipTable table)
        {
            AURUSInterface intf = (AURUSInterface)base.CreateCopy(address, table);

            intf.Sensors.Clear();
            int newStart = intf.LcdStart;
            foreach (TTDisplay itfScreen in intf.mDisplays.Values)
            { 
				itfScreen.Address.mNr = (short)newStart;
				newStart++;
            }
            newStart = intf.InpStart;
            foreach (TTButton itfButton in intf.mButtons.Values)
            {
                itfButton.Address.mNr = (short)newStart;
				newStart++;
            }
            newStart = intf.BuzzerStart;
            foreach (TTBuzzer itfBuzzer in intf.mBuzzers.Values)
            {
                itfBuzzer.Address.mNr = (short)newStart;
				newStart++;
            }

            return intf;
        }

        internal override bool IsBeepTP()
		{
			return true;
		}

        /// <summary>
        /// Matches CreateButtonForIndex: the low indexes that get touch-panel buttons report
        /// feedback, and every other index uses the base answer.
        /// </summary>
        internal override bool ButtonHasFeedBack(int i)
        {
            switch (Kind)
            {
                case Interfaces.ATS4300:
                    if (i < 1)
                        return true;
                    break;
                case Interfaces.OLED20_MASTER:
                    if (i < 2)
                        return true;
                    break;
                case Interfaces.ATS628PLUS:
                case Interfaces.ATS640:
                    if (i < 4)
                        return true;
                    break;
            }
            return base.ButtonHasFeedBack(i);
        }

        public override bool HasBeepOnIR()
		{
			return true;
		}

		public override bool HasAudSens()
		{
			return true;
		}

		/// <summary>
		/// Returns the high nibble unshifted, so the result is a multiple of 16 from 0 to 240.
		/// </summary>
		public override int getLedsOn()
		{
			return this.mLedBrightness & 0xF0;
		}

		public override void setLedsOn(int val)
		{
			// The low nibble is kept and val is ORed in unmasked and unshifted, so val is expected
			// in the same high-nibble form that getLedsOn returns.
			this.mLedBrightness = (byte)((this.mLedBrightness & 0xF) | val);
		}

        protected override void ProcessStandardOptions(string[] sets, bool fixAudioZoneLoad = false)
        {
            base.ProcessStandardOptions(sets,fixAudioZoneLoad);
            // Field 5, when present, carries the whole packed LED byte. byte.Parse throws on text
            // that is not a number from 0 to 255.
            if (sets.Length > 5)
            {
                setLedSettings(byte.Parse(sets[5]));
            }
        }

		public override int getLedsNight()
		{
			return this.mLedBrightness & 0xF;
		}

		public override void setLedsNight(int val)
		{
			// The high nibble is kept and val is ORed in unmasked, so val is expected in the range
			// 0 to 15.
			this.mLedBrightness = (byte)((this.mLedBrightness & 0xF0) | val);
		}

		public override byte getLedSettings()
		{
			return this.mLedBrightness;
		}

	    public override void setLedSettings(byte val)
	    {
	        mLedBrightness = val;
	    }

		public override Image GetImage(ResourceManager RsmPic)
		{ 
			Image image = null;
            // OLED20_MASTER and ATS628PLUS choose the D picture when Orientation is 0 and the R
            // picture otherwise. Kinds not listed return null.
            switch(Kind)
            {
                case Interfaces.ATS4300:
                    image = (Image) RsmPic.GetObject("TDS12019");
                    break;
                case Interfaces.OLED20_MASTER:
                    if (Orientation == 0)
                        image = (Image)RsmPic.GetObject("TDS12020D");
                    else
                        image = (Image)RsmPic.GetObject("TDS12020R");
                    break;
                case Interfaces.ATS628PLUS:
                    if (Orientation == 0)
                        image = (Image)RsmPic.GetObject("TDS12021D");
                    else
                        image = (Image)RsmPic.GetObject("TDS12021R");
                    break;
                case Interfaces.ATS640:
                    image = (Image)RsmPic.GetObject("TDS12024");
                    break;
                case Interfaces.ATS622:
					image = (Image)RsmPic.GetObject("TDS12401");
                    break;
                case Interfaces.ATS628:
					image = (Image)RsmPic.GetObject("TDS12402");
                    break;
                case Interfaces.ATS624:
					image = (Image)RsmPic.GetObject("TDS12403");
                    break;
            }
			return image;
		}

		/// <summary>
		/// Prints a row for every button index, then a block for every sensor index counted up from
		/// 0.
		/// </summary>
		protected override void PrintButtons(PrintElement element, DoipTable tabel, int page)
		{
					
			// channels
			for(int i = 0;i < mButtons.Count;i++)
			{
				PrintButton(element, i, true, true, true, true, false, false, tabel, page);
			}
			//sensors
			for(int i=0;i<Sensors.Count;i++)
			{
				this.PrintSensButton(element,i,tabel);
			}
		}

		protected void PrintSensButton(PrintElement element, int index, DoipTable tabel)
		{			
			// A new resource manager is built on each call just to look up the sensor zone label.
			System.Resources.ResourceManager temprm = new System.Resources.ResourceManager("be.cyladex.resources.NBTRes.ProSoftRes", typeof(be.cyladex.resources.Resources.ProsoftNames).Assembly);						
			element.AddBlankLine(6);
			// A blank line is printed before and after even when the index is not a sensor key;
			// the labelled row appears only when it is.
			if (Sensors.ContainsKey(index))
			{
				string zone = TTSensor.getZoneAdres(this.Sensors[index].GetHashCode(), tabel);
				element.AddData(temprm.GetString("IDS_Sensorzone") + " " + zone + ":" , Sensors[index].Name,3,10);			
			}
			element.AddBlankLine();
		}

        public override object Clone()
        {
            AURUSInterface intf = (AURUSInterface) base.Clone();
            intf.mLedBrightness = mLedBrightness;
            return intf;
        }

        /// <summary>
        /// Only real-key inputs get the base list of functions; every other input type offers just
        /// None.
        /// </summary>
        public override List<ConfigurableInputFunctions> ConfigurableFunctionsForInput(int inputNr,DefForm inputType)
        {
            if (inputType==DefForm.Real_Key)
                return base.ConfigurableFunctionsForInput(inputNr, inputType);

            return new List<ConfigurableInputFunctions>()
            {
                ConfigurableInputFunctions.None
            };
        }

        /// <summary>
        /// These codes match the picture names chosen in GetImage; unknown kinds give 0.
        /// </summary>
        public override int GetTDS()
        {
            switch (Kind)
            {
                case Interfaces.ATS4300:
                    return 12019;
                case Interfaces.OLED20_MASTER:
                    return 12020;
                case Interfaces.ATS628PLUS:
                    return 12021;
                case Interfaces.ATS640:
                    return 12024;
                case Interfaces.ATS622:
                    return 12401;
                case Interfaces.ATS628:
                    return 12402;
                case Interfaces.ATS624:
                    return 12403;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Only these two kinds use Orientation in GetImage.
        /// </summary>
        public override bool HasRotation()
        {
            if (Kind == Interfaces.OLED20_MASTER || Kind==Interfaces.ATS628PLUS)
                return true;
            return false;
        }

        public int GetInternalTempSensorKey()
        {
            // Returns the first sensor key in key order, or 0 when there are no sensors.
            if (Sensors.Count > 0)
                return Sensors.Keys[0];
            return 0;
        }

        protected override string GetOptionLine()
        {
            // Appends the packed LED byte as a decimal number, which ProcessStandardOptions parses
            // back with byte.Parse.
            return base.GetOptionLine()+";"+getLedSettings();
        }
    }
}
