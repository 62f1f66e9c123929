/*
 * Represents a generic device addressed with the COM_OR_OTHER function type. Its hash packs
 * central unit, function and load into one integer, Clone keeps only name, load and central unit,
 * and it always asks for the central display text.
 */
using System;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;

namespace be.cyladex.nbtfile.doip
{
    public class TTOtherDevice : TTDevice
    {

        public TTOtherDevice(string name, int nr, int cen)
            : base(name, new TTAdres((byte)cen, (byte)FncType.COM_OR_OTHER, (Int16)nr))
        {
        }

        public override int GetHashCode()
        {
            return Centrale << 24 | Fnc << 16 | Load;
        }

        /// <summary>
        /// Central 1 and load 4 give 0x01810004.
        /// </summary>
        public static int GenerateLookUpKey(byte centralUnit, int load)
        {

            return (centralUnit << 24) | 0x810000 | load;
        }

        public override object Clone()
        {
            TTOtherDevice other = new TTOtherDevice(this.Name, this.Load, this.Centrale);
            return other;
        }

        public override Boolean ShowCentralDisplayText()
        {
            return true;
        }
    }
}
