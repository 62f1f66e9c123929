/*
 * Alarm message device whose address always uses function byte 59, passed to
 * TTDisplayMessageTemplateBase by each constructor. The base class supplies the two text lines,
 * the beep count and the sorted list of LcdInfo targets. Clone copies the text fields and
 * deep-copies the target list. Print writes a heading, each visible target as either a GUI or an
 * input interface looked up in the DoipTable, then the lines and beep count. The hash packs
 * function and number into one int.
 */
using System;
using System.Collections.Generic;
using System.Resources;
using System.Text;
using be.cyladex.print.print;
using be.cyladex.resources.Resources;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtfile.doip.Extensions;

namespace be.cyladex.nbtfile.doip
{
    public sealed class TTAlarm : TTDisplayMessageTemplateBase
    {
        public TTAlarm(byte central, string name, short nr, string text1, string text2, int beeps) : base(59, central, name, nr, text1, text2, beeps)
        {
        }

        public TTAlarm(short nr, byte central) : base(59, nr, central)
        {
        }

        public TTAlarm(string name, short nr, byte central) : base(59, name, nr, central)
        {
        }

        public override object Clone()
        {
            // The full constructor carries over central, name, number, both lines and the beep
            // count, so only the target list needs separate copying.
            TTAlarm retVal = new TTAlarm(Centrale, Name, Address.mNr, Line1, Line2, Beeps);

            SortedList<int, LcdInfo> mRetVal = new SortedList<int, LcdInfo>();
            foreach (LcdInfo info in mInterfaces.Values)
            {
                // Keys are taken from each info's mKey, not from the source list's keys; two infos
                // sharing an mKey would make Add throw ArgumentException.
                mRetVal.Add(info.mKey, info.Clone());
            }
            retVal.mInterfaces = mRetVal;
            return retVal;
        }

        public override void Print(PrintElement element, DoipTable tabel, int key, bool extended, int page)
        {
            // Supplies the localized labels ALARM, Line1, Line2 and Beeps used below.
            ResourceManager rm = new ResourceManager("be.cyladex.resources.Resources.MessageForm", typeof(ProsoftNames).Assembly);
            // Key is padded to two digits, e.g. key 3 gives "<short name> 03" before the display
            // string is appended.
            string slogan = new ShortNames().FncShort[54] + " " + key.ToString().PadLeft(2, '0');
            slogan += " " + GetDisplayString(true, false, tabel);
            element.AddText(slogan, 4, 1);
            element.AddBlankLine(6);
            element.AddText(rm.GetString("ALARM"), 3, 10);

            foreach (LcdInfo info in mInterfaces.Values)
            {
                if (!info.mVisible)
                    continue;
                int infoKey = info.mKey;
                // The high byte of the key picks the branch: for 0x0512, (0x0512 & 0xff00) >> 8 is
                // 0x05, so it is treated as a GUI; any other high byte goes to the input-interface
                // branch.
                if (((infoKey & 0xff00) >> 8) == 0x05)
                {
                    // GUI keys missing from tabel.Guis print nothing.
                    if (tabel.Guis.ContainsKey(infoKey))
                    {
                        be.cyladex.guitable.guitable.DoipGuiTable gui = tabel.Guis[infoKey];
                        String type = "";
                        // The TDS code only selects a text prefix; an unlisted code leaves the
                        // prefix empty and still prints the GUI name.
                        if (gui.TDS == 0x3B3C)
                        {
                            type = "GUI: ";
                        }
                        else if (gui.TDS == 0x3B3D || gui.TDS == 0x3B3E)
                        {
                            type = "iSGUI: ";
                        }
                        else if (gui.TDS == 0x3B41)
                        {
                            type = "GUI+: ";
                        }
                        else if (gui.TDS == 0x3B47)
                        {
                            type = "Control Tower: ";
                        }
                        element.AddText(type + gui.GetName(), 5, 20);
                    }
                }
                else
                {
                    //not guis (input therefor)
                    if (!tabel.InputInterfaces.ContainsKey(infoKey))
                        continue;
                    InputInterface inter = tabel.InputInterfaces[infoKey];
                    // With more than one central the bus address is printed through its
                    // ToString(true) overload, otherwise through its default string form.
                    if (tabel.Centrales.Count > 1)
                        element.AddText(inter.BusAddress.ToString(true) + " " + inter.Name, 5, 20);
                    else
                        element.AddText(inter.BusAddress + " " + inter.Name, 5, 20);
                }
            }
            element.AddData(rm.GetString("Line1"), Line1, 3, 10);
            element.AddData(rm.GetString("Line2"), Line2, 3, 10);
            element.AddData(rm.GetString("Beeps"), Beeps.ToString(), 3, 10);
            element.AddBlankLine();
        }

        public override int GetHashCode()
        {
            // Function goes in the upper 16 bits and number in the lower, e.g. function 59, number
            // 2 gives (59 << 16) | 2 = 3866626.
            return Address.mFnc << 16 | Address.mNr;
        }
    }
}
