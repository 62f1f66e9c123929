/*
 * Describes a wall panel with four temperature-display buttons. It sets the input, sensor, display
 * and buzzer counts, builds eight numbered buttons plus a home button stored under key 101, and
 * attaches a TT4TempDisplay. It then binds default functions that point at that display.
 * Initialize must keep this order, because FillDefaultFunctionSets reads buttons 0 to 3, key 101
 * and the display created just before it. When the panel is written out, the base inputs are
 * followed by an extra line for input 101 and its function set.
 */
using be.cyladex.nbtbase;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.doip;
using be.cyladex.nbtfile.doip;
using be.cyladex.nbtfile.doip.buttons;
using be.cyladex.nbtfile.interfaces;
using be.cyladex.print.print;
using System.Drawing;
using System.Linq;
using System.Resources;
using static be.cyladex.nbtbase.constants.Actions;
using static be.cyladex.nbtbase.constants.Functions;
using be.cyladex.nbtfile.devices;

namespace be.cyladex.nbtfile.doip.interfaces
{
    public class AURUS_4_TEMP_Interface : AURUS_TEMP_Interface_base
    {
        // Actions of the panel's default button functions. No file gives their numbers, so they
        // take ones no Actions member uses.
        private const Actions FT_SU = (Actions)2001;
        private const Actions FT_PEB = (Actions)2002;
        private const Actions FT_SD = (Actions)2003;
        private const Actions FT_TUNE_THROUGH = (Actions)2004;
        private const Actions FT_STANDBY = (Actions)2005;
        private const Actions VAL_DIM = (Actions)2006;

        public AURUS_4_TEMP_Interface(int kind, BusAdres ba, bool fillDefaults, InputStartOffsets offsets = null) : base(kind, ba, fillDefaults, offsets)
        {
        }

        internal override TTButton CreateButtonForIndex(int i)
        {
            // Inputs 4 to 8 become RemoteOnlyButton and all others TouchPanelButton, so with
            // IndexForHomeButton at 9 the home button, built from index 8, is remote-only.
            if (i >= 4 && i <= 8)
            {
                return new RemoteOnlyButton(52, (short)(InpStart + i), BusAddress.CentralUnit) { IndexOnInterface = i };
            }
            else
            {
                return new TouchPanelButton(52, (short)(InpStart + i), BusAddress.CentralUnit) { IndexOnInterface = i };
            }
        }

        internal override bool ButtonHasFeedBack(int i)
        {
            // Only the four touch buttons 0 to 3 report feedback.
            if (i < 4)
            {
                return true;
            }
            return false;
        }

        public override bool IsMessageTP()
        {
            return false;
        }

		public override Image GetImage(ResourceManager RsmPic)
		{
            return (Image)RsmPic.GetObject("TDS12026");
		}

		public override int GetTDS()
		{
            return 12026;
		}

		public override void Initialize()
		{
            InitializeCounts();

            CreateButtons();
            CreateDisplays();
            CreateBuzzers();

            FillDefaultFunctionSets();
        }

        protected override void CreateButtons()
        {
            // With InpCount 9 this creates keys 0 to 7, leaving index 8 for the home button; keys
            // already present are kept.
            for (int i = 0; i < InpCount - 1; i++)
            {
                if (!mButtons.ContainsKey(i))
                {
                    mButtons.Add(i, CreateButtonForIndex(i));
                }
            }

            // When the home button is moved to input 8, key 7 is removed so that input lives only
            // under key 101.
            if (IndexForHomeButton == 8)
            {
                mButtons.Remove(7);
            }
            // Key 101 holds the home button; with IndexForHomeButton 9 it is built from index 8,
            // at address InpStart + 8.
            mButtons[101] = CreateButtonForIndex(IndexForHomeButton - 1);
        }

        protected override void InitializeCounts()
        {
            this.InpCount = 9;
            this.SensCount = 1;
            this.LcdCount = 1;
            this.BuzzerCount = 1;
        }

        internal override TTDisplay CreateDisplayForIndex(int i)
        {
            return new TT4TempDisplay(BusAddress.CentralUnit, 30, (short)(this.LcdStart + i));
        }

        protected override void PrintButtons(PrintElement element, DoipTable tabel, int page)
        {
            // Only buttons 0 to 7 are printed; the home button under key 101 is not part of this
            // loop.
            for (int i = 0; i < 8; i++)
            {
                PrintButton(element, i, true, true, true, true, false, false, tabel, page);
            }

            for (int i = 0; i < this.Sensors.Count; i++)
            {
                PrintSensButton(element, i, tabel);
            }
        }
        public override void FillDefaultFunctionSets()
        {
            // The defaults need the first TT4TempDisplay; without one, no button gets a function
            // set.
            var display = mDisplays.Select(x => x.Value).OfType<TT4TempDisplay>().FirstOrDefault();
            if (display == null) return;

            // Buttons 0 and 1 get long-press functions only, and buttons 2 and 3 get both short
            // and long presses. Key 101 gets a short press built from the display's function, load
            // and central unit.
            mButtons[0].SetLFncSet(new TTFncSet(display.Address, FT_SU, 110, 1));
            mButtons[1].SetLFncSet(new TTFncSet(display.Address, FT_PEB, 110, 1));
            mButtons[2].SetSFncSet(new TTFncSet(display.Address, VAL_DIM, 113, 1));
            mButtons[2].SetLFncSet(new TTFncSet(display.Address, FT_SD, 110, 1));
            mButtons[3].SetSFncSet(new TTFncSet(display.Address, VAL_DIM, 112, 1));
            mButtons[3].SetLFncSet(new TTFncSet(display.Address, FT_TUNE_THROUGH, 255, 0));
            mButtons[101].SetSFncSet(new TTFncSet(display.Fnc, display.Load, display.Centrale, FT_STANDBY, 255, 0));
        }
        public bool HasDisplaySensor()
        {
            // A key of 0 counts as no display sensor.
            return (GetDisplaySensorKey() == 0) ? false : true;
        }

        internal override void WriteDigInputs(NbtStreamWriter stwr, bool kort, bool lang, DoipTable table)
        {
            base.WriteDigInputs(stwr, kort, lang, table);
            // The address is always InpStart + 8, which is the input the home button takes when
            // IndexForHomeButton is 9. It is followed by a function set written with the 'k'
            // marker.
            stwr.WriteLine("+;101;" + 52 + ";" + (InpStart + 8).ToString() + "; ;true;true;false;false; ; ;false");
            WriteFncSet(new TTFncSet(30, 125, 0), stwr, 'k');
        }

		/// <summary>
		/// This hides the base member, so the unqualified name used in this class reads this value.
		/// </summary>
		public new static int IndexForHomeButton = 9;

    }
}
