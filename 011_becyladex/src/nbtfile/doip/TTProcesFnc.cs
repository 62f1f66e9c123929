/*
 * Models a process function made of a check function set, an output function set and two small
 * settings. The settings travel as one packed integer: the low nibble is the first setting and the
 * next nibble is the second. The constructors unpack it and GetSetting packs it again, so Clone
 * passes it through that round trip. Print shows both sets, then turns each setting into a
 * resource text.
 */
using System;
using System.Collections.Generic;
using System.Text;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.resources.Resources;
using be.cyladex.nbtbase.usercontrols;
using be.cyladex.print.print;

namespace be.cyladex.nbtfile.doip
{
    public class TTProcesFnc : TTDevice, ICloneable, IPrintable
    {

        /// <summary>
        /// Only the lowest byte of setting is used. For example, 0x12 gives mSetting[0] = 2 and
        /// mSetting[1] = 1.
        /// </summary>
        public TTProcesFnc(string name, TTAdres adres, TTFncSet chk, TTFncSet outp, int setting) 
            : base(name, adres)
        {
            mChk = chk;
            mOutp = outp;
            mSetting[0] = setting & 0x0F;
            mSetting[1] = (setting & 0xF0) / 0x10;
        }

        /// <summary>
        /// Field initialisers run before constructor bodies, so this array exists when each
        /// constructor writes to it.
        /// </summary>
        private int[] mSetting=new int[2];
        public TTFncSet mChk;
        public TTFncSet mOutp;

        public int RequiredPages
        {
            get
            {
                return 1;
            }
        }

        public TTProcesFnc(string name, byte centralUnit, Int16 nr, TTFncSet chk, TTFncSet outp, int setting)
            : base(name, new TTAdres(centralUnit, (byte)FncType.PROCFNC, nr))
        {
            mChk = chk;
            mOutp = outp;
            mSetting[0] = setting & 0x0F;
            mSetting[1] = (setting & 0xF0) / 0x10;
        }

        /// <summary>
        /// The defaults 2 and 1 pack to 0x12 = 18.
        /// </summary>
        public TTProcesFnc(string name, byte centralUnit, Int16 nr)
            : base(name, new TTAdres(centralUnit, (byte)FncType.PROCFNC, nr))
        {
            mChk = new TTFncSet();
            mOutp = new TTFncSet();
            mSetting[0] = 2;
            mSetting[1] = 1;
        }

        /// <summary>
        /// Reverses the constructor split: 2 | 1*16 = 18. The round trip only holds while each part
        /// stays between 0 and 15.
        /// </summary>
        public int GetSetting()
        {
            return mSetting[0] | (mSetting[1] * 0x10);
        }

        //Must be used when you need to get the bytes from PROC_SETTING enumeration
        public static int combineSeperateSettings(int operationOnActivate, int deactivateMode)
        {
            // Uses the same packing as GetSetting, so 1 and 1 give 0x11 = 17.
            return operationOnActivate | (deactivateMode * 0x10);
        }

        /// <summary>
        /// Valid indexes are 0 and 1; any other index throws IndexOutOfRangeException, as does
        /// GetSetting(int).
        /// </summary>
        public int getSetting(int index)
        {
            return mSetting[index];
        }

        public int GetSetting(int nr)
        {
            return mSetting[nr];
        }

        /// <summary>
        /// The value is stored without a range check and is later packed by GetSetting.
        /// </summary>
        public void SetSetting(int nr, int sett)
        {
            mSetting[nr] = sett;
        }

        #region ICloneable Members

        /// <summary>
        /// Both sets are deep-cloned and the packed setting is split again by the constructor, so
        /// the copy shares no set with this object.
        /// </summary>
        public override object Clone()
        {
            TTProcesFnc proc = new TTProcesFnc(
            string.Copy(this.Name),
            this.Address.CentralUnit,
            this.Address.mNr, 
            this.mChk.Clone(), 
            this.mOutp.Clone(), 
            this.GetSetting());
            return proc;
        }

        #endregion
        #region IFunctionSetsHolder Members

        /// <summary>
        /// The order is fixed: the check set first, then the output set.
        /// </summary>
        public override IEnumerable<TTFncSet> GetAllFunctionSets()
        {
            return new List<TTFncSet>(new TTFncSet[] { mChk, mOutp });
        }

        #endregion

        public override int GetHashCode()
        {
            return ((Address.mFnc << 16) | (Address.mNr));
            
        }

        /// <summary>
        /// Only the output set is reported as an output; the check set is left out.
        /// </summary>
        public override IEnumerable<TTFncSet> GetAllOutputs()
        {
            return new List<TTFncSet>(new TTFncSet[] {mOutp});
        }

        #region IPrintable Members

        /// <summary>
        /// Prints the heading, then one row each for the check set and the output set, showing
        /// level, function abbreviation and source address, then the two setting texts.
        /// </summary>
        public void Print(PrintElement element, DoipTable tabel, int key, bool extended, int page)
        {
            ShortNames shorts = new ShortNames();
            string str;

            str = GetDisplayString(true, true, tabel);
            element.AddText(str, 4, 1);
            element.AddBlankLine(6);
            FncSelector selector = new FncSelector();
            selector.setTables(tabel);
            selector.setFncSet(mChk, -1, false, false);
            selector.setParentFnc((byte)FncType.PROCFNC);     //For cut,copy,paste & special insert functionality (microline) 
            selector.setParentIndex(0);                             //For cut,copy,paste & special insert functionality (microline) 

            System.Resources.ResourceManager manager =
                new System.Resources.ResourceManager("be.cyladex.resources.Resources.TwoFunctionForm", typeof(ProsoftNames).Assembly);

            element.AddText(manager.GetString("FNC_PROCES3"), 3, 10);
            element.AddText(
                new string[] 
                        {
                            selector.GetLevelString(),
                            shorts.FncShort[mChk.mFnc], 
                            tabel.GetDisplayString(mChk.GetSourceAdres(),false,true)
                        },
                new int[] { 20, 90, 130 }, 3);
            
                    // The second selector gets only the tables and the output set, without the
                    // parent function and index that the first one gets.
                    selector = new FncSelector();
                    selector.setTables(tabel);
                    selector.setFncSet(mOutp, -1, false, false);
                    element.AddText(manager.GetString("FNC_PROCES4"), 3, 10);
                    element.AddText(
                        new string[] 
                        {
                            selector.GetLevelString(),
                            shorts.FncShort[mOutp.mFnc],
                            tabel.GetDisplayString(mOutp.GetSourceAdres(), false, true)
                        },
                        new int[] { 20, 90, 130 }, 3);

                    string str2 = "";
                    // A first setting of 0 or 1 picks its own text, and any other value, including
                    // the default 2, falls to the third text.
                    if (mSetting[0] == 0)
                        str2 = manager.GetString("PROCES_SETTING_1");
                    else if (mSetting[0] == 1)
                        str2 = manager.GetString("PROCES_SETTING_2");
                    else
                        str2 = manager.GetString("PROCES_SETTING_3");
                    element.AddData(manager.GetString("PROCES_SETTING_LABEL_1"), str2, 3, 10);

                    // A second setting of 0 picks the fourth text, and any non-zero value picks
                    // the fifth.
                    if (mSetting[1] == 0)
                        str2 = manager.GetString("PROCES_SETTING_4");
                    else
                        str2 = manager.GetString("PROCES_SETTING_5");
                    element.AddData(manager.GetString("PROCES_SETTING_LABEL_2"), str2, 3, 10);
                    element.AddBlankLine();

        }
        #endregion

    }
}
