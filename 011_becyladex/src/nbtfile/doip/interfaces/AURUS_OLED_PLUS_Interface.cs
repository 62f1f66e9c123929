/*
 * Fixed-model OLED variant that sets Orientation to 1 in its constructor. It returns picture and
 * TDS code 12032 whatever the Kind, and reports no rotation.
 */
using System.Drawing;
using System.Resources;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.doip;

namespace be.cyladex.nbtfile.doip.interfaces
{
    class AURUS_OLED_PLUS_Interface : AURUS_OLED_Interface
    {
        internal AURUS_OLED_PLUS_Interface(int kind, BusAdres ba, bool fillDefaults, InputStartOffsets offsets=null) 
            : base(kind, ba, fillDefaults, offsets)
        {
            Orientation = 1;
        }

        public override Image GetImage(ResourceManager RsmPic)
        {
            return (Image)RsmPic.GetObject("TDS12032");
        }

        public override int GetTDS()
        {
            return 12032;
        }

        public override bool HasRotation()
        {
            return false;
        }
    }
}
