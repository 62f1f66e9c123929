/*
 * Models one output slot as a map from ballast address to DaliBallast, kept in ascending address
 * order. A slot holding more than one ballast counts as a group, and the lowest address stands in
 * for a single ballast. The table class builds and edits these maps and copies them with Clone.
 * GetBallastErrors turns a raw error reply into one named status row per ballast.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace be.cyladex.dalitable.dalitable
{
    public class DaliDimmer
    {
        public byte BallastType { get; set; }

        public SortedList<int, DaliBallast> mBallasts;

        public DaliDimmer()
        {
            mBallasts = new SortedList<int, DaliBallast>();
        }

        public bool isGroup()
        {
            if (mBallasts.Count > 1)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Appends this dimmer's addresses, ascending, to the caller's list and returns that same
        /// list, so the table can gather the addresses of every dimmer into one list.
        /// </summary>
        internal List<int> GetBallasts(List<int> ballasts)
        {
            foreach (var adr in mBallasts.Keys)
            {
                ballasts.Add(adr);
            }

            return ballasts;
        }

        public DaliDimmer Clone()
        {
            var dimmer = new DaliDimmer();
            dimmer.BallastType = BallastType;
            foreach (var pair in mBallasts)
            {
                dimmer.mBallasts.Add(pair.Key, pair.Value.Clone());
            }

            return dimmer;
        }

        /// <summary>
        /// Returns the lowest address because SortedList keys are ascending; throws
        /// ArgumentOutOfRangeException when no ballast is set.
        /// </summary>
        public int GetBallastAddress()
        {
            return mBallasts.Keys[0];
        }

        internal void SetBallast(int key, DaliBallast ballast)
        {
            mBallasts.Clear();
            mBallasts.Add(key, ballast);
        }

        public List<int> GetBallastAddresses()
        {
            var addresses = new List<int>();
            foreach (var adr in mBallasts.Keys)
            {
                addresses.Add(adr);
            }

            return addresses;
        }

        /// <summary>
        /// Removing index 1 until one entry is left keeps only the lowest address; the removed
        /// ballasts' names are dropped.
        /// </summary>
        internal void ChangeToSingleBallast()
        {
            while (mBallasts.Count > 1)
            {
                mBallasts.RemoveAt(1);
            }
        }

        public static Dictionary<int, string> DALI_ERRORS = new Dictionary<int, string>
        {
            {0x00, "NO ERROR"},
            {0x05, "LAMP DEFECT"},
            {0x06, "DRIVER DEFECT"},
            {0x07, "POWER FAILURE"},
            {0x08, "DRIVER NOT FOUND"},
            {0x09, "DALI BUS ERROR"}
        };

        /// <summary>
        /// When the first byte is 0x02, byte 1 is applied to every ballast; otherwise the bytes
        /// from index 2 on are read as address/code pairs, e.g. {0, 0, 3, 5} marks address 3 with
        /// code 5 (LAMP DEFECT). Ballasts with no entry get NO ERROR, and a code missing from
        /// DALI_ERRORS makes the lookup throw.
        /// </summary>
        public BindingList<BallastErrorDescription> GetBallastErrors(byte[] ballastErrors)
        {
            var list = new BindingList<BallastErrorDescription>();

            var errorList = new SortedList<int, int>();
            if (ballastErrors[0] == 0x02)
            {
                foreach (var adr in mBallasts.Keys)
                {
                    errorList.Add(adr, ballastErrors[1]);
                }
            }
            else
            {
                for (int i = 2; i < ballastErrors.Length; i += 2)
                {
                    errorList.Add(ballastErrors[i], ballastErrors[i + 1]);
                }
            }

            foreach (var bal in mBallasts)
            {
                if (errorList.ContainsKey(bal.Key))
                {
                    list.Add(new BallastErrorDescription(bal.Key, bal.Value.mName,
                        DALI_ERRORS[errorList[bal.Key]]));
                }
                else
                {
                    list.Add(new BallastErrorDescription(bal.Key, bal.Value.mName, DALI_ERRORS[0x00]));
                }
            }

            return list;
        }

        public void AddBallastAddress(int key, string name)
        {
            mBallasts.Add(key, new DaliBallast((byte) key, name));
        }

        internal void RemoveBallastAddress(int key)
        {
            mBallasts.Remove(key);
        }
    }
}
