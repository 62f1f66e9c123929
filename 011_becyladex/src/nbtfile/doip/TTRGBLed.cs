/*
 * RGB LED device tagged NBT type "3". Its options carry only room and icon, it reports no function
 * sets, and it prints as one display line followed by a blank line.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Resources;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtfile.interfaces;
using be.cyladex.print.print;
using be.cyladex.resources.NBTRes;

namespace be.cyladex.nbtfile.doip
{
    public class TTRGBLed : TTRGBDimmerBase
    {
        public override string NbtType => "3";

        public TTRGBLed(byte cen, short nr, int room, int icon, string name) : base(cen, nr, room, icon, name)
        {
        }

        public override object Clone()
        {
            // The name is copied into a new string instance, and the address number goes back in
            // as nr.
            return new TTRGBLed(Centrale, Address.mNr, Room, Icon, String.Copy(Name));
        }

        public override void DeserializeNbtOptions(DoipTable doipTalbe, string options)
        {
            // Empty fields are dropped before counting, so "2;9" sets Room 2 and Icon 9. A
            // non-numeric field makes int.Parse throw.
            var splitted = options.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
            if (splitted.Length >= 1) Room = int.Parse(splitted[0]);
            if (splitted.Length >= 2) Icon = int.Parse(splitted[1]);
        }

        public override IEnumerable<TTFncSet> GetAllFunctionSets()
        {
            // An empty list is returned on every call, so this device adds no sets to output
            // queries.
            return new List<TTFncSet>();
        }

        public override string[] GetSerializedNbtOptions()
        {
            return new string[] { $"{Room};{Icon}" };
        }

        public override void UpdateCentralUnitAdress(byte centralUnit)
        {
            // Only Centrale changes; room, icon and name stay as they are.
            Centrale = centralUnit;
        }

        public override void Print(PrintElement element, DoipTable tabel, int key, bool extended, int page)
        {
            // Both flags are true, so the printed line includes the function and the number before
            // the name.
            var naam = GetDisplayString(true, true, tabel);

            element.AddText(naam, 4, 1);
            element.AddBlankLine(6);
        }
    }
}
