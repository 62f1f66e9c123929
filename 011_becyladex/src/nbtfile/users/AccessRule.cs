/*
 * Models one access rule for a user or group. The rule holds a reader key, in which 0 and 1 are
 * reserved for "no reader" and "all readers", an access flag, and a condition and a function set.
 * UserHasAccess takes its answer from the reader key first and uses the stored flag only for a
 * specific reader. WriteToNbt emits a "+" record with the key and access value, then lets each set
 * write its own record tagged 'c' or 'f'. When loading, InitFromNbt parses the "+" record and
 * ProcesLineFromNbt rebuilds the sets from the lines that follow.
 */
using System;
using System.Text;
using be.cyladex.nbtbase.doip;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.usercontrols;
using System.Resources;
using be.cyladex.nbtfile.doip;
using be.cyladex.print.print;

using be.cyladex.nbtbase.interfaces;
using be.cyladex.nbtfile.doip.interfaces;

namespace be.cyladex.nbtfile.users
{
    public class AccessRule : NbtObject, IComparable, ICloneable, IDeviceSearchable
    {
        /// <summary>
        /// Either READER_NONE, READER_ALL, or the hash code of a reader address from the address
        /// constructors below; any other value counts as reader-specific.
        /// </summary>
        public int ReaderKey { get; set; }

        private TTAdres _groupOrUserid = new TTAdres(0, 0, 0);

        public const int READER_NONE = 0;
        public const int READER_ALL = 1;
        public const int READER_MULTIPLE = 2;
        /// <summary>
        /// The raw stored flag: UserHasAccess consults it only for reader-specific keys, while
        /// CompareTo and Clone read it directly.
        /// </summary>
        private bool mUserHasAccess;
        public TTAdres GroupOrUserid
        {
            get { return _groupOrUserid; }
            set { _groupOrUserid = value; }
        }

        public bool UserHasAccess
        {
            // The reserved keys override the flag, so a rule with ReaderKey 1 and a stored flag of
            // false still reports true, and ReaderKey 0 always reports false.
            get
            {
                switch (ReaderKey)
                {
                    case READER_NONE: return false;
                    case READER_ALL: return true;
                    default: return mUserHasAccess;
                }
            }
            // Revoking access replaces Condition and Function with fresh empty sets, so switching
            // access off discards them; assigning the current value changes nothing.
            set
            {
                if (mUserHasAccess != value)
                {
                    mUserHasAccess = value;
                    if (!mUserHasAccess)
                    {
                        Condition = new TTFncSet();
                        Function = new TTFncSet();
                    }
                }
            }
        }
        public TTFncSet Condition;
        public TTFncSet Function;

        public bool IsReaderSpecific
        {
            get
            {
                switch (ReaderKey)
                {
                    case READER_ALL:
                    case READER_NONE:
                        return false;
                    default:
                        return true;
                }
            }
        }

        /// <summary>
        /// The default rule targets all readers with a stored flag of false, yet UserHasAccess
        /// reports true because of READER_ALL.
        /// </summary>
        public AccessRule()
            : this(READER_ALL, false, null, null)
        {
        }

        /// <summary>
        /// The reader key is the address's hash code, so two rules built from equal-hashing
        /// addresses compare equal under Equals.
        /// </summary>
        public AccessRule(BusAdres adr, bool access, TTFncSet cond, TTFncSet funct)
            : this(adr.GetHashCode(), access, cond, funct)
        { }

        public AccessRule(TTAdres adr, bool access, TTFncSet cond, TTFncSet funct)
            : this(adr.GetHashCode(), access, cond, funct)
        { }

        /// <summary>
        /// A null set is replaced by an empty one, so Condition and Function are non-null after
        /// construction.
        /// </summary>
        public AccessRule(int reader, bool access, TTFncSet cond, TTFncSet funct)
        {
            ReaderKey = reader;
            mUserHasAccess = access;
            if (cond != null)
                Condition = cond;
            else
                Condition = new TTFncSet();

            if (funct != null)
                Function = funct;
            else
                Function = new TTFncSet();
        }

        /// <summary>
        /// Orders only by the raw access flag: a rule without access sorts before one with access.
        /// If obj is not an AccessRule, the cast exception is caught and 0 is returned.
        /// </summary>
        public int CompareTo(object obj)
        {
            try
            {
                AccessRule aRule = (AccessRule)obj;
                if (aRule.mUserHasAccess != mUserHasAccess)
                {
                    if (aRule.mUserHasAccess)
                        return 1;
                    else
                        return -1;
                }
            }
            catch (Exception) { }
            return 0;
        }

        public override object Clone()
        {
            // Condition and Function are cloned, so the copy's sets can be edited without touching
            // the original.
            AccessRule clone = new AccessRule() { mUserHasAccess = mUserHasAccess, ReaderKey = ReaderKey, Condition = Condition.Clone(), Function = Function.Clone() }; ;
            clone.GroupOrUserid = GroupOrUserid == null ? null : (TTAdres)GroupOrUserid.Clone();
            return clone;
        }

        /// <summary>
        /// Equality depends only on ReaderKey; the access flag and both sets are ignored.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (!(obj is AccessRule))
                return false;
            else if (((AccessRule)obj).ReaderKey != ReaderKey)
                return false;
            return true;
        }

        public override void WriteToNbt(NbtStreamWriter stwr, DoipTable table)
        {
            // Writes the derived UserHasAccess, not the raw flag, so a READER_ALL rule is saved as
            // granting access.
            stwr.WriteData(new object[] { "+", ReaderKey, UserHasAccess });
            if (Condition != null)
                Condition.WriteToNbt(stwr,'c');

            if(Function != null)
                Function.WriteToNbt(stwr,'f');
        }

        /// <summary>
        /// The line is split on ';' with the reader key at index 1 and the access flag at index 2;
        /// fields ["+", "5", "True"] give ReaderKey 5 and access true. ReaderKey is set first, and
        /// a false flag goes through the setter, which empties both sets. Parse errors are
        /// swallowed and leave the earlier values.
        /// </summary>
        public override void InitFromNbt(string line, int version)
        {
            try
            {
                string[] parts = line.Split(';');
                ReaderKey = int.Parse(parts[1]);
                UserHasAccess = System.Boolean.Parse(parts[2]);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Empty fields are dropped before indexing, so parts[1] is the first non-empty field after
        /// the leading one, and the whole array goes to TTFncSet. Other lines are ignored, and null
        /// is always returned.
        /// </summary>
        public override object ProcesLineFromNbt(DoipTable table, string line, int version, bool fixAudioZoneLoad = false)
        {
            if (line.StartsWith("-"))
            {
                var parts = line.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
                if (parts[1].Equals("c"))
                    Condition = new TTFncSet(parts, true);
                else if (parts[1].Equals("f"))
                    Function = new TTFncSet(parts, true);
            }
            return null;
        }

        internal void Print(PrintElement element, DoipTable table)
        {
            ResourceManager Rsm = new ResourceManager("be.cyladex.resources.Resources.CardSoftRes",typeof(resources.Resources.ProsoftNames).Assembly);
            string reader = GetReaderName(table, Rsm);

            // A reader the table cannot name prints as "???".
            if (reader == null) reader = "???";
                element.AddData(Rsm.GetString("Reader") + ":", reader, 3, 10);
            string access = Rsm.GetString("NO");
            if (UserHasAccess)
                access = Rsm.GetString("YES");
            element.AddData(Rsm.GetString("Access") + ":", access, 5, 20);
            // Only sets that report a device are printed; the condition uses index 0 and the
            // function uses index 1.
            if (Condition.HasDevice())
                PrintFncSet(Condition, 0, element, table);
            if(Function.HasDevice())
                PrintFncSet(Function, 1, element, table);
        }

        private void PrintFncSet(TTFncSet fncSet, int index, PrintElement element, DoipTable table)
        {
            FncSelector selector = new FncSelector();
            selector.setTables(table);
            selector.setParentOpt(35);
            selector.setParentFnc(202);
            selector.setParentIndex(index);
            selector.setFncSet(fncSet, -1, false, false);

            // Three columns at positions 20, 160 and 200: the selector's level string, the short
            // function name indexed by the set's mFnc, and the table's display string for the set.
            string[] print = new string[3]{ selector.GetLevelString(), new ShortNames().FncShort[fncSet.mFnc], table.GetDisplayString(fncSet)};
            element.AddText(print, new int[3] { 20, 160, 200  },5);
        }

        /// <summary>
        /// The reserved keys map to localized labels; any other key is resolved as an
        /// input-interface name through the table.
        /// </summary>
        private string GetReaderName(DoipTable table, ResourceManager Rsm)
        {
            switch (ReaderKey)
            {
                case READER_NONE: return Rsm.GetString("None");
                case READER_ALL: return Rsm.GetString("AllReaders");
                default:
                    return table.GetInputInterfaceName(ReaderKey);
            }
        }

        /// <summary>
        /// A cen of -1 matches any central; otherwise the set's Centrale must equal cen. A match
        /// also needs both mFnc and Load to be equal, and Function is checked before Condition. For
        /// example, (-1, 3, 7) matches either set with mFnc 3 and Load 7.
        /// </summary>
        public bool SearchDeviceInFunctionSets(int cen, int fnc, int ld)
        {
            if (Function.Centrale == cen || cen == -1)
            {
                if (Function.mFnc == fnc && Function.Load == ld)
                    return true;
            }
            if (Condition.Centrale == cen || cen == -1)
            {
                if (Condition.mFnc == fnc && Condition.Load == ld)
                    return true;
            }
            return false;
        }
    }
}
