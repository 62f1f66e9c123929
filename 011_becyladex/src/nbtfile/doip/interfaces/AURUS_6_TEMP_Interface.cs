/*
 * Temperature variant of the six-key panel, with nine inputs, three sensors, one TT6TempDisplay
 * and one buzzer. Inputs 0–7 are stored under their own index. The ninth input, index 8, is stored
 * under key 101 as an extra input. Initialize creates buttons and displays before
 * FillDefaultFunctionSets, which ties keys 2–5 and 101 to display actions. WriteDigInputs appends
 * the line and function set for key 101 after the base output.
 */
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.doip;
using be.cyladex.nbtbase.Extensions;
using be.cyladex.nbtfile.doip.buttons;
using be.cyladex.nbtfile.doip.Extensions;
using be.cyladex.print.print;
using System.Drawing;
using System.Linq;
using System.Resources;

namespace be.cyladex.nbtfile.doip.interfaces
{
    public class AURUS_6_TEMP_Interface : AURUS_TEMP_Interface_base
    {
        public AURUS_6_TEMP_Interface(int kind, BusAdres ba, bool fillDefaults, InputStartOffsets offsets = null) : base(kind, ba, fillDefaults, offsets)
        {
        }

        internal override TTButton CreateButtonForIndex(int i)
        {
            // Indices 6, 7 and the extra index 8 all become remote-only buttons.
            if (i >= 6)
            {
                TTButton x = new RemoteOnlyButton(52, (short)(InpStart + i), BusAddress.CentralUnit);
                x.IndexOnInterface = i;
                return x;
            }
            else
            {
                TTButton x = new TouchPanelButton(52, (short)(InpStart + i), BusAddress.CentralUnit);
                x.IndexOnInterface = i;
                return x;
            }
        }

        internal override bool ButtonHasFeedBack(int i)
        {
            if (i < 6) return true;
            else
            {
                return false;
            }
        }

        public override bool IsMessageTP()
        {
            return false;
        }

        public override Image GetImage(ResourceManager RsmPic)
        {
            return (Image)RsmPic.GetObject("TDS12028");
        }

        public override int GetTDS()
        {
            return 12028;
        }

        internal override TTDisplay CreateDisplayForIndex(int i)
        {
            // The display sits at LcdStart + i. LcdStart comes from the offsets' DisplayStart in
            // the base class.
            return new TT6TempDisplay(BusAddress.CentralUnit, 30, (short)(LcdStart + i));
        }

        public override void Initialize()
        {
            //Important: change order so defaults are set after interface is created
            InitializeCounts();
            // FillDefaultFunctionSets looks up the display and indexes buttons 2–5 and 101. If
            // displays are missing it returns early and sets no defaults.
            CreateButtons();
            CreateDisplays();
            CreateBuzzers();
            FillDefaultFunctionSets();
        }

        protected override void CreateButtons()
        {
            // Runs to InpCount - 1 = 8, so it creates keys 0–7. Existing keys are kept rather than
            // replaced.
            for (int i = 0; i < InpCount - 1; i++)
            {
                if (!mButtons.ContainsKey(i))
                {
                    mButtons.Add(i, CreateButtonForIndex(i));
                }
            }


            // custom double input button
            mButtons[101] = CreateButtonForIndex(InpCount - 1);
        }

        protected override void InitializeCounts()
        {
            // 9 includes the extra input stored under key 101.
            InpCount = 9;
            SensCount = 3;
            LcdCount = 1;
            BuzzerCount = 1;
        }

        protected override void PrintButtons(PrintElement element, DoipTable tabel, int page)
        {
            // Prints keys 0–7; key 101 is not printed here.
            for (int i = 0; i < 8; i++)
            {
                PrintButton(element, i, true, true, true, true, false, false, tabel, page);
            }
            for (int i = 0; i < Sensors.Count; i++)
            {
                PrintSensButton(element, i, tabel);
            }
        }

        public override void FillDefaultFunctionSets()
        {
            //DEFAULTS

            TT6TempDisplay display = mDisplays
                .Select(x => x.Value)
                .OfType<TT6TempDisplay>()
                .FirstOrDefault();

            // Without a TT6TempDisplay, every default is skipped.
            if (display == null) return;

            // Keys 2 and 3 get only an L function set, while keys 4 and 5 get both S and L.
            mButtons[2].SetLFncSet(new TTFncSet(display.Address, Actions.A_TT6_TEMP_COMFORT_MODE, 110, 1));
            mButtons[3].SetLFncSet(new TTFncSet(display.Address, Actions.A_TT6_TEMP_ROOM_SETTEMP_UP, 110, 1));

            mButtons[4].SetSFncSet(new TTFncSet(display.Address, Actions.A_TT6_TEMP_CHANGE_LED_BRIGHTNESS, 113, 1));
            mButtons[4].SetLFncSet(new TTFncSet(display.Address, Actions.A_TT6_TEMP_ROOM_SETTEMP_DOWN, 110, 1));

            mButtons[5].SetSFncSet(new TTFncSet(display.Address, Actions.A_TT6_TEMP_CHANGE_TEMPERATURE_DEVICE, 112, 1));
            mButtons[5].SetLFncSet(new TTFncSet(display.Address, Actions.AUTO, 255, 0));

            // Key 101 uses the display's Fnc, Load and Centrale instead of its Address.
            mButtons[101].SetSFncSet(new TTFncSet(display.Fnc, display.Load, display.Centrale, Actions.A_TP_OLED, 110, 1));
        }

        public bool HasDisplaySensor()
        {
            // True whenever the key is anything other than 0.
            return GetDisplaySensorKey() != 0L;
        }

        internal override void WriteDigInputs(NbtStreamWriter stwr, bool kort, bool lang, DoipTable table)
        {
            base.WriteDigInputs(stwr, kort, lang, table);
            // With InpStart 40 this writes "+;101;52;48; ;true;true;false;false; ; ;false". The 48
            // is InpStart + 8, the same input as the key 101 button.
            stwr.WriteLine(string.Concat(new string[]
            {
                    "+;",
                    "101",
                    ";",
                    52.ToString(),
                    ";",
                    (InpStart +8).ToString(),
                    "; ;true;true;false;false; ; ;false"
            }));
            WriteFncSet(new TTFncSet(30, 53, 0), stwr, 'k');// A_OLED_7S_ESCAPE
        }
    }
}
