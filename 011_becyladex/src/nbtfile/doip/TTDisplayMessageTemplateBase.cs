/*
 * Abstract base for display-message devices. It puts the given function byte into the address and
 * stores two text lines, a beep count and a sorted list of LcdInfo targets. GetAllFunctionSets
 * turns each visible target into one control function set. Subclasses supply Print and their own
 * Clone.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.classes;
using be.cyladex.print.print;
using be.cyladex.nbtfile.doip.Extensions;

namespace be.cyladex.nbtfile.doip
{
    public abstract class TTDisplayMessageTemplateBase : TTDevice, ICloneable, IPrintable
    {
        public int RequiredPages { get { return 1; } }

        public string Line1 { get; set; }

        public string Line2 { get; set; }

        public int Beeps { get; set; }

        /// <summary>
        /// Public and replaceable: subclass Clone methods assign a freshly built list here.
        /// </summary>
        public SortedList<int, LcdInfo> mInterfaces = new SortedList<int, LcdInfo>();

        public TTDisplayMessageTemplateBase(byte fnc, byte central, string name, short nr, string text1, string text2, int beeps)
            : base(name, new TTAdres(central, fnc, nr))
        {
            Line1 = text1;
            Line2 = text2;
            Beeps = beeps;
        }

        /// <summary>
        /// Without texts, the name defaults to "Message", both lines are empty and there are no
        /// beeps.
        /// </summary>
        public TTDisplayMessageTemplateBase(byte fnc, short nr, byte central)
            : base("Message", new TTAdres(central, fnc, nr))
        {
            Line1 = "";
            Line2 = "";
            Beeps = 0;
        }

        public TTDisplayMessageTemplateBase(byte fnc, string name, short nr, byte central)
            : base(name, new TTAdres(central, fnc, nr))
        {
            Line1 = "";
            Line2 = "";
            Beeps = 0;
        }

        public override IEnumerable<TTFncSet> GetAllFunctionSets()
        {
            List<TTFncSet> retVal = new List<TTFncSet>();
            foreach (var kvp in mInterfaces.Where(x => x.Value.mVisible))
            {
                // Each visible entry's int mKey becomes an address with one Actions.Control set;
                // hidden entries add nothing, so an empty or fully hidden list yields an empty
                // result.
                TTAdres thisAddres = new TTAdres(kvp.Value.mKey);
                retVal.Add(new TTFncSet(thisAddres, Actions.Control, 0xFE, 0));
            }
            return retVal;
        }

        public override int GetHashCode()
        {
            // Same packing as the subclasses: function in the upper 16 bits, number in the lower.
            return (Address.mFnc << 16) | Address.mNr;
        }

        public abstract void Print(PrintElement element, DoipTable tabel, int key, bool Extended, int pageNumber);
    }
}
