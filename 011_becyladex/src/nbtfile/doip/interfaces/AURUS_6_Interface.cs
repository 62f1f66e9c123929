/*
 * Describes an eight-input panel. Indices 0–5 become touch-panel buttons that report feedback, and
 * indices 6–7 become remote-only buttons without feedback. All are placed at InpStart + index
 * under the central unit. It also supplies the panel's image resource, TDS number 12027, and no
 * rotation.
 */
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.doip;
using be.cyladex.nbtbase.Extensions;
using be.cyladex.nbtfile.doip.buttons;
using be.cyladex.nbtfile.doip.Extensions;
using System.Drawing;
using System.Resources;

namespace be.cyladex.nbtfile.doip.interfaces
{
    public class AURUS_6_Interface : AURUSInterface
    {
        internal AURUS_6_Interface(int kind, BusAdres ba, bool fillDefaults, InputStartOffsets offsets = null) : base(kind, ba, fillDefaults, offsets)
        {
        }

        protected override void InitializeCounts()
        {
            // InpCount 8 gives indices 0–7, which CreateButtonForIndex splits at 6.
            InpCount = 8;
            SensCount = 3;
            BuzzerCount = 1;
        }

        internal override TTButton CreateButtonForIndex(int i)
        {
            if (i >= 6)
            {
                // Input number is InpStart + i. For example, InpStart 40 and i 7 give 47, narrowed
                // to short.
                TTButton x = new RemoteOnlyButton(52, (short)(InpStart + i), BusAddress.CentralUnit);
                x.IndexOnInterface = i;
                return x;
            }
            else
            {
                TTButton x = new TouchPanelButton(52, (short)(InpStart + i), BusAddress.CentralUnit);
                x.IndexOnInterface = i;
                return x;
            }
        }

        internal override bool ButtonHasFeedBack(int i)
        {
            // Keeps the same split at index 6 as CreateButtonForIndex.
            if (i < 6) return true;
            else
            {
                return false;
            }
        }

        public override Image GetImage(ResourceManager RsmPic)
        {
            return (Image)RsmPic.GetObject("TDS12027");
        }

        public override int GetTDS()
        {
            return 12027;
        }

        public override bool HasRotation()
        {
            return false;
        }
    }
}
