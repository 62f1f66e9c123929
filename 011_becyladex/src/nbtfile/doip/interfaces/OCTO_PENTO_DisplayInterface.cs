/*
 * Models the two Wifi display panel kinds as eight-input touch panels whose first three inputs are
 * remote-only buttons. Indexes 0 to 2 become RemoteOnlyButton objects, which ButtonHasFeedBack
 * reports without feedback and PrintButtons prints with the button flag off under an "Input:"
 * label. Indexes 3 to 7 are TouchPanelButton objects. Both Wifi kinds count one display, take its
 * start from the offsets and create it in Initialize. IsLCDTP is always true, so the inherited
 * display-info reading and writing always runs against the list made in the constructor.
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
    public class OCTO_PENTO_DisplayInterface : OldTouchPanelInterface
    {
        #region constructor

        internal OCTO_PENTO_DisplayInterface(int kind, BusAdres ba, bool fillDefaults, InputStartOffsets offsets = null) :
            base(kind, ba, fillDefaults, offsets)
        {
            // The list is created for every kind, matching IsLCDTP always returning true.
            mSensorDisplayInfo = new List<LcdInfo>();
        }

        #endregion

        #region Inherited Functions

        /// <summary>
        /// With InpStart 20, index 2 is remote-only input 22 and index 3 is touch input 23.
        /// </summary>
        internal override TTButton CreateButtonForIndex(int i)
        {
            if (i < 3)
                return new RemoteOnlyButton((int)Actions.DigitalInput, (short)(InpStart + i), BusAddress.CentralUnit) { IndexOnInterface = i };

            return new TouchPanelButton((byte)Actions.DigitalInput, (short)(InpStart + i), BusAddress.CentralUnit) { IndexOnInterface = i };
        }

        /// <summary>
        /// Adds one display for the two Wifi kinds on top of the base counts of eight inputs and
        /// one buzzer.
        /// </summary>
        protected override void InitializeCounts()
        {
            base.InitializeCounts();

            if (Kind == Interfaces.PelrezaWifi || Kind == Interfaces.PelrezaWifiV2)
                LcdCount = 1;
        }

        /// <summary>
        /// The Wifi kinds create their displays only after the base initialization has run.
        /// </summary>
        public override void Initialize()
        {
            base.Initialize();

            if (Kind == Interfaces.PelrezaWifi || Kind == Interfaces.PelrezaWifiV2)
                CreateDisplays();
        }

        /// <summary>
        /// After the base copies InpStart, the Wifi kinds also take their display start from
        /// offsets.DisplayStart.
        /// </summary>
        protected override void SetStartOffsets_Internal(InputStartOffsets offsets)
        {
            base.SetStartOffsets_Internal(offsets);

            if (Kind == Interfaces.PelrezaWifi || Kind == Interfaces.PelrezaWifiV2)
                LcdStart = offsets.DisplayStart;
        }

        internal override TTDisplay CreateDisplayForIndex(int i)
        {
            return new TTLatusDisplay(BusAddress.CentralUnit, (byte)Actions.LcdText, (short)(LcdStart + i));
        }

        public override void FillDefaultFunctionSets() { }

        public override bool IsLCDTP()
        {
            return true;
        }

        /// <summary>
        /// Matches the split in CreateButtonForIndex: indexes above 2, the TouchPanelButton ones,
        /// return true.
        /// </summary>
        internal override bool ButtonHasFeedBack(int i)
        {
            if (i > 2)
                return true;

            return false;
        }

        public override Image GetImage(System.Resources.ResourceManager RsmPic)
        {
            Image tmpImg = null;

            switch (Kind)
            {
                case Interfaces.PelrezaWifi:
                    tmpImg = (Image)RsmPic.GetObject("TDS12016"); //pelreza wifi
                    break;
                case Interfaces.PelrezaWifiV2:
                    tmpImg = (Image)RsmPic.GetObject("TDS12017"); //pelreza wifi V2
                    break;
            }

            return tmpImg;
        }

        /// <summary>
        /// Indexes 0 to 2 go through the local overload with the button flag off and "Input:"
        /// passed where other rows pass a page; indexes 3 to 7 print with the page. Other kinds
        /// print nothing.
        /// </summary>
        protected override void PrintButtons(PrintElement element, DoipTable tabel, int page)
        {
            switch (Kind)
            {
                case Interfaces.PelrezaWifi:
                case Interfaces.PelrezaWifiV2:
                    for (int i = 0; i < 8; i++)
                    {
                        if (i < 3)
                            PrintButton(element, i, true, true, true, false, false, false, tabel, "Input:");
                        else
                            PrintButton(element, i, true, true, true, true, false, false, tabel, page);
                    }
                    break;
            }
        }

        /// <summary>
        /// Labels the row index + 1, so index 0 prints as "1".
        /// </summary>
        protected void PrintButton(PrintElement element, int index, bool kort, bool lang, bool remote, bool button, bool inverted, bool edge, DoipTable tabel, string knop)
        {
            PrintButton(element, index, (index + 1).ToString(), kort, lang, remote, button, inverted, edge, tabel, knop);
        }

        /// <summary>
        /// Builds the short and long labels from the print resources, each with a colon appended,
        /// and passes knop as the last label. A new resource manager is created on every call.
        /// </summary>
        protected void PrintButton(PrintElement element, int index, string printindex, bool kort, bool lang, bool remote, bool button, bool inverted, bool edge, DoipTable tabel, string knop)
        {
            System.Resources.ResourceManager RsmPrint = new System.Resources.ResourceManager("be.cyladex.resources.NBTRes.ProSoftRes", typeof(be.cyladex.resources.Resources.ProsoftNames).Assembly);

            PrintButton(element, index, printindex, kort, lang, remote, button, inverted, edge, tabel, RsmPrint.GetString("Short") + ":", RsmPrint.GetString("Long") + ":", knop);
        }

        /// <summary>
        /// Any kind other than the two Wifi kinds gives 0.
        /// </summary>
        public override int GetTDS()
        {
            switch (Kind)
            {
                case Interfaces.PelrezaWifiV2:
                    return 12017;
                case Interfaces.PelrezaWifi:
                    return 12016;
            }

            return 0;
        }
        #endregion
    }
}
