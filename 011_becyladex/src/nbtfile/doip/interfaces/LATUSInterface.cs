/*
 * Models the RemoteControlLatus and RemoteControlLCDLatus panels and their partner kinds
 * RemoteControlLatus_Extra and RemoteControlLCDLatus_LcdMap on top of the eight-input touch panel
 * base. Each main kind adds exactly one partner through AddExtraInterfaces. Partner kinds print
 * their buttons as 9 to 16 and report no physical bus load. Only RemoteControlLCDLatus has an LCD:
 * it alone creates the sensor display list here, counts one display, takes its display start from
 * the offsets and answers true to IsLCDTP, so the inherited display-info reading and writing runs
 * only for it.
 */
using System.Collections.Generic;
using System.Drawing;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.doip;
using be.cyladex.nbtfile.doip.buttons;
using be.cyladex.print.print;

namespace be.cyladex.nbtfile.doip.interfaces
{
    public class LATUSInterface : OldTouchPanelInterface
    {
        #region Constructor

        internal LATUSInterface(int kind, BusAdres ba, bool fillDefaults, InputStartOffsets offsets = null) :
            base(kind, ba, fillDefaults, offsets)
        {
            // Only the LCD kind gets a list here; for the other kinds IsLCDTP is false, so the
            // inherited display-info methods return before touching the list.
            if (Kind == Interfaces.RemoteControlLCDLatus)
                mSensorDisplayInfo = new List<LcdInfo>();
        }

        #endregion

        #region Inherited Functions

        /// <summary>
        /// Adds a button for each index 0 to 7 that has none yet, so buttons already in mButtons
        /// are kept rather than replaced.
        /// </summary>
        protected override void CreateButtons()
        {
            for (int i = 0; i < 8; i++)
            {
                if (!mButtons.ContainsKey(i))
                    mButtons.Add(i, CreateButtonForIndex(i));
            }
        }

        /// <summary>
        /// Reports 16 for the two main kinds, while CreateButtons still makes buttons for indexes 0
        /// to 7 only; partner kinds use the base count.
        /// </summary>
        public override int InpCount
        {
            get
            {
                if (Kind == Interfaces.RemoteControlLatus || Kind == Interfaces.RemoteControlLCDLatus)
                    return 16;
                else
                    return base.InpCount;
            }
        }

        /// <summary>
        /// Keeps the base counts of eight inputs and one buzzer, and adds one display only for the
        /// LCD kind.
        /// </summary>
        protected override void InitializeCounts()
        {
            base.InitializeCounts();

            if (Kind == Interfaces.RemoteControlLCDLatus)
                LcdCount = 1;
        }

        /// <summary>
        /// After the base copies InpStart, the LCD kind also takes its display start from
        /// offsets.DisplayStart.
        /// </summary>
        protected override void SetStartOffsets_Internal(InputStartOffsets offsets)
        {
            base.SetStartOffsets_Internal(offsets);

            if (Kind == Interfaces.RemoteControlLCDLatus)
                LcdStart = offsets.DisplayStart;
        }

        /// <summary>
        /// Every index gets a TouchPanelButton numbered InpStart + i, so with InpStart 100 index 3
        /// becomes input 103; unlike the base, no index becomes a remote button.
        /// </summary>
        internal override TTButton CreateButtonForIndex(int i)
        {
            return new TouchPanelButton((byte)Actions.DigitalInput, (short)(InpStart + i), BusAddress.CentralUnit) { IndexOnInterface = i };
        }

        /// <summary>
        /// Displays are LcdText actions numbered from LcdStart, so LcdStart 4 gives display 0 the
        /// number 4.
        /// </summary>
        internal override TTDisplay CreateDisplayForIndex(int i)
        {
            return new TTLatusDisplay(BusAddress.CentralUnit, (byte)Actions.LcdText, (short)(LcdStart + i));
        }

        /// <summary>
        /// Left empty, so no default function sets are filled for any of these kinds.
        /// </summary>
        public override void FillDefaultFunctionSets() { }

        public override bool IsLCDTP()
        {
            if (Kind == Interfaces.RemoteControlLCDLatus)
                return true;

            return false;
        }

        /// <summary>
        /// Only the two main kinds beep; partner kinds return false, where the base answers true
        /// for every kind.
        /// </summary>
        internal override bool IsBeepTP()
        {
            switch (Kind)
            {
                case Interfaces.RemoteControlLatus:
                case Interfaces.RemoteControlLCDLatus:
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Decides by kind alone instead of the base test on button type: true for
        /// RemoteControlLatus and both partner kinds, false for RemoteControlLCDLatus and any other
        /// kind, whatever the index.
        /// </summary>
        internal override bool ButtonHasFeedBack(int i)
        {
            switch (Kind)
            {
                case Interfaces.RemoteControlLatus:
                case Interfaces.RemoteControlLatus_Extra:
                case Interfaces.RemoteControlLCDLatus_LcdMap:
                    return true;
            }

            return false;
        }

        public override bool HasBeepOnIR()
        {
            return true;
        }

        /// <summary>
        /// The main and _Extra kinds share one image and both LCD kinds share another; any other
        /// kind yields null.
        /// </summary>
        public override Image GetImage(System.Resources.ResourceManager RsmPic)
        {
            Image tmpImg = null;

            switch (Kind)
            {
                case Interfaces.RemoteControlLatus:
                    tmpImg = (Image)RsmPic.GetObject("TDS12001");
                    break;
                case Interfaces.RemoteControlLatus_Extra:
                    tmpImg = (Image)RsmPic.GetObject("TDS12001");
                    break;
                case Interfaces.RemoteControlLCDLatus:
                case Interfaces.RemoteControlLCDLatus_LcdMap:
                    tmpImg = (Image)RsmPic.GetObject("TDS12015");
                    break;
            }

            return tmpImg;
        }

        /// <summary>
        /// For a main kind, the InputInterfaces entry keyed GetHashCode() + 1 first gets a new
        /// address one above address.GetHashCode(); the base then assigns this interface's own
        /// address. That entry must already exist in the table for the lookup to work.
        /// </summary>
        internal override void SetAddress(BusAdres address, DoipTable table)
        {
            if (Kind == Interfaces.RemoteControlLatus || Kind == Interfaces.RemoteControlLCDLatus)
                table.InputInterfaces[GetHashCode() + 1].BusAddress = new BusAdres(address.GetHashCode() + 1);

            base.SetAddress(address, table);
        }

        /// <summary>
        /// Each main kind adds one partner of its matching kind, in line with GetMaxExtraCount
        /// returning 1; partner and other kinds add nothing.
        /// </summary>
        public override void AddExtraInterfaces(DoipTable table)
        {
            if (Kind == Interfaces.RemoteControlLatus)
            {
                AddExtraInterfaces(table, (int)Interfaces.RemoteControlLatus_Extra);
                return;
            }
            if (Kind == Interfaces.RemoteControlLCDLatus)
                AddExtraInterfaces(table, (int)Interfaces.RemoteControlLCDLatus_LcdMap);
        }

        /// <summary>
        /// Main kinds print all eight buttons with the same flags and default labels; partner kinds
        /// pass explicit labels instead.
        /// </summary>
        protected override void PrintButtons(PrintElement element, DoipTable tabel, int page)
        {
            switch (Kind)
            {
                case Interfaces.RemoteControlLatus:
                case Interfaces.RemoteControlLCDLatus:
                    for (int i = 0; i < 8; i++)
                        PrintButton(element, i, true, true, true, true, false, false, tabel, page);
                    break;
                case Interfaces.RemoteControlLatus_Extra:
                case Interfaces.RemoteControlLCDLatus_LcdMap:
                    // The partner kinds print buttons numbered 9 to 16, so index 0 prints as "9".
                    for (int i = 0; i < 8; i++)
                        PrintButton(element, i, (i + 9).ToString(), true, true, true, true, false, false, tabel, page);
                    break;
            }
        }

        /// <summary>
        /// Main kinds allow exactly one extra interface; other kinds take the base limit.
        /// </summary>
        public override int GetMaxExtraCount()
        {
            if (Kind == Interfaces.RemoteControlLatus || Kind == Interfaces.RemoteControlLCDLatus)
                return 1;

            return base.GetMaxExtraCount();
        }

        /// <summary>
        /// Partner kinds report no physical bus load; the main kinds defer to the base.
        /// </summary>
        internal override bool IsPhysicalBusLoad()
        {
            switch (Kind)
            {
                case Interfaces.RemoteControlLatus_Extra:
                case Interfaces.RemoteControlLCDLatus_LcdMap:
                    return false;
            }

            return base.IsPhysicalBusLoad();
        }

        /// <summary>
        /// Each main kind shares its number with its partner kind; any other kind gives 0.
        /// </summary>
        public override int GetTDS()
        {
            switch (Kind)
            {
                case Interfaces.RemoteControlLatus:
                case Interfaces.RemoteControlLatus_Extra:
                    return 12001;
                case Interfaces.RemoteControlLCDLatus:
                case Interfaces.RemoteControlLCDLatus_LcdMap:
                    return 12015;
            }

            return 0;
        }

        /// <summary>
        /// Each of the four kinds has its own name resource key; any other kind uses the base name.
        /// </summary>
        protected override string GetInterfaceDefaultName(System.Resources.ResourceManager RsmInt)
        {
            switch (Kind)
            {
                case Interfaces.RemoteControlLCDLatus:
                    return RsmInt.GetString("TDS12015A");
                case Interfaces.RemoteControlLatus:
                    return RsmInt.GetString("TDS12001A");
                case Interfaces.RemoteControlLatus_Extra:
                    return RsmInt.GetString("TDS12001B");
                case Interfaces.RemoteControlLCDLatus_LcdMap:
                    return RsmInt.GetString("TDS12015B");
            }

            return base.GetInterfaceDefaultName(RsmInt);
        }

        #endregion
    }
}
