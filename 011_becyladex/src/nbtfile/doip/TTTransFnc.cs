/*
 * Describes a plain device at function 11 that holds one output function set. Clone copies that
 * set, GetAllFunctionSets and GetAllOutputs both return it alone, the hash packs function and
 * number, and Print writes the name followed by one three-column row for the output.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.usercontrols;
using be.cyladex.print.print;
using be.cyladex.nbtfile.interfaces;
using be.cyladex.nbtbase.interfaces;
using be.cyladex.nbtfile.classes;

namespace be.cyladex.nbtfile.doip
{
    public class TTTransFnc : TTDevice, ICloneable, IPrintable
    {
        public TTFncSet mOutput;

        public int RequiredPages
        {
            get { return 1; }
        }
        public TTTransFnc(string name, byte cen, short nr, TTFncSet output)
            : base(name, new TTAdres(cen, 11, nr))
        {
            mOutput = output;
        }
        public TTTransFnc(string name, byte cen, short nr)
            : base(name, new TTAdres(cen, 11, nr))
        {
            mOutput = new TTFncSet();
        }


        public override object Clone()
        {
            // Only the name, central unit, number and a clone of the output are passed; the
            // constructor sets the function code back to 11.
            return new TTTransFnc(string.Copy(Name), Address.CentralUnit, Address.mNr, mOutput.Clone());
        }




        #region IPrintable Members

        

        public void Print(PrintElement element, DoipTable tabel, int key, bool extended, int page)
        {
            ShortNames names = new ShortNames();

            string displaystring = this.GetDisplayString(true, true, tabel);
            element.AddText(displaystring, 4, 1);
            element.AddBlankLine(6);

            // The selector is filled from the table and the output before its level text is read.
            // The row holds that level, the short function name that ShortNames gives for mFnc,
            // and the source address as the table displays it.
            FncSelector fsel = new FncSelector();
            fsel.setTables(tabel);
            fsel.setFncSet(mOutput, -1, false, false);
            element.AddText(new string[] { fsel.GetLevelString(), names.FncShort[mOutput.mFnc], tabel.GetDisplayString(mOutput.GetSourceAdres(), false, true) }, new int[] { 10, 80, 120 }, 3);
            element.AddBlankLine();

        }

        #endregion



        public override IEnumerable<TTFncSet> GetAllFunctionSets()
        {
            return new List<TTFncSet>() { mOutput };
        }

        public override int GetHashCode()
        {
            // For example, function 11 with number 2 gives 0xB0002.
            return (Address.mFnc << 16) | Address.mNr;
        }

        public override IEnumerable<TTFncSet> GetAllOutputs()
        {
            return GetAllFunctionSets();
        }
    }
}
