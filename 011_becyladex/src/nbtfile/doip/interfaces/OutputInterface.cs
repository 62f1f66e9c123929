/*
 * Models one output module on the bus and the relays, dimmers and motors it drives. Its kind
 * fixes, through GetTotalCounts and SetCounts, how many channels of each type it has;
 * CreatePhysicalDevices then fills the device maps with channels numbered from the start indexes.
 * The start indexes and counts also set the range shown in the default name, the "I" line written
 * by WriteToNbt, and device lookups by overall channel number. For the BCM_100 kinds a DALI table
 * is built or read and then handed out as binary or XML data. Clone and CreateCopy produce copies,
 * with CreateCopy taking fresh start indexes from the table.
 */
using be.cyladex.nbtfile.doip.motors;
using System;
using System.Collections.Generic;
using be.cyladex.nbtbase.constants;
using be.cyladex.dalitable.dalitable;
using be.cyladex.nbtbase.doip;
using be.cyladex.nbtbase.interfaces;
using System.Xml;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtfile.interfaces;

namespace be.cyladex.nbtfile.doip.interfaces
{
    public class OutputInterface : Interface, ICloneable, be.cyladex.print.print.IPrintable
    {
        /// <summary>
        /// Catalog key from GetTDS; only the kind-and-address constructor sets it, and the named
        /// overloads leave it unset.
        /// </summary>
        public string TdsNumber { get; private set; }

        /// <summary>
        /// Returns the amount of pagrs this element need to be printed
        /// </summary>
        public int RequiredPages { get { return 1; } }

        /// <summary>
        /// Maps a kind number to the catalog key that GetInterfaceDefaultName looks up as a
        /// resource name, so an entry is needed here before a new kind can take a default name.
        /// </summary>
        public static string GetTDS(int kind)
        {
            switch (kind)
            {
                case (int)Interfaces.RELAYDRIPROG:
                    return "TDS13504";
                case (int)Interfaces.RELAYPLU:
                    return "TDS13510";
                case (int)Interfaces.RELAYPLUSENSOR:
                    return "TDS13511";
                case (int)Interfaces.RELAYPLUPROG:
                    return "TDS13610";
                case (int)Interfaces.MODULE_RELAY_PROG:
                    return "TDS13512";
                case (int)Interfaces.ENOCEANCENTRALUNIT_DIM:
                    return "TDS13609";
                case (int)Interfaces.ENOCEANCENTRALUNIT_DIM_V1_1:
                    return "TDS13610";
                case (int)Interfaces.ENOCEANCENTRALUNIT_RELAYS_V1_1:
                    return "TDS13611";
                case (int)Interfaces.BCM_100_DIM:
                    return "TDS13620";
                case (int)Interfaces.BCM_100_RELAYS:
                    return "TDS13621";
                case (int)Interfaces.UDI_SINGLE_CHANNEL_DIMMER:
                    return "TDS13632";
                case (int)Interfaces.UDI_PF_SINGLE_CHANNEL_DIMMER:
                    return "TDS13634";
                case (int)Interfaces.UDI_DOUBLE_CHANNEL_DIMMER:
                    return "TDS13642";
                case (int)Interfaces.UDI_PF_DOUBLE_CHANNEL_DIMMER:
                    return "TDS13644";
                case (int)Interfaces.MTD_MOTOR_USING_PULSES:
                    return "TDS13525";
                case (int)Interfaces.MTD_MOTOR_USING_TIMERS:
                    return "TDS13526";
                case (int)Interfaces.MAF_MOTOR_USING_PULSES:
                    return "TDS13522";
                case (int)Interfaces.MAF_MOTOR_USING_TIMERS:
                    return "TDS13530";
                case (int)Interfaces.MODULE_RELAY_AND_DIM_OUTPUTS_RB_V1_1:
                    return "TDS13500";
                case (int)Interfaces.ENOCEANLED_CONTROLUNIT_V1:
                    return "TDS13501";
                case (int)Interfaces.MODULE_RELAY_RB_V1_1:
                    return "TDS13502";
                case (int)Interfaces.MTD_MOTOR_USING_PULSES_AN:
                    return "TDS13524";
                case (int)Interfaces.BCMXXXRELAY_RB:
                    return "TDS13603";
                case (int)Interfaces.ENOCEANCENTRALUNIT_RELAYS:
                    return "TDS13608";
                // Kinds not listed, such as LIGHTMODULE, RELAY or LMCONTR8, throw here, and so
                // does the constructor that calls this method.
                default:
                    throw new NotImplementedException(string.Format("Unkown mapping for interface id {0} to TDSnumber",
                        kind));
            }
        }

        /// <summary>
        /// Builds a complete interface with a default name; because GetTDS throws for unlisted
        /// kinds, this overload works only with the kinds GetTDS lists.
        /// </summary>
        public OutputInterface(int Kind, BusAdres ba, int relStart, int dimStart, int motStart, int fanStart, int rgbStart, int twStart)
            : base(Kind)
        {
            // PIn TDS number to avoid future computations
            TdsNumber = GetTDS(Kind);

            BusAddress = ba;
            RelStart = relStart;
            MotStart = motStart;
            DimStart = dimStart;
            FanStart = fanStart;
            RgbStart = rgbStart;
            TcStart = twStart;

            // SetCounts must run first: CreatePhysicalDevices and GetOffsetPostName both read the
            // counts, and with counts still at zero no devices or range would result.
            SetCounts();
            CreatePhysicalDevices();
            // Needs TdsNumber to be set already, because the resource lookup uses it as its key.
            Name = GetInterfaceDefaultName();

            // The suffix shows the channel range, so a relay module with RelStart 8 and eight
            // relays is named "<catalog name> (8 - 15)".
            string postName = GetOffsetPostName();
            if (postName != "")
            {
                Name = Name + " " + postName;
            }
        }

        /// <summary>
        /// Same setup as above, but with a caller-given name, so neither the catalog lookup nor the
        /// range suffix happens and TdsNumber stays unset.
        /// </summary>
        public OutputInterface(string Name, int Kind, BusAdres ba, int relStart, int dimStart, int motStart, int fanStart, int rgbStart, int tcStart)
            : base(Name, Kind)
        {
            BusAddress = ba;
            RelStart = relStart;
            MotStart = motStart;
            DimStart = dimStart;
            FanStart = fanStart;
            RgbStart = rgbStart;
            TcStart = tcStart;

            SetCounts();
            CreatePhysicalDevices();
        }

        /// <summary>
        /// RgbStart and TcStart are not set here; Clone uses this overload and assigns both
        /// afterwards.
        /// </summary>
        public OutputInterface(string Name, int Kind, BusAdres ba, int relStart, int dimStart, int motStart, int fanStart)
            : base(Name, Kind)
        {
            BusAddress = ba;
            RelStart = relStart;
            MotStart = motStart;
            DimStart = dimStart;
            FanStart = fanStart;

            SetCounts();
            CreatePhysicalDevices();
        }

        /// <summary>
        /// Recomputes counts and then adds devices; the order matters because the device loops run
        /// up to the counts SetCounts has just set.
        /// </summary>
        public void Initialize()
        {
            SetCounts();
            CreatePhysicalDevices();
        }

        /// <summary>
        /// Only stores the starts; devices that already exist keep the numbers they got at
        /// creation, so this must run before CreatePhysicalDevices or Initialize for the new starts
        /// to reach the devices.
        /// </summary>
        public void SetStartIndexes(int relayStart, int dimmerStart, int motorStart, int fanStart, int rgbStart = 0, int tcStart = 0)
        {
            RelStart = relayStart;
            DimStart = dimmerStart;
            MotStart = motorStart;
            FanStart = fanStart;
            TcStart = tcStart;
            RgbStart = rgbStart;
        }

        public OutputInterface(string Name, int Kind, BusAdres ba)
            : base(Name, Kind)
        {
            BusAddress = ba;
            // The reader builds the devices itself; the counts follow the kind, and a bus
            // interface's own counts come later from its "c" options.
            SetCounts();
        }

        /// <summary>
        /// Set Output interface address
        /// </summary>
        /// <param name="address"></param>
        public void SetOutputInterfaceAddress(BusAdres address)
        {
            BusAddress = address;
        }

        public virtual string GetInterfaceDefaultName()
        {
            // Builds a resource manager on each call over the TdsCatalog resources in the assembly
            // that holds ProsoftNames.
            System.Resources.ResourceManager RsmInt = new System.Resources.ResourceManager(
                "be.cyladex.resources.Resources.TdsCatalog", typeof(be.cyladex.resources.Resources.ProsoftNames).Assembly);
            return GetInterfaceDefaultName(RsmInt);
        }

        /// <summary>
        /// ResourceManager.GetString returns null when TdsNumber is not a key in the catalog, so
        /// the name can come back null.
        /// </summary>
        protected virtual string GetInterfaceDefaultName(System.Resources.ResourceManager RsmInt)
        {
            return RsmInt.GetString(TdsNumber);
        }

        /// <summary>
        /// Checked in a fixed order: the two MAF kinds show fan numbers, then the first nonzero
        /// count among dimmers, relays and motors wins; for ENOCEANCENTRALUNIT_RELAYS_V1_1, which
        /// has eight of each, the dimmer range is shown.
        /// </summary>
        protected string GetOffsetPostName()
        {
            if (GetKind() == (int)Interfaces.MAF_MOTOR_USING_PULSES)
            {
                // With FanStart 1 and FanCount 2 this gives "(1 - 2)".
                return "(" + FanStart + " - " + ((FanStart + FanCount) - 1) + ")";
            }
            if (GetKind() == (int)Interfaces.MAF_MOTOR_USING_TIMERS)
            {
                // MAF timer kinds have a single fan, so only its start is shown.
                return "(" + FanStart + ")";
            }
            if (DimCount > 0)
            {
                return "(" + DimStart + " - " + ((DimStart + DimCount) - 1) + ")";
            }
            if (RelCount > 0)
            {
                return "(" + RelStart + " - " + ((RelStart + RelCount) - 1) + ")";
            }
            if (MotCount > 0)
            {
                return "(" + MotStart + " - " + ((MotStart + MotCount) - 1) + ")";
            }
            // An empty result makes the constructor keep the bare catalog name.
            return "";
        }

        /// <summary>
        /// Creates all the physical devices needed for this interface
        /// </summary>
        public void CreatePhysicalDevices()
        {
            // Each device is stored under its zero-based offset and numbered start plus offset on
            // the central unit; with DimStart 16 and DimCount 8, keys 0 to 7 hold dimmers 16 to
            // 23. Kinds not listed here, such as LMCONTR8 and the BCM_100 kinds, get no devices
            // from this method.
            switch (Kind)
            {
                case Interfaces.LIGHTMODULE:
                case Interfaces.MODULE_RELAY_AND_DIM_OUTPUTS_PLUG:
                case Interfaces.ENOCEANCENTRALUNIT_DIM:
                case Interfaces.ENOCEANCENTRALUNIT_DIM_V1_1:
                // ENOCEANCENTRALUNIT_RELAYS shares this dimmer branch; GetTotalCounts gives it
                // eight dimmers and no relays.
                case Interfaces.ENOCEANCENTRALUNIT_RELAYS:
                    {
                        for (int i = 0; i < DimCount; i++)
                        {
                            mDimmers.Add(i, new TTDimmer("", 0, 0, BusAddress.CentralUnit, (short)(DimStart + i), 0, true, 0));
                        }
                        break;
                    }
                case Interfaces.UDI_SINGLE_CHANNEL_DIMMER:
                case Interfaces.UDI_PF_SINGLE_CHANNEL_DIMMER:
                // BCMXXXRELAY_RB uses the dimmer count of 8 that SetCounts forces, not the 32 from
                // GetTotalCounts.
                case Interfaces.BCMXXXRELAY_RB:
                    {
                        for (int j = 0; j < DimCount; j++)
                        {
                            mDimmers.Add(j, new TTDimmer("", 0, 0, BusAddress.CentralUnit, (short)(DimStart + j), 0));
                        }
                        break;
                    }
                // The double-channel UDI kinds use TTPowerFetDimmer instead of TTDimmer, though
                // the arguments are the same.
                case Interfaces.UDI_DOUBLE_CHANNEL_DIMMER:
                case Interfaces.UDI_PF_DOUBLE_CHANNEL_DIMMER:
                    {
                        for (int k = 0; k < DimCount; k++)
                        {
                            mDimmers.Add(k, new TTPowerFetDimmer("", 0, 0, BusAddress.CentralUnit, (short)(DimStart + k), 0));
                        }
                        break;
                    }
                case Interfaces.RELAY:
                case Interfaces.MODULE_RELAY:
                case Interfaces.MODULE_RELAY_AND_DIM_OUTPUTS_RB_V1_1:
                case Interfaces.RELAYPLU:
                case Interfaces.RELAYPLUSENSOR:
                case Interfaces.MODULE_RELAY_PROG:
                case Interfaces.RELAYDRIPROG:
                case Interfaces.MODULE_RELAY_RB_V1_1:
                case Interfaces.ENOCEANLED_CONTROLUNIT_V1:
                    {
                        for (int l = 0; l < RelCount; l++)
                        {
                            mRelays.Add(l, new TTRelay("", 0, 0, BusAddress.CentralUnit, (short)(RelStart + l), 0, false));
                        }
                        break;
                    }
                // Differs from the relay group above only in the final flag passed to TTRelay.
                case Interfaces.RELAYPLUPROG:
                    {
                        for (int m = 0; m < RelCount; m++)
                        {
                            mRelays.Add(m, new TTRelay("", 0, 0, BusAddress.CentralUnit, (short)(RelStart + m), 0, true));
                        }
                        break;
                    }
                // The only kind that gets both dimmers and relays; both sets use keys 0 to 7, but
                // they sit in separate maps.
                case Interfaces.ENOCEANCENTRALUNIT_RELAYS_V1_1:
                    {
                        for (int n = 0; n < DimCount; n++)
                        {
                            mDimmers.Add(n, new TTDimmer("", 0, 0, BusAddress.CentralUnit, (short)(DimStart + n), 0, true, 0));
                        }
                        for (int n = 0; n < RelCount; n++)
                        {
                            mRelays.Add(n, new TTRelay("", 0, 0, BusAddress.CentralUnit, (short)(RelStart + n), 0, true));
                        }
                        break;
                    }
                case Interfaces.MTD_MOTOR_USING_PULSES_AN:
                case Interfaces.MTD_MOTOR_USING_PULSES:
                    {
                        CreateMotors(false);
                        break;
                    }
                case Interfaces.MTD_MOTOR_USING_TIMERS:
                    {
                        CreateMotors(true);
                        break;
                    }
                // MAF kinds get only relays here, named by their offset, for example "TDS135XX
                // R0"; their fan count is used for naming but creates no fan objects in this
                // method.
                case Interfaces.MAF_MOTOR_USING_PULSES:
                case Interfaces.MAF_MOTOR_USING_TIMERS:
                    {
                        for (int p = 0; p < RelCount; p++)
                        {
                            mRelays.Add(p, new TTRelay("TDS135XX R" + p, 0, 0, BusAddress.CentralUnit, (short)(RelStart + p), 0, true));
                        }
                        break;
                    }
            }
        }


        /// <summary>
        /// The motor type comes from the TTMotor.CreateMotor factory based on Kind; only
        /// MTD_MOTOR_USING_TIMERS passes true for PositionEnabled.
        /// </summary>
        private void CreateMotors(bool PositionEnabled)
        {
            for (int i = 0; i < MotCount; i++)
            {
                TTMotor mot = TTMotor.CreateMotor(Kind, BusAddress.CentralUnit, (short)(MotStart + i), PositionEnabled);
                mMotors.Add(i, mot);
            }
        }
        /// <summary>
        /// The array from GetTotalCounts is read in its fixed order: relays, dimmers, motors, fans,
        /// RGB, tunable white.
        /// </summary>
        public void SetCounts()
        {
            int[] vals = GetTotalCounts(GetKind());
            if (Kind == Interfaces.BCMXXXRELAY_RB)
            {
                // Overrides the static table for this kind only: an instance gets 8 dimmers, while
                // GetTotalCounts still reports 32.
                vals[1] = 8;
            }

            RelCount = vals[0];
            DimCount = vals[1];
            MotCount = vals[2];
            FanCount = vals[3];
            RgbCount = vals[4];
            TcCount = vals[5];
        }

        /// <summary>
        /// Static, so counts can be asked for by kind before any instance exists; unlisted kinds
        /// return six zeros.
        /// </summary>
        public static int[] GetTotalCounts(int kind)
        {
            int RelCount = 0;
            int DimCount = 0;
            int MotultiOut = 0;
            int FanCount = 0;
            int RgbCount = 0;
            int TwCount = 0;
            switch (kind)
            {
                case (int)Interfaces.MODULE_RELAY_AND_DIM_OUTPUTS_PLUG:
                case (int)Interfaces.LMCONTR8:
                case (int)Interfaces.ENOCEANCENTRALUNIT_DIM:
                case (int)Interfaces.ENOCEANCENTRALUNIT_RELAYS:
                    DimCount = 8;
                    break;

                case (int)Interfaces.LIGHTMODULE:
                case (int)Interfaces.UDI_PF_SINGLE_CHANNEL_DIMMER:
                case (int)Interfaces.UDI_PF_DOUBLE_CHANNEL_DIMMER:
                    DimCount = 4;
                    break;

                case (int)Interfaces.UDI_SINGLE_CHANNEL_DIMMER:
                case (int)Interfaces.UDI_DOUBLE_CHANNEL_DIMMER:
                    DimCount = 2;
                    break;

                case (int)Interfaces.ENOCEANCENTRALUNIT_RELAYS_V1_1:
                    DimCount = 8;
                    RelCount = 8;
                    break;

                case (int)Interfaces.ENOCEANCENTRALUNIT_DIM_V1_1:
                    DimCount = 8;
                    break;

                case (int)Interfaces.BCMXXXRELAY_RB:
                    DimCount = 32;
                    break;

                case (int)Interfaces.RELAY:
                case (int)Interfaces.MODULE_RELAY:
                case (int)Interfaces.MODULE_RELAY_AND_DIM_OUTPUTS_RB_V1_1:
                case (int)Interfaces.RELAYPLU:
                case (int)Interfaces.RELAYPLUSENSOR:
                case (int)Interfaces.MODULE_RELAY_PROG:
                case (int)Interfaces.MODULE_RELAY_RB_V1_1:
                case (int)Interfaces.ENOCEANLED_CONTROLUNIT_V1:
                case (int)Interfaces.RELAYPLUPROG:
                    RelCount = 8;
                    break;

                case (int)Interfaces.RELAYDRIPROG:
                    RelCount = 4;
                    break;

                case (int)Interfaces.MTD_MOTOR_USING_PULSES_AN:
                case (int)Interfaces.MTD_MOTOR_USING_PULSES:
                case (int)Interfaces.MTD_MOTOR_USING_TIMERS:
                    MotultiOut = 4;
                    break;

                case (int)Interfaces.BCM_100_DIM:
                    DimCount = 64;
                    break;

                // BCM_100_RELAYS reports 64 dimmer, RGB and tunable-white channels and no relays.
                case (int)Interfaces.BCM_100_RELAYS:
                    DimCount = 64;
                    RgbCount = 64;
                    TwCount = 64;
                    break;

                case (int)Interfaces.MAF_MOTOR_USING_PULSES:
                    RelCount = 6;
                    FanCount = 2;
                    break;

                case (int)Interfaces.MAF_MOTOR_USING_TIMERS:
                    RelCount = 5;
                    FanCount = 1;
                    break;
                default:
                    break;
            }
            return new int[] { RelCount, DimCount, MotultiOut, FanCount, RgbCount, TwCount };
        }

        /// <summary>
        /// Sets the kind of this interface
        /// </summary>
        /// <param name="k"></param>
        public void SetKind(int k)
        {
            // Casts without a range check and leaves counts and devices as they were; they follow
            // the new kind only once SetCounts and CreatePhysicalDevices run again.
            Kind = (Interfaces)k;
        }


        /// <summary>
        /// Turns an overall relay number into a map key by subtracting RelStart; with RelStart 16,
        /// relay 19 is key 3. If the lookup throws, null is returned instead, so callers must check
        /// for null.
        /// </summary>
        public TTRelay GetRelayFromTotal(int totalNumber)
        {
            try
            {
                return mRelays[totalNumber - RelStart];
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Same offset rule with DimStart; a number outside this interface's range gives null.
        /// </summary>
        public TTDimmer GetDimmerFromTotal(int totalNumber)
        {
            try
            {
                return mDimmers[totalNumber - DimStart];
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Same offset rule with MotStart; null when the lookup fails.
        /// </summary>
        public TTMotor GetMotorFromTotal(int totalNumber)
        {
            try
            {
                return mMotors[totalNumber - MotStart];
            }
            catch (Exception)
            {
                return null;
            }
        }



        /// <summary>
        /// ENOCEANCENTRALUNIT_DIM_V1_1 is not listed, so it reports NONE even though its dimmers
        /// are created like those of ENOCEANCENTRALUNIT_DIM.
        /// </summary>
        public MinDimLevelSupport SupportsMinimumDimLevel()
        {
            if ((Kind == Interfaces.ENOCEANCENTRALUNIT_DIM) || (Kind == Interfaces.ENOCEANCENTRALUNIT_RELAYS_V1_1))
            {
                return MinDimLevelSupport.VOLTAGE;
            }
            if (((Kind == Interfaces.UDI_SINGLE_CHANNEL_DIMMER) || (Kind == Interfaces.UDI_PF_SINGLE_CHANNEL_DIMMER)) || (
                ((Kind == Interfaces.UDI_PF_DOUBLE_CHANNEL_DIMMER) || (Kind == Interfaces.UDI_DOUBLE_CHANNEL_DIMMER))))
            {
                return MinDimLevelSupport.PROCENT;
            }
            return MinDimLevelSupport.NONE;
        }

        public int GetGroup()
        {
            // Kinds not handled in the switch keep group 0.
            int group = 0;
            switch (Kind)
            {
                case Interfaces.RELAY:
                case Interfaces.MODULE_RELAY:
                case Interfaces.MODULE_RELAY_AND_DIM_OUTPUTS_RB_V1_1:
                case Interfaces.RELAYPLU:
                case Interfaces.RELAYPLUSENSOR:
                case Interfaces.MODULE_RELAY_PROG:
                case Interfaces.RELAYDRIPROG:
                case Interfaces.MODULE_RELAY_RB_V1_1:
                case Interfaces.ENOCEANLED_CONTROLUNIT_V1:
                case Interfaces.RELAYPLUPROG:
                    group = 2;
                    break;

                case Interfaces.MTD_MOTOR_USING_PULSES_AN:
                case Interfaces.MTD_MOTOR_USING_PULSES:
                case Interfaces.MTD_MOTOR_USING_TIMERS:
                    group = 4;
                    break;

                case Interfaces.ENOCEANCENTRALUNIT_RELAYS_V1_1:
                    group = 13;
                    break;

                case Interfaces.LIGHTMODULE:
                case Interfaces.MODULE_RELAY_AND_DIM_OUTPUTS_PLUG:
                case Interfaces.LMCONTR8:
                case Interfaces.UDI_PF_SINGLE_CHANNEL_DIMMER:
                case Interfaces.UDI_PF_DOUBLE_CHANNEL_DIMMER:
                case Interfaces.UDI_SINGLE_CHANNEL_DIMMER:
                case Interfaces.UDI_DOUBLE_CHANNEL_DIMMER:
                case Interfaces.ENOCEANCENTRALUNIT_DIM:
                case Interfaces.BCM_100_RELAYS:
                case Interfaces.BCM_100_DIM:
                case Interfaces.ENOCEANCENTRALUNIT_DIM_V1_1:
                case Interfaces.ENOCEANCENTRALUNIT_RELAYS:
                case Interfaces.BCMXXXRELAY_RB:
                    group = 3;
                    break;

                case Interfaces.MAF_MOTOR_USING_PULSES:
                case Interfaces.MAF_MOTOR_USING_TIMERS:
                    group = 5;
                    break;
            }
            return group;
        }
        /// <summary>
        /// This is separate from the static GetTDS, which gives the same numbers as text. Two kinds
        /// share a number: RELAYPLUPROG gives 13610 here and ENOCEANCENTRALUNIT_DIM_V1_1 also gives
        /// 13610. It returns 0 for unlisted kinds.
        /// </summary>
        public int getTDS()
        {
            switch (Kind)
            {
                case Interfaces.MAF_MOTOR_USING_TIMERS:
                    return 13530;
                case Interfaces.MAF_MOTOR_USING_PULSES:
                    return 13522;
                case Interfaces.RELAYPLUPROG:
                    return 13610;
                case Interfaces.ENOCEANCENTRALUNIT_RELAYS_V1_1:
                    return 13611;
                case Interfaces.MODULE_RELAY_AND_DIM_OUTPUTS_RB_V1_1:
                    return 13500;
                case Interfaces.ENOCEANLED_CONTROLUNIT_V1:
                    return 13501;
                case Interfaces.MODULE_RELAY_RB_V1_1:
                    return 13502;
                case Interfaces.RELAYDRIPROG:
                    return 13504;
                case Interfaces.RELAYPLU:
                    return 13510;
                case Interfaces.RELAYPLUSENSOR:
                    return 13511;
                case Interfaces.MODULE_RELAY_PROG:
                    return 13512;
                case Interfaces.MTD_MOTOR_USING_PULSES_AN:
                    return 13524;
                case Interfaces.MTD_MOTOR_USING_PULSES:
                    return 13525;
                case Interfaces.MTD_MOTOR_USING_TIMERS:
                    return 13526;
                case Interfaces.ENOCEANCENTRALUNIT_RELAYS:
                    return 13608;
                case Interfaces.ENOCEANCENTRALUNIT_DIM:
                    return 13609;
                case Interfaces.BCMXXXRELAY_RB:
                    return 13603;
                case Interfaces.UDI_SINGLE_CHANNEL_DIMMER:
                    return 13632;
                case Interfaces.UDI_PF_SINGLE_CHANNEL_DIMMER:
                    return 13634;
                case Interfaces.UDI_PF_DOUBLE_CHANNEL_DIMMER:
                    return 13644;
                case Interfaces.UDI_DOUBLE_CHANNEL_DIMMER:
                    return 13642;
                case Interfaces.ENOCEANCENTRALUNIT_DIM_V1_1:
                    return 13610;
                case Interfaces.BCM_100_DIM:
                    return 13620;
                case Interfaces.BCM_100_RELAYS:
                    return 13621;
            }
            return 0;
        }

        public override Interface CreateCopy(BusAdres address, DoipTable table)
        {
            // The base copy is adjusted afterwards: the address is taken from this interface,
            // while relay, dimmer and motor starts come from the next free output latch for this
            // kind on the copy's central unit, so the copy does not overlap this one; fan, RGB and
            // tunable-white starts are not reassigned here.
            Interface i = base.CreateCopy(address, table);
            i.Address = Address;
            var latch = table.GetNextOLatch(GetKind(), i.BusAddress.CentralUnit);
            i.RelStart = latch[0];
            i.DimStart = latch[1];
            i.MotStart = latch[2];
            return i;
        }

        /// <summary>
        /// Writes the "I" line the reader turns back into this interface: kind, name, bus address,
        /// relay, dimmer and motor starts, five -1 fields that only input interfaces fill, then the
        /// fan, RGB and tunable-white starts and the dimmer count.
        /// </summary>
        public override void WriteToNbt(NbtStreamWriter stwr, DoipTable table)
        {
            stwr.WriteData("I", GetKind(), Name, BusAddress.CentralUnit, BusAddress.Autobus, BusAddress.AutobusAddress,
                           RelStart, DimStart, MotStart, -1, -1, -1, -1, -1, FanStart, RgbStart, TcStart, DimCount);
        }

        public override object Clone()
        {
            // This overload runs SetCounts and CreatePhysicalDevices, so the new object already
            // holds fresh devices under keys 0 and up; the loops below replace those with clones
            // of this interface's devices or add keys it lacks.
            OutputInterface i = new OutputInterface(Name, GetKind(), BusAddress.Clone(), RelStart, DimStart, MotStart, FanStart);
            i.Address = Address;

            i.RgbStart = RgbStart;
            i.RgbCount = RgbCount;

            // Copied after construction so that a count set on this instance beyond what the kind
            // gives carries over.
            i.DimCount = DimCount;
            i.Address = Address;

            i.TcStart = TcStart;
            i.TcCount = TcCount;

            foreach (KeyValuePair<int, TTRelay> rpair in mRelays)
            {
                if (i.mRelays.ContainsKey(rpair.Key))
                {
                    i.mRelays[rpair.Key] = (TTRelay)rpair.Value.Clone();
                }
                else
                {
                    i.mRelays.Add(rpair.Key, (TTRelay)rpair.Value.Clone());
                }
            }
            foreach (KeyValuePair<int, TTDimmer> dpair in mDimmers)
            {
                if (i.mDimmers.ContainsKey(dpair.Key))
                {
                    i.mDimmers[dpair.Key] = (TTDimmer)dpair.Value.Clone();
                }
                else
                {
                    i.mDimmers.Add(dpair.Key, (TTDimmer)dpair.Value.Clone());
                }
            }
            foreach (KeyValuePair<int, TTMotor> mpair in mMotors)
            {
                if (i.mMotors.ContainsKey(mpair.Key))
                {
                    i.mMotors[mpair.Key] = (TTMotor)mpair.Value.Clone();
                }
                else
                {
                    i.mMotors.Add(mpair.Key, (TTMotor)mpair.Value.Clone());
                }
            }
            foreach (KeyValuePair<int, TTMultiSpeedFanBase> fpair in mFans)
            {
                if (i.mFans.ContainsKey(fpair.Key))
                {
                    i.mFans[fpair.Key] = (TTMultiSpeedFanBase)fpair.Value.Clone();
                }
                else
                {
                    i.mFans.Add(fpair.Key, (TTMultiSpeedFanBase)fpair.Value.Clone());
                }
            }
            i.Option = Option;
            // The DALI table is cloned only when it exists; otherwise the copy has none until it
            // is prepared or read.
            if (mDaliTable != null)
            {
                i.mDaliTable = mDaliTable.Clone();
            }
            return i;
        }


        public void Print(be.cyladex.print.print.PrintElement element, DoipTable tabel, int key, bool extended, int page)
        {
            be.cyladex.nbtbase.classes.ShortNames shortn = new be.cyladex.nbtbase.classes.ShortNames();

            string AnAdresses = "";
            // With more than one central unit the full address string is printed; with one,
            // ToString(false) is used instead.
            if (tabel.Centrales.Count > 1)
            {
                AnAdresses = this.BusAddress + "";
            }
            else
            {
                AnAdresses = this.BusAddress.ToString(false);
            }
            // The kind's short name comes from ShortNames.IntShort, indexed by the kind number.
            string[] data = { AnAdresses + " " + shortn.IntShort[this.GetKind()], this.Name };
            element.AddText(data, new int[] { 1, 7 }, 3);
        }

        /// <summary>
        /// Only the BCM_100 kinds need data; an existing DALI table is kept and a new one starts at
        /// DimStart. Any failure is rewrapped with the original as its inner exception.
        /// </summary>
        protected override void PrepareInterfaceForBinaryOrXML(IDoipTableManager tabel)
        {
            try
            {
                switch (Kind)
                {
                    // Dali Tables
                    case Interfaces.BCM_100_DIM:
                    case Interfaces.BCM_100_RELAYS:
                        {
                            if (mDaliTable == null)
                            {
                                mDaliTable = new DaliTable(DimStart, 4);
                            }
                            break;
                        }
                }
            }
            catch (Exception e)
            {
                throw new Exception("Failed to prepare table",e);
            }
        }

        /// <summary>
        /// Returns null for every kind other than the BCM_100 ones; for those it needs mDaliTable
        /// to be set, either by PrepareInterfaceForBinaryOrXML or by ReadInterfaceData.
        /// </summary>
        protected override System.Collections.Generic.List<byte> GetInterfaceDataBinary(DoipTable tabel)
        {
            System.Collections.Generic.List<byte> arr = null; 
            switch (Kind)
            {
                // Dali Tables
                case Interfaces.BCM_100_DIM:
                case Interfaces.BCM_100_RELAYS:
                    {
                        arr = GetDaliTableBytes();
                        break;
                    }
            }
            return arr;
        }

        /// <summary>
        /// Hands out the DALI table itself, which is null for other kinds or when no table has been
        /// prepared yet.
        /// </summary>
        protected override IXMLWritable GetInterfaceDataXML()
        {
            try
            {
                IXMLWritable arr = null;
                switch (Kind)
                {
                    // Dali Tables
                    case Interfaces.BCM_100_DIM:
                    case Interfaces.BCM_100_RELAYS:
                        {
                            arr = mDaliTable;
                            break;
                        }
                }
                return arr;
            }
            catch (Exception e)
            {
                throw new Exception("Failed to get table", e);
            }
        }

        /// <summary>
        /// Always replaces any existing table with a new one built at DimStart, so DimStart must be
        /// set before XML is read.
        /// </summary>
        protected override void ReadInterfaceData(XmlNode node)
        {
            switch (Kind)
            {
                case Interfaces.BCM_100_DIM:
                case Interfaces.BCM_100_RELAYS:
                    {
                        mDaliTable = new DaliTable(DimStart);
                        mDaliTable.ReadFromXml(node);
                        break;
                    }
            }
        }

        /// <summary>
        /// An exception from the table, including the one thrown when mDaliTable is null, is
        /// rewrapped with a TDS13620 message, even for BCM_100_RELAYS.
        /// </summary>
        private List<Byte> GetDaliTableBytes()
        {
            try
            {
                List<byte> arr = mDaliTable.GetDaliTableBytes();
                return arr;
            }
            catch (Exception e)
            {
                throw new Exception("Failed to create TDS13620 binary", e);
            }
        }

        /// <summary>
        /// Delegates to the table for the next free I/O address on the given central unit.
        /// </summary>
        public override BusAdres CreateAddress(CentralUnit centrale, DoipTable table)
        {
            return table.GetNextIOAdress(centrale, true, 0);
        }

        public bool IsSpecialRelayInterface()
        {
            return IsSpecialRelayInterface(GetKind());
        }

        /// <summary>
        /// True only for the two MAF kinds, which CreatePhysicalDevices builds as relays while
        /// GetTotalCounts also gives them fan counts; being static, it can be used with a bare kind
        /// number.
        /// </summary>
        internal static bool IsSpecialRelayInterface(int kind)
        {
            Interfaces inter = (Interfaces)kind;
            return inter == Interfaces.MAF_MOTOR_USING_PULSES || inter == Interfaces.MAF_MOTOR_USING_TIMERS;
        }
    }
}
