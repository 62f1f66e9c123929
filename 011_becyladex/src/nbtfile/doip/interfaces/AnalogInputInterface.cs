/*
 * Models an input interface that carries only analog sensors. Its Kind selects the sensor count,
 * the picture, the TDS number and the default name. Printing lists one block per sensor slot, and
 * no input offers configurable functions.
 */
using System.Collections.Generic;
using System.Drawing;

using System.Resources;

using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtfile.interfaces;
using be.cyladex.print.print;

using be.cyladex.resources.Resources;
using be.cyladex.nbtfile.doip.Extensions;
using be.cyladex.nbtbase.doip;

namespace be.cyladex.nbtfile.doip.interfaces
{
    public class AnalogInputInterface : InputInterface
    {
        internal AnalogInputInterface(int kind, BusAdres ba, bool fillDefaults, InputStartOffsets offsets = null)
            : base(kind, ba, fillDefaults, offsets)
        {
        }

        protected override void InitializeCounts()
        {
            // Only SensCount is set here: 4 for IF_NTSx4, 2 for IF_NTSP and 8 for every other
            // kind.
            switch (this.Kind)
            {
                default:
                    SensCount = 8;
                    break;
                case Interfaces.IF_NTSx4:
                    SensCount = 4;
                    break;
                case Interfaces.IF_NTSP:
                    SensCount = 2;
                    break;          
            }
        }

        protected override void SetStartOffsets_Internal(InputStartOffsets offsets)
        {
            // Only the sensor start is taken from the offsets.
            SensStart = offsets.SensorStart;
        }

        public override Image GetImage(ResourceManager RsmPic)
        {
            Image img = null;
            switch (this.Kind)
            {
                default:
                    // The key is built from GetTDS, so IF_NTSPLUS gives TDS12309. The IF_NTSx2
                    // kinds use a fixed picture even though GetTDS returns 0 for them.
                    img = (Image)RsmPic.GetObject("TDS" + GetTDS().ToString());
                    break;
                case Interfaces.IF_NTSP:
                    img = (Image)RsmPic.GetObject("TDS10009O4");
                    break;
                case Interfaces.IF_NTSx2:
                case Interfaces.IF_NTSx2B:
                case Interfaces.IF_NTSx2C:
                    img = (Image)RsmPic.GetObject("TDS12226");
                    break;

            }
            return img;
        }

        protected override void PrintButtons(PrintElement element, DoipTable tabel, int page)
        {
            for (int i = 0; i < this.SensCount; i++)
            {
                PrintSensButton(element, i, tabel);
            }
        }

        protected void PrintSensButton(PrintElement element, int index, DoipTable tabel)
        {
            // A new resource manager is made on each call to read the label text.
            ResourceManager rsmPre = new ResourceManager(@"be.cyladex.resources.NBTRes.ProSoftRes", typeof(ProsoftNames).Assembly);
            element.AddBlankLine(6);
            // An empty slot still adds both blank lines, so the spacing stays the same. A filled
            // slot also prints the zone address and the sensor name.
            if (this.Sensors.ContainsKey(index))
            {
                string adresText = TTSensor.getZoneAdres(Sensors[index].GetHashCode(), tabel);
                element.AddData(rsmPre.GetString("IDS_Sensorzone") + " " + adresText + ":", Sensors[index].Name, 3, 10);
            }
            element.AddBlankLine();
        }

        public override List<ConfigurableInputFunctions> ConfigurableFunctionsForInput(int inputNr, DefForm inputType)
        {
            // No input of this interface offers configurable functions, whatever the input number
            // or type.
            return new List<ConfigurableInputFunctions>();
        }

        public override int GetTDS()
        {
            switch (this.Kind)
            {
                default:
                    // Kinds not listed, including IF_NTSP and the IF_NTSx2 kinds, return 0.
                    return 0;
                case Interfaces.IF_NTS:
                    return 12308;
                case Interfaces.IF_NTSPLUS:
                    return 12309;
                case Interfaces.IF_NTSLEV:
                    return 12310;
                case Interfaces.IF_NTSTEMP:
                    return 12311;
                case Interfaces.IF_NTSx4:
                    return 12304;
            }
        }

        protected override string GetInterfaceDefaultName(ResourceManager RsmInt)
        {
            if (this.Kind == Interfaces.IF_NTSP) return RsmInt.GetString("TDS10009IA");
            return base.GetInterfaceDefaultName(RsmInt);
        }

        protected override string GetOffsetPostName(string alias)
        {
            // alias is not used. For example, SensStart 10 with SensCount 8 gives "(10 - 17)", and
            // with SensCount 1 it gives "(10)".
            if (SensCount == 0) return "";
            if (SensCount == 1) return "(" + this.SensStart.ToString() + ")";
            return "(" + this.SensStart.ToString() + " - " + (SensStart + SensCount - 1).ToString() + ")";
        }
    }
}
