/*
 * Base for older eight-input touch panels, used directly for the TouchPanel, TouchPanelWithPlus
 * and TaskLine8BTouchPanel kinds and derived by the Latus and display panel classes. The button
 * type depends on kind and index, and ButtonHasFeedBack answers from that type, so the two stay in
 * step. When IsLCDTP is true, ProcessDisplayInfo rebuilds mSensorDisplayInfo from read data and
 * WriteDisplayInfo writes the display line, title and sensor assignments back. Both return at once
 * otherwise.
 */
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.doip;
using be.cyladex.nbtfile.doip.buttons;
using be.cyladex.print.print;
using System;
using System.Drawing;
using System.Resources;

namespace be.cyladex.nbtfile.doip.interfaces
{
    public class OldTouchPanelInterface : InputInterface
    {
        internal OldTouchPanelInterface(int kind, BusAdres ba, bool fillDefaults, InputStartOffsets offsets = null)
            : base(kind, ba, fillDefaults, offsets)
        { }

        /// <summary>
        /// TouchPanel makes indexes 5 to 7 OldDigitalInputRemoteButton and TouchPanelWithPlus makes
        /// 6 and 7; every other index and kind falls through to a TouchPanelButton. On TouchPanel
        /// with InpStart 40, index 5 is remote input 45.
        /// </summary>
        internal override TTButton CreateButtonForIndex(int i)
        {
            switch (Kind)
            {
                case Interfaces.TouchPanel:
                    if (i >= 5)
                    {
                        return new OldDigitalInputRemoteButton((int)Actions.DigitalInput, (short)(InpStart + i), BusAddress.CentralUnit) { IndexOnInterface = i };
                    }
                    break;
                case Interfaces.TouchPanelWithPlus:
                    if (i >= 6)
                    {
                        return new OldDigitalInputRemoteButton((int)Actions.DigitalInput, (short)(InpStart + i), BusAddress.CentralUnit) { IndexOnInterface = i };
                    }
                    break;
            }
            return new TouchPanelButton((byte)Actions.DigitalInput, (short)(InpStart + i), BusAddress.CentralUnit) { IndexOnInterface = i };
        }

        /// <summary>
        /// Takes only the input start and skips the base, so other offsets are ignored unless a
        /// subclass reads them.
        /// </summary>
        protected override void SetStartOffsets_Internal(InputStartOffsets offsets)
        {
            InpStart = offsets.InpStart;
        }

        /// <summary>
        /// Sets fixed counts with no base call: eight inputs and one buzzer for every kind.
        /// </summary>
        protected override void InitializeCounts()
        {
            InpCount = 8;
            BuzzerCount = 1;
        }

        internal override bool IsBeepTP()
        {
            return true;
        }

        /// <summary>
        /// True only for an existing TouchPanelButton, so remote buttons and missing indexes report
        /// no feedback.
        /// </summary>
        internal override bool ButtonHasFeedBack(int i)
        {
            return mButtons.ContainsKey(i) && mButtons[i] is TouchPanelButton;
        }

        public override bool HasAudSens()
        {
            return true;
        }

        #region LCDTouchPanel

        /// <summary>
        /// data[1] selects the entry type and data[2] holds a key. A "d" entry puts an invisible
        /// title at index 0. Any other entry first makes sure a visible title sits at index 0, then
        /// passes the parsed key to AddSensorDisplayInfo. On an empty list, an entry with data[2]
        /// "7" gives a visible title and then a call with 7. A non-numeric data[2] makes int.Parse
        /// throw.
        /// </summary>
        public override void ProcessDisplayInfo(string[] data)
        {
            if (!IsLCDTP()) return;

            // Main title is always added
            if (data[1].Equals("d"))
                mSensorDisplayInfo.Insert(0, new LcdInfo(0, false));
            else if (mSensorDisplayInfo.Count == 0)
                    mSensorDisplayInfo.Insert(0, new LcdInfo(0, true));

            if (!data[1].Equals("d"))
                AddSensorDisplayInfo(int.Parse(data[2]));
        }

        /// <summary>
        /// Writes the display header with the LcdText action and this bus address, then calls
        /// CheckDisplayInfo with the table. After that it writes one "o;l;" line for each visible
        /// entry from index 1. When the title at index 0 is hidden, the first visible entry also
        /// gets an "o;d;" line before its "o;l;" line. That "d" marker is the one
        /// ProcessDisplayInfo treats as an invisible title.
        /// </summary>
        internal override void WriteDisplayInfo(NbtStreamWriter stwr, DoipTable table)
        {
            if (!IsLCDTP()) return;

            stwr.WriteLine("+;" + ((int)LCDOptions.lcdDisplay).ToString() + ";" + ((int)Actions.LcdText).ToString()
                + ";" + BusAddress.GetHashCodeNC().ToString() + ";Display on " + Name);

            CheckDisplayInfo(table);

            if (mSensorDisplayInfo == null)
                return;

            // Add the titles after all the input assignments
            bool firstAssign = false;
            if (mSensorDisplayInfo[0].mVisible)
                firstAssign = true;

            for (int k = 1; k < mSensorDisplayInfo.Count; k++)
            {
                if (mSensorDisplayInfo[k].mVisible)
                {
                    if (!firstAssign)
                    {
                        stwr.WriteLine("o;d;" + mSensorDisplayInfo[k].mKey.ToString());
                        stwr.WriteLine("o;l;" + mSensorDisplayInfo[k].mKey.ToString());
                        firstAssign = true;
                    }
                    else
                        stwr.WriteLine("o;l;" + mSensorDisplayInfo[k].mKey.ToString());
                }
            }
        }

        #endregion

        /// <summary>
        /// Any other kind yields null.
        /// </summary>
        public override Image GetImage(ResourceManager RsmPic)
        {
            Image tmpImg = null;

            switch (Kind)
            {
                case Interfaces.TouchPanelWithPlus:
                    tmpImg = (Image)RsmPic.GetObject("TDS12006");
                    break;
                case Interfaces.TaskLine8BTouchPanel:
                    tmpImg = (Image)RsmPic.GetObject("TDS12008");
                    break;
                case Interfaces.TouchPanel:
                    tmpImg = (Image)RsmPic.GetObject("TDS12005");
                    break;
            }

            return tmpImg;
        }

        /// <summary>
        /// TouchPanelWithPlus and TouchPanel print their remote buttons with the last flag set,
        /// from index 6 and from index 5, as in CreateButtonForIndex. TaskLine8BTouchPanel prints
        /// all eight alike.
        /// </summary>
        protected override void PrintButtons(PrintElement element, DoipTable tabel, int page)
        {
            switch (Kind)
            {
                case Interfaces.TouchPanelWithPlus:
                    for (int i = 0; i < 8; i++)
                    {
                        if (i < 6)
                            PrintButton(element, i, true, true, true, true, false, false, tabel, page);
                        else
                            PrintButton(element, i, true, true, true, true, false, true, tabel, page);
                    }
                    break;
                case Interfaces.TaskLine8BTouchPanel:
                    for (int i = 0; i < 8; i++)
                        PrintButton(element, i, true, true, true, true, false, false, tabel, page);
                    break;
                case Interfaces.TouchPanel:
                    for (int i = 0; i < 8; i++)
                    {
                        if (i < 5)
                            PrintButton(element, i, true, true, true, true, false, false, tabel, page);
                        else
                            PrintButton(element, i, true, true, true, true, false, true, tabel, page);
                    }
                    break;
            }
        }

        /// <summary>
        /// Every input offers only Disabled, whatever inputNr or inputType.
        /// </summary>
        public override System.Collections.Generic.List<ConfigurableInputFunctions> ConfigurableFunctionsForInput(int inputNr, be.cyladex.nbtbase.constants.DefForm inputType)
        {
            return new System.Collections.Generic.List<ConfigurableInputFunctions>() { ConfigurableInputFunctions.Disabled };
        }

        /// <summary>
        /// Any other kind gives 0.
        /// </summary>
        public override int GetTDS()
        {
            switch (Kind)
            {
                case Interfaces.TouchPanelWithPlus:
                    return 12006;
                case Interfaces.TaskLine8BTouchPanel:
                    return 12008;
                case Interfaces.TouchPanel:
                    return 12005;
                default:
                    return 0;
            }
        }
    }
}
