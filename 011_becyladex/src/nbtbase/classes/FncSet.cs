using System;

namespace be.cyladex.nbtbase.classes
{
    /// <summary>
    /// Function set in its stored (legacy) form: function, load, option, level and central unit
    /// as plain numbers, so a load or level wider than a byte (a packed address, a 24-bit colour)
    /// is kept as it is. GConvertor turns it into a TTFncSet and back.
    /// </summary>
    [Serializable]
    public class FncSet
    {
        private int mFnc;
        private int mLd;
        private int mOpt;
        private int mLvl;

        /// <summary>
        /// Central unit; 1 like a new TTFncSet.
        /// </summary>
        public int mCen = 1;

        public bool mAutoFilled;

        public FncSet()
        {
        }

        public FncSet(int fnc, int ld)
        {
            mFnc = fnc;
            mLd = ld;
        }

        public FncSet(int fnc, int ld, int opt, int lvl, int cen) : this(fnc, ld)
        {
            mOpt = opt;
            mLvl = lvl;
            mCen = cen;
        }

        public int GetFnc()
        {
            return mFnc;
        }

        public void SetFnc(int fnc)
        {
            mFnc = fnc;
        }

        public int GetLd()
        {
            return mLd;
        }

        public void SetLd(int ld)
        {
            mLd = ld;
        }

        public int GetOpt()
        {
            return mOpt;
        }

        public int GetLvl()
        {
            return mLvl;
        }
    }
}
