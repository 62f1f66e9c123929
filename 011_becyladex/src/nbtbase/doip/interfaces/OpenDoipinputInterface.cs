/*
 * Represents an IP input interface with no inputs and a single LCD display. Its bus address is
 * forced to the local host when it is constructed. Setting start offsets copies the display start
 * and rebuilds the displays, and serialization writes one component line for that display.
 */
using System.Drawing;
using System.Resources;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtfile.doip;

namespace be.cyladex.nbtbase.doip.interfaces
{
	public class OpenDoipinputInterface : InputInterface
	{
		protected override void SetStartOffsets_Internal(InputStartOffsets offsets)
		{
			LcdStart = offsets.DisplayStart;
			CreateDisplays();
		}

		/// <summary>
		/// This runs after the base constructor, so the local host address replaces whatever IP
		/// address BusAddress held once base construction finished.
		/// </summary>
		public OpenDoipinputInterface(int kind, BusAdres ba, bool fillDefaults, InputStartOffsets offsets = null) : base(kind, ba, fillDefaults, offsets)
		{
			//replace ip address with localhost
			BusAddress.IpAddress = "127.0.0.1";
		}

		public override bool IsIPInterface() => true;
		public override int GetTDS() => 15132;

		internal override TTDisplay CreateDisplayForIndex(int i)
		{
			// Display numbers count up from LcdStart: with LcdStart 5, index 0 becomes display 5.
			// The 30 is the same kind value that SerializeComponents writes.
			return new TTGuiLCD(BusAddress.CentralUnit, 30, (short)(LcdStart + i)) { IndexOnInterface = i };
		}

		public override Image GetImage(ResourceManager RsmPic)
		{
			return (Image)RsmPic.GetObject("TDS15132");
		}

		public override object Clone()
		{
			// The copy is rebuilt through CreateInputInterface with every start offset, and
			// Address is set afterwards because that call does not take it.
			InputInterface inpIn = CreateInputInterface(Name, GetKind(), BusAddress.Clone(), InpStart, SensStart, AudZoneStart,
				AudSourceStart, OtherDeviceStart, LcdStart, DimStart, BuzzerStart, AccessControlStart,
				MotionStart, VentilationStart, RgbStart);
			inpIn.Address = Address;
			return inpIn;
		}

		public override bool IsLCDTP()
		{
			return true;
		}

		protected override void InitializeCounts()
		{
			InpCount = 0;
			LcdCount = 1;
		}

		public void SerializeComponents(NbtStreamWriter stwr, DoipTable table)
		{
			stwr.WriteLine(string.Format("+;1;{0};{1};{2};{3}", 30, BusAddress.GetHashCodeNC(), ("Display on " + this.Name) , BusAddress.CentralUnit));
		}
	}
}
