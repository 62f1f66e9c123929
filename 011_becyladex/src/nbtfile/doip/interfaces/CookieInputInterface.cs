/*
 * Models a set of input modules that differ by Kind, giving each kind its input and sensor counts,
 * its buttons, its printout and its identifying image and TDS number. InitializeCounts sets how
 * many inputs and sensors the kind has, and SetStartOffsets_Internal places them in the shared
 * numbering. CreateButtonForIndex then builds one button per input, numbered InpStart plus the
 * input's index. ButtonHasFeedBack, HasAudSens, GetImage, GetTDS and PrintButtons each branch on
 * the same Kind, so a new kind must be handled in every one of them to behave consistently.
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
    public class CookieInputInterface : InputInterface
    {
        /// <summary>
        /// All setup happens in the base constructor, and offsets may be left null.
        /// </summary>
        internal CookieInputInterface(int kind, BusAdres ba, bool fillDefaults, nbtbase.classes.InputStartOffsets offsets = null) : base(kind, ba, fillDefaults, offsets) { }

        /// <summary>
        /// Sets counts per kind: plain inputs and the energy monitor get 4 inputs, audio-sens gets
        /// 4 inputs and 1 sensor, probes get 1 input and 1 sensor. Every other kind, including
        /// CookieInputsAudioSensRemote, falls through to 8 inputs and no sensors.
        /// </summary>
        protected override void InitializeCounts()
        {
            if (Kind == Interfaces.CookieInputs || Kind == Interfaces.EnergyMonitor)
            {
                InpCount = 4;
            }
            else if (Kind == Interfaces.CookieInputsAudioSens)
            {
                InpCount = 4;
                SensCount = 1;
            }
            else if (Kind == Interfaces.CookieInputProbes)
            {
                InpCount = 1;
                SensCount = 1;
            }
            else
            {
                InpCount = 8;
            }
        }

        /// <summary>
        /// Only probe and audio-sens kinds take a sensor start, because only they set SensCount
        /// above zero; the other kinds keep whatever SensStart they already had.
        /// </summary>
        protected override void SetStartOffsets_Internal(nbtbase.classes.InputStartOffsets offsets)
        {
            InpStart = offsets.InpStart;
            if (Kind == Interfaces.CookieInputProbes || Kind == Interfaces.CookieInputsAudioSens)
                SensStart = offsets.SensorStart;
        }

        /// <summary>
        /// The button number is InpStart + i cast to short, so with InpStart 20 the input at index
        /// 2 gets number 22; a sum above 32767 wraps when cast.
        /// </summary>
        internal override TTButton CreateButtonForIndex(int i)
        {
            if (Kind == Interfaces.CookieInputs || Kind == Interfaces.EnergyMonitor)
            {
                // These two kinds get a plain digital input button at every index, with no
                // feedback or remote variant.
                return new DigitalInputButton(28, (short)(InpStart + i), BusAddress.CentralUnit) { IndexOnInterface = i };
            }
            else if (i < 4)
            {
                if (Kind == Interfaces.CookieInputsAudioSens)
                {
                    return new DigitalInputButtonWithFeedback(28, (short)(InpStart + i), BusAddress.CentralUnit) { IndexOnInterface = i };
                }
                else if (Kind == Interfaces.CookieInputsAudioSensRemote)
                {
                    return new DigitalInputButtonWithFeedbackAndRemote(28, (short)(InpStart + i), BusAddress.CentralUnit) { IndexOnInterface = i };
                }
                else if (Kind == Interfaces.CookieInputProbes)
                {
                    return new DigitalInputButton(28, (short)(InpStart + i), BusAddress.CentralUnit) { IndexOnInterface = i };
                }

                // An index below 4 on a kind not matched above gets a digital input with remote
                // capability.
                return new DigitalInputRemoteButton(28, (short)(InpStart + i), BusAddress.CentralUnit) { IndexOnInterface = i };
            }
            else
            {
                // Indexes 4 and up, used only by the 8-input kinds, get buttons that act by remote
                // only.
                return new RemoteOnlyButton(28, (short)(InpStart + i), BusAddress.CentralUnit) { IndexOnInterface = i };
            }
        }

        /// <summary>
        /// This agrees with CreateButtonForIndex: only the first four inputs of the two audio-sens
        /// kinds report feedback, and every other index or kind reports none.
        /// </summary>
        internal override bool ButtonHasFeedBack(int i)
        {
            var kind = Kind;
            if (kind == Interfaces.CookieInputsAudioSens || kind == Interfaces.CookieInputsAudioSensRemote)
            {
                if (i < 4)
                    return true;
            }
            return false;
        }

        public override bool HasAudSens()
        {
            var kind = Kind;
            if (kind == Interfaces.CookieInputsAudioSens || kind == Interfaces.CookieInputsAudioSensRemote)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// The image key matches the number GetTDS returns for the same kind. Any other kind gets
        /// null, and a resource that is not an Image makes the cast throw.
        /// </summary>
        public override System.Drawing.Image GetImage(System.Resources.ResourceManager RsmPic)
        {
            Image im = null;
            switch (Kind)
            {
                case (Interfaces.CookieInputs):
                    im = (System.Drawing.Image)RsmPic.GetObject("TDS12124");
                    break;
                case (Interfaces.EnergyMonitor):
                    im = (System.Drawing.Image)RsmPic.GetObject("TDS12134");
                    break;
                case (Interfaces.CookieInputsAudioSensRemote):
                    im = (System.Drawing.Image)RsmPic.GetObject("TDS12125");
                    break;
                case (Interfaces.CookieInputsAudioSens):
                    im = (System.Drawing.Image)RsmPic.GetObject("TDS12135");
                    break;
                case (Interfaces.CookieInputProbes):
                    im = (System.Drawing.Image)RsmPic.GetObject("TDS12301");
                    break;
            }
            return im;
        }

        /// <summary>
        /// The six flags are, in order, short, long, remote, button, inverted and edge. Audio-sens
        /// kinds print remote on all eight rows but the button flag only on the first four. Probes
        /// print their single input and then one line per sensor. Any other kind prints nothing.
        /// </summary>
        protected override void PrintButtons(PrintElement element, DoipTable tabel, int page)
        {
            switch (Kind)
            {
                case Interfaces.EnergyMonitor:
                case Interfaces.CookieInputs:
                    for (int i = 0; i < 4; i++)
                    {
                        PrintButton(element, i, true, true, false, true, true, true, tabel, "Input");
                    }
                    break;
                case Interfaces.CookieInputsAudioSens:
                case Interfaces.CookieInputsAudioSensRemote:
                    for (int i = 0; i < 4; i++)
                    {
                        PrintButton(element, i, true, true, true, true, true, true, tabel, "Input");
                    }
                    for (int i = 4; i < 8; i++)
                    {
                        PrintButton(element, i, true, true, true, false, true, true, tabel, "Input");
                    }
                    break;
                case Interfaces.CookieInputProbes:
                    PrintButton(element, 0, true, true, true, false, true, true, tabel, "Input");
                    for (int i = 0; i < SensCount; i++)
                    {
                        PrintSensButton(element, i, tabel);
                    }
                    break;
            }

        }

        /// <summary>
        /// The blank-line spacing is always written. The zone line appears only when a sensor
        /// exists at that index, and its zone address is looked up from the sensor's hash code in
        /// the table.
        /// </summary>
        protected void PrintSensButton(PrintElement element, int index, DoipTable tabel)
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
        /// Ignores both arguments; every input of every kind offers only the Output function, in a
        /// new list on each call.
        /// </summary>
        public override List<ConfigurableInputFunctions> ConfigurableFunctionsForInput(int inputNr, DefForm inputType)
        {
            return new List<ConfigurableInputFunctions>() { ConfigurableInputFunctions.Output };
        }

        /// <summary>
        /// Returns 0 for any kind without a number, which matches GetImage returning null for the
        /// same kinds.
        /// </summary>
        public override int GetTDS()
        {
            switch (Kind)
            {
                case Interfaces.CookieInputs:
                    return 12124;
                case Interfaces.EnergyMonitor:
                    return 12134;
                case Interfaces.CookieInputsAudioSensRemote:
                    return 12125;
                case Interfaces.CookieInputsAudioSens:
                    return 12135;
                case Interfaces.CookieInputProbes:
                    return 12301;
            }
            return 0;
        }
        /// <summary>
        /// Rejects any bus address of 0x50 or higher, so 0x4F is the highest one accepted.
        /// </summary>
        public override bool IsValidAddress(BusAdres ba)
        {
            if (ba.AutobusAddress >= 0x50)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Probes show both starts, for example "(i10 / s3)". Other kinds show the input range:
        /// InpStart 10 with 4 inputs gives "(10 - 13)", a single input gives "(10)", and no inputs
        /// give an empty string. The alias argument is not used.
        /// </summary>
        protected override string GetOffsetPostName(string alias)
        {
            if (Kind == Interfaces.CookieInputProbes)
            {
                return "(i" + InpStart + " / s" + SensStart + ")";
            }
            else
            {
                if (InpCount == 0)
                    return "";
                else if (InpCount == 1)
                    return "(" + InpStart + ")";
                else
                    return "(" + InpStart + " - " + (InpStart + InpCount - 1) + ")";
            }
        }
    }
}
