/*
 * Identifies an OLED icon image by its name together with on and vertical flags, and also carries
 * an arrow flag, an optional attached OledIcon and an optional extra position. Equals, GetHashCode
 * and CompareTo all use only the name and the two flags, so entries that differ only in arrow,
 * OledIcon or AdditionalPosition count as equal and sort together. The second constructor marks an
 * arrow icon and leaves mOn false.
 */
using System;

using be.cyladex.oledtable.oledtable;

namespace be.cyladex.nbtfile.doip
{
    public class OLEDIconFile : IComparable
    {
        public string mName;
        public bool mOn;
        public bool mVert;
        public bool mArrow;

        public OLEDIcon OledIcon { get; set; }

        public int? AdditionalPosition
        {
            get; set;
        }

        public OLEDIconFile(string name, bool on, bool vert)
        {
            mName = name;
            mOn = on;
            mVert = vert;
            mArrow = false;
        }

        /// <summary>
        /// Arrow entries keep mOn at its default false, so they match non-arrow entries with the
        /// same name and orientation that are off.
        /// </summary>
        public OLEDIconFile(string name, bool vert)
        {
            mName = name;
            mVert = vert;
            mArrow = true;
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            // Requires the exact type, so an instance of a derived class never equals this one
            // here.
            if (obj.GetType() != typeof(OLEDIconFile))
            {
                return false;
            }

            var oif = (OLEDIconFile)obj;

            // Throws if the other entry's mName is null.
            if (oif.mName.Equals(mName) && oif.mOn == mOn && oif.mVert == mVert)
            {
                return true;
            }

            return false;
        }

        public override int GetHashCode()
        {
            // Hash built from the same fields as Equals; lookups in hash-based
            // collections rely on this value.
            unchecked
            {
                int hash = mName != null ? mName.GetHashCode() : 0;
                hash = hash * 31 + (mOn ? 1 : 0);
                hash = hash * 31 + (mVert ? 1 : 0);
                return hash;
            }
        }

        /// <summary>
        /// This typed overload skips the exact-type check, so a derived instance can compare equal
        /// here even though it does not through Equals(object).
        /// </summary>
        public bool Equals(OLEDIconFile oif)
        {
            if (oif == null)
            {
                return false;
            }

            if (oif.mName.Equals(mName) && oif.mOn == mOn && oif.mVert == mVert)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Orders by name (ordinal), then the on flag, then the vertical flag;
        /// a null obj throws.
        /// </summary>
        public int CompareTo(object obj)
        {
            // An object of any other type makes this entry compare as smaller.
            if (obj.GetType() != typeof(OLEDIconFile))
            {
                return -1;
            }

            var oif = (OLEDIconFile)obj;

            // Equal key fields return 0, which agrees with Equals.
            if (oif.mName.Equals(mName) && oif.mOn == mOn && oif.mVert == mVert)
            {
                return 0;
            }

            // Ordinal order compares character codes, so "B" (66) sorts before "a" (97).
            int c = string.CompareOrdinal(mName, oif.mName);
            if (c != 0)
            {
                return c;
            }

            // False sorts before true for both flags.
            c = mOn.CompareTo(oif.mOn);
            if (c != 0)
            {
                return c;
            }

            return mVert.CompareTo(oif.mVert);
        }
    }
}
