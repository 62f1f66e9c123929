/*
 * Holds three license-related codes as strings; note the constructor order is lic, pc, act.
 */
using System;

namespace Cyladex.SmartLogic
{
    public class License
    {
        public String mLicCode;
        public String mActCode;
        public String mPcCode;
        public License(String lic, String pc, String act)
        {
            mLicCode = lic;
            mPcCode = pc;
            mActCode = act;
        }
    }
}
