/*
 * Models digital input and pulse-counter modules whose behaviour depends on Kind. InitializeCounts
 * fixes the input and sensor counts, and SetStartOffsets_Internal copies the matching start
 * offsets, including motion and access-control starts for some kinds. For the pulse-counter kinds
 * PWII, Watts and Watt2, the button store can hold null slots. PrintButtons prints a null slot as
 * a sensor line, and DigitalInputUsedAsPulseCounter treats a key with no button as a pulse
 * counter. A Watts module also manages a companion interface: SetAddress moves that interface's
 * bus address along with its own, and AddExtraInterfaces and GetMaxExtraCount allow one extra
 * interface. PowerPhase is extra per-instance state, and Clone carries it over.
 */
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.doip;
using be.cyladex.nbtfile.doip.buttons;
using be.cyladex.print.print;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Resources;

namespace be.cyladex.nbtfile.doip.interfaces
{
    public class DigitalInputInterface : InputInterface
    {
        /// <summary>
        /// Starts as single phase and is copied explicitly in Clone.
        /// </summary>
        private PowerPhase powerPhase = PowerPhase.SINGLE_PHASE;
        /// <summary>
        /// This runs after the base constructor, so InpCount already holds the kind's value.
        /// </summary>
        internal DigitalInputInterface(int kind, BusAdres ba, bool fillDefaults, nbtbase.classes.InputStartOffsets offsets = null) : base(kind, ba, fillDefaults, offsets)
        {
            // When no offsets are given, each pulse-counter kind reserves a null slot for every
            // input index from 0 to InpCount - 1, for example 16 slots for PWII. PrintButtons
            // prints these slots as sensor lines.
            if (offsets == null)
            {
                if (Kind == Interfaces.PWII || Kind == Interfaces.Watts || Kind == Interfaces.Watt2)
                {
                    for (int i = 0; i < InpCount; i++)
                    {
                        mButtons.Add(i, null);
                    }
                }
            }
        }

        /// <summary>
        /// Each printed page holds eight entries, so 16 entries need 2 pages and 9 entries also
        /// need 2.
        /// </summary>
        public override int RequiredPages
        {
            get
            {
                return (int)Math.Ceiling((double)mButtons.Count / 8);
            }
        }

        public PowerPhase PowerPhase
        {
            get
            {
                return powerPhase;
            }
            set
            {
                powerPhase = value;
            }
        }

        /// <summary>
        /// PWII has 16 inputs and 32 sensors, PRII 6 and 13, Watts and Watt2 8 and 16, and
        /// DigitalInputs 4 inputs. Every other kind gets 8 inputs and keeps its default sensor
        /// count.
        /// </summary>
        protected override void InitializeCounts()
        {
            switch (Kind)
            {
                case Interfaces.PWII:
                    InpCount = 16;
                    SensCount = 32;
                    break;
                case Interfaces.PRII:
                    InpCount = 6;
                    SensCount = 13;
                    break;
                case Interfaces.Watt2:
                case Interfaces.Watts:
                    InpCount = 8;
                    SensCount = 16;
                    break;
                case Interfaces.DigitalInputs:
                    InpCount = 4;
                    break;
                default:
                    InpCount = 8;
                    break;
            }
        }

        /// <summary>
        /// Every button is numbered InpStart + i. The three pulse-counter kinds get pulse counter
        /// buttons, the older Input kinds get the old button types, and everything else gets a
        /// plain digital input button.
        /// </summary>
        internal override TTButton CreateButtonForIndex(int i)
        {
            switch (Kind)
            {
                case Interfaces.Input:
                    return new OldDigitalInputButton(28, (short)(InpStart + i), BusAddress.CentralUnit) { IndexOnInterface = i };
                case Interfaces.InputRemote:
                case Interfaces.SInput:
                    return new OldDigitalInputRemoteButton(28, (short)(InpStart + i), BusAddress.CentralUnit) { IndexOnInterface = i };
                case Interfaces.Watt2:
                case Interfaces.Watts:
                case Interfaces.PWII:
                    return new PulseCounterButton(28, (short)(InpStart + i), BusAddress.CentralUnit) { IndexOnInterface = i };
                default:
                    return new DigitalInputButton(28, (short)(InpStart + i), BusAddress.CentralUnit) { IndexOnInterface = i };
            }
        }

        /// <summary>
        /// Each kind copies only the start offsets it uses. Kinds not listed, such as Output4, keep
        /// their current starts.
        /// </summary>
        protected override void SetStartOffsets_Internal(nbtbase.classes.InputStartOffsets offsets)
        {
            switch (Kind)
            {
                case Interfaces.Input:
                case Interfaces.InputRemote:
                case Interfaces.Input4:
                case Interfaces.Input5:
                case Interfaces.SInput:
                case Interfaces.DigitalInputs:
                    InpStart = offsets.InpStart;
                    break;
                case Interfaces.Input6:
                case Interfaces.Input7:
                    InpStart = offsets.InpStart;
                    MotionStart = offsets.MotionStart;
                    break;
                case Interfaces.Input8:
                    InpStart = offsets.InpStart;
                    AccessControlStart = offsets.AccessControlStart;
                    break;
                case Interfaces.Watt2:
                case Interfaces.Watts:
                case Interfaces.PWII:
                case Interfaces.PRII:
                    SensStart = offsets.SensorStart;
                    InpStart = offsets.InpStart;
                    break;
            }
        }

        /// <summary>
        /// Only SInput reports feedback, and it does so for every index.
        /// </summary>
        internal override bool ButtonHasFeedBack(int i)
        {
            if (Kind == Interfaces.SInput)
            {
                return true;
            }
            return false;
        }

        public override bool HasAudSens()
        {
            var kind = Kind;
            if (kind == Interfaces.InputRemote || kind == Interfaces.SInput)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Copies PowerPhase onto the clone the base returns.
        /// </summary>
        public override object Clone()
        {
            DigitalInputInterface ii = (DigitalInputInterface)base.Clone();
            ii.PowerPhase = PowerPhase;
            return ii;
        }

        /// <summary>
        /// Input4, Input5, DigitalInputs and Output4 have images here even though GetTDS returns 0
        /// for them. Watts and Watt2 share one image, and any unlisted kind returns null.
        /// </summary>
        public override System.Drawing.Image GetImage(System.Resources.ResourceManager RsmPic)
        {
            Image im = null;
            switch (Kind)
            {
                case (Interfaces.Input4):
                    im = (System.Drawing.Image)RsmPic.GetObject("TDS10009I1");
                    break;
                case (Interfaces.Input5):
                    im = (System.Drawing.Image)RsmPic.GetObject("TDS10009I2");
                    break;
                case (Interfaces.DigitalInputs):
                    im = (System.Drawing.Image)RsmPic.GetObject("TDS10009I3");
                    break;
                case (Interfaces.Output4):
                    im = (System.Drawing.Image)RsmPic.GetObject("TDS10009O4");
                    break;
                case (Interfaces.Input):
                    im = (System.Drawing.Image)RsmPic.GetObject("TDS12118");
                    break;
                case (Interfaces.Watts):
                case (Interfaces.Watt2):
                    im = (System.Drawing.Image)RsmPic.GetObject("TDS12116");
                    break;
                case (Interfaces.PWII):
                    im = (System.Drawing.Image)RsmPic.GetObject("TDS12117");
                    break;
                case (Interfaces.PRII):
                    im = (System.Drawing.Image)RsmPic.GetObject("TDS12340");
                    break;
                case (Interfaces.InputRemote):
                    im = (System.Drawing.Image)RsmPic.GetObject("TDS12128");
                    break;
                case (Interfaces.SInput):
                    im = (System.Drawing.Image)RsmPic.GetObject("TDS12127");
                    break;
            }
            return im;
        }

        /// <summary>
        /// A Watts module first gives the table entry keyed one above its own hash code the bus
        /// address one above its new address, then sets its own. For example, a new address of 20
        /// gives that entry 21. This relies on that entry existing in table.InputInterfaces.
        /// </summary>
        internal override void SetAddress(BusAdres address, DoipTable table)
        {
            if (Kind == Interfaces.Watts)//must be a main module
            {
                table.InputInterfaces[GetHashCode() + 1].BusAddress = new BusAdres(address.GetHashCode() + 1);
            }

            base.SetAddress(address, table);
        }

        /// <summary>
        /// Flags are, in order, short, long, remote, button, inverted and edge. DigitalInputs,
        /// Input4 and Input5 print every stored button, Input and the remote kinds print eight
        /// fixed rows, and any kind not listed prints nothing.
        /// </summary>
        protected override void PrintButtons(PrintElement element, DoipTable tabel, int page)
        {
            switch (Kind)
            {
                case Interfaces.DigitalInputs:
                case Interfaces.Input4:
                case Interfaces.Input5:
                    for (int i = 0; i < mButtons.Count; i++)
                    {
                        PrintButton(element, i, true, true, false, true, true, true, tabel, "Input:");
                    }
                    break;
                case Interfaces.Input:
                    for (int i = 0; i < 8; i++)
                    {
                        PrintButton(element, i, true, true, false, true, false, true, tabel, "Input");
                    }
                    break;
                case Interfaces.PWII:
                case Interfaces.Watts:
                    // Prints the eight slots for the requested page, capped at the slot count.
                    // With 16 slots, page 1 prints indexes 0–7 and page 2 prints 8–15.
                    for (int i = 8 * (page - 1); i < ((8 + 8 * (page - 1)) > mButtons.Count ? mButtons.Count : (8 + 8 * (page - 1))); i++)
                    {
                        // A null slot is an input in pulse-counter use, so its sensor line is
                        // printed instead of a button row.
                        if (mButtons[i] != null)
                        {
                            PrintButton(element, i, true, true, false, true, true, true, tabel, "Input");
                        }
                        else
                        {
                            PrintSensButton(element, i, tabel);
                        }
                    }
                    break;
                case Interfaces.Watt2:
                    // Watt2 always prints indexes 0–7 but labels them i + 9, so index 0 appears as
                    // "9" and index 7 as "16".
                    for (int i = 0; i < 8; i++)
                    {
                        if (mButtons[i] != null)
                        {
                            PrintButton(element, i, "" + (i + 9), true, true, false, true, true, true, tabel, "Input");
                        }
                        else
                        {
                            PrintSensButton(element, i, tabel);
                        }
                    }
                    break;
                case Interfaces.InputRemote:
                case Interfaces.SInput:
                    for (int i = 0; i < 8; i++)
                    {
                        PrintButton(element, i, true, true, true, true, false, true, tabel, "Input");
                    }
                    break;
            }
        }

        /// <summary>
        /// Watt2 never counts as a physical bus load; every other kind defers to the base.
        /// </summary>
        internal override bool IsPhysicalBusLoad()
        {
            if (Kind == Interfaces.Watt2)
            {
                return false;
            }
            return base.IsPhysicalBusLoad();
        }

        /// <summary>
        /// Only a Watts module adds an extra interface, and it passes the fixed value 31 to the
        /// base helper.
        /// </summary>
        public override void AddExtraInterfaces(DoipTable table)
        {
            if (Kind == Interfaces.Watts)
            {
                AddExtraInterfaces(table, 31);
            }
        }

        /// <summary>
        /// Labels the row one-based, so index 0 prints as "1".
        /// </summary>
        protected void PrintButton(PrintElement element, int index, bool kort, bool lang, bool remote, bool button, bool inverted, bool edge, DoipTable tabel, string knop)
        {
            PrintButton(element, index, "" + (index + 1), kort, lang, remote, button, inverted, edge, tabel, knop);
        }

        /// <summary>
        /// Loads the localised "Short" and "Long" labels, each with a colon appended, and passes
        /// them on to the base print overload. A new ResourceManager is created on every call.
        /// </summary>
        protected void PrintButton(PrintElement element, int index, String printindex, bool kort, bool lang, bool remote, bool button, bool inverted, bool edge, DoipTable tabel, string knop)
        {
            System.Resources.ResourceManager RsmPNR = new System.Resources.ResourceManager("be.cyladex.resources.NBTRes.ProSoftRes", typeof(be.cyladex.resources.Resources.ProsoftNames).Assembly);
            PrintButton(element, index, printindex, kort, lang, remote, button, inverted, edge, tabel, RsmPNR.GetString("Short") + ":", RsmPNR.GetString("Long") + ":", knop);
        }

        /// <summary>
        /// The blank-line spacing is always written. The zone line appears only when a sensor
        /// exists at that index, and its zone address comes from the sensor's hash code.
        /// </summary>
        private void PrintSensButton(PrintElement element, int index, DoipTable tabel)
        {
            System.Resources.ResourceManager RsmPNR = new System.Resources.ResourceManager("be.cyladex.resources.NBTRes.ProSoftRes", typeof(be.cyladex.resources.Resources.ProsoftNames).Assembly);
            element.AddBlankLine(6);
            if (Sensors.ContainsKey(index))
            {
                string sadre = TTSensor.getZoneAdres(Sensors[index].GetHashCode(), tabel);
                element.AddData(RsmPNR.GetString("IDS_Sensorzone") + " " + sadre + ":", Sensors[index].Name, 3, 10);
            }
            element.AddBlankLine();
        }

        /// <summary>
        /// Ignores both arguments and offers Output and PulseCounter for every input, in a new list
        /// on each call.
        /// </summary>
        public override List<ConfigurableInputFunctions> ConfigurableFunctionsForInput(int inputNr, DefForm inputType)
        {
            return new List<ConfigurableInputFunctions>() { ConfigurableInputFunctions.Output, ConfigurableInputFunctions.PulseCounter };
        }

        /// <summary>
        /// Caps a Watts module at one extra interface, which matches the single companion that
        /// SetAddress readdresses.
        /// </summary>
        public override int GetMaxExtraCount()
        {
            if (Kind == Interfaces.Watts)
            {
                return 1;
            }
            return base.GetMaxExtraCount();
        }

        /// <summary>
        /// True only for the three pulse-counter kinds when no button is stored for the key.
        /// </summary>
        public override bool DigitalInputUsedAsPulseCounter(int key)
        {
            return (Kind == Interfaces.Watts || Kind == Interfaces.PWII || Kind == Interfaces.Watt2) && GetButtonForKey(key) == null;
        }

        /// <summary>
        /// Returns 0 for Input4, Input5, DigitalInputs, Output4 and any other unlisted kind.
        /// </summary>
        public override int GetTDS()
        {
            switch (Kind)
            {
                case Interfaces.Input:
                    return 12118;
                case Interfaces.PWII:
                    return 12117;
                case Interfaces.Watts:
                case Interfaces.Watt2:
                    return 12116;
                case Interfaces.InputRemote:
                    return 12128;
                case Interfaces.SInput:
                    return 12127;
                case Interfaces.PRII:
                    return 12340;
            }
            return 0;
        }

        /// <summary>
        /// Watts and Watt2 get separate default names even though they share a TDS number and an
        /// image. Unlisted kinds fall back to the base name.
        /// </summary>
        protected override string GetInterfaceDefaultName(ResourceManager RsmInt)
        {
            switch (Kind)
            {
                case Interfaces.Input4:
                    return RsmInt.GetString("TDS10009I1");
                case Interfaces.Input5:
                    return RsmInt.GetString("TDS10009I2");
                case Interfaces.DigitalInputs:
                    return RsmInt.GetString("TDS10009I3");
                case Interfaces.Watt2:
                    return RsmInt.GetString("TDS12116B");
                case Interfaces.Watts:
                    return RsmInt.GetString("TDS12116A");
                case Interfaces.PWII:
                    return RsmInt.GetString("TDS12117");
                case Interfaces.PRII:
                    return RsmInt.GetString("TDS12340");
                default:
                    return base.GetInterfaceDefaultName(RsmInt);
            }
        }

        /// <summary>
        /// Shows the input range, for example "(1 - 8)" for InpStart 1 with 8 inputs. PRII shows
        /// nothing, and the alias is ignored.
        /// </summary>
        protected override string GetOffsetPostName(string alias)
        {
            if (Kind == Interfaces.PRII)
            {
                return "";
            }
            else
            {
                return "(" + InpStart + " - " + (InpStart + InpCount - 1) + ")";
            }
        }
    }
}
