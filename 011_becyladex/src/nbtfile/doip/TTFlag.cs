/*
 * A flag device with function Functions.FLAG. It produces its screen record and a one-line
 * printout. Flags are compared through the inherited address Equals, but they hash on the function
 * and number only.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Xml.Serialization;
using be.cyladex.nbtbase.Attributes;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.print.print;

namespace be.cyladex.nbtfile.doip
{
    public class TTFlag : TTScreenDevice, ICloneable, IPrintable
    {
        public int RequiredPages
        {
            get
            {
                return 1;
            }
        }

        /// <summary>
        /// Flags made this way get room 0 and icon 0.
        /// </summary>
        public TTFlag(string name, byte centralUnit, short nr) : base(name, new TTAdres(centralUnit, (byte)Functions.FLAG, nr), 0, 0) { }

        public TTFlag(string name, short nr, byte cen, int room, int icon) : base(name, new TTAdres(cen, (byte)Functions.FLAG, nr), room, icon) { }

        public override object Clone()
        {
            return new TTFlag(string.Copy(Name), Address.mNr, Address.CentralUnit, Room, Icon);
        }

        public override int GetHashCode()
        {
            // Example: function f and number 3 give (f<<16)|3. The central unit is left out, so
            // flags with the same number on different centrals share a hash.
            return (Address.mFnc << 16) | Address.mNr;
        }

        internal override List<byte> GetScreenBytes(bool demo, CultureInfo cultureInfo = null)
        {
            var result = new List<byte>();
            // The screen record always uses central 0. It is followed by the icon byte, the option
            // short and the name bytes.
            result.AddRange(new TTAdres(0, Address.mFnc, Address.mNr).GetScreenBytes());
            result.Add((byte)ProsoftClass.GetScreenIconNr(Icon, (byte)Icons.Flag, true, (byte)Icons.Flag));
            result.AddRange(BitConverter.GetBytes(GetScreenOptionShort(demo)));
            result.AddRange(GetScreenNameBytes(cultureInfo));
            return result;
        }

        public void Print(PrintElement element, DoipTable tabel, int key, bool extended, int page)
        {
            // The line starts with the short name at index 15 and the key padded to two digits,
            // for example key 3 gives "03".
            string buffer = new ShortNames().FncShort[15] + " " + key.ToString().PadLeft(2, '0');
            buffer += " " + GetDisplayString(true, true, tabel);
            element.AddText(buffer, 3, 1);
            element.AddBlankLine();
        }
    }
}
