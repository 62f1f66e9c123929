/*
 * Describes a screen device at function 5 that holds one output function set and a delay. That set
 * is its only function set and its only output, the hash packs function and number, and Print
 * writes the name line followed by one row for the output.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.usercontrols;
using be.cyladex.print.print;
using be.cyladex.nbtbase.interfaces;
using be.cyladex.nbtfile.interfaces;
using be.cyladex.nbtfile.classes;

namespace be.cyladex.nbtfile.doip
{
    public class TTTimedFnc : TTScreenDevice, ICloneable, IPrintable
    {
        public TTFncSet mOutput;
        /// <summary>
        /// Both constructors assign the delay, so this initial 60 is always overwritten.
        /// </summary>
        public int mDelay = 60;

        public int RequiredPages
        {
            get { return 1; }
        }
        public TTTimedFnc(string name, byte cen, short nr, TTFncSet output, int delay, int room, int icon)
            : base(name, new TTAdres(cen, 5, nr), room, icon)
        {
            mOutput = output;
            mDelay = delay;
        }

        public TTTimedFnc(string name, byte cen, short nr, int room, int icon)
            : base(name, new TTAdres(cen, 5, nr), room, icon)
        {
            mOutput = new TTFncSet();
            mOutput.Lvl = 254;
            mDelay = 60;
        }

        public override object Clone()
        {
            // The output set is cloned, so the copy does not share it. The function code is not
            // passed because both constructors fix it at 5.
            return new TTTimedFnc(string.Copy(Name), Address.CentralUnit, Address.mNr, mOutput.Clone(), mDelay, Room,Icon);
        }




        public override IEnumerable<TTFncSet> GetAllFunctionSets()
        {
            return new List<TTFncSet>() { mOutput };
        }

        public override int GetHashCode()
        {
            // The function sits in the upper 16 bits and the number in the lower: function 5 with
            // number 3 gives 0x50003.
            return (Address.mFnc<<16)|Address.mNr;
        }

        public override IEnumerable<TTFncSet> GetAllOutputs()
        {
            return GetAllFunctionSets();
        }

        #region IPrintable Members







        public void Print(PrintElement element, DoipTable tabel, int key, bool extended, int page)
        {
            ShortNames names = new ShortNames();
           
            string displaystring = this.GetDisplayString(true, true, tabel);
            
            element.AddText(displaystring, 4, 1);
            element.AddBlankLine(6);

            FncSelector fsel = new FncSelector();
            fsel.setTables(tabel);
            // Unlike TTTransFnc.Print, the selector is also given this device. The row has a
            // fourth column with the delay text at offset 5.
            fsel.Function = this;
            fsel.setFncSet(mOutput, -1, false, false);
            element.AddText(new string[] { fsel.GetLevelString(), names.FncShort[mOutput.mFnc], tabel.GetDisplayString(mOutput.GetSourceAdres(), false, true), fsel.GetDelayString() }, new int[] { 10, 80, 120, 5 }, 3);
            element.AddBlankLine();

        }

       
        #endregion
    }
}
