/*
 * Models a local-mood device that holds ten output function sets, plus ten delay values when its
 * type is 9. The address function byte is the type passed to the constructor, and it selects one
 * of three print layouts: 9, 8 or 118. The Toggle and Dimmable flags decide the reported supported
 * operations, whether coupled OLED buttons are usable, whether function sets can be toggled and
 * which extra lines are printed. Clone, the hash code and the function-set accessors all work on
 * the same mOutput array.
 */
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtfile;
using be.cyladex.print.print;
using be.cyladex.resources.Resources;
using be.cyladex.nbtbase.usercontrols;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;

namespace be.cyladex.nbtfile.doip
{
    public class TTLocalMood : TTScreenDevice, ICloneable, IPrintable, ISupportedOperationsDevice
    {

        /// <summary>
        /// The constructor fills this with exactly ten sets tagged "a". Print and Clone read
        /// entries by index, so slots are expected to be non-null.
        /// </summary>
        public TTFncSet[] mOutput;
        /// <summary>
        /// This is only allocated when the constructor gets type 9, so for other types it stays
        /// null.
        /// </summary>
        public int[] mDelay;

        public int RequiredPages
        {
            get
            {
                return 1;
            }
        }

        /// <summary>
        /// The flags map to one value: Toggle true with Dimmable false gives ON_OFF, and both true
        /// gives ON_OFF_AND_DIM.
        /// </summary>
        public DeviceSupportedOperationsType SupportedOperations
        {
            get
            {
                if (Toggle && Dimmable)
                    return DeviceSupportedOperationsType.ON_OFF_AND_DIM;
                if (Toggle)
                    return DeviceSupportedOperationsType.ON_OFF;
                if (Dimmable)
                    return DeviceSupportedOperationsType.DIMMABLE;
                return DeviceSupportedOperationsType.NONE;
            }
        }

        /// <summary>
        /// Starts as an empty list in the constructor.
        /// </summary>
        public List<TTFncSet> DimmableOutput { get; set; }
        public bool Repeate { get; set; }
        private bool mDimmable;
        public bool Toggle { get; set; }

        /// <summary>
        /// The base receives the address built from the central unit, the type as function byte and
        /// the number, plus the values 0 and 7. Toggle defaults to true and Dimmable to false.
        /// </summary>
        public TTLocalMood(string name, Int16 nr, byte centralUnitNr, int type)
            : base(name, new TTAdres(centralUnitNr, (byte)(type), nr), 0, 7)
        {
            DimmableOutput = new List<TTFncSet>();
            mOutput = new TTFncSet[10];
            for (int j = 0; j < 10; j++)
            {
                mOutput[j] = new TTFncSet();
                mOutput[j].NbtType = "a";
            }
            if (type == 9)
            {
                mDelay = new int[10];
            }

            Toggle = true;
            mDimmable = false;
        }

        #region TTGeneralDevice

        public bool Dimmable
        {
            set { mDimmable = value; }
            get { return mDimmable; }
        }

        /// <summary>
        /// The constructor already creates ten fresh outputs and, for type 9, a delay array. Both
        /// are then replaced by element-wise copies, so the clone shares no TTFncSet instance or
        /// array with this object.
        /// </summary>
        public override object Clone()
        {
            TTLocalMood x = new TTLocalMood(string.Copy(this.Name), this.Address.mNr, this.Address.CentralUnit, this.Address.mFnc);
            x.mOutput = new TTFncSet[mOutput.Length];
            for (int j = 0; j < mOutput.Length; j++)
            {
                x.mOutput[j] = mOutput[j].Clone();
            }
            x.Icon = this.Icon;
            x.Room = this.Room;
            x.Toggle = this.Toggle;
            x.mDimmable = this.mDimmable;
            x.Repeate = this.Repeate;
            // A null or empty source leaves the clone with the constructor's own delay array, if
            // any.
            if (mDelay != null && mDelay.Length > 0)
            {
                x.mDelay = new int[this.mDelay.Length];
                for (int j = 0; j < mDelay.Length; j++)
                {
                    x.mDelay[j] = this.mDelay[j];
                }
            }
            return x;
        }

        /// <summary>
        /// The function goes in the upper 16 bits and the number in the lower ones. For example,
        /// mFnc 8 and mNr 3 give 8&lt;&lt;16 | 3 = 524291. GenerateHashCode computes the same value
        /// from an address, so the two can be compared.
        /// </summary>
        public override int GetHashCode()
        {
            return Address.mFnc << 16 | Address.mNr;
        }

        public static int GenerateHashCode(TTAdres adress)
        {
            return (adress.mFnc << 16) | (adress.mNr);
        }

        public override IEnumerable<TTFncSet> GetAllOutputs()
        {
            return GetAllFunctionSets();
        }

        #region IPrintable Members
        /// <summary>
        /// Always starts with the device heading and ends with a blank line. In between, functions
        /// 9, 8 and 118 each get their own body, and any other function prints nothing more.
        /// </summary>
        public void Print(PrintElement element, DoipTable tabel, int key, bool extended, int page)
        {
            ShortNames shorts = new ShortNames();
            string str;


            //Normale local mood
            str = GetDisplayString(true, true, tabel);
            element.AddText(str, 4, 1);
            element.AddBlankLine(6);
            System.Resources.ResourceManager manager = new System.Resources.ResourceManager("be.cyladex.resources.NBTRes.ProSoftRes", typeof(ProsoftNames).Assembly);

            // Type 9 prints the repeat flag, then one row per used output with level texts and a
            // delay column from the selector.
            if (Address.mFnc == 9)
            {
                if (Repeate)
                    element.AddText(manager.GetString("Repeat"), 3, 10);

                for (int j = 0; j < 10; j++)
                {
                    // Slots whose function is 0 are skipped in every layout.
                    if (mOutput[j].mFnc != 0)
                    {
                        FncSelector selector = GetFunctionSelectorForPrinting(mOutput[j], tabel, j);

                        #region Vaste aktie-instelling(en)
                        var printingTexts = GetFunctionSetPrintTexts(mOutput[j], tabel, j);
                        printingTexts.Add(selector.GetDelayString());

                        element.AddText(printingTexts.ToArray(), new int[] { 10, 160, 200, 5 }, 3);

                        #endregion
                    }
                }

            }
            else if (Address.mFnc == 8)
            {

                // Collects resource texts into one line, for example "Toggle, DIMMABLE" when both
                // flags are set. The line is only printed when at least one flag is set.
                string info = "";
                if (Toggle)
                {
                    info += manager.GetString("Toggle");
                }


                if (mDimmable)
                {
                    info += (info == "") ? manager.GetString("DIMMABLE") : ", " + manager.GetString("DIMMABLE");
                }

                if (info != "")
                {
                    element.AddText(info, 3, 10);
                }
                for (int j = 0; j < 10; j++)
                {
                    if (mOutput[j].mFnc != 0)
                    {
                        FncSelector selector = new FncSelector();
                        selector.setTables(tabel);
                        // The selector gets parent option 1 when Toggle is set and 0 otherwise,
                        // together with this device's function, before the set is handed to it.
                        int parentOpt = 0;
                        if (Toggle)
                        {
                            parentOpt = 1;
                        }
                        selector.setParentOpt(parentOpt);
                        selector.setParentFnc(Address.mFnc);
                        selector.setFncSet(mOutput[j], -1, false, false);
                        element.AddText(
                            new string[] {
                                selector.GetLevelString(),
                                shorts.FncShort[mOutput[j].mFnc], 
                                tabel.GetDisplayString(mOutput[j])
                            },
                            new int[] { 10, 160, 200 }, 3);
                    }
                }
            }
            else if (Address.mFnc == 118)
            {
                // Type 118 adds its own heading from the key, zero-padded to two digits (key 5
                // gives "05"). It looks up the address with central unit 0.
                str = shorts.FncShort[118] + " " + key.ToString().PadLeft(2, '0');
                str += (" " + tabel.GetDisplayString(new TTAdres(0, 118, (short)key), false, true));
                element.AddText(str, 4, 1);
                element.AddBlankLine(6);

                for (int j = 0; j < 10; j++)
                {
                    if (mOutput[j].mFnc != 0)
                    {
                        FncSelector selector = new FncSelector();
                        selector.setTables(tabel);
                        selector.setFncSet(mOutput[j], -1, false, false);
                        element.AddText(
                            new string[] {
                                selector.GetLevelString(),
                                shorts.FncShort[mOutput[j].mFnc], 
                                tabel.GetDisplayString(mOutput[j])
                            },
                            new int[] { 10, 160, 200 }, 3);
                    }
                }

                // For type 118, the off-step note comes after the output rows and only when Toggle
                // is set.
                if (Toggle)
                {
                    element.AddText(manager.GetString("OFF_STEP"), 3, 10);
                }

            }

            element.AddBlankLine();

        }
        #endregion

        #region IFunctionSetsHolder Members

        /// <summary>
        /// Returns the array itself, so callers see and can change the live sets; GetAllOutputs
        /// returns the same sequence.
        /// </summary>
        public override IEnumerable<TTFncSet> GetAllFunctionSets()
        {
            return mOutput;
        }

        #endregion

        /// <summary>
        /// The action argument is ignored: the result is true only for a dimmable device asked
        /// about a short function.
        /// </summary>
        public override bool CanUseCoupledOledButtons(Actions act, bool shortFunction)
        {
            return mDimmable && shortFunction;
        }

        /// <summary>
        /// Only a function-8 device with Toggle off reports its sets as not togglable; every other
        /// combination returns true.
        /// </summary>
        internal override bool FunctionSetsAreTogglable()
        {
            //Is er een geselecteerde actie en is het een localmood met een toggle en is die toggle false.
            //Dan mag er geen "OF" geselecteerd kunnen worden, gewoon grijs maken.
            if (Address.mFnc == 8 &&
               Toggle == false)
            {
                return false;
            }

            return true;
        }
        #endregion
    }
}
