/*
 * Holds one ballast's byte address, its display name and a TTOutputInfo, and can copy itself using
 * a new string instance for the name and mOutputInfo.Clone() for the output info.
 */
using be.cyladex.nbtbase.classes;

namespace be.cyladex.dalitable.dalitable
{
    public class DaliBallast
    {
        public byte mDaliAddress;

        public string mName;

        internal TTOutputInfo mOutputInfo;

        internal DaliBallast(byte adr, string name)
        {
            mDaliAddress = adr;
            mName = name;
            mOutputInfo = new TTOutputInfo();
        }

        internal DaliBallast Clone()
        {
            return new DaliBallast(mDaliAddress, string.Copy(mName))
            {
                mOutputInfo = mOutputInfo.Clone()
            };
        }

        public string GetAddress()
        {
            // Decimal text of the byte, e.g. address 5 gives "5".
            return mDaliAddress.ToString();
        }

        public string GetName()
        {
            return mName;
        }
    }
}
