/*
 * Shared base for fans with several speeds. It holds the control type, the supported step count
 * and a speed-keyed list of function sets, and it provides the static resource-backed labels for
 * speeds and step counts. FAN_SPEEDS maps each step count to the speeds it offers, and subclasses
 * build their function sets from it. GetFunctionSet and the two name lookups are the read paths.
 * Only the set lookup returns null for an absent key; the name lookups throw.
 */
using System;
using System.Collections.Generic;
using System.Resources;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtfile.doip.interfaces;
using be.cyladex.nbtfile.interfaces;
using be.cyladex.print.print;
using be.cyladex.resources.NBTRes;
using be.cyladex.resources.Resources;

namespace be.cyladex.nbtfile.doip
{
    public  abstract class TTMultiSpeedFanBase : TTOutput, ICloneable, IPrintable, ISupportFan
    {
        /// <summary>
        /// Static initializers run in textual order, so both resource managers exist before mSpeeds
        /// and mSpeedsOff read them.
        /// </summary>
        protected static ResourceManager mRsmMan =
           new ResourceManager("be.cyladex.resources.Resources.ProsoftNames", typeof(ProsoftNames).Assembly);

        protected static ResourceManager mRsmPSTxt =
          new ResourceManager("be.cyladex.resources.NBTRes.ProSoftRes", typeof(ProSoftRes).Assembly);

        /// <summary>
        /// Keys 0 to 4 are the numeric FanSpeed values that GetFanSpeedName looks up. The medium
        /// label is formatted with an empty argument to fill its placeholder.
        /// </summary>
        public static readonly Dictionary<int, string> mSpeeds = new Dictionary<int, string>
        {
            { 0, mRsmPSTxt.GetString("OFF") },
            { 1, mRsmPSTxt.GetString("DimFanLow") },
            { 2, string.Format( mRsmPSTxt.GetString("DimFanMed") , "")},
            { 3, mRsmPSTxt.GetString("DimFanHigh") },
            { 4, mRsmPSTxt.GetString("DimFanFull") }
        };

        /// <summary>
        /// The same speed keys as mSpeeds, using the labels that also mention off.
        /// </summary>
        public static readonly Dictionary<int, string> mSpeedsOff = new Dictionary<int, string>
        {
            { 0, mRsmPSTxt.GetString("OFF") },
            { 1, mRsmPSTxt.GetString("DimFanLow_OFF") },
            { 2, ( string.Format(mRsmPSTxt.GetString("DimFanMed_OFF") ,"") )},
            { 3, mRsmPSTxt.GetString("DimFanHigh_OFF") },
            { 4, mRsmPSTxt.GetString("DimFanFull_OFF") }
        };

        /// <summary>
        /// FourSteps leaves out Three, TreeSteps offers only One and Four, and TwoSteps offers only
        /// Four, each besides Off.
        /// </summary>
        public static readonly Dictionary<FanSupportedSpeeds, List<FanSpeed>> FAN_SPEEDS =
            new Dictionary<FanSupportedSpeeds, List<FanSpeed>>
            {
                { FanSupportedSpeeds.FiveSteps, new List<FanSpeed> { FanSpeed.Off, FanSpeed.One, FanSpeed.Two, FanSpeed.Three, FanSpeed.Four } },
                { FanSupportedSpeeds.FourSteps, new List<FanSpeed> { FanSpeed.Off, FanSpeed.One, FanSpeed.Two, FanSpeed.Four } },
                { FanSupportedSpeeds.TreeSteps, new List<FanSpeed> { FanSpeed.Off, FanSpeed.One , FanSpeed.Four } },
                { FanSupportedSpeeds.TwoSteps,  new List<FanSpeed> { FanSpeed.Off, FanSpeed.Four } }
            };

        /// <summary>
        /// Keyed by numeric speed value. This public field is replaced wholesale by Clone and
        /// rebuilt by subclasses.
        /// </summary>
        public SortedList<int, TTFncSet> mFunctionSetList;

        protected FanControlType mVentControlType; //Ventilation control type

        protected FanSupportedSpeeds mFanSupportedSpeeds; //ventilation supported speeds

        public int RequiredPages
        {
            get
            {
                return 1; //Fan only needs one page to print
            }
        }

        public abstract SortedList<int, string> ControlTypes { get; }

        public FanControlType VentilationControlType
        {
            get { return mVentControlType; }
            set { mVentControlType = value; }
        }

        public FanSupportedSpeeds SupportedFanSpeeds
        {
            get { return mFanSupportedSpeeds; }
            set { mFanSupportedSpeeds = value; }
        }

        public SortedList<int, TTFncSet> FunctionSetList
        {
            get { return mFunctionSetList; }
        }

        /// <summary>
        /// The base takes icon before room and gets a power of 0. The set list starts empty until a
        /// subclass fills it.
        /// </summary>
        public TTMultiSpeedFanBase(string name, short load, int room, int icon, byte centralUnit, byte function, FanControlType ventControlType, FanSupportedSpeeds fanSupportedSpeeds) : base(name, icon, room, centralUnit, function, load, 0)
        {
            mFunctionSetList = new SortedList<int, TTFncSet>();
            mVentControlType = ventControlType;
            mFanSupportedSpeeds = fanSupportedSpeeds;
        }

        /// <summary>
        /// An absent key is caught and turned into null instead of a KeyNotFoundException.
        /// </summary>
        public TTFncSet GetFunctionSet(int key)
        {
            try
            {
                return mFunctionSetList[key];
            }
            catch (Exception)
            {
                return null;
            }
        }

        public abstract void Print(PrintElement element, DoipTable tabel, int key, bool Extended, int page);

        public static string GetFanSpeedName(FanSpeed fanspeed)
        {
            // Throws KeyNotFoundException for a speed whose numeric value is outside 0 to 4.
            return mSpeeds[(int)fanspeed];
        }

        public static string GetFanSpeedAndOffName(FanSpeed fanspeed)
        {
           
            return mSpeedsOff[(int)fanspeed];
        }
    }
}
