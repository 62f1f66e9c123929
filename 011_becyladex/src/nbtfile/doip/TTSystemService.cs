/*
 * Base for system services that own a single Output set, reported as both their only function set
 * and their only output. Their display prefix shows a function short name, but blank padding takes
 * the place of a number.
 */
using System.Collections.Generic;
using be.cyladex.nbtbase.classes;

namespace be.cyladex.nbtfile.doip
{
    public abstract class TTSystemService : TTDevice
    {
        public TTFncSet Output { get; set; }

        public TTSystemService(string name, TTAdres adres) : base(name, adres)
        {
        }

        protected override string GetDisplayStringStart(bool addfunction, bool addNumber, DoipTable tabel)
        {
            var displayString = "";
            if (addfunction)
            {
                // If looking up the Fnc short name fails, the exception is swallowed and the
                // prefix is left out.
                try
                {
                    displayString += tabel.ShortNames.FncShort[Fnc] + " ";
                }
                catch
                {
                }
            }

            if (addNumber)
            {
                // The padding is four spaces, or six when central display text is shown.
                if (ShowCentralDisplayText())
                {
                    displayString += "  ";
                }
                displayString += "    ";
            }
            return displayString;
        }

        public override IEnumerable<TTFncSet> GetAllFunctionSets()
        {
            return new List<TTFncSet>
            {
                Output
            };
        }

        public override IEnumerable<TTFncSet> GetAllOutputs()
        {
            return new List<TTFncSet>
            {
                Output
            };
        }
    }
}
