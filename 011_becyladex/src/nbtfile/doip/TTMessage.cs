/*
 * Models a message device whose address always uses the MESSAGE function type. It stores two text
 * lines, a beep count and a sorted list of display interfaces keyed by interface key. Clone
 * rebuilds the interface list from copies, and Print lists the visible interfaces before the text
 * lines and beeps. GenerateLookUpKey packs a central unit and load into one integer key.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Resources;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.guitable.guitable;
using be.cyladex.resources;
using be.cyladex.resources.Resources;
using be.cyladex.print.print;

namespace be.cyladex.nbtfile.doip
{

    public class TTMessage : TTDisplayMessageTemplateBase, ICloneable, IPrintable
    {

        public TTMessage(
            byte central,
            String name, Int16 nr, String text1, String text2, int beeps)
            : base((byte)FncType.MESSAGE, central, name, nr, text1, text2, beeps)
        {
        }

        public TTMessage(Int16 nr, byte central)
            : base((byte)FncType.MESSAGE, nr, central)
        {
        }

        public TTMessage(String name, Int16 nr, byte central)
            : base((byte)FncType.MESSAGE, name, nr, central)
        {
        }

        #region ICloneable Members



        /// <summary>
        /// The constructor copies the lines and beeps. The interface list is then rebuilt with a
        /// clone of each entry keyed by its mKey, and SortedList.Add throws if two entries share a
        /// key.
        /// </summary>
        public override object Clone()
        {
            TTMessage mess = new TTMessage(this.Centrale, this.Name, this.Address.mNr, this.Line1, this.Line2, this.Beeps);
            SortedList<int, LcdInfo> newInfo = new SortedList<int, LcdInfo>();
            foreach (LcdInfo old in mInterfaces.Values)
            {
                newInfo.Add(old.mKey, old.Clone());
            }
            mess.mInterfaces = newInfo;
            return mess;
        }

        #endregion

        #region IPrintable Members
        public override void Print(PrintElement element, DoipTable tabel, int key, bool extended, int page)
        {

            System.Resources.ResourceManager manager =
                new System.Resources.ResourceManager("be.cyladex.resources.Resources.MessageForm", typeof(ProsoftNames).Assembly);

            
            ShortNames shorts = new ShortNames();
            string str;

            //Defenitieblad en specifieke Message Informatie
            str = shorts.FncShort[(int)FncType.MESSAGE] + " " + key.ToString().PadLeft(2, '0');
            str += (" " + tabel.GetDisplayString(Address, false, true));
            element.AddText(str, 4, 1);
            element.AddBlankLine(6);

            element.AddText(manager.GetString("MESSAGE"), 3, 10);
            
            foreach (LcdInfo info in mInterfaces.Values)
            {
                if (info.mVisible)
                {
                    int keyInput = info.mKey;
                    // Bits 8 to 15 of the key tell the kinds apart: 0x0512 gives 5, so it is
                    // treated as a screen GUI. GUI keys missing from the table print nothing.
                    if (((keyInput & 0xFF00) >> 8) == 0x05)
                    {
                        // Screen GUI
                        if (tabel.Guis.ContainsKey(keyInput))
                        {
                            DoipGuiTable gui = tabel.Guis[keyInput];
                            string GUIType = "";
                            // The GUI's TDS value picks a label prefix, and a value not listed
                            // here prints the name with no prefix.
                            if (gui.TDS == 15100)
                                GUIType = "GUI: ";
                            else if (gui.TDS == 15101 || gui.TDS == 15102)
                                GUIType = "iSGUI: ";
                            else if (gui.TDS == 15105)
                                GUIType = "GUI+: ";
                            else if (gui.TDS == 15111)
                                GUIType = "Control Tower: ";
                            element.AddText(GUIType + gui.GetName(), 5, 20);
                        }

                    }
                    else
                    {
                        // Visualisation
                        InputInterface display = tabel.InputInterfaces[keyInput];
                        // With more than one central unit, the bus address is printed in its
                        // ToString(true) form so entries from different centrals can be told
                        // apart.
                        if(tabel.Centrales.Count > 1)
                            element.AddText(display.BusAddress.ToString(true) + " " + display.Name, 5, 20);
                        else
                            element.AddText(display.BusAddress.ToString() + " " + display.Name, 5, 20);
                    }
                }
            }

            // The text lines and beep count are printed after the interface list, each as a label
            // and value pair.
            element.AddData(manager.GetString("Line1"), Line1, 3, 10);
            element.AddData(manager.GetString("Line2"), Line2, 3, 10);
            element.AddData(manager.GetString("Beeps"), Beeps.ToString(), 3, 10);

            element.AddBlankLine();

        }
        #endregion

        /// <summary>
        /// Packs the central unit into the top byte, 0x36 into bits 16 to 23 and the load into the
        /// low bits. For example, central 2 and load 7 give 0x02360007.
        /// </summary>
        public static int GenerateLookUpKey(byte centralUnit, int load)
        {
            return (centralUnit << 24) | (0x360000) | load;
        }
    }
}
