/*
 * Holds a fan device with function code 7 that pairs a light function set with a fan function set,
 * plus a setting, a delay and a delayed-on value. GetAllFunctionSets returns light then fan, and
 * GetAllOutputs returns the same list. Print writes the header, a light row, a fan row that ends
 * with a delay string, and a setting label chosen by mSetting.
 */
using System;
using System.Data.Common;
using System.Resources;
using System.Collections.Generic;

using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.usercontrols;
using be.cyladex.resources.Resources;
using be.cyladex.print.print;
using be.cyladex.nbtfile.doip;

namespace be.cyladex.nbtfile.doip
{
    public class TTFanFnc : TTDevice, ICloneable, IPrintable
    {
        public TTFncSet mOutplight;

        public TTFncSet mOutpfan;

        public int mSetting;

        public int mDelay;

        public int mDelayedOn;
        public int RequiredPages { get { return 1; } }

        public TTFanFnc(TTFncSet light, TTFncSet fan, string name, short nr, byte cen, int setting, int delay, int delayOn = 0) : base(name, new TTAdres(cen, 7, nr))
        {
            mOutplight = light;
            mOutpfan = fan;
            mSetting = setting;
            mDelay = delay;
            mDelayedOn = delayOn;
        }

        /// <summary>
        /// mDelayedOn keeps its default of 0 here.
        /// </summary>
        public TTFanFnc(string name, short nr, byte cen) : base(name, new TTAdres(cen, 7, nr))
        {
            mOutpfan = new TTFncSet();
            mOutplight = new TTFncSet();

            mSetting = 0;
            mDelay = 0;
        }

        public override object Clone()
        {
            // Both function sets are cloned, and setting, delay and delayed-on are copied.
            // Function code 7 comes from the constructor.
            return new TTFanFnc(mOutplight.Clone(), mOutpfan.Clone(), string.Copy(Name), Address.mNr, Address.CentralUnit, mSetting, mDelay, mDelayedOn);
        }

        public override int GetHashCode()
        {
            return Address.mFnc << 16 | Address.mNr; ;
        }

        public override IEnumerable<TTFncSet> GetAllOutputs()
        {
            return GetAllFunctionSets();
        }

        public void Print(PrintElement element, DoipTable tabel, int key, bool extended, int page)
        {
            var sorts = new ShortNames();

            var txt = GetDisplayString(true, true, tabel);
            element.AddText(txt, 4, 1);
            element.AddBlankLine(6);

            var oselect = new FncSelector();
            oselect.setTables(tabel);
            oselect.setFncSet(mOutplight, -1, false, false);
            // Light row: level string, short function name, display string.
            string[] str = new string[] { oselect.GetLevelString(), sorts.FncShort[mOutplight.mFnc], tabel.GetDisplayString(mOutplight) };
            element.AddText(str, new int[] { 10, 80, 120 }, 3);

            // The fan uses a fresh selector, with Function set to this device, before its level
            // and delay strings are read.
            oselect = new FncSelector();
            oselect.setTables(tabel);
            oselect.Function = this;
            oselect.setFncSet(mOutpfan, -1, false, false);


            str = new string[] { oselect.GetLevelString(), sorts.FncShort[mOutpfan.mFnc], tabel.GetDisplayString(mOutpfan), oselect.GetDelayString() };
            element.AddText(str, new int[] { 10, 80, 120, 5 }, 3);



            ResourceManager rm = new ResourceManager("be.cyladex.resources.Resources.TwoFunctionForm", typeof(ProsoftNames).Assembly);

            string val = "";
            // mSetting 0 picks FAN_SETTING_1; any other value picks FAN_SETTING_2.
            if (mSetting == 0)
                val = rm.GetString("FAN_SETTING_1");
            else val = rm.GetString("FAN_SETTING_2");


            element.AddData("FAN_SETTING_LABEL", val, 3, 10);



            element.AddBlankLine();
        }

        public override IEnumerable<TTFncSet> GetAllFunctionSets()
        {
            // Builds a new list on each call, with the light set first.
            return new List<TTFncSet>() { mOutplight, mOutpfan };
        }
    }
}
