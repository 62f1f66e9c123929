/*
 * Base class for motor outputs. It holds run times, the feedback mode, the sun and wind function
 * sets and two limit-switch function sets, and moves them between the object, the NBT text format,
 * screen bytes, GUI XML and printed pages. WriteToNbt emits a subclass definition line, then the
 * option line built by GetOptionLineData, then tagged function-set lines. ProcesLineFromNbt splits
 * each read line on ';' and sends "o" lines to the subclass option parser (built on
 * ProcesBaseOptionLineFromNbt) and "-" lines to ProcesFunctionSetFromNbt. The motor type supplies
 * the zero and hundred texts and arrows used in every output.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Resources;
using System.Text;
using System.Xml;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtfile.interfaces;
using be.cyladex.print.print;

namespace be.cyladex.nbtfile.doip.motors
{
    public abstract class TTMotorBase : TTOutput, INbtWritable, IPrintable
    {
        /// <summary>
        /// These defaults hold the same values as the initial values of _positionSun, _actionDelay,
        /// _minimumHoldTimeSun, _positionWind and _minimumHoldTimeWind below.
        /// </summary>
        public const int DEFAULT_SUN_POSITION = 100;
        public const int DEFAULT_ACTION_DELAY = 300;
        public const int DEFAULT_MINIMUM_HOLD_TIME_SUN = 1200;
        public const int DEFAULT_WIND_POSITION = 0;
        public const int DEFAULT_MINIMUM_HOLD_TIME_WIND = 1800;
        public int TotalSlatTime
        {
            get { return _totalSlatTime; }
            set { _totalSlatTime = value; }
        }
        public int RuntimeUp
        {
            get { return _runtimeUp; }
            set { _runtimeUp = value; }
        }
        public int RuntimeDown
        {
            get { return _runtimeDown; }
            set { _runtimeDown = value; }
        }
        public bool AutoAdjustRunTimes
        {
            get { return _autoAdjustRunTimes; }
            set { _autoAdjustRunTimes = value; }
        }
        public int CorrectionZero
        {
            get { return _correctionZero; }
            set { _correctionZero = value; }
        }
        public int CorrectionHundred
        {
            get { return _correctionHundred; }
            set { _correctionHundred = value; }
        }
        public bool InvertDirection
        {
            get { return _invertDirection; }
            set { _invertDirection = value; }
        }
        /// <summary>
        /// Declared with new, so it hides the inherited member instead of overriding it. Only
        /// callers holding a TTMotorBase-typed reference get 1.
        /// </summary>
        public new int RequiredPages
        {
            get { return 1; }
        }
        public virtual bool CanInvertDirection
        {
            get { return true; }
        }
        public virtual bool CanAdjustRuntimes
        {
            get { return true; }
        }
        /// <summary>
        /// The setter resets dependent values for every mode except USE_TIMERS_AS_FEEDBACK. Both
        /// corrections become 0, mPositionUp becomes 0 and mPositionDown becomes 100. Callers that
        /// also load corrections or positions must set this property first, or their values are
        /// wiped.
        /// </summary>
        public MotorLevelIndicationTypes LevelIndication
        {
            get
            {
                return mLevelIndication;
            }
            set
            {
                mLevelIndication = value;

                if (mLevelIndication != MotorLevelIndicationTypes.USE_TIMERS_AS_FEEDBACK)
                {
                    CorrectionHundred = 0;
                    CorrectionZero = 0;
                    mPositionDown = 100;
                    mPositionUp = 0;
                }
            }
        }
        public TTFncSet FunctionSetSun
        {
            get { return mFunctionSetSun; }
            set { mFunctionSetSun = value; }
        }
        public TTFncSet FunctionSetWind
        {
            get { return mFunctionSetWind; }
            set { mFunctionSetWind = value; }
        }
        public int PositionSun
        {
            get { return _positionSun; }
            set { _positionSun = value; }
        }
        public int ActionDelay
        {
            get { return _actionDelay; }
            set { _actionDelay = value; }
        }
        public int MinimumHoldTimeSun
        {
            get { return _minimumHoldTimeSun; }
            set { _minimumHoldTimeSun = value; }
        }
        public int PositionWind
        {
            get { return _positionWind; }
            set { _positionWind = value; }
        }
        public int MinimumHoldTimeWind
        {
            get { return _minimumHoldTimeWind; }
            set { _minimumHoldTimeWind = value; }
        }
        /// <summary>
        /// The setter reads value.Load before its null check. A Load of 0 is turned into -1. The
        /// condition, operator, Opt and Lvl are then forced to the same values used by
        /// GetDefaultLimitSwitchFunctionSet, so every stored limit switch has that shape whatever
        /// was passed in.
        /// </summary>
        public TTFncSet LimitSwitchZero
        {
            get { return mLimitSwitchZero; }
            set
            {
                if (value.Load == 0)
                {
                    value.Load = -1;
                }
                mLimitSwitchZero = value;
                if (mLimitSwitchZero != null)
                {
                    mLimitSwitchZero.Condition = ConditionPropertie.OFF;
                    mLimitSwitchZero.ConditionOperator = ConditionalOperator.EQUALTO;
                    mLimitSwitchZero.Opt = 20;
                    mLimitSwitchZero.Lvl = 255;
                    OnPropertyChanged("LimitSwitchZero");
                }
            }
        }

        /// <summary>
        /// Mirrors LimitSwitchZero: a Load of 0 becomes -1, the same condition, operator, Opt and
        /// Lvl are forced, and a property-changed notification is raised.
        /// </summary>
        public TTFncSet LimitSwitchHundred
        {
            get { return mLimitSwitchHundred; }
            set {
                if (value.Load == 0)
                {
                    value.Load = -1;
                }
                mLimitSwitchHundred = value;
                if (mLimitSwitchHundred != null)
                {
                    mLimitSwitchHundred.Condition = ConditionPropertie.OFF;
                    mLimitSwitchHundred.ConditionOperator = ConditionalOperator.EQUALTO;
                    mLimitSwitchHundred.Opt = 20;
                    mLimitSwitchHundred.Lvl = 255;
                    OnPropertyChanged("LimitSwitchHundred");
                }
            }
        }
        int _totalSlatTime;
        int _runtimeUp = 60;
        int _runtimeDown = 60;
        bool _autoAdjustRunTimes;
        int _correctionZero;
        int _correctionHundred;

        /// <summary>
        /// Public and replaced wholesale by ProcesBaseOptionLineFromNbt. It supplies the texts,
        /// arrows, index, axis diameter and area used by the output methods.
        /// </summary>
        public MotorType mMotorType = MotorType.GetDefaultMotorType();

        /// <summary>
        /// These are the levels that GetNameForLevel and the screen bytes treat as the up and down
        /// ends. They default to 0 and 100 and are reset to those values by the LevelIndication
        /// setter.
        /// </summary>
        public int mPositionUp;
        public int mPositionDown = 100;
        bool _invertDirection;

        MotorLevelIndicationTypes mLevelIndication = MotorLevelIndicationTypes.USE_TIMERS_AS_FEEDBACK;

        TTFncSet mFunctionSetSun = new TTFncSet();
        TTFncSet mFunctionSetWind = new TTFncSet();
        int _positionSun = 100;
        int _actionDelay = 300;
        int _minimumHoldTimeSun = 1200;
        int _positionWind;

        int _minimumHoldTimeWind = 1800;
        /// <summary>
        /// Both limit switches start as the default direct-function set. WriteFunctionSets skips a
        /// switch while it still equals that default.
        /// </summary>
        TTFncSet mLimitSwitchZero = GetDefaultLimitSwitchFunctionSet();
        TTFncSet mLimitSwitchHundred = GetDefaultLimitSwitchFunctionSet();

        /// <summary>
        /// The setter stores only two values. MOTOR_DOWN, MOTOR_UP and MOTOR_TAG all collapse to
        /// MOTOR_TAG, and any other value becomes MOTOR.
        /// </summary>
        public override int Icon
        {
            get
            {
                return base.Icon;
            }
            set
            {
                if (value == (int)Icons.MOTOR_DOWN || value == (int)Icons.MOTOR_UP || value == (int)Icons.MOTOR_TAG)
                {
                    base.Icon = (int)Icons.MOTOR_TAG;
                }
                else
                {
                    base.Icon = (int)Icons.MOTOR;
                }
            }
        }
        /// <summary>
        /// Chains to the five-argument constructor with power 0.
        /// </summary>
        public TTMotorBase(string name, TTAdres address, int room, int icon) : this(name, address, room, icon, 0)
        {
        }

        public TTMotorBase(string name, TTAdres address, int room, int icon, int power) : base(name, address, room, icon, power)
        {
        }

        /// <summary>
        /// Assigns through the properties in parameter order, so LevelIndication runs before the
        /// corrections and positions. Its reset is therefore replaced by the passed correctionZero,
        /// correctionHundred, positionUp and positionDown. A limit-switch argument whose mFnc is
        /// Functions.NONE is ignored, and the field keeps its default set.
        /// </summary>
        public TTMotorBase(string name, TTAdres address, int room, int icon, int power,
            MotorType motorType, int totalSlatTime, int runtimeUp,
            int runtimeDown, bool invertDirection, bool autoAdjustRuntimes,
            MotorLevelIndicationTypes levelIndication, int correctionZero, int correctionHundred,
            TTFncSet functionSetSun, int positionSun, int actionDelay, int minimumHoldTimeSun,
            TTFncSet functionSetWind, int positionWind, int minimumHoldTimeWind,
            TTFncSet limitSwitchZero, TTFncSet limitSwitchHundred, int positionUp, int positionDown) : this(name, address, room, icon, power)
        {
            mMotorType = motorType;
            TotalSlatTime = totalSlatTime;
            RuntimeUp = runtimeUp;
            RuntimeDown = runtimeDown;
            InvertDirection = invertDirection;
            AutoAdjustRunTimes = autoAdjustRuntimes;
            LevelIndication = levelIndication;
            CorrectionZero = correctionZero;
            CorrectionHundred = correctionHundred;
            mFunctionSetSun = functionSetSun;
            PositionSun = positionSun;
            ActionDelay = actionDelay;
            MinimumHoldTimeSun = minimumHoldTimeSun;
            mFunctionSetWind = functionSetWind;
            PositionWind = positionWind;
            MinimumHoldTimeWind = minimumHoldTimeWind;
            if (limitSwitchZero.mFnc != (byte)Functions.NONE)
                LimitSwitchZero = limitSwitchZero;
            if (limitSwitchHundred.mFnc != (byte)Functions.NONE)
                LimitSwitchHundred = limitSwitchHundred;
            mPositionUp = positionUp;
            mPositionDown = positionDown;
        }
        /// <summary>
        /// Builds the default limit switch as a direct function with the fixed Opt, condition,
        /// operator and Lvl that the LimitSwitch setters also force. Each call returns a new
        /// instance, so callers never share it.
        /// </summary>
        private static TTFncSet GetDefaultLimitSwitchFunctionSet()
        {
            TTFncSet mFunctionSetLimitZero = new TTFncSet((byte)Functions.DIRECT_FUNCTION, -1, 0) { Opt = 20, Condition = ConditionPropertie.OFF, ConditionOperator = ConditionalOperator.EQUALTO, Lvl = 255 }; // DF
            return mFunctionSetLimitZero;
        }
        /// <summary>
        /// Builds a conditional-function set from a button number and central index. It is assigned
        /// through a LimitSwitch setter, which then applies the fixed limit-switch fields.
        /// </summary>
        private static TTFncSet GetLimitSwitchFunctionSet(int nr, int cen)
        {
            TTFncSet fncSet = new TTFncSet((byte)Functions.CONDITIONAL_FUNCTION, (short)nr, (byte)cen); // CF
            return fncSet;
        }

        /// <summary>
        /// Packs two arrows into one value: the hundred-side arrow goes in the high nibble and the
        /// zero-side arrow in the low nibble. For example, a zero arrow of 2 and a hundred arrow of
        /// 3 give (3 &lt;&lt; 4) | 2 = 50. The demo flag is not used.
        /// </summary>
        public override ushort GetScreenOptionShort(Boolean demo)
        {
            return (ushort)((GetArrowForScreen(MotorType.GetCorrespondingArrow(mMotorType.ArrowTowardsZero)) << 4) | ((GetArrowForScreen(mMotorType.ArrowTowardsZero)) & 15));
        }

        //Extra data sent to GUI
        public void WriteMotorTypeInfoToGui(XmlTextWriter writer)
        {
            writer.WriteAttributeString("zeroText", mMotorType.ZeroText);
            writer.WriteAttributeString("hundredText", mMotorType.HundredText);
            writer.WriteAttributeString("zeroArrow", "" + GetArrowForScreen(mMotorType.ArrowTowardsZero));
            writer.WriteAttributeString("hundredArrow", "" + GetArrowForScreen(MotorType.GetCorrespondingArrow(mMotorType.ArrowTowardsZero)));
            writer.WriteAttributeString("upPosition", "" + mPositionUp);
            writer.WriteAttributeString("downPosition", "" + mPositionDown);
            writer.WriteAttributeString("levelIndication", "" + ((int)mLevelIndication));
            writer.WriteAttributeString("motorType", "" + (int)(mMotorType.TypeOfMotor));
        }
        /// <summary>
        /// Identity mapping from the enum to its integer. Subclasses may override it to remap
        /// arrows for the screen and the GUI.
        /// </summary>
        public virtual int GetArrowForScreen(Arrows arrow)
        {
            return (int)arrow;
        }

        /// <summary>
        /// Builds a 100-byte-bounded screen name block. The layout is the name bytes, two zero
        /// bytes, the UTF-16 hundred text, two zero bytes, the UTF-16 zero text, two zero bytes,
        /// then mPositionUp and mPositionDown as one byte each. Each byte cast keeps only the low
        /// eight bits.
        /// </summary>
        protected override IEnumerable<byte> GetScreenNameBytes(CultureInfo cultureInfo = null)
        {
            byte[] nameBytes = base.GetScreenNameBytes(cultureInfo).ToArray();
            byte[] hundredText = Encoding.Unicode.GetBytes(mMotorType.HundredText);
            byte[] zeroText = Encoding.Unicode.GetBytes(mMotorType.ZeroText);
            // The 8 reserves three two-byte terminators plus two position bytes. For example, a
            // 4-character hundred text (8 bytes) and a 2-character zero text (4 bytes) give 8 + 4
            // + 8 = 20, so the name is cut to 80 bytes.
            int gevraagdeSpaces = hundredText.Length + zeroText.Length + 8;
            List<byte> list = new List<byte>();
            if (nameBytes.Length > 100 - gevraagdeSpaces)
            {
                byte[] copy = new byte[100 - gevraagdeSpaces];
                Array.Copy(nameBytes, copy, 100 - gevraagdeSpaces);
                list.AddRange(copy);
            }
            else
            {
                list.AddRange(nameBytes);
            }
            list.Add(0);
            list.Add(0);
            list.AddRange(hundredText);
            list.Add(0);
            list.Add(0);
            list.AddRange(zeroText);
            list.Add(0);
            list.Add(0);
            list.Add(((byte)(mPositionUp)));
            list.Add(((byte)(mPositionDown)));
            return list;
        }
        /// <summary>
        /// Hides the inherited WriteToNbt. The write order is the definition line, the option line,
        /// then the function-set lines. The option line's field order must match the indices read
        /// by ProcesBaseOptionLineFromNbt.
        /// </summary>
        public new void WriteToNbt(NbtStreamWriter stwr, DoipTable table)
        {
            WriteMotorDefinitionLine(stwr, table);
            stwr.WriteData(GetOptionLineData());
            WriteFunctionSets(stwr, table);
        }
        /// <summary>
        /// Each set is tagged with a letter, and ProcesFunctionSetFromNbt matches the same letters
        /// in the second field. Limit switches are written only when they differ from a fresh
        /// default, so an absent 'z' or 'h' line leaves the field default on reading.
        /// </summary>
        protected virtual void WriteFunctionSets(NbtStreamWriter stwr, DoipTable table)
        {
            mFunctionSetSun.WriteToNbt(stwr, 's');
            mFunctionSetWind.WriteToNbt(stwr, 'w');
            if (!LimitSwitchZero.Equals(GetDefaultLimitSwitchFunctionSet()))
            {
                LimitSwitchZero.WriteToNbt(stwr, 'z');
            }
            if (!LimitSwitchHundred.Equals(GetDefaultLimitSwitchFunctionSet()))
            {
                LimitSwitchHundred.WriteToNbt(stwr, 'h');
            }
        }
        public abstract MotorFunctionTypes getMotorFunctionType();
        protected abstract void WriteMotorDefinitionLine(NbtStreamWriter stwr, DoipTable table);

        /// <summary>
        /// Index 0 is the "o" tag, and indices 1 to 21 are read back at the same positions by
        /// ProcesBaseOptionLineFromNbt. The final two entries (21 fields) are the optional
        /// positions that the reader detects from the line length.
        /// </summary>
        protected virtual System.Collections.Generic.List<object> GetOptionLineData()
        {
            return new System.Collections.Generic.List<object>()
            {
                "o",
                Room,
                Icon,
                mMotorType.Index,
                mMotorType.ZeroText,
                mMotorType.HundredText,
                (int)mMotorType.ArrowTowardsZero,
                RuntimeUp,
                RuntimeDown,
                InvertDirection,
                (int)LevelIndication,
                CorrectionZero,
                CorrectionHundred,
                PositionSun,
                ActionDelay,
                MinimumHoldTimeSun,
                PositionWind,
                MinimumHoldTimeWind,
                mMotorType.MotorAxisDiameter,
                mMotorType.MotorArea,
                mPositionUp,
                mPositionDown
             };
        }

        /// <summary>
        /// Splits on ';' and drops empty fields, so an empty line makes sets[0] throw. Lines with
        /// any other first field are ignored, and the method always returns null. It hides the
        /// inherited method through new.
        /// </summary>
        public new object ProcesLineFromNbt(DoipTable table, string line, int version, bool fixAudioZoneLoad = false)
        {
            string[] sets = line.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
            switch (sets[0])
            {
                case "o":
                    ProcesOptionLineFromNbt(sets, version);
                    break;
                case "-":
                    ProcesFunctionSetFromNbt(sets, version);
                    break;
            }
            return null;
        }

        /// <summary>
        /// Creates a TTFncSet from the split fields. The 'z' and 'h' cases go through the
        /// LimitSwitch setters, so the fixed limit-switch fields are reapplied. Unknown tags are
        /// ignored.
        /// </summary>
        protected virtual void ProcesFunctionSetFromNbt(string[] sets, int version)
        {
            switch (sets[1])
            {
                case "s":
                    mFunctionSetSun = new TTFncSet(sets, true);
                    break;
                case "w":
                    mFunctionSetWind = new TTFncSet(sets, true);
                    break;
                case "z":
                    LimitSwitchZero = new TTFncSet(sets, true);
                    break;
                case "h":
                    LimitSwitchHundred = new TTFncSet(sets, true);
                    break;
            }
        }

        protected abstract int ProcesOptionLineFromNbt(string[] sets, int version);

        public abstract void InitFromNbt(string line, int version);

        /// <summary>
        /// Parses the shared option fields by fixed index and throws on a short or malformed line.
        /// LevelIndication is parsed before the corrections and positions, so its reset is
        /// overwritten by the loaded values. The positions at 20 and 21 are read only when the line
        /// is longer than 20 + minimumExtraParameters fields.
        /// </summary>
        protected int ProcesBaseOptionLineFromNbt(string[] sets, int version, int minimumExtraParameters)
        {
            int firstOptionalParameter = 19;
            Room = int.Parse(sets[1]);
            Icon = int.Parse(sets[2]);
            mMotorType = new MotorType((MotorType.MotorTypes)int.Parse(sets[3]), sets[4], sets[5], (Arrows)int.Parse(sets[6]));
            RuntimeUp = int.Parse(sets[7]);
            RuntimeDown = int.Parse(sets[8]);
            InvertDirection = bool.Parse(sets[9]);
            LevelIndication = (MotorLevelIndicationTypes)int.Parse(sets[10]);
            CorrectionZero = int.Parse(sets[11]);
            CorrectionHundred = int.Parse(sets[12]);
            PositionSun = int.Parse(sets[13]);
            ActionDelay = int.Parse(sets[14]);
            MinimumHoldTimeSun = int.Parse(sets[15]);
            PositionWind = int.Parse(sets[16]);
            MinimumHoldTimeWind = int.Parse(sets[17]);
            mMotorType.MotorAxisDiameter = byte.Parse(sets[18]);
            mMotorType.MotorArea = short.Parse(sets[firstOptionalParameter]);
            // The return value is the index of the last field consumed. With
            // minimumExtraParameters 0, a 22-field line reads both positions and returns 21, while
            // a 20-field line returns 19 and keeps the current positions.
            if (sets.Length > firstOptionalParameter + minimumExtraParameters + 1)
            {
                mPositionUp = int.Parse(sets[20]);
                mPositionDown = int.Parse(sets[21]);
                firstOptionalParameter += 2;
            }
            return firstOptionalParameter;
        }



        /// <summary>
        /// Extends the base icon list with MOTOR_TAG, which the Icon setter can store.
        /// </summary>
        public override List<Icons> GetSupportedIcons()
        {
            List<Icons> result = base.GetSupportedIcons();
            result.Add(Icons.MOTOR_TAG);
            return result;
        }

        public virtual bool SupportsLevelIndication(MotorLevelIndicationTypes motorLevelIndicationType)
        {
            return true;
        }

        /// <summary>
        /// Returns true for every level indication except USE_TIMERS, including
        /// USE_TIMERS_AS_FEEDBACK.
        /// </summary>
        public Boolean HashFeedback()
        {
            return LevelIndication != MotorLevelIndicationTypes.USE_TIMERS;
        }
        /// <summary>
        /// Returns the four sets in a fixed order: sun, wind, zero limit, hundred limit.
        /// </summary>
        public override IEnumerable<TTFncSet> GetAllFunctionSets()
        {
            return new List<TTFncSet> { mFunctionSetSun, mFunctionSetWind, mLimitSwitchZero, mLimitSwitchHundred };
        }


        /// <summary>
        /// The up actions ask the motor type for the arrow name with true and the down actions with
        /// false. Any other action yields an empty string.
        /// </summary>
        public override string GetArrow(Actions action)
        {
            switch (action)
            {
                case Actions.PRESSED_UP:
                case Actions.PRESSED_HOLD_UP:
                    return mMotorType.GetOledArrowName(true);
                case Actions.PRESSED_DOWN:
                case Actions.PRESSED_HOLD_DOWN:
                    return mMotorType.GetOledArrowName(false);
            }
            return "";
        }

        /// <summary>
        /// Removing before setting matters when the level changes. For example, with an old Lvl of
        /// 0 and a new Lvl of 255, the zero switch returns to the default before the hundred switch
        /// becomes a conditional set on this button.
        /// </summary>
        internal override void UpdateButtonShortFunction(int buttonNumber, int centrale, TTFncSet oldFncSet, TTFncSet newFncset, DoipTable table)
        {
            RemoveButtonShortFunction(buttonNumber, centrale, oldFncSet, table);
            SetButtonShortFunction(buttonNumber, centrale, newFncset, table);
        }

        /// <summary>
        /// Acts only on LIMIT actions. Lvl 0 resets the zero switch and Lvl 255 resets the hundred
        /// switch to the default. Any other level, or any other action, changes nothing.
        /// </summary>
        internal override void RemoveButtonShortFunction(int buttonNumber, int centrale, TTFncSet oldFncSet, DoipTable table)
        {

            if (oldFncSet.Act == Actions.LIMIT)
            {
                if (oldFncSet.Lvl == 0)
                {
                    LimitSwitchZero = GetDefaultLimitSwitchFunctionSet();
                }
                else if (oldFncSet.Lvl == 255)
                {
                    LimitSwitchHundred = GetDefaultLimitSwitchFunctionSet();
                }
            }

        }

        /// <summary>
        /// Acts only on LIMIT actions. Lvl 0 or 255 installs a conditional set built from this
        /// button and central into the matching limit switch. Other levels are ignored.
        /// </summary>
        internal override void SetButtonShortFunction(int buttonNumber, int centrale, TTFncSet newFncset, DoipTable table)
        {

            if (newFncset.Act == Actions.LIMIT)
            {
                if (newFncset.Lvl == 0)
                {
                    LimitSwitchZero = GetLimitSwitchFunctionSet(buttonNumber, centrale);
                }
                else if (newFncset.Lvl == 255)
                {
                    LimitSwitchHundred = GetLimitSwitchFunctionSet(buttonNumber, centrale);
                }
            }
        }
        /// <summary>
        /// Ignores both arguments and depends only on IsDirectionEnabled, which subclasses may
        /// override.
        /// </summary>
        public override Boolean CanUseCoupledOledButtons(Actions act, bool shortFunction)
        {
            return IsDirectionEnabled();
        }
        public virtual Boolean IsDirectionEnabled()
        {
            return true;
        }
        public virtual bool SupportsLvlGoToPostion(int level)
        {
            return true;
        }

        /// <summary>
        /// Prints nothing when Name is empty. Otherwise it loads the MotorDefinition resources from
        /// the entry assembly and prints six sections in a fixed order, separated by blank lines.
        /// The sun, wind and limit-switch sections print only when their sets report a device.
        /// </summary>
        public void Print(PrintElement element, DoipTable tabel, int key, bool extended, int page)
        {
            if (!Name.Equals(""))
            {
                ResourceManager rsm = new ResourceManager("be.cyladex.nbtbase.usercontrols.MotorDefinition", System.Reflection.Assembly.GetEntryAssembly());
                PrintDescription(rsm, element, tabel);
                element.AddBlankLine(6);
                PrintOptions(rsm, element, tabel);
                element.AddBlankLine(6);
                PrintAdvanced(rsm, element, tabel);
                element.AddBlankLine(6);
                PrintSunfunction(rsm, element, tabel);
                element.AddBlankLine(6);
                PrintWindProtection(rsm, element, tabel);
                element.AddBlankLine(6);
                PrintLimitSwitches(rsm, element, tabel);
                element.AddBlankLine(3);
            }
        }

        protected virtual void PrintDescription(ResourceManager rsm, PrintElement element, DoipTable tabel)
        {
            element.AddData(GetDisplayString(false, true, tabel), "", 3, 1);
        }

        private void PrintOptions(ResourceManager rsm, PrintElement element, DoipTable tabel)
        {
            element.AddText(rsm.GetString("tabOptions.Text"), 5, 1);
            element.AddText(new string[] { mMotorType.ToString() }, new int[] { 20 }, 5);
            element.AddText(new string[] { "0%", mMotorType.ZeroText }, new int[] { 20, 8 }, 5);
            element.AddText(new string[] { "100%", mMotorType.HundredText }, new int[] { 20, 8 }, 5);
            PrintRunTimes(rsm, element, tabel);
        }

        /// <summary>
        /// Each run time is formatted by GetPrintTextForTime. The slat time is printed as raw
        /// milliseconds and only for motor types with slats.
        /// </summary>
        protected virtual void PrintRunTimes(ResourceManager rsm, PrintElement element, DoipTable tabel)
        {
            element.AddText(new string[] { rsm.GetString("lblRuntimeDown.Text"), GetPrintTextForTime(RuntimeDown) }, new int[] { 20, 8 }, 5);
            element.AddText(new string[] { rsm.GetString("lblRuntimeUp.Text"), GetPrintTextForTime(RuntimeUp) }, new int[] { 20, 8 }, 5);
            if (mMotorType.HasSlats)
                element.AddText(new string[] { rsm.GetString("lblPulseTime.Text"), "" + TotalSlatTime + " mSec" }, new int[] { 20, 8 }, 5);
        }

        private void PrintAdvanced(ResourceManager rsm, PrintElement element, DoipTable tabel)
        {
            element.AddText(rsm.GetString("tabAdvanced.Text"), 5, 1);
            if (CanInvertDirection)
                element.AddText(new string[] { rsm.GetString("chbInvertDirection.Text"), "" + InvertDirection }, new int[] { 20, 8 }, 5);
            if (CanAdjustRuntimes)
                element.AddText(new string[] { rsm.GetString("chbAutomaticallyAdjustRunTimes.Text"), "" + AutoAdjustRunTimes }, new int[] { 20, 8 }, 5);
        }

        private void PrintSunfunction(ResourceManager rsm, PrintElement element, DoipTable tabel)
        {
            if (mFunctionSetSun.HasDevice())
            {
                element.AddText(rsm.GetString("tabSunSensor.Text"), 5, 1);
                List<String> texts = GetFunctionSetPrintTexts(mFunctionSetSun, tabel, 0);
                element.AddText(texts.ToArray(), new int[] { 20, 8, 3 }, 5);
                element.AddText(new string[] { rsm.GetString("lblMotorPositionSun.Text"), GetPrintTextForPosition(PositionSun) }, new int[] { 20, 8 }, 5);
                element.AddText(new string[] { rsm.GetString("lblActionDelay.Text"), GetPrintTextForTime(ActionDelay) }, new int[] { 20, 8 }, 5);
                element.AddText(new string[] { rsm.GetString("lblMinimumHoldTimeSun.Text"), GetPrintTextForTime(MinimumHoldTimeSun) }, new int[] { 20, 8 }, 5);
            }
        }

        private void PrintWindProtection(ResourceManager rsm, PrintElement element, DoipTable tabel)
        {
            if (mFunctionSetWind.HasDevice())
            {
                element.AddText(rsm.GetString("tabWindSensor.Text"), 5, 1);
                List<String> texts = GetFunctionSetPrintTexts(mFunctionSetWind, tabel, 0);
                element.AddText(texts.ToArray(), new int[] { 20, 8, 3 }, 5);
                element.AddText(new string[] { rsm.GetString("lblMotorPositionWind.Text"), GetPrintTextForPosition(PositionWind) }, new int[] { 20, 8 }, 5);
                element.AddText(new string[] { rsm.GetString("lblMinimumHoldTimeWind.Text"), GetPrintTextForTime(MinimumHoldTimeWind) }, new int[] { 20, 8 }, 5);
            }
        }

        /// <summary>
        /// When either switch has a device, both lines are printed, so an unset switch still gets a
        /// row with the table's display string.
        /// </summary>
        private void PrintLimitSwitches(ResourceManager rsm, PrintElement element, DoipTable tabel)
        {
            if (mLimitSwitchHundred.HasDevice() || mLimitSwitchZero.HasDevice())
            {
                element.AddText(rsm.GetString("TabLimitSwitches.Text"), 5, 1);
                element.AddText(new string[] { rsm.GetString("lblLimitSwitchZero.Text"), tabel.GetDisplayString(mLimitSwitchZero) }, new int[] { 20, 8 }, 5);
                element.AddText(new string[] { rsm.GetString("lblLimitSwitchHundred.Text"), tabel.GetDisplayString(mLimitSwitchHundred) }, new int[] { 20, 8 }, 5);
            }
        }

        /// <summary>
        /// Positions are clamped into the motor's texts: 0 or below prints the zero text and 100 or
        /// above the hundred text. A value in between, such as 40, prints "40%".
        /// </summary>
        private string GetPrintTextForPosition(int pos)
        {
            if (pos <= 0)
            {
                return mMotorType.ZeroText;
            }
            if (pos >= 100)
            {
                return mMotorType.HundredText;
            }
            return pos + "%";
        }

        /// <summary>
        /// Whole minutes and the remaining seconds are split only from 60 up. For example, 125
        /// gives "2min 5s", 60 gives "1min 0s" and 45 gives "45s".
        /// </summary>
        protected static string GetPrintTextForTime(int seconds)
        {
            if (seconds >= 60)
            {
                return (seconds / 60) + "min " + (seconds % 60) + "s";
            }
            return seconds + "s";
        }

        /// <summary>
        /// Normalises the encoded levels first: 201 becomes 0, 200 becomes 100, and any other level
        /// above 100 loses 100, so 150 becomes 50. The up position is checked before the down
        /// position, so if both are equal the up result wins. The slat flag swaps the motor texts
        /// for "0%" and "100%".
        /// </summary>
        internal string GetNameForLevel(int level, bool isSletPosition = false)
        {
            if (level == 201)
                level = 0;
            else if (level == 200)
                level = 100;
            else if (level > 100)
                level -= 100;
            if (level == this.mPositionUp)
            {
                if (!isSletPosition)
                    return mMotorType.ZeroText;
                else
                    return "0%";
            }
            if (level == mPositionDown)
            {
                if (!isSletPosition)
                    return mMotorType.HundredText;
                else
                    return "100%";
            }

            return level + "%";
        }
    }
}
