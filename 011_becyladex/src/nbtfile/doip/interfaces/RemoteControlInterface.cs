/*
 * Models an eight-input remote control with a fixed input start, no buzzer or display counts, one
 * image, and only Disabled as a configurable function. Every button is a NoOptionsButton numbered
 * from that start.
 */
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.doip;
using be.cyladex.nbtfile.doip.buttons;
using be.cyladex.print.print;
using System.Drawing;
using System.Resources;

namespace be.cyladex.nbtfile.doip.interfaces
{
    public class RemoteControlInterface : InputInterface
    {
        internal RemoteControlInterface(int kind, BusAdres ba, bool fillDefaults, InputStartOffsets offsets = null)
            : base(kind, ba, fillDefaults, offsets)
        { }

        /// <summary>
        /// Every index gets the same button type, numbered InpStart + i.
        /// </summary>
        internal override TTButton CreateButtonForIndex(int i)
        {
            return new NoOptionsButton((byte)Actions.DigitalInput, (short)(InpStart + i), BusAddress.CentralUnit) { IndexOnInterface = i };
        }

        /// <summary>
        /// The offsets are ignored: InpStart is always -7, so index 0 is input -7 and index 7 is
        /// input 0.
        /// </summary>
        protected override void SetStartOffsets_Internal(InputStartOffsets offsets)
        {
            InpStart = -7;
        }

        /// <summary>
        /// Sets only the input count, with no base call, so no buzzer count is set here.
        /// </summary>
        protected override void InitializeCounts()
        {
            InpCount = 8;
        }

        public override Image GetImage(ResourceManager RsmPic)
        {
            return (Image)RsmPic.GetObject("TDS12501");
        }

        /// <summary>
        /// All eight rows print with only the first two flags set.
        /// </summary>
        protected override void PrintButtons(PrintElement element, DoipTable tabel, int page)
        {
            for (int i = 0; i < 8; i++)
                PrintButton(element, i, true, true, false, false, false, false, tabel, page);
        }

        public override System.Collections.Generic.List<ConfigurableInputFunctions> ConfigurableFunctionsForInput(int inputNr, be.cyladex.nbtbase.constants.DefForm inputType)
        {
            return new System.Collections.Generic.List<ConfigurableInputFunctions>() { ConfigurableInputFunctions.Disabled };
        }

        /// <summary>
        /// Returns the same number for every kind.
        /// </summary>
        public override int GetTDS()
        {
            return 12500;
        }
    }
}
