using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.ComponentModel;
using System.Windows.Forms;
using be.cyladex.nbtbase.constants;

namespace be.cyladex.nbtbase.classes
{
	/// <summary>
	/// Wordt gabruikt om een functie/ nummer koppel aan een actie/level te koppelen.
	/// De voorbeelden zullen toggelen zijn
	/// </summary>
	public class TTFncSet : INotifyPropertyChanged
    {
        /// <summary>
        /// Main Function
        /// </summary>
        private byte mFunction;

        public static TTFncSet None()
        {
            // A fresh instance on every call, so callers may change it without affecting others.
            // Level and option 0xfe mark unset values.
            return new TTFncSet(0, 0, 0, Actions.UNCOUPLED, 0xfe, 0xfe);
        }


        public string NbtType { get; set; }
        public bool PrefilledByInterface { get; set; }

        public object LevelAsRaw { get; set; }

        /// <summary>
        /// De functie waarop je wilt schakelen.
        /// (bvb:  32 voor schakelen van de schakelaar.
        ///         36 voor dimmen
        /// </summary>
        public byte mFnc
        {
            get
            {
                return mFunction;
            }
            set
            {
                // Data is reset only when the function actually changes. Setting the same value
                // keeps whatever Data holds.
                if (mFunction == value)
                {
                    return;
                }
                mFunction = value;
               
                if (mFunction == 220)
                {
                    // Function 220 starts with three 0xfe bytes. CheckTTFncSet later widens
                    // three-byte data for 220 to four bytes.
                    Data = new byte[] { 0xfe, 0xfe, 0xfe };
                }
                else if (mFunction == 217)
                {
                    Data = new byte[3];
                }
            }
        }

        public bool IsMotorFunctionSet
        {
            get
            {
                return GetSourceAdres().IsMotorFunction;
            }
        }

        private Actions mAct = Actions.UNCOUPLED;
        public Actions Act
        {
            get { return mAct; }
            set
            {
                if (mAct != value)
                {
                    mAct = value;
                }
            }
        }
        private ConditionPropertie _condition = ConditionPropertie.UNCOUPLED;
        public ConditionPropertie Condition
        {
            get { return _condition; }
            set
            {
                if (_condition != value)
                {
                    _condition = value;
                }
                // The change is raised even when the value did not change, unlike
                // ConditionOperator, which only raises on a real change.
                OnNotifyPropertyChanged("Condition");
            }
        }
        public byte SensorType { get; set; }
        public byte Lvl
        {
            get { return _lvl; }
            set
            {
                _lvl = value;
            }
        }
        public byte[] OppositLvl
        {
            get { return _oppositLevel; }
            set
            {
                _oppositLevel = value;
            }
        }
        private byte[] _oppositLevel;
        public byte Opt
        {
            get { return _opt; }
            set
            {
                _opt = value;
            }
        }
        public byte Centrale
        {
            get { return _centrale; }
            set
            {
                _centrale = value;
            }
        }
        public short Load
        {
            get { return _load; }
            set
            {
                _load = value;
            }
        }
        public byte[] Data
        {
            get { return _data; }
            set
            {
                _data = value;
            }
        }

        private byte _lvl = 0xfe;
        private byte _opt;
        private byte _centrale = 0x01;
        private short _load;
        public byte[] _data;

        public bool mAutoFilled;

        #region Constructors

        public TTFncSet() { }

        public TTFncSet(TTAdres address) : this(address.mFnc, address.mNr, address.CentralUnit)
        {
        }

        /// <summary>
        /// Nieuwe TTFncSet, kijkt opzoeken welke fnc deze moet hebben.
        /// </summary>
        /// <param name="fnc">De functie waarover het gaat.</param>
        /// <param name="ld">De Load waarover het gaat.</param>
        /// <param name="centrale">De cetral unit waarop de load zit.</param>
        public TTFncSet(byte fnc, short ld, byte centrale)
        {

            // Goes through the mFnc setter, so functions 220 and 217 get their default Data here.
            mFnc = fnc;

            Load = ld;
            Lvl = 0xff;
            Centrale = centrale;
        }

        /// <summary>
        /// A set with only an action (e.g. a toggle): level and option as the three-argument form
        /// leaves them.
        /// </summary>
        public TTFncSet(byte fnc, short ld, byte centrale, Actions act) : this(fnc, ld, centrale)
        {
            Act = act;
        }

        /// <summary>
        /// Opvragen van een simpele TTFNcSet
        /// </summary>
        /// <param name="fnc">De functie waarover het gaat.</param>
        /// <param name="ld">De Load waarover het gaat.</param>
        /// <param name="centrale">De cetral unit waarop de load zit.</param>
        /// <param name="act">De te ondernemen actie.</param>
        /// <param name="lvl">Het niveau waarop een actie wordt ondernomen.</param>
        /// <param name="opt">Optie voor een smart action</param>
        public TTFncSet(byte fnc, short ld, byte centrale, Actions act, byte lvl, byte opt) : this(fnc, ld, centrale, act, lvl, opt, null)
        { }

        public TTFncSet(byte fnc, short ld, byte centrale, Actions act, byte lvl, byte opt, byte[] data, bool autoFilled)
        {

            mFnc = fnc;
            Load = ld;
            Lvl = lvl;
            Act = act;
            Centrale = centrale;
            Opt = opt;
            // Data is assigned after mFnc, so a null passed here replaces the default data the
            // setter made for 220 and 217.
            Data = data;
            mAutoFilled = autoFilled;

        }
        public TTFncSet(byte fnc, short ld, byte centrale, Actions act, byte lvl, byte opt, byte[] data)
            : this(fnc, ld, centrale, act, lvl, opt, data, false)
        { }
        public TTFncSet(TTAdres address, Actions act, byte lvl, byte opt) : this(address.mFnc, address.mNr, address.CentralUnit, act, lvl, opt)
        {

        }
        public TTFncSet(TTAdres address, Actions act, byte lvl, byte opt, byte[] data) : this(address.mFnc, address.mNr, address.CentralUnit, act, lvl, opt, data)
        {
        }

        public TTFncSet(byte fnc, short ld, byte centrale, Actions act, byte lvl, byte opt, bool autofilled) : this(fnc, ld, centrale, act, lvl, opt, null, autofilled)
        { }

        /// <summary>
        /// Nieuwe TTFncSet uit een geparste NBT-regel.
        /// </summary>
        /// <param name="nbtLine">De reeds geparste NBT-regel.</param>
        /// <param name="hackLoadOfSensor">Of de centrale in de load van een sensor verwerkt moet worden.</param>
        public TTFncSet(String[] nbtLine, bool hackLoadOfSensor)
        {
            // Convert the values from function, load, action, level, and option
            // to bytes.
            // Then create the ttFncSet with them.
            // This is enough for most of the functions.
            try
            {
                // Field layout: [2] function, [3] centrale, [4] load, [5] action, [6] level, [7]
                // option, [8] autofilled flag, [9..] extra data bytes. Index 0 and 1 are not read
                // here.
                TTFncSet ttFncSet = new TTFncSet(Byte.Parse(nbtLine[2]), Int16.Parse(nbtLine[4]), Byte.Parse(nbtLine[3]), (Actions)Enum.Parse(typeof(Actions), nbtLine[5]), Byte.Parse(nbtLine[6]), Byte.Parse(nbtLine[7]));
                if (nbtLine.Length > 9)
                {
                    ttFncSet.Data = new byte[nbtLine.Length - 9];
                    for (int i = 0; i < ttFncSet.Data.Length; i++)
                    {
                        ttFncSet.Data[i] = Byte.Parse(nbtLine[9 + i]);
                    }
                }
                ttFncSet.mAutoFilled = Boolean.Parse(nbtLine[8]);
                // Read-time normalisation runs before the copy. GetNbtString writes the action as
                // its enum name, and the parse of [5] accepts both names and numbers. The catch
                // leaves this instance at defaults (level 0xfe, centrale 1) on any parse error or
                // short line.
                ttFncSet.CheckTTFncSet(hackLoadOfSensor);
                if (ttFncSet.Act == Actions.AUDIOVOL_DOWNSTART)
                {
                    ttFncSet.CorrectAudioLink();
                }
                CopyFromTTFncSet(ttFncSet);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Only applies when there is no data. It moves option to Data[0] and the level, widened to
        /// short, to Data[1..2] in machine byte order. Example: opt 3, lvl 10 gives {3, 10, 0}.
        /// </summary>
        private void CorrectAudioLink()
        {
            if (Data == null || Data.Length == 0)
            {
                Data = new byte[3];
                Data[0] = Opt;
                var level = BitConverter.GetBytes(Lvl);
                Array.Copy(level, 0, Data, 1, level.Length);
                Lvl = 0;
                Opt = 0;
            }
        }

        #endregion

        /// <summary>
        /// Verbeterd al een aantal parameters en fixt hier zelf alle parameters voor sommige functies.
        /// </summary>
        public void CheckTTFncSet(bool hackLoadOfSensor = true)
        {
            switch (mFnc)
            {
                case 5:
                    if (Act == Actions.WASHING_MACHINE_START || Act == Actions.DRYING_MACHINE_START)
                    {
                        // For these two actions the action value itself becomes the function and
                        // the action becomes OFF.
                        mFnc = (byte)Act;
                        Act = Actions.OFF;
                    }
                    break;
                case 103:
                    mFnc = 6;
                    break;
                case 14:
                case 30:
                    if (Act != Actions.AUTO)
                    {
                        // For functions 14 and 30 the action byte is moved into the load unless it
                        // is AUTO. CheckTTFncSetForWrite reverses this for 14 only.
                        Load = (byte)Act;
                        Act = Actions.OFF;
                    }
                    break;
                case 20:
                    if (hackLoadOfSensor)
                    {
                        // The centrale goes into the top 4 bits of the load. Example: centrale 2,
                        // load 5 gives 0x2005. CheckTTFncSetForWrite masks it back out with
                        // 0x0FFF.
                        Load = (short)(((ushort)Load) | (Centrale << 12));
                    }
                    break;
                case 51:
                    Load = (short)(((ushort)Load) | (Centrale << 12));
                    break;
                case 118:
                    Lvl = (byte)Act;
                    Act = Actions.OFF;
                    break;
                case 216:
                    if (Data != null)
                    {
                        // Data[0] and Data[1] are read without a length check, so data shorter
                        // than 2 bytes throws.
                        Act = (Actions)Data[0];
                        Lvl = Data[1];
                    }
                    break;
                case 220:
                    if (Data != null && Data.Length == 3)
                    {
                        // A leading zero byte is inserted, so {a,b,c} becomes {0,a,b,c}.
                        var tempData = new byte[4];
                        tempData[1] = Data[0];
                        tempData[2] = Data[1];
                        tempData[3] = Data[2];
                        Data = tempData;
                    }
                    break;
            }
        }




        /// <summary>
        /// Kopieert de waarden van deze TTFncSet naar de huidige.
        /// </summary>
        /// <returns>Een verse TTFncSet.</returns>
        public TTFncSet Clone()
        {
            // NbtType and SensorType are only set here, because CopyFromTTFncSet does not copy
            // them.
            var newFncSet = new TTFncSet
            {
                NbtType = NbtType,
                SensorType = SensorType
            };
            newFncSet.CopyFromTTFncSet(this);
            newFncSet.PrefilledByInterface = PrefilledByInterface;
            return newFncSet;
        }

        /// <summary>
        /// Kopieert de waarden van de meegegeven TTFncSet naar de huidige.
        /// </summary>
        /// <param name="ttfs">De te kopieren TTFncSet.</param>
        private void CopyFromTTFncSet(TTFncSet ttfs)
        {
            LevelAsRaw = ttfs.LevelAsRaw;
            mFnc = ttfs.mFnc;
            Load = ttfs.Load;
            Centrale = ttfs.Centrale;
            Act = ttfs.Act;
            Lvl = ttfs.Lvl;
            Opt = ttfs.Opt;
            // Arrays are copied so the clone does not share them. A null source leaves the
            // target's array as it was rather than clearing it.
            if (ttfs.OppositLvl != null)
            {
                OppositLvl = ttfs.OppositLvl.ToArray();
            }
            ConditionOperator = ttfs.ConditionOperator;
            Condition = ttfs.Condition;
            mAutoFilled = ttfs.mAutoFilled;

            if (ttfs.Data != null)
            {
                Data = ttfs.Data.ToArray();
            }
        }

        public TTAdres GetSourceAdres()
        {
            // Function 216 is reported under function 30 for the same centrale and load.
            if (mFnc == 216)
                return new TTAdres(Centrale, 30, Load);
            return new TTAdres(Centrale, mFnc, Load);
        }

        public void SetSourceAddress(TTAdres address)
        {
            Centrale = address.CentralUnit;
            mFnc = address.mFnc;
            Load = address.mNr;
        }

        /// <summary>
        /// Kijkt na of de meegeleverde gegevens hetzelfde is van de huidige TTFncSet.
        /// </summary>
        /// <param name="cen">De centrale waarop je wilt schakelen. -1 betekend: checken zonder centrale</param>
        /// <param name="fnc">De functie waarop je wilt schakelen.</param>
        /// <param name="ld">Het nummer waarop je wilt schakelen.</param>
        /// <returns>True als beide hetzelfde gegevens betreffen, false indien dit niet zo is.</returns>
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
            // A centrale of -1 means the centrale is not compared.
            if (cen == -1)
            {
                return true;
            }
            else
            {
                return cen == Centrale;
            }
        }

        /// <summary>
        /// Kijkt na of deze TTFncSet het meegeleverde adres betreft (centrale, functie en nummer).
        /// </summary>
        public bool AddresEquals(TTAdres adres)
        {
            return AddresEquals(adres.CentralUnit, adres.mFnc, adres.mNr);
        }

        /// <summary>
        /// Kijkt na of deze TTfncset de zelfde is als de meegeleverde.
        /// </summary>
        /// <param name="obj">De meegeleverde TTFncSet waarmee vergeleken wordt.</param>
        /// <returns>True indien ze hetzelfde zijn, false indien dit niet het geval is.</returns>
        public override bool Equals(object obj)
        {
            if (!(obj is TTFncSet))
                return false;

            TTFncSet ttfs = (TTFncSet)obj;

            // Condition and ConditionOperator are ignored here and in GetHashCode.
            if (Centrale != ttfs.Centrale) return false;
            if (mFnc != ttfs.mFnc) return false;
            if (Load != ttfs.Load) return false;
            if (Lvl != ttfs.Lvl) return false;
            if (mAct != ttfs.mAct) return false;
            if (Opt != ttfs.Opt) return false;


            return true;
        }

        public byte GetFunctionSelectorFunction()
        {
            switch (mFnc)
            {
                case 32:
                    return 14;
                case 59:
                case 62:
                    return 54;
                case 40:
                    return 6;
                case 42:
                    return 220;
                case 41:
                    return 217;
                case 13:
                    return 2;
                case 216:
                    if (Act != Actions.GRAFIEK)
                        return 216;
                    // A chart action (GRAFIEK) on 216 uses the option as the selector function.
                    return Opt;
                case 119:
                    return 129;
            }
            return mFnc;
        }

        public TTFncSet GetExtraFncSet()
        {
            if (Data == null || Data.Length < 2)
                return new TTFncSet();

            // The extra address uses the option as the function, the level as the centrale, and
            // Data[0..1] as a big-endian load. This reverses SetExtraFunctionSet.
            return new TTFncSet(Opt, (short)(Data[0] << 8 | Data[1]), Lvl, Actions.OFF, 0, 0);
        }

        public void SetExtraFunctionSet(byte cen, byte fnc, short load)
        {
            Opt = fnc;
            Lvl = cen;

            // The load is stored high byte first. Example: 0x1234 gives {0x12, 0x34}.
            Data = new byte[] { (byte)((load & 0xFF00) >> 8), (byte)(load & 0x00FF) };
        }

        public string GetNbtString(char type = 'f')
        {
            if (Data == null)
            {
                // Same field order that the string-array constructor reads, with index 0 "-" and
                // index 1 the type. The action is written as its enum name.
                return
                    "-;"
                    + type + ";"
                    + mFnc + ";"
                    + Centrale + ";"
                    + Load + ";"
                    + Act + ";"
                    + Lvl + ";"
                    + Opt + ";"
                    + mAutoFilled;
            }

            String extra = "";
            for (int i = 0; i < Data.Length; i++)
                extra += ";" + Data[i].ToString();

            return
                "-;"
                + type + ";"
                + mFnc + ";"
                + Centrale + ";"
                + Load + ";"
                + Act + ";"
                + Lvl + ";"
                + Opt + ";"
                + mAutoFilled

                + extra;
        }
        public string GetNbtString(string type)
        {
            if (Data == null)
            {
                return
                    "-;"
                    + type + ";"
                    + mFnc + ";"
                    + Centrale + ";"
                    + Load + ";"
                    + Act + ";"
                    + Lvl + ";"
                    + Opt + ";"
                    + mAutoFilled;
            }

            String extra = "";
            for (int i = 0; i < Data.Length; i++)
                extra += ";" + Data[i].ToString();

            return
                "-;"
                + type + ";"
                + mFnc + ";"
                + Centrale + ";"
                + Load + ";"
                + Act + ";"
                + Lvl + ";"
                + Opt + ";"
                + mAutoFilled

                + extra;
        }

        private ConditionalOperator _conditionOperator;
        /// <summary>
        /// Bepaald of deze condition moet versmaad worden, omgekeert moet worden, ...
        /// </summary>
        public ConditionalOperator ConditionOperator
        {
            get { return _conditionOperator; }
            set
            {
                if (_conditionOperator != value)
                {
                    _conditionOperator = value;
                    OnNotifyPropertyChanged("ConditionOperator");
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public void OnNotifyPropertyChanged(String property)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(property));
            }
        }

        /// <summary>
        /// The load as a plain int, as the sensor lists of a thermostat compare it.
        /// </summary>
        public int iVal
        {
            get { return Load; }
        }

        /// <summary>
        /// Key of the tunable white this set points at: the hash of its address, which is how
        /// DoipTable.TunableWhites keys its devices.
        /// </summary>
        public int TCID
        {
            get { return new TTAdres(Centrale, mFnc, Load).GetHashCode(); }
        }

        public bool HasDevice()
        {
            // A load below 1 counts as no device, so load 0 and negative loads are excluded.
            if (mFnc == 0 || Load < 1)
            {
                return false;
            }
            return true;
        }

        public bool WriteToNbt(StreamWriter stwr, char type)
        {
            // Function 0 marks an empty set, and nothing is written.
            if (mFnc == 0)
            {
                return false;
            }
            TTFncSet fspfnc = CheckTTFncSetForWrite();
            stwr.WriteLine(fspfnc.GetNbtString(type));
           return true;

        }
        public bool WriteToNbt(StreamWriter stwr, string type)
        {
            if (mFnc == 0)
            {
                return false;
            }
            TTFncSet fspfnc = CheckTTFncSetForWrite();
            stwr.WriteLine(fspfnc.GetNbtString(type));
            return true;

        }

        /// <summary>
        /// Works on a clone so this instance keeps its in-memory form. It reverses the read-time
        /// changes of CheckTTFncSet.
        /// </summary>
        public TTFncSet CheckTTFncSetForWrite()
        {
            var funcSetCopy = Clone();
            funcSetCopy.SensorType = SensorType;
            switch (funcSetCopy.mFnc)
            {
                case 6:
                    funcSetCopy.mFnc = 103;
                    break;
                case 20: //sensoren 4/6 enzovoort , nie gemakkelijk !
                    funcSetCopy.Load = (short)(funcSetCopy.Load & 0x0FFF);
                    break;
                case 118:
                    funcSetCopy.Act = (Actions)funcSetCopy.Lvl;
                    funcSetCopy.Lvl = 0xff;
                    break;
                case 51:
                    funcSetCopy.Load = (short)(funcSetCopy.Load & 0x0FFF);
                    break;
                case 14:
                    // The load is moved back into the action, and load and centrale are zeroed.
                    // For function 30, read-time changes are not reversed.
                    funcSetCopy.Act = (Actions)(byte)funcSetCopy.Load;
                    funcSetCopy.Load = 0;
                    funcSetCopy.Centrale = 0;
                    break;
                case 216:
                    if (funcSetCopy.Centrale == 0)
                    {
                        if (funcSetCopy.Load != 0)
                        {
                            funcSetCopy.Data = new byte[] { (byte)funcSetCopy.Act, funcSetCopy.Lvl };

                            funcSetCopy.Lvl = 0x00;
                            funcSetCopy.Act = Actions.GOTO_PAGE;
                            funcSetCopy.Opt = 0x00;
                        }
                    }
                    else
                    {
                        // Function 216 on a non-zero centrale is written as function 0x12.
                        // Go-to-page and camera actions carry 0xda and the level in Data.
                        funcSetCopy.mFnc = 0x12;
                        if (funcSetCopy.Act == Actions.GOTO_PAGE || funcSetCopy.Act == Actions.SHOW_CAMERA)
                        {
                            funcSetCopy.Data = new byte[] { 0xda, 0x00, funcSetCopy.Lvl };
                            funcSetCopy.Lvl = 0xff;
                        }
                    }
                    break;
            }
            return funcSetCopy;
        }

        /// <summary>
        /// This is a shared, mutable, non-readonly instance, so changes made through it are seen by
        /// every user.
        /// </summary>
        public static TTFncSet Empty = new TTFncSet();

        public override int GetHashCode()
        {
            // The hash is combined as 23·31ⁿ plus the field hashes. The fields are mutable, so a
            // set stored in a hash table must not change afterwards.
            return GetObjectHashes().Aggregate(23, (hash, itemHash) => hash * 31 + itemHash);
        }

        private IEnumerable<int> GetObjectHashes()
        {
            yield return mFnc.GetHashCode();
            yield return Centrale.GetHashCode();
            yield return Load.GetHashCode();
            yield return Act.GetHashCode();
            yield return Opt.GetHashCode();
            yield return Lvl.GetHashCode();
        }
    }
}
