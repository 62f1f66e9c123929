/*
 * A fan output whose relay function sets depend on its control type and its number of supported
 * speeds. UpdateAmountOfRelais rebuilds mFunctionSetList from those two settings, so call it after
 * changing either setting. Clone copies the settings and deep-copies the function sets.
 * GetAllFunctionSets and GetAllOutputs return the live set list. Print shows the control type and
 * step count, then either the owning output interface (TDS13522) or one row per assigned function
 * set.
 */
using System;
using System.Collections.Generic;
using System.Resources;
using System.Text;
using be.cyladex.nbtbase.Attributes;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.usercontrols;
using be.cyladex.nbtfile.doip.Extensions;
using be.cyladex.nbtfile.doip.interfaces;
using be.cyladex.nbtfile.interfaces;
using be.cyladex.print.print;
using be.cyladex.resources.Resources;

namespace be.cyladex.nbtfile.doip
{
    [DefaultIcon(DefaultIcon.Slider)]
    public class TTFan : TTMultiSpeedFanBase
    {
        /// <summary>
        /// Print indexes this list with (int)VentilationControlType, so each FanControlType value
        /// in use needs a key here (101 to 103). Any other value throws KeyNotFoundException.
        /// </summary>
        public static readonly SortedList<int, string> mFanTypes =
            new SortedList<int, string>
            {
                { 101, "TDS13522" },
                { 102, mRsmMan.GetString("AC_MOTOR_OR") },
                { 103, mRsmMan.GetString("ELECTRONIC_CONTROL_AND") }
            };

        /// <summary>
        /// Print indexes this list with (int)SupportedFanSpeeds, so the FanSupportedSpeeds values
        /// in use must be 1 to 4.
        /// </summary>
        public static readonly SortedList<int, string> mSupportedSpeeds =
            new SortedList<int, string>
            {
                { 1, mRsmMan.GetString("TWO_STEPS") },
                { 2, mRsmMan.GetString("TREE_STEPS") },
                { 3, mRsmMan.GetString("FOUR_STEPS") },
                { 4, mRsmMan.GetString("FIVE_STEPS") }
            };

        public override SortedList<int, string> ControlTypes => mFanTypes;

        public TTFan(string name, short load, int room, int icon, byte centralUnit, FanControlType ventControlType, FanSupportedSpeeds fanSupportedSpeeds) : base(name, load, room, icon, centralUnit, (byte)Functions.FAN, ventControlType, fanSupportedSpeeds)
        {
        }

        /// <summary>
        /// Short form: room 0, icon 6 and function byte 19, with TDS13522 control and five steps.
        /// </summary>
        public TTFan(string name, short load, byte centralUnit) : base(name, load, 0, 6, centralUnit, 19, FanControlType.TDS13522, FanSupportedSpeeds.FiveSteps)
        {
        }

        /// <summary>
        /// The screen option is the numeric value of the supported-speeds setting.
        /// </summary>
        public override ushort GetScreenOptionShort(bool demo)
        {
            return (ushort)mFanSupportedSpeeds;
        }

        public void UpdateAmountOfRelais()
        {
            // The list is rebuilt from scratch, so any function sets assigned earlier are lost.
            mFunctionSetList.Clear();

            var fanLevels = FAN_SPEEDS[mFanSupportedSpeeds];

            // TDS13522 always gets three fixed sets: function 1, loads 1 to 3, keyed 1, 2 and 4.
            // It ignores the step count.
            if (mVentControlType == FanControlType.TDS13522)
            {
                mFunctionSetList.Add(1, new TTFncSet(1, 1, Address.CentralUnit, Actions.TOGGLE)); //Low speed
                mFunctionSetList.Add(2, new TTFncSet(1, 2, Address.CentralUnit, Actions.TOGGLE)); //Medium speed
                mFunctionSetList.Add(4, new TTFncSet(1, 3, Address.CentralUnit, Actions.TOGGLE)); //High speed
            }
            else
            {
                // Otherwise each speed with a nonzero numeric value becomes one set keyed by that
                // value, using function 1 and load 0. FAN_SPEEDS lists each speed only once, so
                // SortedList.Add never meets a duplicate key.
                foreach (var level in fanLevels)
                {
                    var speed = (int)level;
                    if (speed != 0)
                        mFunctionSetList.Add(speed, new TTFncSet(1, 0, Address.CentralUnit, Actions.TOGGLE));
                }
            }
        }

        public override List<Icons> GetSupportedIcons()
        {
            // Adds the fan and slider icons to whatever the base type supports.
            var supportedIcons = base.GetSupportedIcons();
            supportedIcons.Add(Icons.FanAlt);
            supportedIcons.Add(Icons.Fan);
            supportedIcons.Add(Icons.VENTILATION);
            supportedIcons.Add(Icons.SlideAlt);
            supportedIcons.Add(Icons.Slide);
            return supportedIcons;
        }

        public override object Clone()
        {
            var clone = new TTFan(string.Copy(Name), Address.mNr, Room, Icon, Address.CentralUnit, mVentControlType, mFanSupportedSpeeds);
            clone.mPower = mPower;

            // Gives the clone its own list so that edits to either fan's sets do not reach the
            // other.
            clone.mFunctionSetList = new SortedList<int, TTFncSet>();

            foreach (var fncSet in mFunctionSetList)
            {
                clone.mFunctionSetList.Add(fncSet.Key, fncSet.Value.Clone());
            }

            return clone;
        }

        public override IEnumerable<TTFncSet> GetAllFunctionSets()
        {
            // SortedList.Values is a live view, so callers see later rebuilds of the list.
            return mFunctionSetList.Values;
        }

        public override IEnumerable<TTFncSet> GetAllOutputs()
        {
            return GetAllFunctionSets();
        }

        public override bool CanUseCoupledOledButtons(Actions act, bool shortFunction)
        {
            // Coupled OLED buttons are allowed only for the short function, whatever the action.
            return shortFunction;
        }

        /// <summary>
        /// Packs the central unit into bits 24 and up, the function into bits 16 to 23 and the load
        /// into the low 16 bits. For example, central unit 1 with load 5 gives 0x01000000 |
        /// (FAN&lt;&lt;16) | 5. A load of 65536 or more would overlap the function bits.
        /// </summary>
        public static int GenerateLookUpKey(byte centralUnit, int load)
        {
            return (centralUnit << 24) | ((int)Functions.FAN << 16) | load;
        }

        //print for the fan
        public override void Print(PrintElement element, DoipTable tabel, int key, bool Extended, int page)
        {
            ShortNames sn = new ShortNames();
            string displayString = "";

            displayString = GetDisplayString(true, true, tabel);
            element.AddText(displayString, 4, 1);
            element.AddBlankLine(6);
            element.AddText(new string[] { ControlTypes[(int)VentilationControlType], mSupportedSpeeds[(int)SupportedFanSpeeds] }, new int[] { 10, 300 }, 3);

            if (VentilationControlType == FanControlType.TDS13522)
            {
                OutputInterface fanOutput = null;
                // The owning output is found through an address decoded from the print key, not
                // from this fan's own Address.
                Tuple<int, OutputInterface> t = tabel.GetOwnerInterface<OutputInterface>(new TTAdres(key));
                if (t != null)
                    fanOutput = t.Item2;

                if (fanOutput != null)
                {
                    element.AddText(new string[] { fanOutput.BusAddress.ToString(), fanOutput.Name }, new int[] { 10, 300 }, 3);
                }
            }
            else
            {
                foreach (TTFncSet fs in mFunctionSetList.Values)
                {
                    // Sets whose function is still 0 are unassigned and are skipped.
                    if (fs.mFnc != 0)
                    {
                        FncSelector fsel = new FncSelector();
                        fsel.setTables(tabel);
                        fsel.setFncSet(fs, -1, false, false);
                                // Each row shows the level text, the function's short name and the
                                // display string of the set's source address.
                                element.AddText(new string[] { fsel.GetLevelString(),
                                sn.FncShort[fs.mFnc],
                                tabel.GetDisplayString(fs.GetSourceAdres(), false, true) }, new int[] { 10, 80, 120 }, 3);
                    }
                }
            }
            element.AddBlankLine();
        }
    }
}
