/*
 * Holds one function entry of an NBT line (function code, central unit, load, action, level,
 * option and an optional data byte array) and converts it between its stored line form and an
 * in-memory form. Reading goes through the string-array constructor, which parses the fields and
 * then lets CheckTTFncSet rewrite codes and pack values into the in-memory layout. Writing goes
 * through WriteToNbt, which normalizes a clone back with CheckTTFncSetForWrite before GetNbtString
 * formats it. Setting mFnc or Act fills dependent defaults and recomputes whether an extended
 * comparison condition applies, raising PropertyChanged when that flag changes. The condition
 * operator lives in Data[0], which other uses of Data share.
 */
using System;
using System.IO;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtfile.old.Extensions;
using System.ComponentModel;

namespace be.cyladex.nbtfile.old
{
    public class TTFncSet : INotifyPropertyChanged
    {
        private byte mFunction = 0;
        private byte mAct = 0;
        private byte _lvl = 0x00;
        private byte _opt = 0x00;
        /// <summary>
        /// Defaults to central unit 1; a default-constructed set also keeps Load at -1, which
        /// HasDevice treats as no device.
        /// </summary>
        private byte _centrale = 0x01;
        private short _load = -1;
        public byte[] _data = null;

        /// <summary>
        /// Written as the ninth field of each line and read back from there; Clone keeps it but
        /// Equals ignores it.
        /// </summary>
        public bool mAutoFilled = false;
        /// <summary>
        /// Only remembers the last reported EnableCondition value so that a notification is raised
        /// when it flips; the public getter recomputes instead of reading this.
        /// </summary>
        private bool mEnableCondition = false;
        public const string ENABLE_CONDITION_PROPERTY = "EnableCondition";
        public const string CONDITION_STRING_PROPERTY = "ConditionString";
        /// <summary>
        /// One shared instance from the default constructor: function 0, Load -1, central unit 1.
        /// </summary>
        public static TTFncSet Empty = new TTFncSet();

        public char NbtType { get; set; }
        public bool PrefilledByInterface { get; set; }

        /// <summary>
        /// Setting the code also fills defaults: 2 gets option 49 and action 2, 217 also gets data
        /// bytes 7,7,7, and other codes only refresh EnableCondition. Constructors that assign Act,
        /// Opt or Data afterwards override these defaults.
        /// </summary>
        public byte mFnc
        {
            get
            {
                return mFunction;
            }
            set
            {
                mFunction = value;

                switch (mFunction)
                {
                    case 2:
                        Opt = 49;
                        // Goes through the Act setter, so EnableCondition is refreshed for codes 2
                        // and 217 as well.
                        Act = 2;
                        break;

                    case 217:
                        if (mFnc == 217)
                        {
                            Opt = 49;
                        }
                        Act = 2;
                        Data = new byte[3];
                        Data[0] = 7;
                        Data[1] = 7;
                        Data[2] = 7;
                        break;

                    default:
                        EnableCondition = IsExtendedCondition();
                        break;
                }
            }
        }

        public bool IsMotorFunctionSet
        {
            get
            {
                return GetTTAdres().IsMotorFunction;
            }
        }

        public byte Act
        {
            get
            {
                return mAct;
            }
            set
            {
                if (mAct != value)
                {
                    mAct = value;
                }
                // Recomputed on every assignment, even when the value is unchanged, because the
                // flag depends on both mFnc and Act.
                EnableCondition = IsExtendedCondition();
            }
        }

        public byte Lvl { get => _lvl; set => _lvl = value; }
        public byte Opt { get => _opt; set => _opt = value; }
        public byte Centrale { get => _centrale; set => _centrale = value; }
        public short Load { get => _load; set => _load = value; }
        public byte[] Data { get => _data; set => _data = value; }

        public TTFncSet()
        {

        }

        /// <summary>
        /// Act and Opt stay as the mFnc setter left them, and the level is set to 0xFF.
        /// </summary>
        public TTFncSet(byte fnc, short ld, byte centrale)
        {
            this.mFnc = fnc;
            this.Load = ld;
            this.Lvl = 0xFF;

            this.Centrale = centrale;
        }

        public TTFncSet(byte fnc, short ld, byte centrale, byte act, byte lvl, byte opt) : this(fnc, ld, centrale, act, lvl, opt, null)
        {
        }

        /// <summary>
        /// mFnc is set first, so its defaults are then overwritten by the explicit action, option
        /// and data; passing null data also drops the 7,7,7 bytes given to code 217.
        /// </summary>
        public TTFncSet(byte fnc, short ld, byte centrale, byte act, byte lvl, byte opt, byte[] data, bool autoFilled)
        {
            this.mFnc = fnc;
            this.Load = ld;
            this.Lvl = lvl;
            this.Act = act;
            this.Centrale = centrale;
            this.Opt = opt;
            this.Data = data;
            this.mAutoFilled = autoFilled;
        }

        public TTFncSet(byte fnc, short ld, byte centrale, byte act, byte lvl, byte opt, byte[] data)
            : this(fnc, ld, centrale, act, lvl, opt, data, false)
        {
        }

        /// <summary>
        /// The address number becomes Load.
        /// </summary>
        public TTFncSet(TTAdres address, byte act, byte lvl, byte opt)
            : this(address.mFnc, address.mNr, address.CentralUnit, act, lvl, opt)
        {
        }

        public TTFncSet(TTAdres address, byte act, byte lvl, byte opt, byte[] data)
            : this(address.mFnc, address.mNr, address.CentralUnit, act, lvl, opt, data)
        {
        }

        public TTFncSet(byte fnc, short ld, byte centrale, byte act, byte lvl, byte opt, bool autofilled)
            : this(fnc, ld, centrale, act, lvl, opt, null, autofilled)
        {
        }

        //Nieuwe NBT Functie
        public TTFncSet(String[] nbtLine, bool hackLoadOfSensor)
        {
            // Fields are read by position: 2 function, 3 central unit, 4 load, 5 action, 6 level,
            // 7 option, 8 auto-filled flag and 9 onward data bytes, matching GetNbtString; fields
            // 0 and 1 are not used here.
            try
            {
                TTFncSet fncset = new TTFncSet(
                    byte.Parse(nbtLine[2]),
                    short.Parse(nbtLine[4]),
                    byte.Parse(nbtLine[3]),
                    byte.Parse(nbtLine[5]),
                    byte.Parse(nbtLine[6]),
                    byte.Parse(nbtLine[7]));

                // Example: a line with 12 fields yields 3 data bytes taken from fields 9, 10 and
                // 11.
                if (nbtLine.Length > 9)
                {
                    fncset.Data = new byte[nbtLine.Length - 9];
                    for (int i = 0; i < fncset.Data.Length; i++)
                    {
                        fncset.Data[i] = byte.Parse(nbtLine[9 + i]);//daar begintie data 
                    }
                }

                fncset.mAutoFilled = bool.Parse(nbtLine[8]);
                // Rewrites stored codes into the in-memory layout before anything is copied.
                fncset.CheckTTFncSet(hackLoadOfSensor);

                // Action 60 entries without data get their option and level moved into Data.
                if (fncset.Act == 60)
                {
                    fncset.CorrectAudioLink();
                }

                // Everything is built in a temporary and copied only here, so any parse failure
                // leaves this instance in its default state.
                this.CopyFromTTFncSet(fncset);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Only acts when Data is empty: builds three bytes with Opt first and Lvl as a 16-bit
        /// value in the machine's byte order, then clears Lvl and Opt. Example on a little-endian
        /// machine: Opt 5, Lvl 200 gives Data 5,200,0.
        /// </summary>
        private void CorrectAudioLink()
        {
            if (Data == null || Data.Length == 0)
            {
                Data = new byte[3];
                Data[0] = Opt;
                byte[] bytesOfLvl = BitConverter.GetBytes((ushort)Lvl);
                Array.Copy(bytesOfLvl, 0, Data, 1, bytesOfLvl.Length);
                Lvl = 0;
                Opt = 0;
            }
        }

        /// <summary>
        /// Converts a freshly parsed entry into the in-memory form; CheckTTFncSetForWrite undoes
        /// most of these steps on a clone before writing, so a change on one side usually needs the
        /// matching change on the other. Assigning mFnc here also runs its setter.
        /// </summary>
        public void CheckTTFncSet(bool hackLoadOfSensor = true)
        {
            switch (mFnc)
            {
                case 5:
                    // Code 5 with action 5 or 12 becomes that function code with action 0.
                    if (Act == 5 || Act == 12)
                    {
                        mFnc = Act;
                        Act = 0;
                    }
                    break;
                case 18:
                    // Code 18 becomes 216; actions 101 and 109 then take their level from the
                    // third data byte, which must exist.
                    mFnc = 216;
                    if (Act == 101 || Act == 109)
                    {
                        Lvl = Data[2];
                    }
                    break;
                case 53:
                    // A load of 0 or 1 moves into Act and Load becomes 2.
                    if (Load == 0 || Load == 1)
                    {
                        Act = (byte)Load;
                        Load = 2;
                    }
                    break;
                case 51:
                    // Packs the central unit into the top four bits of Load. Example: Centrale 2,
                    // Load 5 gives 0x2005 (8197); the write path masks it back with 0x0FFF.
                    Load = (short)(Load | (Centrale << 12));
                    break;
                case 216:
                    if (Data != null)
                    {
                        // Takes action and level from the first two data bytes.
                        Act = Data[0];
                        Lvl = Data[1];
                    }
                    break;
                case 220:
                    // A three-byte payload moves to positions 1 to 3 of a four-byte array with
                    // byte 0 left at 0, the layout the TC extension methods read.
                    if (Data != null && Data.Length == 3)
                    {
                        byte[] newdata = new byte[4];
                        newdata[1] = Data[0];
                        newdata[2] = Data[1];
                        newdata[3] = Data[2];
                        Data = newdata;
                    }
                    break;
                case 14:
                case 30:
                    //checkt of actie wel ok is, vervangen door output op te roepen
                    if (Act != 0)
                    {
                        // The action value moves into Load; for code 14 the write path moves it
                        // back, while code 30 has no reverse step.
                        Load = Act;
                        Act = 0;
                    }
                    break;
                case 103:
                    // Stored code 103 becomes 6; writing turns 6 back into 103.
                    mFnc = 6;
                    break;
                case 20:
                    // Same central-unit packing as code 51, but only when the flag is set; writing
                    // always masks with 0x0FFF.
                    if (hackLoadOfSensor)
                    {
                        Load = (short)(Load | (Centrale << 12));
                    }
                    break;
                case 118:
                    // The level takes the stored action value; writing moves it back and sets the
                    // level to 0xFF.
                    Lvl = Act;
                    Act = 0;
                    break;
            }
        }

        /// <summary>
        /// Deep-copies Data through CopyFromTTFncSet and also carries PrefilledByInterface, which
        /// the copy step leaves out.
        /// </summary>
        public TTFncSet Clone()
        {
            TTFncSet clone = new TTFncSet();
            clone.CopyFromTTFncSet(this);
            clone.PrefilledByInterface = PrefilledByInterface;
            return clone;
        }

        private void CopyFromTTFncSet(TTFncSet ttfs)
        {
            // Assigned first so the setter's defaults are overwritten by the source's Act and Opt
            // below.
            this.mFnc = ttfs.mFnc;
            this.Load = ttfs.Load;
            this.Centrale = ttfs.Centrale;
            this.Act = ttfs.Act;
            this.Lvl = ttfs.Lvl;
            this.Opt = ttfs.Opt;
            this.mAutoFilled = ttfs.mAutoFilled;

            // Data is copied into a new array only when the source has bytes; otherwise this keeps
            // its current Data, including any the mFnc setter just filled in.
            if (ttfs.Data != null && ttfs.Data.Length > 0)
            {
                byte[] bytes = new byte[ttfs.Data.Length];
                Array.Copy(ttfs.Data, bytes, ttfs.Data.Length);
                this.Data = bytes;
            }
        }

        public TTAdres GetTTAdres()
        {
            return new TTAdres(Centrale, mFnc, Load);
        }

        /// <summary>
        /// Load and function must match exactly; a central unit of -1 matches any unit.
        /// </summary>
        public bool AddresEquals(int cen, int fnc, int ld)
        {
            if (ld != Load)
            {
                return false;
            }

            if (fnc != mFnc)
            {
                return false;
            }

            if (cen == -1)
            {
                return true;
            }

            return cen == Centrale;
        }

        /// <summary>
        /// Compares central unit, function, load, level, action and option; Data and the
        /// auto-filled flag are not compared.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (!(obj is TTFncSet))
            {
                return false;
            }

            TTFncSet fnc = (TTFncSet)obj;

            if (Centrale != fnc.Centrale)
            {
                return false;
            }

            if (mFnc != fnc.mFnc)
            {
                return false;
            }

            if (Load != fnc.Load)
            {
                return false;
            }

            if (Lvl != fnc.Lvl)
            {
                return false;
            }

            if (mAct != fnc.mAct)
            {
                return false;
            }

            if (Opt != fnc.Opt)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Maps some stored codes to another code: 40 to 6, 42 to 220, 41 to 217, 13 to 8, 119 to
        /// 129, and 216 to Opt when the action is 112; every other code returns itself.
        /// </summary>
        public byte GetFunctionSelectorFunction()
        {
            switch (mFnc)
            {
                case 40:
                    return 6;
                case 42:
                    return 220;
                case 41:
                    return 217;
                case 13:
                    return 8;
                case 216:
                    return (byte)(Act == 112 ? Opt : 216);
                case 119:
                    return 129;
            }

            return mFnc;
        }

        #region Extra function set 
        /// <summary>
        /// Reads a second address packed into this set: Opt is its function, Lvl its central unit
        /// and Data[0..1] its load high byte first. Example: Data 0x01,0x2C gives load 300. Without
        /// two data bytes a default set is returned.
        /// </summary>
        public TTFncSet GetExtraFncSet()
        {
            if (Data == null || Data.Length < 2)
            {
                return new TTFncSet();
            }

            return new TTFncSet(Opt, (short)((Data[0] << 8) | Data[1]), Lvl, 0x00, 0x00, 0x00);
        }

        /// <summary>
        /// Inverse of GetExtraFncSet; Data becomes exactly two bytes, dropping any other payload.
        /// </summary>
        public void SetExtraFunctionSet(byte cen, byte fnc, short load)
        {
            Opt = fnc;
            Lvl = cen;

            Data = new byte[] { (byte)((load & 0xFF00) >> 8), (byte)(load & 0xFF) };
        }
        #endregion

        /// <summary>
        /// Produces "-;type;function;central unit;load;action;level;option;autoFilled" followed by
        /// each data byte, the field order the string-array constructor reads.
        /// </summary>
        public string GetNbtString(char type = 'f')
        {
            if (Data == null)
            {
                return "-;" + type + ";" + mFnc + ";" + Centrale + ";" + Load + ";" + Act + ";" + Lvl + ";" + Opt + ";" + mAutoFilled;
            }
            else
            {
                string bytes = "";

                for (int i = 0; i < Data.Length; i++)
                {
                    bytes = bytes + ";" + Data[i];
                }

                return "-;" + type + ";" + mFnc + ";" + Centrale + ";" + Load + ";" + Act + ";" + Lvl + ";" + Opt + ";" + mAutoFilled + bytes;
            }
        }

        /// <summary>
        /// Same format as the char overload, with a string type field.
        /// </summary>
        public string GetNbtString(string type)
        {
            if (Data == null)
            {
                return "-;" + type + ";" + mFnc + ";" + Centrale.ToString() + ";" + Load + ";" + Act + ";" + Lvl + ";" + Opt + ";" + mAutoFilled;
            }
            else
            {
                string bytes = "";

                for (int i = 0; i < Data.Length; i++)
                {
                    bytes = bytes + ";" + Data[i];
                }

                return "-;" + type + ";" + mFnc + ";" + Centrale + ";" + Load + ";" + Act + ";" + Lvl + ";" + Opt + ";" + mAutoFilled + bytes;
            }
        }

        /// <summary>
        /// The operator is kept in Data[0], created as a one-byte array when missing. Reading it on
        /// a set without an extended condition also overwrites Data[0] with EQUALS_OP, so the
        /// getter changes Data.
        /// </summary>
        public byte Condition
        {
            get
            {
                if (Data == null)
                {
                    Data = new byte[1];
                }

                if (!IsExtendedCondition())
                {
                    Data[0] = (byte)ConditionalOperator.EQUALS_OP;
                }

                return Data[0];
            }
            set
            {
                if (Data == null)
                {
                    Data = new byte[1];
                }

                // Notifies only on a real change, and names ConditionString, the text derived from
                // this value.
                if (Data[0] != value)
                {
                    Data[0] = value;
                    OnNotifyPropertyChanged(CONDITION_STRING_PROPERTY);
                }
            }
        }

        /// <summary>
        /// The getter always recomputes from mFnc and Act; the private setter only raises
        /// ENABLE_CONDITION_PROPERTY when the result changes.
        /// </summary>
        public bool EnableCondition
        {
            get
            {
                return IsExtendedCondition();
            }
            private set
            {
                if (mEnableCondition != value)
                {
                    mEnableCondition = value;
                    OnNotifyPropertyChanged(ENABLE_CONDITION_PROPERTY);
                }
            }
        }

        /// <summary>
        /// Extended conditions apply to codes 2 and 23 always, code 20 with action 28, 87 or 111,
        /// code 31 with action 59 or 60, and code 6 with action 11.
        /// </summary>
        private bool IsExtendedCondition()
        {
            switch (mFnc)
            {
                case 2:
                case 23:
                    return true;
                case 20:
                    if (Act == 28 ||
                        Act == 87 ||
                        Act == 111)
                    {
                        return true;
                    }
                    break;
                case 31:
                    if (Act == 59 || Act == 60)
                    {
                        return true;
                    }
                    break;
                case 6:
                    if (Act == 11)
                    {
                        return true;
                    }
                    break;
                default:
                    return false;
            }

            return false;
        }

        /// <summary>
        /// Cycles the raw value 0,1,2,3,4 and wraps to 0; any value above 4 also restarts at 0.
        /// Example: 4 gives 0, 2 gives 3.
        /// </summary>
        public void NextCondtion()
        {
            byte cond = Condition;

            if (cond < 4)
            {
                cond++;
            }
            else
            {
                cond = 0;
            }
            Condition = cond;
        }

        /// <summary>
        /// Operator values outside the five known ones give an empty string.
        /// </summary>
        public string ConditionString
        {
            get
            {
                switch (Condition)
                {
                    case (byte)ConditionalOperator.EQUALS_OP:
                        return "=";
                    case (byte)ConditionalOperator.GREATER_THEN:
                        return ">";
                    case (byte)ConditionalOperator.LESS_THEN:
                        return "<";
                    case (byte)ConditionalOperator.GREATER_OR_EQUALS_THEN:
                        return ">=";
                    case (byte)ConditionalOperator.LESS_OR_EQUALS_THEN:
                        return "<=";
                }
                return "";
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public void OnNotifyPropertyChanged(string property)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(property));
            }
        }

        /// <summary>
        /// A set has a device unless its code is NONE or its load is -1, the default of a
        /// parameterless set.
        /// </summary>
        public bool HasDevice()
        {
            if (mFnc == (byte)Functions.NONE || Load == -1)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// TRANS, MOTION and CLC always need edge triggering; SENSOR and SENSEXT need it only with
        /// action 92, MOTOR only with action 14.
        /// </summary>
        public bool IsEdgeTriggeredRequired()
        {
            switch (this.mFnc)
            {
                case (byte)Functions.TRANS:
                case (byte)Functions.MOTION:
                case (byte)Functions.CLC:
                    return true;

                case (byte)Functions.SENSOR:
                case (byte)Functions.SENSEXT:
                    if (Act == 92)
                    {
                        return true;
                    }
                    break;

                case (byte)Functions.MOTOR:
                    if (Act == 14)
                    {
                        return true;
                    }
                    break;
            }

            return false;
        }

        /// <summary>
        /// Entries with code NONE are skipped and report false; otherwise a normalized clone is
        /// written, so this instance keeps its in-memory form.
        /// </summary>
        public bool WriteToNbt(StreamWriter stwr, char type)
        {
            if (mFnc == (byte)Functions.NONE)
            {
                return false;
            }

            TTFncSet ttFncSetPrinting = CheckTTFncSetForWrite();

            stwr.WriteLine(ttFncSetPrinting.GetNbtString(type));
            return true;
        }

        /// <summary>
        /// Same as the char overload but with a string type field.
        /// </summary>
        public bool WriteToNbt(StreamWriter stwr, string type)
        {
            if (mFnc == (byte)Functions.NONE)
            {
                return false;
            }

            TTFncSet ttFncSetPrinting = CheckTTFncSetForWrite();

            stwr.WriteLine(ttFncSetPrinting.GetNbtString(type));
            return true;
        }

        /// <summary>
        /// Reverses CheckTTFncSet on a clone: codes 6 and 216 go back to their stored codes, packed
        /// central units are masked out of Load, and values moved on reading are moved back.
        /// </summary>
        public TTFncSet CheckTTFncSetForWrite()
        {
            TTFncSet ttFncSetPrinting = Clone();

            switch (ttFncSetPrinting.mFnc)
            {
                case 6:
                    ttFncSetPrinting.mFnc = 103;
                    break;

                case 20:
                    ttFncSetPrinting.Load = (short)(ttFncSetPrinting.Load & 0x0FFF);
                    break;

                case 118:
                    ttFncSetPrinting.Act = ttFncSetPrinting.Lvl;
                    ttFncSetPrinting.Lvl = 0xFF;
                    break;

                case 51:
                    ttFncSetPrinting.Load = (short)(ttFncSetPrinting.Load & 0x0FFF);
                    break;

                case 14:
                    // Load goes back into Act, and both Load and Centrale are written as 0.
                    ttFncSetPrinting.Act = (byte)ttFncSetPrinting.Load;
                    ttFncSetPrinting.Load = 0;
                    ttFncSetPrinting.Centrale = 0;
                    break;

                case 216:
                    // With central unit 0 and a nonzero load, action and level move into two data
                    // bytes and the action becomes 101; with central unit 0 and load 0 nothing
                    // changes.
                    if (ttFncSetPrinting.Centrale == 0)
                    {
                        if (ttFncSetPrinting.Load != 0)
                        {
                            ttFncSetPrinting.Data = new byte[] { ttFncSetPrinting.Act, ttFncSetPrinting.Lvl };
                            ttFncSetPrinting.Lvl = 0x00;
                            ttFncSetPrinting.Act = 101;
                            ttFncSetPrinting.Opt = 0x00;
                        }
                    }
                    else
                    {
                        // Other central units are written as code 18; actions 101 and 109 store
                        // their level as the third of the data bytes 218, 0, level, the byte
                        // CheckTTFncSet reads back.
                        ttFncSetPrinting.mFnc = 18;
                        if (ttFncSetPrinting.Act == 101 || ttFncSetPrinting.Act == 109)
                        {
                            ttFncSetPrinting.Data = new byte[] { 218, 0x00, ttFncSetPrinting.Lvl };
                            ttFncSetPrinting.Lvl = 0xFF;
                        }
                    }

                    break;

                default:
                    break;
            }

            return ttFncSetPrinting;
        }
    }
}
