/*
 * An input interface with no inputs and one LCD that reports true from both IsIPInterface and
 * IsLCDTP, and whose bus address is set to the loopback address. Its kind selects TDS15105 or, for
 * any other kind, TDS15102, both for the image and for the TDS number. Applying start offsets
 * stores the display start and builds the displays at once, each numbered from LcdStart.
 */
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.doip;
using be.cyladex.nbtfile.Attributes;
using System.Drawing;
using System.Resources;

namespace be.cyladex.nbtfile.doip.interfaces {
    public class GuiInputInterface : InputInterface {
        /// <summary>
        /// Only the display start is taken from the offsets, and it must be set before
        /// CreateDisplays because CreateDisplayForIndex numbers each display LcdStart + i.
        /// </summary>
        protected override void SetStartOffsets_Internal(InputStartOffsets offsets) {
            LcdStart = offsets.DisplayStart;
            CreateDisplays();
        }

        public GuiInputInterface(int kind, BusAdres ba, bool fillDefaults, InputStartOffsets offsets = null)
            : base(kind, ba, fillDefaults, offsets) {
            // Runs after the base constructor, so the loopback address replaces whatever IP
            // address the passed BusAdres carried.
            BusAddress.IpAddress = "127.0.0.1";
        }

        internal override TTDisplay CreateDisplayForIndex(int i) {
            // Example: LcdStart 5 and i 0 give display number 5; the 30 is the same value
            // SerializeComponents writes.
            return new TTGuiLCD(BusAddress.CentralUnit, 30, (short)(LcdStart + i)) { IndexOnInterface = i };
        }

        public override bool IsIPInterface() {
            return true;
        }

        public override Image GetImage(ResourceManager RsmPic) {
            if ((int)Kind == (int)Interfaces.TDS15105)
                return (Image)RsmPic.GetObject("TDS15105");
            else
                return (Image)RsmPic.GetObject("TDS15102");


        }
        public override object Clone() {
            // Rebuilds the copy through the factory with every start offset and a cloned bus
            // address; Address is not a factory argument, so it is copied afterwards.
            var newInterface = InputInterface.CreateInputInterface(this.Name, this.GetKind(), this.BusAddress.Clone(), this.InpStart, this.SensStart, this.AudZoneStart,
                this.AudSourceStart, this.OtherDeviceStart, this.LcdStart, this.DimStart, this.BuzzerStart, this.AccessControlStart, this.MotionStart, this.VentilationStart, this.RgbStart);
            newInterface.Address = Address;
            return newInterface;
        }

        public override bool IsLCDTP() {
            return true;
        }

        protected override void InitializeCounts() {
            InpCount = 0;
            LcdCount = 1;
        }

        public void SerializeComponents(NbtStreamWriter stwr, DoipTable table) {
            // Writes one semicolon-separated line; for example, name "Hall" and central unit 2
            // give "+;1;30;<address hash>;Display on Hall;2".
            stwr.WriteLine(string.Format("{0};{1};{2};{3};{4};{5}", "+", 1,
                30, BusAddress.GetHashCodeNC(),
                "Display on " + Name, BusAddress.CentralUnit));
        }

        public override int GetTDS() {
            if ((int)Kind == (int)Interfaces.TDS15105) return 15105;
            return 15102;
        }
    }
}
