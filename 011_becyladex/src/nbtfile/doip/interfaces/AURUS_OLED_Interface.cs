/*
 * Builds and writes the button layout of a 64-input interface with one OLED display, one sensor
 * and one buzzer, including default function sets for its alarm, preset, navigation and OLED
 * sensor and audio pages. Keys 0-31 form four OLED pages of eight keys each, described by the
 * shared mOledTable; keys 32-47 are fixed alarm and preset keys; keys 100-102 hold the inputs at
 * offsets 48-50. Initialize has to create the displays before FillDefaultFunctionSets, because
 * every Fill method returns unchanged when mDisplays is empty. Setting Orientation to a new value
 * permutes keys 0-31 and refills the pages for the new layout. WriteDigInputs first rebuilds keys
 * 32-47 and 100-102 through GetOledForTransmit, and only then does the base writer run.
 */
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.doip;
using be.cyladex.print.print;
using be.cyladex.resources.Resources;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Resources;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtfile.doip.Extensions;
using OledTable = be.cyladex.oledtable.oledtable;

namespace be.cyladex.nbtfile.doip.interfaces
{
    /// <summary>
    /// mButtons is keyed by slot, not by input number. Each button's input number is InpStart plus
    /// the slot for keys 0-47, and InpStart plus 48-50 for keys 100-102. With InpStart 200, key 101
    /// therefore reads input 249.
    /// </summary>
    public class AURUS_OLED_Interface : AURUS_OLED_BASE
    {
        /// <summary>
        /// Hides the base constant of the same name. Code that reads sensMenuPage through an
        /// AURUS_OLED_BASE reference gets the base value, not 5.
        /// </summary>
        public new const int sensMenuPage = 5;

        /// <summary>
        /// 0 selects the vertical table layout through setVertical(true), and any other value
        /// selects the rotated one, since every branch in this class only tests for 0.
        /// </summary>
        public override int Orientation
        {
            get => base.Orientation;
            set
            {
                // Only a real change runs ChangeOrientation. Assigning the current value again
                // would otherwise apply the slot permutation a second time and move keys 0-31 out
                // of place.
                if (Orientation != value)
                {
                    // The new value is stored before ChangeOrientation, because that method reads
                    // Orientation to choose both the permutation and the page layout.
                    base.Orientation = value;
                    ChangeOrientation();
                }
            }
        }

        /// <summary>
        /// Copies the four start offsets. CreateButtonForIndex and the Fill methods add InpStart to
        /// each slot, so buttons built before this call keep the input numbers they were given.
        /// </summary>
        protected override void SetStartOffsets_Internal(InputStartOffsets offsets)
        {
            LcdStart = offsets.DisplayStart;
            SensStart = offsets.SensorStart;
            InpStart = offsets.InpStart;
            BuzzerStart = offsets.BuzzerStart;
        }

        /// <summary>
        /// Writes the base property directly, bypassing the override setter, so neither the key
        /// permutation nor the page refill runs. Keys 0-31 and mOledTable stay laid out for the
        /// previous orientation.
        /// </summary>
        protected void SetOrientationWithoutUpdatingFunctionSets(int rotation)
        {
            base.Orientation = rotation;
        }

        /// <summary>
        /// Holds the four OLED pages with their names, types and per-key labels, arrows and
        /// coupling. FillDefaultFunctionSets replaces it, MovePage reorders its pages, WriteFncSet
        /// and PrintPage read it, and Clone copies it.
        /// </summary>
        public OledTable.OLEDTable mOledTable = new OledTable.OLEDTable();

        /// <summary>
        /// Sets base.Orientation rather than Orientation, so ChangeOrientation does not run during
        /// construction. AudioDisplayInfo starts as an empty list.
        /// </summary>
        internal AURUS_OLED_Interface(int kind, BusAdres ba, bool fillDefaults, InputStartOffsets offsets = null) : base(kind, ba, fillDefaults, offsets)
        {
            base.Orientation = 0;
            AudioDisplayInfo = new List<LcdInfo>();
        }

        protected override void InitializeCounts()
        {
            // InpCount is 64, although the buttons created in this class use input offsets 0 to 50
            // only.
            InpCount = 64;
            SensCount = 1;
            LcdCount = 1;
            BuzzerCount = 1;
        }

        public override void Initialize()
        {
            // The order matters. Counts come first, then buttons, displays and buzzers, and last
            // FillDefaultFunctionSets, which needs existing keys 40-47 and at least one display;
            // with no display the defaults are skipped.
            InitializeCounts();
            CreateButtons();
            CreateDisplays();
            CreateBuzzers();
            FillDefaultFunctionSets();
        }

        protected override void CreateButtons()
        {
            // Slots 0-47 are created only when absent, so buttons already present keep their
            // function sets.
            for (int i = 0; i < 48; i++)
            {
                if (!mButtons.ContainsKey(i))
                {
                    mButtons[i] = CreateButtonForIndex(i);
                }
            }
            // Keys 100-102 are always replaced, reading inputs InpStart+48 to +50. Here their
            // IndexOnInterface is 48-50; FillNavigation rebuilds them with 100-102.
            mButtons[100] = CreateButtonForIndex(48);
            mButtons[101] = CreateButtonForIndex(49);
            mButtons[102] = CreateButtonForIndex(50);
        }

        /// <summary>
        /// Builds a blank CoupleButton at input InpStart + i with no function set; for InpStart 200
        /// and i 5 the input is 205. The sum is cast to short, so it has to fit in that range.
        /// </summary>
        internal override TTButton CreateButtonForIndex(int i)
        {
            return new doip.buttons.CoupleButton(52, (short)(InpStart + i), BusAddress.CentralUnit) { IndexOnInterface = i };
        }

        public override void FillDefaultFunctionSets()
        {

            // LED brightness returns to 0 whenever the defaults are filled.
            mLedBrightness = 0x00;

            // A fresh table discards page names, order and labels set earlier. Its layout is set
            // from Orientation before any page label is written into it.
            mOledTable = new OledTable.OLEDTable();
            mOledTable.setVertical(Orientation == 0);
            // Without a display, every key keeps its existing set. Otherwise the chain puts the
            // sensor page at page 1 (keys 8-15) and the audio page at page 2 (keys 16-23), and
            // points key 47 at page 1. Each Fill method returns this, which is what lets the calls
            // chain.
            if (mDisplays.Count != 0)
            {
                FillNavigation()
                    .FillAlarmMenu()
                    .FillPresetMenu(1)
                    .FillOledAudSensPages(1, 2);
            }
        }

        /// <summary>
        /// Assigns the preset keys 40-47. Keys 40-45 come in up/down pairs whose directions swap
        /// with orientation. Key 47 jumps to the page given by sens, cast to a byte; with sens -1, key 47 is left unset.
        /// </summary>
        public AURUS_OLED_Interface FillPresetMenu(int sens)
        {
            // Returns unchanged when there is no display, leaving keys 40-47 as they are.
            if (mDisplays.Count == 0)
            {
                return this;
            }
            // Uses the first TTOledDisplay in mDisplays. First throws InvalidOperationException
            // when displays exist but none of them is a TTOledDisplay. Its Load, Centrale and
            // Address feed every set below.
            TTOledDisplay display = mDisplays.Select(x => x.Value).OfType<TTOledDisplay>().First();
            TTFncSet pwO, pwT;
            // Between the two layouts, keys 40 and 41 exchange levels 111 and 110, and each pair
            // in 42-45 exchanges 113 and 112. The last constructor argument of keys 40, 41 and 47
            // is 0x00 here and 0x01 when rotated.
            if (Orientation == 0)
            {
                // Keys 40 and 41 differ only in level. Keys 42 and 43 carry Data 0x01, keys 44 and
                // 45 carry Data 0x02, and each of those pairs is again split by level 113 against
                // 112.
                mButtons[40].SetSFncSet(new TTFncSet(0x1D, display.Load, display.Centrale, (Actions)0xDD, 111, 0x00));
                mButtons[41].SetSFncSet(new TTFncSet(0x1D, display.Load, display.Centrale, (Actions)0xDD, 110, 0x00));
                mButtons[42].SetSFncSet(new TTFncSet(0x1D, display.Load, display.Centrale, (Actions)0xD4, 113, 0x01) { Data = new byte[] { 0x01 } });
                mButtons[43].SetSFncSet(new TTFncSet(0x1D, display.Load, display.Centrale, (Actions)0xD4, 112, 0x01) { Data = new byte[] { 0x01 } });
                mButtons[44].SetSFncSet(new TTFncSet(0x1D, display.Load, display.Centrale, (Actions)0xD4, 113, 0x01) { Data = new byte[] { 0x02 } });
                mButtons[45].SetSFncSet(new TTFncSet(0x1D, display.Load, display.Centrale, (Actions)0xD4, 112, 0x01) { Data = new byte[] { 0x02 } });
                // Unlike keys 40-45, the sets for keys 46 and 47 also name the display as target
                // through SetTargetAddres. pwO is the same in both layouts.
                pwO = new TTFncSet(0x1D, display.Load, display.Centrale, (Actions)0xE1, 110, 0x01);
                pwO.SetTargetAddres(display.Address);
                // (byte)sens turns the page index into the level, so sens 1 gives level 1. This
                // set is built even for -1; only its assignment to key 47 is skipped.
                pwT = new TTFncSet(0x1D, display.Load, display.Centrale, (Actions)0x65, (byte)sens, 0x00);
                pwT.SetTargetAddres(display.Address);
                mButtons[46].SetSFncSet(pwO);
                if (sens != -1)
                    mButtons[47].SetSFncSet(pwT);
            }
            else
            {
                mButtons[40].SetSFncSet(new TTFncSet(0x1D, display.Load, display.Centrale, (Actions)0xDD, 110, 0x01));
                mButtons[41].SetSFncSet(new TTFncSet(0x1D, display.Load, display.Centrale, (Actions)0xDD, 111, 0x01));
                mButtons[42].SetSFncSet(new TTFncSet(0x1D, display.Load, display.Centrale, (Actions)0xD4, 112, 0x01) { Data = new byte[] { 0x01 } });
                mButtons[43].SetSFncSet(new TTFncSet(0x1D, display.Load, display.Centrale, (Actions)0xD4, 113, 0x01) { Data = new byte[] { 0x01 } });
                mButtons[44].SetSFncSet(new TTFncSet(0x1D, display.Load, display.Centrale, (Actions)0xD4, 112, 0x01) { Data = new byte[] { 0x02 } });
                mButtons[45].SetSFncSet(new TTFncSet(0x1D, display.Load, display.Centrale, (Actions)0xD4, 113, 0x01) { Data = new byte[] { 0x02 } });
                pwO = new TTFncSet(0x1D, display.Load, display.Centrale, (Actions)0xE1, 110, 0x01);
                pwO.SetTargetAddres(display.Address);
                pwT = new TTFncSet(0x1D, display.Load, display.Centrale, (Actions)0x65, (byte)sens, 0x01);
                pwT.SetTargetAddres(display.Address);
                mButtons[46].SetSFncSet(pwO);
                if (sens != -1)
                    mButtons[47].SetSFncSet(pwT);
            }
            return this;
        }

        public AURUS_OLED_Interface FillNavigation()
        {
            // With no display, keys 100-102 stay as CreateButtons made them.
            if (mDisplays.Count == 0)
            {
                return this;
            }
            TTOledDisplay display = mDisplays.Select(x => x.Value).OfType<TTOledDisplay>().First();
            // Both branches assign the same three sets, so orientation does not change keys
            // 100-102 here. The orientation-dependent level order for inputs 48-50 appears only in
            // WriteDigInputs.
            if (Orientation == 0)
            {
                // Each key is replaced by a new ButtonOnlyButton rather than updated, so any set
                // assigned to it before is lost. Key 100 reads input InpStart+48 with level 111,
                // key 101 reads +49 with action 0x65 and level 0, and key 102 reads +50 with level
                // 110.
                mButtons[100] = new doip.buttons.ButtonOnlyButton(52, (short)(48 + InpStart), BusAddress.CentralUnit, new TTFncSet(display.Fnc, display.Load, display.Centrale, (Actions)0xDC, 111, 0x01)) { IndexOnInterface = 100 };
                mButtons[101] = new doip.buttons.ButtonOnlyButton(52, (short)(49 + InpStart), BusAddress.CentralUnit, new TTFncSet(display.Fnc, display.Load, display.Centrale, (Actions)0x65, 0, 0x00)) { IndexOnInterface = 101 };
                mButtons[102] = new doip.buttons.ButtonOnlyButton(52, (short)(50 + InpStart), BusAddress.CentralUnit, new TTFncSet(display.Fnc, display.Load, display.Centrale, (Actions)0xDC, 110, 0x01)) { IndexOnInterface = 102 };
            }
            else
            {
                mButtons[100] = new doip.buttons.ButtonOnlyButton(52, (short)(48 + InpStart), BusAddress.CentralUnit, new TTFncSet(display.Fnc, display.Load, display.Centrale, (Actions)0xDC, 111, 0x01)) { IndexOnInterface = 100 };
                mButtons[101] = new doip.buttons.ButtonOnlyButton(52, (short)(49 + InpStart), BusAddress.CentralUnit, new TTFncSet(display.Fnc, display.Load, display.Centrale, (Actions)0x65, 0, 0x00)) { IndexOnInterface = 101 };
                mButtons[102] = new doip.buttons.ButtonOnlyButton(52, (short)(50 + InpStart), BusAddress.CentralUnit, new TTFncSet(display.Fnc, display.Load, display.Centrale, (Actions)0xDC, 110, 0x01)) { IndexOnInterface = 102 };
            }
            return this;
        }

        public AURUS_OLED_Interface FillAlarmMenu()
        {
            if (mDisplays.Count == 0)
            {
                return this;
            }
            TTOledDisplay display = mDisplays.Select(x => x.Value).OfType<TTOledDisplay>().First();
            // Keys 32-39 are rebuilt from scratch, and a CoupleButton created without a TTFncSet
            // leaves that key empty. Layout 0 leaves keys 33, 38 and 39 empty. The rotated layout
            // leaves only key 36 empty and repeats actions 0x70 and 0x71 on keys 33/34 and 37/38.
            if (Orientation == 0)
            {
                mButtons[32] = new doip.buttons.CoupleButton(52, (short)(32 + InpStart), BusAddress.CentralUnit, new TTFncSet(display.Fnc, display.Load, display.Centrale, (Actions)0x73, 0xFF, 0x00)) { IndexOnInterface = 32 };
                mButtons[33] = new doip.buttons.CoupleButton(52, (short)(33 + InpStart), BusAddress.CentralUnit) { IndexOnInterface = 33 };
                mButtons[34] = new doip.buttons.CoupleButton(52, (short)(34 + InpStart), BusAddress.CentralUnit, new TTFncSet(display.Fnc, display.Load, display.Centrale, (Actions)0x70, 0xFF, 0x00)) { IndexOnInterface = 34 };
                mButtons[35] = new doip.buttons.CoupleButton(52, (short)(35 + InpStart), BusAddress.CentralUnit, new TTFncSet(display.Fnc, display.Load, display.Centrale, (Actions)0x71, 0xFF, 0x00)) { IndexOnInterface = 35 };
                // Sets whose first argument is 0x48 use that value in place of display.Fnc. They
                // sit on keys 36 and 37 here and on keys 35 and 39 in the rotated layout.
                mButtons[36] = new doip.buttons.CoupleButton(52, (short)(36 + InpStart), BusAddress.CentralUnit, new TTFncSet(0x48, display.Load, display.Centrale, (Actions)0x6F, 0xFF, 0x00)) { IndexOnInterface = 36 };
                mButtons[37] = new doip.buttons.CoupleButton(52, (short)(37 + InpStart), BusAddress.CentralUnit, new TTFncSet(0x48, display.Load, display.Centrale, (Actions)0x6E, 0xFF, 0x00)) { IndexOnInterface = 37 };
                mButtons[38] = new doip.buttons.CoupleButton(52, (short)(38 + InpStart), BusAddress.CentralUnit) { IndexOnInterface = 38 };
                mButtons[39] = new doip.buttons.CoupleButton(52, (short)(39 + InpStart), BusAddress.CentralUnit) { IndexOnInterface = 39 };
            }
            else
            { 
                mButtons[32] = new doip.buttons.CoupleButton(52, (short)(32 + InpStart), BusAddress.CentralUnit, new TTFncSet(display.Fnc, display.Load, display.Centrale, (Actions)0x73, 0xFF, 0x00)) { IndexOnInterface = 32 };
                mButtons[33] = new doip.buttons.CoupleButton(52, (short)(33 + InpStart), BusAddress.CentralUnit, new TTFncSet(display.Fnc, display.Load, display.Centrale, (Actions)0x70, 0xFF, 0x00)) { IndexOnInterface = 33 };
                mButtons[34] = new doip.buttons.CoupleButton(52, (short)(34 + InpStart), BusAddress.CentralUnit, new TTFncSet(display.Fnc, display.Load, display.Centrale, (Actions)0x71, 0xFF, 0x00)) { IndexOnInterface = 34 };
                mButtons[35] = new doip.buttons.CoupleButton(52, (short)(35 + InpStart), BusAddress.CentralUnit, new TTFncSet(0x48, display.Load, display.Centrale, (Actions)0x6F, 0xFF, 0x00)) { IndexOnInterface = 35 };
                mButtons[36] = new doip.buttons.CoupleButton(52, (short)(36 + InpStart), BusAddress.CentralUnit) { IndexOnInterface = 36 };
                mButtons[37] = new doip.buttons.CoupleButton(52, (short)(37 + InpStart), BusAddress.CentralUnit, new TTFncSet(display.Fnc, display.Load, display.Centrale, (Actions)0x70, 0xFF, 0x00)) { IndexOnInterface = 37 };
                mButtons[38] = new doip.buttons.CoupleButton(52, (short)(38 + InpStart), BusAddress.CentralUnit, new TTFncSet(display.Fnc, display.Load, display.Centrale, (Actions)0x71, 0xFF, 0x00)) { IndexOnInterface = 38 };
                mButtons[39] = new doip.buttons.CoupleButton(52, (short)(39 + InpStart), BusAddress.CentralUnit, new TTFncSet(0x48, display.Load, display.Centrale, (Actions)0x6E, 0xFF, 0x00)) { IndexOnInterface = 39 };
            }
            return this;
        }

        public AURUS_OLED_Interface FillOledAudSensPages(int sens, int aud)
        {
            // sens and aud are page indexes, or -1 to leave that page alone. Page p owns keys p*8
            // to p*8+7, so sens 1 covers keys 8-15. Only indexes 0-3 stay within keys 0-31 and the
            // four pages of mOledTable. If sens equals aud, the audio assignments run second and
            // win.
            if (mDisplays.Count == 0)
            {
                return this;
            }
            TTOledDisplay display = mDisplays.Select(x => x.Value).OfType<TTOledDisplay>().First();

            // Labels come from the InputDefForm resources in the ProsoftNames assembly, looked up
            // for the current UI culture. GetString returns null for a missing name, and that null
            // is what gets added to the label list.
            ResourceManager res_man = new ResourceManager("be.cyladex.resources.Resources.InputDefForm", typeof(ProsoftNames).Assembly);
        if (Orientation == 0)
            {
                if (sens != -1)
                {
                    // Both the S and the L set of all eight keys are blanked first. A key or set
                    // not assigned below therefore ends up empty instead of keeping an older
                    // value.
                    for (int i = 0; i < 8; i++)
                    {
                        mButtons[(sens * 8) + i].SetSFncSet(new TTFncSet());
                        mButtons[(sens * 8) + i].SetLFncSet(new TTFncSet());
                    }

                    // Pairs (0,1), (2,3) and (4,5) each share an action and differ only in level:
                    // 113/112 for 0xD4 and 111/110 for the others. Keys 4 and 5 also get 0xE0 as
                    // their L set. Key 6 combines 0xE1 with an L set of 0x66 at level 5, and key 7
                    // sends action 0x07 at level 0x67.
                    mButtons[(sens * 8) + 0].SetSFncSet(new TTFncSet(display.Address, (Actions)0xD4, 113, 0x01));
                    mButtons[(sens * 8) + 1].SetSFncSet(new TTFncSet(display.Address, (Actions)0xD4, 112, 0x01));

                    mButtons[(sens * 8) + 2].SetSFncSet(new TTFncSet(display.Address, (Actions)0xE3, 111, 0x01));
                    mButtons[(sens * 8) + 3].SetSFncSet(new TTFncSet(display.Address, (Actions)0xE3, 110, 0x01));

                    mButtons[(sens * 8) + 4].SetSFncSet(new TTFncSet(display.Address, (Actions)0xDF, 111, 0x01));
                    mButtons[(sens * 8) + 4].SetLFncSet(new TTFncSet(display.Address, (Actions)0xE0, 111, 0x01));
                    mButtons[(sens * 8) + 5].SetSFncSet(new TTFncSet(display.Address, (Actions)0xDF, 110, 0x01));
                    mButtons[(sens * 8) + 5].SetLFncSet(new TTFncSet(display.Address, (Actions)0xE0, 110, 0x01));

                    mButtons[(sens * 8) + 6].SetSFncSet(new TTFncSet(display.Address, (Actions)0xE1, 110, 0x01));
                    mButtons[(sens * 8) + 6].SetLFncSet(new TTFncSet(display.Address, (Actions)0x66, 0x05, 0x00));

                    mButtons[(sens * 8) + 7].SetSFncSet(new TTFncSet(display.Address, (Actions)0x07, 0x67, 0x00));

                    // The display labels go on the same page number whose keys were just assigned.
                    OledTable.OLEDPage oledSensorTable = mOledTable.mPages[sens];

                    // Every key on the page is reset first (no image, no text, no arrow, IsCoupled
                    // 0), so labels left by another page type do not remain.
                    foreach (var curOLEDButton in oledSensorTable.mButtons)
                    {
                        curOLEDButton.ImageName = null;
                        curOLEDButton.mText.Clear();
                        curOLEDButton.ArrowName = null;
                        curOLEDButton.IsCoupled = 0;
                    }
                    // IsCoupled marks paired keys. In this method 1 goes on the first key of a
                    // side-by-side pair and 3 on its partner, while the rotated layout uses 2 for
                    // the upper key of a pair whose partner is four slots on. Only the first key
                    // of a pair carries text, except for the audio track pair.
                    oledSensorTable.mButtons[0].IsCoupled = 1;
                    oledSensorTable.mButtons[0].ArrowName = "UpDown-down";
                    oledSensorTable.mButtons[1].IsCoupled = 3;
                    oledSensorTable.mButtons[1].ArrowName = "UpDown-up";

                    oledSensorTable.mButtons[2].IsCoupled = 1;
                    oledSensorTable.mButtons[2].ArrowName = "LeftRight-left";
                    oledSensorTable.mButtons[2].mText.Add(res_man.GetString("Preset"));
                    oledSensorTable.mButtons[3].IsCoupled = 3;
                    oledSensorTable.mButtons[3].ArrowName = "LeftRight-right";

                    oledSensorTable.mButtons[4].IsCoupled = 1;
                    oledSensorTable.mButtons[4].ArrowName = "LeftRight-left";
                    oledSensorTable.mButtons[4].mText.Add(res_man.GetString("Mode"));
                    oledSensorTable.mButtons[5].IsCoupled = 3;
                    oledSensorTable.mButtons[5].ArrowName = "LeftRight-right";

                    oledSensorTable.mButtons[6].ImageName = "RoomSelection";
                    oledSensorTable.mButtons[6].mText.Add(res_man.GetString("Zone"));

                    oledSensorTable.mButtons[7].ImageName = "onOff01";
                    oledSensorTable.mButtons[7].mText.Add(res_man.GetString("OnOff"));
                }
                if (aud != -1)
                {
                    for (int i = 0; i < 8; i++)
                    {
                        mButtons[(aud * 8) + i].SetSFncSet(new TTFncSet());
                        mButtons[(aud * 8) + i].SetLFncSet(new TTFncSet());
                    }

                    // Audio keys in layout 0: (0,1) use action 0xE4, and (2,3) use 0xD3 with L
                    // sets 0x13 and 0x12. (4,5) use 0xDE with 0xE5 as their L set. Key 6 uses 0xE2
                    // with level 110 as S and 111 as L, and key 7 sends 0x08 at level 0x67.
                    mButtons[(aud * 8) + 0].SetSFncSet(new TTFncSet(display.Address, (Actions)0xE4, 111, 0x01));
                    mButtons[(aud * 8) + 1].SetSFncSet(new TTFncSet(display.Address, (Actions)0xE4, 110, 0x01));

                    mButtons[(aud * 8) + 2].SetSFncSet(new TTFncSet(display.Address, (Actions)0xD3, 113, 0x01));
                    mButtons[(aud * 8) + 3].SetSFncSet(new TTFncSet(display.Address, (Actions)0xD3, 112, 0x01));
                    mButtons[(aud * 8) + 2].SetLFncSet(new TTFncSet(display.Address, (Actions)0x13, 0xFF, 0x00));
                    mButtons[(aud * 8) + 3].SetLFncSet(new TTFncSet(display.Address, (Actions)0x12, 0xFF, 0x00));

                    mButtons[(aud * 8) + 4].SetSFncSet(new TTFncSet(display.Address, (Actions)0xDE, 111, 0x01));
                    mButtons[(aud * 8) + 4].SetLFncSet(new TTFncSet(display.Address, (Actions)0xE5, 111, 0x01));
                    mButtons[(aud * 8) + 5].SetSFncSet(new TTFncSet(display.Address, (Actions)0xDE, 110, 0x01));
                    mButtons[(aud * 8) + 5].SetLFncSet(new TTFncSet(display.Address, (Actions)0xE5, 110, 0x01));


                    mButtons[(aud * 8) + 6].SetSFncSet(new TTFncSet(display.Address, (Actions)0xE2, 110, 0x01));
                    mButtons[(aud * 8) + 6].SetLFncSet(new TTFncSet(display.Address, (Actions)0xE2, 111, 0x01));

                    mButtons[(aud * 8) + 7].SetSFncSet(new TTFncSet(display.Address, (Actions)0x08, 0x67, 0x00));

                    // Despite its name, oledSensorTable here refers to the audio page mPages[aud].
                    OledTable.OLEDPage oledSensorTable = mOledTable.mPages[aud];
                    foreach (var curOLEDButton in oledSensorTable.mButtons)
                    {
                        curOLEDButton.ImageName = null;
                        curOLEDButton.mText.Clear();
                        curOLEDButton.ArrowName = null;
                        curOLEDButton.IsCoupled = 0;
                    }
                    oledSensorTable.mButtons[0].IsCoupled = 1;
                    oledSensorTable.mButtons[0].ArrowName = "LeftRight-left";
                    oledSensorTable.mButtons[1].IsCoupled = 3;
                    oledSensorTable.mButtons[1].ArrowName = "LeftRight-right";

                    oledSensorTable.mButtons[2].IsCoupled = 1;
                    oledSensorTable.mButtons[2].ArrowName = "Volume-down";
                    oledSensorTable.mButtons[2].mText.Add(res_man.GetString("AudVolume"));
                    oledSensorTable.mButtons[3].IsCoupled = 3;
                    oledSensorTable.mButtons[3].ArrowName = "Volume-up";

                    oledSensorTable.mButtons[4].IsCoupled = 1;
                    oledSensorTable.mButtons[4].ArrowName = "Track-down";
                    oledSensorTable.mButtons[4].mText.Add(res_man.GetString("PrevTrack"));
                    oledSensorTable.mButtons[5].IsCoupled = 3;
                    oledSensorTable.mButtons[5].ArrowName = "Track-up";
                    oledSensorTable.mButtons[5].mText.Add(res_man.GetString("NextTrack"));
                    
                    oledSensorTable.mButtons[6].ImageName = "RoomSelection";
                    oledSensorTable.mButtons[6].mText.Add(res_man.GetString("Zone"));
                    
                    oledSensorTable.mButtons[7].ImageName = "onOff01";
                    oledSensorTable.mButtons[7].mText.Add(res_man.GetString("OnOff"));
                } 
            }
            else
            {
                // In the rotated layout the sensor pairs are key i and key i+4: (0,4) use action
                // 0xD4 with levels 0x70 (112) and 113, (1,5) use 0xE3, and (2,6) use 0xDF with
                // 0xE0 as L set. Key 3 takes action 0x07, and key 7 takes the 0xE1/0x66 sets.
                if (sens != -1)
                {
                    for (int i = 0; i < 8; i++)
                    {
                        mButtons[(sens * 8) + i].SetSFncSet(new TTFncSet());
                        mButtons[(sens * 8) + i].SetLFncSet(new TTFncSet());
                    }

                    mButtons[(sens * 8) + 0].SetSFncSet(new TTFncSet(display.Address, (Actions)0xD4, 0x70, 0x01));
                    mButtons[(sens * 8) + 1].SetSFncSet(new TTFncSet(display.Address, (Actions)0xE3, 110, 0x01));

                    mButtons[(sens * 8) + 5].SetSFncSet(new TTFncSet(display.Address, (Actions)0xE3, 111, 0x01));

                    mButtons[(sens * 8) + 3].SetSFncSet(new TTFncSet(display.Address, (Actions)0x07, 0x67, 0x00));

                    mButtons[(sens * 8) + 4].SetSFncSet(new TTFncSet(display.Address, (Actions)0xD4, 113, 0x01));

                    mButtons[(sens * 8) + 6].SetSFncSet(new TTFncSet(display.Address, (Actions)0xDF, 111, 0x01));
                    mButtons[(sens * 8) + 6].SetLFncSet(new TTFncSet(display.Address, (Actions)0xE0, 111, 0x01));
                    mButtons[(sens * 8) + 2].SetSFncSet(new TTFncSet(display.Address, (Actions)0xDF, 110, 0x01));
                    mButtons[(sens * 8) + 2].SetLFncSet(new TTFncSet(display.Address, (Actions)0xE0, 110, 0x01));

                    mButtons[(sens * 8) + 7].SetSFncSet(new TTFncSet(display.Address, (Actions)0xE1, 110, 0x01));
                    mButtons[(sens * 8) + 7].SetLFncSet(new TTFncSet(display.Address, (Actions)0x66, 0x05, 0x00));

                    OledTable.OLEDPage oledSensorTable = mOledTable.mPages[sens];
                    foreach (var curOLEDButton in oledSensorTable.mButtons)
                    {
                        curOLEDButton.ImageName = null;
                        curOLEDButton.mText.Clear();
                        curOLEDButton.ArrowName = null;
                        curOLEDButton.IsCoupled = 0;
                    }
                    // The vertical pairs (0,4), (1,5) and (2,6) get 2 on the upper key and 3 on
                    // the lower one. Key 0 has no text, keys 1 and 2 carry Preset and Mode, key 3
                    // carries OnOff and key 7 carries Zone.
                    oledSensorTable.mButtons[0].IsCoupled = 2;
                    oledSensorTable.mButtons[0].ArrowName = "UpDown-up";
                    oledSensorTable.mButtons[1].IsCoupled = 2;
                    oledSensorTable.mButtons[1].ArrowName = "UpDown-up";
                    oledSensorTable.mButtons[1].mText.Add(res_man.GetString("Preset"));
                    oledSensorTable.mButtons[5].IsCoupled = 3;
                    oledSensorTable.mButtons[5].ArrowName = "UpDown-down";

                    oledSensorTable.mButtons[3].ImageName = "onOff01";
                    oledSensorTable.mButtons[3].mText.Add(res_man.GetString("OnOff"));
                    oledSensorTable.mButtons[4].IsCoupled = 3;
                    oledSensorTable.mButtons[4].ArrowName = "UpDown-down";

                    oledSensorTable.mButtons[2].IsCoupled = 2;
                    oledSensorTable.mButtons[2].ArrowName = "UpDown-up";
                    oledSensorTable.mButtons[2].mText.Add(res_man.GetString("Mode"));
                    oledSensorTable.mButtons[6].IsCoupled = 3;
                    oledSensorTable.mButtons[6].ArrowName = "UpDown-down";


                    oledSensorTable.mButtons[7].ImageName = "RoomSelection";
                    oledSensorTable.mButtons[7].mText.Add(res_man.GetString("Zone"));
                }
                if (aud != -1)
                {
                    for (int i = 0; i < 8; i++)
                    {
                        mButtons[(aud * 8) + i].SetSFncSet(new TTFncSet());
                        mButtons[(aud * 8) + i].SetLFncSet(new TTFncSet());
                    }
                    // In the rotated layout the audio pairs are (0,4) with action 0xD3 at levels
                    // 0x70/0x71 and L sets 0x12/0x13, and the side-by-side pairs (1,2) with 0xE4
                    // and (5,6) with 0xDE/0xE5. Key 3 sends action 0x08, and key 7 uses 0xE2 as
                    // both its S and its L set.
                    mButtons[(aud * 8) + 0].SetSFncSet(new TTFncSet(display.Address, (Actions)0xD3, 0x70, 0x01));
                    mButtons[(aud * 8) + 0].SetLFncSet(new TTFncSet(display.Address, (Actions)0x12, 0xFF, 0x00));

                    mButtons[(aud * 8) + 1].SetSFncSet(new TTFncSet(display.Address, (Actions)0xE4, 111, 0x01));
                    mButtons[(aud * 8) + 2].SetSFncSet(new TTFncSet(display.Address, (Actions)0xE4, 110, 0x01));

                    mButtons[(aud * 8) + 3].SetSFncSet(new TTFncSet(display.Address, (Actions)0x08, 0x67, 0x00));

                    mButtons[(aud * 8) + 4].SetSFncSet(new TTFncSet(display.Address, (Actions)0xD3, 0x71, 0x01));
                    mButtons[(aud * 8) + 4].SetLFncSet(new TTFncSet(display.Address, (Actions)0x13, 0xFF, 0x00));

                    mButtons[(aud * 8) + 5].SetSFncSet(new TTFncSet(display.Address, (Actions)0xDE, 111, 0x01));
                    mButtons[(aud * 8) + 5].SetLFncSet(new TTFncSet(display.Address, (Actions)0xE5, 111, 0x01));
                    mButtons[(aud * 8) + 6].SetSFncSet(new TTFncSet(display.Address, (Actions)0xDE, 110, 0x01));
                    mButtons[(aud * 8) + 6].SetLFncSet(new TTFncSet(display.Address, (Actions)0xE5, 110, 0x01));

                    mButtons[(aud * 8) + 7].SetSFncSet(new TTFncSet(display.Address, (Actions)0xE2, 110, 0x01));
                    mButtons[(aud * 8) + 7].SetLFncSet(new TTFncSet(display.Address, (Actions)0xE2, 111, 0x01));

                    OledTable.OLEDPage oledSensorTable = mOledTable.mPages[aud];
                    foreach (var curOLEDButton in oledSensorTable.mButtons)
                    {
                        curOLEDButton.ImageName = null;
                        curOLEDButton.mText.Clear();
                        curOLEDButton.ArrowName = null;
                        curOLEDButton.IsCoupled = 0;
                    }
                    // Key 0 carries the volume text and the volume01 image above its partner key
                    // 4. (1,2) and (5,6) are marked 1 and 3 as side-by-side pairs, and only key 0
                    // carries pair text.
                    oledSensorTable.mButtons[0].mText.Add(res_man.GetString("AudVolume"));
                    oledSensorTable.mButtons[0].IsCoupled = 2;
                    oledSensorTable.mButtons[0].ArrowName = "UpDown-up";
                    oledSensorTable.mButtons[0].ImageName = "volume01";

                    oledSensorTable.mButtons[1].IsCoupled = 1;
                    oledSensorTable.mButtons[1].ArrowName = "LeftRight-left";
                    oledSensorTable.mButtons[2].IsCoupled = 3;
                    oledSensorTable.mButtons[2].ArrowName = "LeftRight-right";

                    oledSensorTable.mButtons[3].ImageName = "onOff01";
                    oledSensorTable.mButtons[3].mText.Add(res_man.GetString("OnOff"));
                    oledSensorTable.mButtons[4].IsCoupled = 3;
                    oledSensorTable.mButtons[4].ArrowName = "UpDown-down";

                    oledSensorTable.mButtons[5].ArrowName = "TrackSmall-down";
                    oledSensorTable.mButtons[5].IsCoupled = 1;
                    oledSensorTable.mButtons[6].ArrowName = "TrackSmall-up";
                    oledSensorTable.mButtons[6].IsCoupled = 3;

                    oledSensorTable.mButtons[7].ImageName = "RoomSelection";
                    oledSensorTable.mButtons[7].mText.Add(res_man.GetString("Zone"));

                }
            }
            return this; 
        }

        /// <summary>
        /// Every key reports feedback, whatever its index.
        /// </summary>
        internal override bool ButtonHasFeedBack(int i)
        {
            return true;
        }

        public AURUS_OLED_Interface GetOledForTransmit()
        {
            // Rebuilds keys 32-47 and 100-102 from fixed values and returns this same object, so
            // the change remains after WriteDigInputs. Any sets given to those keys are replaced.
            // Unlike the Fill methods there is no display check, so First throws when mDisplays
            // holds no TTOledDisplay.
            TTOledDisplay display = mDisplays.Select(x => x.Value).OfType<TTOledDisplay>().First();
            // Each key is removed first, so every Add below targets an absent key.
            mButtons.Remove(32); mButtons.Remove(33);
            mButtons.Remove(34); mButtons.Remove(35);
            mButtons.Remove(36); mButtons.Remove(37);
            mButtons.Remove(38); mButtons.Remove(39);
            mButtons.Remove(40); mButtons.Remove(41);
            mButtons.Remove(42); mButtons.Remove(43);
            mButtons.Remove(44); mButtons.Remove(45);
            mButtons.Remove(46); mButtons.Remove(47);
            mButtons.Remove(100); mButtons.Remove(101);
            mButtons.Remove(102);
            if (Orientation == 0)
            {
                // These navigation sets end in 0x00 where FillNavigation uses 0x01; 0x6F and 0x6E
                // are levels 111 and 110.
                mButtons.Add(100, new doip.buttons.ButtonOnlyButton(52, (short)(48 + InpStart), BusAddress.CentralUnit, new TTFncSet(display.Fnc, display.Load, display.Centrale, (Actions)0xDC, 0x6F, 0x00)) { IndexOnInterface = 100 });
                mButtons.Add(101, new doip.buttons.ButtonOnlyButton(52, (short)(49 + InpStart), BusAddress.CentralUnit, new TTFncSet(display.Fnc, display.Load, display.Centrale, (Actions)0x65, 0x00, 0x00)) { IndexOnInterface = 101 });
                mButtons.Add(102, new doip.buttons.ButtonOnlyButton(52, (short)(50 + InpStart), BusAddress.CentralUnit, new TTFncSet(display.Fnc, display.Load, display.Centrale, (Actions)0xDC, 0x6E, 0x00)) { IndexOnInterface = 102 });

                mButtons.Add(40, new doip.buttons.CoupleButton(52, (short)(40 + InpStart), BusAddress.CentralUnit, new TTFncSet(0x1D, display.Load, display.Centrale, (Actions)0xDD, 111, 0x00)) { IndexOnInterface = 40 });
                mButtons.Add(41, new doip.buttons.CoupleButton(52, (short)(41 + InpStart), BusAddress.CentralUnit, new TTFncSet(0x1D, display.Load, display.Centrale, (Actions)0xDD, 110, 0x00)) { IndexOnInterface = 41 });
                mButtons.Add(42, new doip.buttons.CoupleButton(52, (short)(42 + InpStart), BusAddress.CentralUnit, new TTFncSet(0x1D, display.Load, display.Centrale, (Actions)0xD4, 113, 0x01) { Data = new byte[] { 0x01 } }) { IndexOnInterface = 42 });
                mButtons.Add(43, new doip.buttons.CoupleButton(52, (short)(43 + InpStart), BusAddress.CentralUnit, new TTFncSet(0x1D, display.Load, display.Centrale, (Actions)0xD4, 112, 0x01) { Data = new byte[] { 0x01 } }) { IndexOnInterface = 43 });
                mButtons.Add(44, new doip.buttons.CoupleButton(52, (short)(44 + InpStart), BusAddress.CentralUnit, new TTFncSet(0x1D, display.Load, display.Centrale, (Actions)0xD4, 113, 0x01) { Data = new byte[] { 0x02 } }) { IndexOnInterface = 44 });
                mButtons.Add(45, new doip.buttons.CoupleButton(52, (short)(45 + InpStart), BusAddress.CentralUnit, new TTFncSet(0x1D, display.Load, display.Centrale, (Actions)0xD4, 112, 0x01) { Data = new byte[] { 0x02 } }) { IndexOnInterface = 45 });
                // pwO ends in 0x00 here, where FillPresetMenu uses 0x01.
                TTFncSet pwO = new TTFncSet(0x1D, display.Load, display.Centrale, (Actions)0xE1, 110, 0x00);
                pwO.SetTargetAddres(display.Address);
                // The level for key 47 is the position of the first page whose Type is 1, found by
                // IndexOf in a list copy of mPages. Pages of types 0,0,1,0 give level 2, and with
                // no Type 1 page FirstOrDefault gives 0. Unlike FillPresetMenu, this always
                // assigns key 47.
                TTFncSet pwT = new TTFncSet(0x1D, display.Load, display.Centrale, (Actions)0x65, mOledTable.mPages.Where(x => x.Type == 1).Select(x => (byte)mOledTable.mPages.ToList().IndexOf(x)).FirstOrDefault(), 0x00);
                pwT.SetTargetAddres(display.Address);
                mButtons.Add(46, new doip.buttons.CoupleButton(52, (short)(46 + InpStart), BusAddress.CentralUnit, pwO) { IndexOnInterface = 46 });
                mButtons.Add(47, new doip.buttons.CoupleButton(52, (short)(47 + InpStart), BusAddress.CentralUnit, pwT) { IndexOnInterface = 47 });

                // Keys 32-39 repeat what FillAlarmMenu assigns in the same layout.
                mButtons.Add(32, new doip.buttons.CoupleButton(52, (short)(32 + InpStart), BusAddress.CentralUnit, new TTFncSet(display.Fnc, display.Load, display.Centrale, (Actions)0x73, 0xFF, 0x00)) { IndexOnInterface = 32 });
                mButtons.Add(33, new doip.buttons.CoupleButton(52, (short)(33 + InpStart), BusAddress.CentralUnit) { IndexOnInterface = 33 });
                mButtons.Add(34, new doip.buttons.CoupleButton(52, (short)(34 + InpStart), BusAddress.CentralUnit, new TTFncSet(display.Fnc, display.Load, display.Centrale, (Actions)0x70, 0xFF, 0x00)) { IndexOnInterface = 34 });
                mButtons.Add(35, new doip.buttons.CoupleButton(52, (short)(35 + InpStart), BusAddress.CentralUnit, new TTFncSet(display.Fnc, display.Load, display.Centrale, (Actions)0x71, 0xFF, 0x00)) { IndexOnInterface = 35 });
                mButtons.Add(36, new doip.buttons.CoupleButton(52, (short)(36 + InpStart), BusAddress.CentralUnit, new TTFncSet(0x48, display.Load, display.Centrale, (Actions)0x6F, 0xFF, 0x00)) { IndexOnInterface = 36 });
                mButtons.Add(37, new doip.buttons.CoupleButton(52, (short)(37 + InpStart), BusAddress.CentralUnit, new TTFncSet(0x48, display.Load, display.Centrale, (Actions)0x6E, 0xFF, 0x00)) { IndexOnInterface = 37 });
                mButtons.Add(38, new doip.buttons.CoupleButton(52, (short)(38 + InpStart), BusAddress.CentralUnit) { IndexOnInterface = 38 });
                mButtons.Add(39, new doip.buttons.CoupleButton(52, (short)(39 + InpStart), BusAddress.CentralUnit) { IndexOnInterface = 39 });
            }
            else
            {
                mButtons.Add(100, new doip.buttons.ButtonOnlyButton(52, (short)(48 + InpStart), BusAddress.CentralUnit, new TTFncSet(display.Fnc, display.Load, display.Centrale, (Actions)0xDC, 0x6F, 0x00)) { IndexOnInterface = 100 });
                mButtons.Add(101, new doip.buttons.ButtonOnlyButton(52, (short)(49 + InpStart), BusAddress.CentralUnit, new TTFncSet(display.Fnc, display.Load, display.Centrale, (Actions)0x65, 0x00, 0x00)) { IndexOnInterface = 101 });
                mButtons.Add(102, new doip.buttons.ButtonOnlyButton(52, (short)(50 + InpStart), BusAddress.CentralUnit, new TTFncSet(display.Fnc, display.Load, display.Centrale, (Actions)0xDC, 0x6E, 0x00)) { IndexOnInterface = 102 });

                // In the rotated layout, keys 40/41 exchange levels 111/110 and the pairs in 42-45
                // exchange 113/112, as in FillPresetMenu. Here, though, keys 40 and 41 end in
                // 0x00.
                mButtons.Add(40, new doip.buttons.CoupleButton(52, (short)(40 + InpStart), BusAddress.CentralUnit, new TTFncSet(0x1D, display.Load, display.Centrale, (Actions)0xDD, 110, 0x00)) { IndexOnInterface = 40 });
                mButtons.Add(41, new doip.buttons.CoupleButton(52, (short)(41 + InpStart), BusAddress.CentralUnit, new TTFncSet(0x1D, display.Load, display.Centrale, (Actions)0xDD, 111, 0x00)) { IndexOnInterface = 41 });
                mButtons.Add(42, new doip.buttons.CoupleButton(52, (short)(42 + InpStart), BusAddress.CentralUnit, new TTFncSet(0x1D, display.Load, display.Centrale, (Actions)0xD4, 112, 0x01) { Data = new byte[] { 0x01 } }) { IndexOnInterface = 42 });
                mButtons.Add(43, new doip.buttons.CoupleButton(52, (short)(43 + InpStart), BusAddress.CentralUnit, new TTFncSet(0x1D, display.Load, display.Centrale, (Actions)0xD4, 113, 0x01) { Data = new byte[] { 0x01 } }) { IndexOnInterface = 43 });
                mButtons.Add(44, new doip.buttons.CoupleButton(52, (short)(44 + InpStart), BusAddress.CentralUnit, new TTFncSet(0x1D, display.Load, display.Centrale, (Actions)0xD4, 112, 0x01) { Data = new byte[] { 0x02 } }) { IndexOnInterface = 44 });
                mButtons.Add(45, new doip.buttons.CoupleButton(52, (short)(45 + InpStart), BusAddress.CentralUnit, new TTFncSet(0x1D, display.Load, display.Centrale, (Actions)0xD4, 113, 0x01) { Data = new byte[] { 0x02 } }) { IndexOnInterface = 45 });
                TTFncSet pwO = new TTFncSet(0x1D, display.Load, display.Centrale, (Actions)0xE1, 110, 0x00);
                pwO.SetTargetAddres(display.Address);
                TTFncSet pwT = new TTFncSet(0x1D, display.Load, display.Centrale, (Actions)0x65, mOledTable.mPages.Where(x => x.Type == 1).Select(x => (byte)mOledTable.mPages.ToList().IndexOf(x)).FirstOrDefault(), 0x00);
                pwT.SetTargetAddres(display.Address);
                mButtons.Add(46, new doip.buttons.CoupleButton(52, (short)(46 + InpStart), BusAddress.CentralUnit, pwO) { IndexOnInterface = 46 });
                mButtons.Add(47, new doip.buttons.CoupleButton(52, (short)(47 + InpStart), BusAddress.CentralUnit, pwT) { IndexOnInterface = 47 });


                mButtons.Add(32, new doip.buttons.CoupleButton(52, (short)(32 + InpStart), BusAddress.CentralUnit, new TTFncSet(display.Fnc, display.Load, display.Centrale, (Actions)0x73, 0xFF, 0x00)) { IndexOnInterface = 32 });
                mButtons.Add(33, new doip.buttons.CoupleButton(52, (short)(33 + InpStart), BusAddress.CentralUnit, new TTFncSet(display.Fnc, display.Load, display.Centrale, (Actions)0x70, 0xFF, 0x00)) { IndexOnInterface = 33 });
                mButtons.Add(34, new doip.buttons.CoupleButton(52, (short)(34 + InpStart), BusAddress.CentralUnit, new TTFncSet(display.Fnc, display.Load, display.Centrale, (Actions)0x71, 0xFF, 0x00)) { IndexOnInterface = 34 });
                mButtons.Add(35, new doip.buttons.CoupleButton(52, (short)(35 + InpStart), BusAddress.CentralUnit, new TTFncSet(0x48, display.Load, display.Centrale, (Actions)0x6F, 0xFF, 0x00)) { IndexOnInterface = 35 });
                mButtons.Add(36, new doip.buttons.CoupleButton(52, (short)(36 + InpStart), BusAddress.CentralUnit) { IndexOnInterface = 36 });
                mButtons.Add(37, new doip.buttons.CoupleButton(52, (short)(37 + InpStart), BusAddress.CentralUnit, new TTFncSet(display.Fnc, display.Load, display.Centrale, (Actions)0x70, 0xFF, 0x00)) { IndexOnInterface = 37 });
                mButtons.Add(38, new doip.buttons.CoupleButton(52, (short)(38 + InpStart), BusAddress.CentralUnit, new TTFncSet(display.Fnc, display.Load, display.Centrale, (Actions)0x71, 0xFF, 0x00)) { IndexOnInterface = 38 });
                mButtons.Add(39, new doip.buttons.CoupleButton(52, (short)(39 + InpStart), BusAddress.CentralUnit, new TTFncSet(0x48, display.Load, display.Centrale, (Actions)0x6E, 0xFF, 0x00)) { IndexOnInterface = 39 });
            }
            return this;
        }

        /// <summary>
        /// Chooses the picture by orientation. The cast yields null when RsmPic has no object of
        /// that name.
        /// </summary>
        public override Image GetImage(ResourceManager RsmPic)
        {
            Image img = null;
            if (Orientation == 0)
            {
                img = (Image)RsmPic.GetObject("TDS12022D");
            }
            else
            {
                img = (Image)RsmPic.GetObject("TDS12022R");
            }
            return img;
        }

        internal override void WriteDigInputs(NbtStreamWriter stwr, bool kort, bool lang, DoipTable table)
        {
            // GetOledForTransmit changes this object's keys 32-47 and 100-102 before anything is
            // written. The base writer always receives true for both of its flags, so the kort and
            // lang arguments here do not reach it.
            GetOledForTransmit().WriteDigInputsBase(stwr, table);
            if (Orientation == 0)
            {
                // After the base rows, three extra rows are written for keys 100-102 at inputs
                // InpStart+48 to +50, each followed by a 'k' set with function 0x1E. With InpStart
                // 0 the first row begins "+;100;52;48;". The levels run 124, 125, 126 for keys
                // 100-102 here and 126, 125, 124 when rotated.
                stwr.WriteLine("+;100;" + 52 + ";" + ((InpStart + 48).ToString()) + "; ;true;true;false;false; ; ;false");
                WriteFncSet(new TTFncSet(0x1E, 124, 0x00), stwr, 'k');
                stwr.WriteLine("+;101;" + 52 + ";" + ((InpStart + 49).ToString()) + "; ;true;true;false;false; ; ;false");
                WriteFncSet(new TTFncSet(0x1E, 125, 0x00), stwr, 'k');
                stwr.WriteLine("+;102;" + 52 + ";" + ((InpStart + 50).ToString()) + "; ;true;true;false;false; ; ;false");
                WriteFncSet(new TTFncSet(0x1E, 126, 0x00), stwr, 'k');
            }
            else
            {
                stwr.WriteLine("+;100;" + 52 + ";" + ((InpStart + 48).ToString()) + "; ;true;true;false;false; ; ;false");
                WriteFncSet(new TTFncSet(0x1E, 126, 0x00), stwr, 'k');
                stwr.WriteLine("+;101;" + 52 + ";" + ((InpStart + 49).ToString()) + "; ;true;true;false;false; ; ;false");
                WriteFncSet(new TTFncSet(0x1E, 125, 0x00), stwr, 'k');
                stwr.WriteLine("+;102;" + 52 + ";" + ((InpStart + 50).ToString()) + "; ;true;true;false;false; ; ;false");
                WriteFncSet(new TTFncSet(0x1E, 124, 0x00), stwr, 'k');
            }
        }

        protected override void WriteFncSet(TTFncSet fs, NbtStreamWriter stwr, char type)
        {
            // Act is an enum, and the double cast compares its low byte with 0x7D. Only sets with
            // function 0xD8 and that action have their Lvl passed through GetPageIndexForKey of
            // mOledTable. The new Lvl is set on the object Clone returns, not on the caller's fs.
            // Every other set goes to the base writer unchanged.
            if (fs.mFnc == 0xD8 && (byte)(int)fs.Act == 0x7D)
            {
                fs = fs.Clone();
                fs.Lvl = mOledTable.GetPageIndexForKey(fs.Lvl);
            }
            base.WriteFncSet(fs, stwr, type);
        }

        /// <summary>
        /// Calls the base class writer directly. Calling WriteDigInputs on the object from
        /// GetOledForTransmit would re-enter this class's override instead.
        /// </summary>
        private void WriteDigInputsBase(NbtStreamWriter stwr, DoipTable table)
        {
            base.WriteDigInputs(stwr, true, true, table);
        }

        private void ChangeOrientation()
        {
            // Called by the Orientation setter once the new value is stored. Keys 32 and up move
            // over unchanged, while keys 0-31 are permuted within each page by slot i % 8. Every
            // key 0-31 has to exist, since each slot reads another slot of its page.
            TTDeviceList<int, TTButton> new_button_list = new TTDeviceList<int, TTButton>();
            if (Orientation == 0)
            {
                // On return to orientation 0, slots 0-7 take the buttons from slots
                // 0,4,1,5,2,6,3,7 of the same page; for example key 9 takes key 12. This reverses
                // the rotated mapping below.
                foreach (int i in mButtons.Keys)
                {
                    if (i >= 32)
                    {
                        new_button_list.Add(i, mButtons[i]);
                    }
                    else
                    {
                        switch (i % 8)
                        {
                            case 0:
                                new_button_list.Add(i, mButtons[i]);
                                break;

                            case 1:
                                new_button_list.Add(i, mButtons[i + 3]);
                                break;

                            case 2:
                                new_button_list.Add(i, mButtons[i - 1]);
                                break;

                            case 3:
                                new_button_list.Add(i, mButtons[i + 2]);
                                break;

                            case 4:
                                new_button_list.Add(i, mButtons[i - 2]);
                                break;

                            case 5:
                                new_button_list.Add(i, mButtons[i + 1]);
                                break;

                            case 6:
                                new_button_list.Add(i, mButtons[i - 3]);
                                break;

                            case 7:
                                new_button_list.Add(i, mButtons[i]);
                                break;

                        }
                    }
                }
            }
            else
            {
                // On rotation, slots 0-7 take the buttons from slots 0,2,4,6,1,3,5,7; for example
                // key 9 takes key 10 and key 12 takes key 9. Slots 0 and 7 stay in place.
                foreach (int i in mButtons.Keys)
                {
                    if (i >= 32)
                    {
                        new_button_list.Add(i, mButtons[i]);
                    }
                    else
                    {
                        switch (i % 8)
                        {
                            case 0:
                                new_button_list.Add(i, mButtons[i]);
                                break;

                            case 1:
                                new_button_list.Add(i, mButtons[i + 1]);
                                break;

                            case 2:
                                new_button_list.Add(i, mButtons[i + 2]);
                                break;

                            case 3:
                                new_button_list.Add(i, mButtons[i + 3]);
                                break;

                            case 4:
                                new_button_list.Add(i, mButtons[i - 3]);
                                break;

                            case 5:
                                new_button_list.Add(i, mButtons[i - 2]);
                                break;

                            case 6:
                                new_button_list.Add(i, mButtons[i - 1]);
                                break;

                            case 7:
                                new_button_list.Add(i, mButtons[i]);
                                break;

                        }
                    }
                }
            }
            // The moved buttons keep their sets, but the sensor and audio pages found below are
            // blanked and refilled. Only the other pages keep the moved sets.
            mButtons = new_button_list;
            mOledTable.setVertical(Orientation == 0);
            ResourceManager res_man = new ResourceManager("be.cyladex.resources.Resources.InputDefForm", typeof(ProsoftNames).Assembly);
            int oldSensIndex = -1, oldAudioIndex = -1;
            // Finds the sensor and audio pages by comparing each of the four page names with the
            // SensorPage and AudioPage resource strings, and a later match wins. If no page
            // matches, the index stays -1, so that page is skipped and key 47 keeps its set.
            for (int i = 0; i < 4; i++)
            {
                if (mOledTable.mPages[i].mName.Equals(res_man.GetString("SensorPage")))
                {
                    oldSensIndex = i;
                }
                if (mOledTable.mPages[i].mName.Equals(res_man.GetString("AudioPage")))
                {
                    oldAudioIndex = i;
                }
            }

            // Also rebuilds the navigation and alarm keys for the new layout and points key 47 at
            // the found sensor page. With no display, only the permutation and setVertical take
            // effect.
            FillNavigation()
                .FillAlarmMenu()
                .FillPresetMenu(oldSensIndex)
                .FillOledAudSensPages(oldSensIndex, oldAudioIndex);
        }

        protected override void PrintButtons(PrintElement element, DoipTable tabel, int page)
        {
            // Passes the counter i as the key index, so keys 0-31 are expected to be present. The
            // loop stops at i = 32, after page 3, or at mButtons.Count. Each key is labelled by
            // its slot, so key 13 prints as 6 on page 1.
            for (int i = 0; i < mButtons.Count; i++)
            {
                int curPage = i / 8;
                if (curPage > 3)
                {
                    break;
                }
                if (i % 8 == 0)
                {
                    PrintPage(element, curPage);
                }
                PrintButton(element, i, (((i % 8) + 1).ToString() ?? ""), true, true, true, true, false, false, tabel, page);
            }
            element.AddBlankLine();

            // After the pages, the single sensor (index 0) is printed under its own heading.
            element.AddData("Sensor:", "", 2, 1);
            element.AddBlankLine(6);
            PrintSensButton(element, 0, tabel);
        }

        protected void PrintPage(PrintElement element, int index)
        {
            // Every page after the first starts on a new printed page, headed by that page's name
            // from mOledTable.
            if (index > 0)
            {
                element.AddPageBreak();
            }
            element.AddData("Page:", mOledTable.mPages[index].mName, 2, 1);
            element.AddBlankLine();
        }

        public override object Clone()
        {
            AURUS_OLED_Interface cl = (AURUS_OLED_Interface)base.Clone();
            // The clone gets the result of mOledTable.Clone() in place of this instance's table
            // reference. With a null table, the clone keeps whatever base.Clone gave it.
            if (mOledTable != null)
            {
                cl.mOledTable = (OledTable.OLEDTable)mOledTable.Clone();
            }
            return cl;
        }

        /// <summary>
        /// Moves page oldIndex to newIndex, shifts the pages in between by one, and moves each
        /// page's eight keys along with it; keys 32 and up keep their keys. Both indexes must be
        /// 0-3, and keys 0-31 must exist. The returned list maps each of the 32 old page keys to
        /// its new key.
        /// </summary>
        public SortedList<int, int> MovePage(int oldIndex, int newIndex)
        {
            TTDeviceList<int, TTButton> new_buttons = new TTDeviceList<int, TTButton>();
            OledTable.OLEDPage[] newPages = new OledTable.OLEDPage[4];
            // Moving to a later index, such as 0 to 2 with pages A,B,C,D: A goes to 2, B and C
            // shift to 0 and 1, and D stays, giving B,C,A,D.
            if (oldIndex < newIndex)
            {
                for (int i = 0; i < 4; i++)
                {
                    if (i == oldIndex)
                    {
                        newPages[newIndex] = mOledTable.mPages[i];
                    }
                    else if (i >= oldIndex && i <= newIndex)
                    {
                        newPages[i - 1] = mOledTable.mPages[i];
                    }
                    else
                    {
                        newPages[i] = mOledTable.mPages[i];
                    }
                }
            }
            else
            {
                // Moving to an earlier index, such as 3 to 1: D goes to 1, B and C shift to 2 and
                // 3, giving A,D,B,C. Equal indexes keep the order, because the i == oldIndex test
                // runs first.
                for (int i = 0; i < 4; i++)
                {
                    if (i == oldIndex)
                    {
                        newPages[newIndex] = mOledTable.mPages[i];
                    }
                    else if (i <= oldIndex && i >= newIndex)
                    {
                        newPages[i + 1] = mOledTable.mPages[i];
                    }
                    else
                    {
                        newPages[i] = mOledTable.mPages[i];
                    }
                }
            }
            // The new array has exactly four slots, so mOledTable needs four pages for each slot
            // to be filled.
            mOledTable.mPages = newPages;
            SortedList<int, int> inputNumberLookup = new SortedList<int, int>();
            if (oldIndex < newIndex)
            {
                for (int i = 0; i < 4; i++)
                {
                    if (i == oldIndex)
                    {
                        for (int j = 0; j < 8; j++)
                        {
                            // Keys follow the same moves as the pages. With old 0 and new 2, keys
                            // 0-7 become 16-23, and the lookup maps 0 to 16 through 7 to 23.
                            new_buttons.Add((newIndex * 8) + j, mButtons[(oldIndex * 8) + j]);
                            inputNumberLookup.Add((oldIndex * 8) + j, (newIndex * 8) + j);
                        }
                    }
                    else if (i >= oldIndex && i <= newIndex)
                    {
                        for (int j = 0; j < 8; j++)
                        {
                            new_buttons.Add(((i - 1) * 8) + j, mButtons[(i * 8) + j]);
                            inputNumberLookup.Add((i * 8) + j, ((i - 1) * 8) + j);
                        }
                    }
                    else
                    {
                        for (int j = 0; j < 8; j++)
                        {
                            // The new key is the key at position (i*8)+j of mButtons.Keys. That is
                            // the same number only while the first 32 keys are 0-31 in order.
                            new_buttons.Add(mButtons.Keys[(i * 8) + j], mButtons[(i * 8) + j]);
                            inputNumberLookup.Add((i * 8) + j, (i * 8) + j);
                        }
                    }
                }
            }
            else
            {
                for (int i = 0; i < 4; i++)
                {
                    if (i == oldIndex)
                    {
                        for (int j = 0; j < 8; j++)
                        {
                            new_buttons.Add((newIndex * 8) + j, mButtons[(oldIndex * 8) + j]);
                            inputNumberLookup.Add((oldIndex * 8) + j, (newIndex * 8) + j);
                        }
                    }
                    else if (i <= oldIndex && i >= newIndex)
                    {
                        for (int j = 0; j < 8; j++)
                        {
                            new_buttons.Add(((i + 1) * 8) + j, mButtons[(i * 8) + j]);
                            inputNumberLookup.Add((i * 8) + j, ((i + 1) * 8) + j);
                        }
                    }
                    else
                    {
                        for (int j = 0; j < 8; j++)
                        {
                            new_buttons.Add(mButtons.Keys[(i * 8) + j], mButtons[(i * 8) + j]);
                            inputNumberLookup.Add((i * 8) + j, (i * 8) + j);
                        }
                    }
                }
            }
            // Keys 32 and up, including the alarm, preset and navigation keys, are copied last
            // with their keys unchanged.
            foreach (int key in mButtons.Keys.Where(k => k >= 32))
            {
                new_buttons.Add(key, mButtons[key]);
            }
            mButtons = new_buttons;
            return inputNumberLookup;
        }

        public override int GetTDS()
        {
            // This type number matches the TDS12022 picture names used in GetImage.
            return 12022;
        }
        public override bool HasRotation()
        {
            // Always true for this class, in line with the Orientation override that permutes the
            // keys on change.
            return true;
        }
    }
}
