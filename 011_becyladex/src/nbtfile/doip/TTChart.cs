/*
 * Chart device whose address always uses function byte 63, holding a list of sensor function sets.
 * Clone deep-copies that list, GetAllFunctionSets returns it, and Print writes a single heading
 * line on one page.
 */
using System;
using System.Collections.Generic;
using be.cyladex.nbtbase.constants;
using be.cyladex.print.print;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtfile.doip.Extensions;

namespace be.cyladex.nbtfile.doip
{
    public class TTChart : TTDevice, IPrintable, ICloneable
    {
        public TTChart(string name, byte centralUnit, short nr) : base(name, new TTAdres(centralUnit, 63, nr))
        {
            Sensors = new List<TTFncSet>();
        }

        public List<TTFncSet> Sensors { get; private set; }

        public int RequiredPages
        {
            get
            {
                return 1;
            }
        }

        public override object Clone()
        {
            // string.Copy gives the clone its own name string; each sensor is cloned below, so
            // edits to the clone's sets leave the source alone.
            TTChart nChart = new TTChart(string.Copy(Name), Address.CentralUnit, Address.mNr);
            nChart.Sensors = new List<TTFncSet>();
            foreach (TTFncSet ttfs in Sensors) nChart.Sensors.Add(ttfs.Clone());
            return nChart;
        }

        public override IEnumerable<TTFncSet> GetAllFunctionSets()
        {
            // Returns the live list, so callers that change it change the chart.
            return Sensors;
        }

        public override int GetHashCode()
        {
            // For example, function 63 and number 1 give (63 << 16) | 1 = 4128769.
            return (Address.mFnc << 16) | Address.mNr;
        }

        public void Print(PrintElement element, DoipTable tabel, int key, bool extended, int page)
        {
            string slogan = new ShortNames().FncShort[63] + " " + key.ToString().PadLeft(2, '0');
            slogan += " " + GetDisplayString(true, true, tabel);
            element.AddText(slogan, 3, 1);
            element.AddBlankLine();
        }
    }
}
