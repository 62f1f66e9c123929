/*
 * Holds a condition device: five slots, each pairing a function set in mOutp with a logic code in
 * mLogic, plus a comparison operator stored on the function set itself. Both address-taking
 * constructors fill all five slots with fresh TTFncSet objects and zeroed logic codes, so the
 * accessors can read any slot from 0 to 4 without null checks on the arrays. SetOptions loads
 * logic codes and, when enough values are given, operators from a parsed string array. Print
 * writes one row per slot, joining consecutive rows with an OR/AND label, and stops at the first
 * empty slot.
 */
using System;
using System.Data.Common;
using System.Resources;

using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.usercontrols;
using be.cyladex.resources.Resources;
using be.cyladex.print.print;
using System.Collections.Generic;
using System.Linq;
using be.cyladex.nbtfile.doip;

namespace be.cyladex.nbtfile.doip
{
    public class TTCondition : TTDevice, ICloneable, IPrintable
    {
        /// <summary>
        /// Logic code per slot: GetLString turns 0 into OR and 1 into AND. Print reads mLogic[i +
        /// 1] as the link between slot i and slot i + 1, so mLogic[0] is never printed.
        /// </summary>
        public int[] mLogic;

        public TTFncSet[] mOutp;

        public int RequiredPages { get { return 1; } }

        /// <summary>
        /// The address always gets function code 60, with nr as its number.
        /// </summary>
        public TTCondition(string name, short nr, byte central) : base(name, new TTAdres(central, 60, nr))
        {
            mOutp = new TTFncSet[5];

            for (int i = 0; i < 5; i++)
            {
                mOutp[i] = new TTFncSet();
            }

            mLogic = new int[5];
        }
        public TTCondition(string name, TTAdres adress) : base(name, adress)
        {
            mOutp = new TTFncSet[5];

            for (int i = 0; i < 5; i++)
            {
                mOutp[i] = new TTFncSet();
            }

            mLogic = new int[5];
        }

        /// <summary>
        /// Uses an empty name and central unit 1.
        /// </summary>
        public TTCondition(short nr) : this("", nr, 1)
        {
        }

        public ConditionalOperator GetCondition(int index)
        {
            // The index is only checked against the upper bound, so a negative index throws. A
            // null slot falls back to CO_EQUAL.
            if (index < 5 && mOutp[index] != null)
            {
                return this.mOutp[index].ConditionOperator;
            }

            return ConditionalOperator.CO_EQUAL;
        }

        public int GetLogic(int index)
        {
            // Indices of 5 and above read as 0, which GetLString shows as OR.
            if (index < 5)
            {
                return this.mLogic[index];
            }

            return 0;
        }



        public TTFncSet GetOutput(int index)
        {
            return this.mOutp[index];
        }

        public void SetOutput(int index, TTFncSet val)
        {

            this.mOutp[index] = val;
            // Sets stored through this method never keep null Data; they get a single zero byte
            // instead.
            if (mOutp[index].Data == null)
            {
                mOutp[index].Data = new byte[] { 0 };
            }
        }


        public void SetCondition(int nr, ConditionalOperator val)
        {
            if (nr < 5 && mOutp[nr] != null)
            {
                this.mOutp[nr].ConditionOperator = val;
            }
        }

        public void setLogic(int index, int val)
        {
            if (index < 5)
            {
                this.mLogic[index] = val;
            }
        }

        public override object Clone()
        {

            // The clone always gets function code 60 from this constructor, even if this object
            // was built from an address with another code.
            var res = new TTCondition(string.Copy(Name), Address.mNr, Address.CentralUnit);

            for (int i = 0; i < mOutp.Length; i++)
            {
                // Each slot is copied through TTFncSet.Clone, not shared.
                res.mOutp[i] = this.mOutp[i].Clone();
                res.mLogic[i] = this.mLogic[i];
                res.Centrale = this.Centrale;
            }

            return res;
        }

        /// <summary>
        /// Maps an operator number to its symbol; Print passes (int)GetCondition(i). Values outside
        /// 0 to 4 give an empty string.
        /// </summary>
        public string GetCString(int val)
        {
            switch (val)
            {
                case 0:
                    return "=";
                case 1:
                    return ">";
                case 2:
                    return "<";
                case 3:
                    return ">=";
                case 4:
                    return "<=";
                default:
                    return "";
            }
        }

        public string GetLString(int val)
        {
            ResourceManager rm = new ResourceManager("be.cyladex.resources.Resources.ConditionForm", typeof(ProsoftNames).Assembly);
            if (val == 0)
                return rm.GetString("OR");
            else if (val == 1)
                return rm.GetString("AND");
            else return "";
        }

        public void Print(PrintElement element, DoipTable tabel, int key, bool extended, int page)
        {
            var sorts = new ShortNames();

            var txt = GetDisplayString(true, true, tabel);
            element.AddText(txt, 4, 1);
            element.AddBlankLine(6);

            var oselect = new FncSelector();
            // Matches the function code 60 used in the constructors.
            oselect.setParentFnc(60);
            oselect.setTables(tabel);
            for (int i = 0; i < 5; i++)
            {
                oselect.setFncSet(mOutp[i], -1, false, false);
                // Row: the slot's short function name, then its display string, operator symbol
                // and level string.
                string[] str = new string[] { sorts.FncShort[mOutp[i].mFnc], tabel.GetDisplayString(mOutp[i]) + " " + GetCString((int)GetCondition(i)) + " " + oselect.GetLevelString() };
                element.AddText(str, new int[] { 10, 80 }, 3);
                // Slot 0 is always printed. Example: if slots 0 and 1 are used and slot 2 has mFnc
                // 0, the output is row 0, the label for mLogic[1], row 1, then a blank line. At i
                // = 4 the loop always takes the else branch.
                if (i < 4 && mOutp[i + 1].mFnc != 0)
                {
                    element.AddText(GetLString(mLogic[i + 1]), 3, 110);
                }
                else
                {
                    element.AddBlankLine();
                    break;
                }
            }


        }

        private int GetOutputCount()
        {
            int res = 0;
            for (int i = 0; i < 5; i++)
            {
                // Counts every used slot, even when used slots are not contiguous.
                if (mOutp[i] != null && mOutp[i].mFnc != 0) res++;
            }
            return res;
        }

        internal void SetOptions(string[] sets)
        {
            var outputCount = GetOutputCount();
            // sets[0] is skipped; the remaining values are counted.
            var countSets = sets.Length - 1;
            bool hasConditions = false;
            // If there are more values than used slots, the first half holds logic codes and the
            // second half holds operators. Example: 2 used slots and 5 strings give countSets 4,
            // halved to 2, so logic comes from sets[1..2] and operators from sets[3..4]. With 3
            // strings, only logic codes are set. A value that cannot be parsed throws.
            if (countSets > outputCount)
            {
                countSets = countSets / 2;
                hasConditions = true;

            }

            for (int i = 0; i < countSets; i++)
            {
                setLogic(i, int.Parse(sets[i + 1]));
                if (hasConditions)
                {
                    SetCondition(i, (ConditionalOperator)byte.Parse(sets[i + 1 + countSets]));
                }
            }
        }

        public override IEnumerable<TTFncSet> GetAllFunctionSets()
        {
            return mOutp.AsEnumerable();
        }
        internal override bool FunctionSetsAreTogglable()
        {
            return false;
        }

        public override int GetHashCode()
        {
            // Puts the function code in the upper 16 bits and the number in the lower bits.
            return Address.mFnc << 16 | Address.mNr; ;
        }

        public override IEnumerable<TTFncSet> GetAllOutputs()
        {
            return GetAllFunctionSets();
        }

    }
}
