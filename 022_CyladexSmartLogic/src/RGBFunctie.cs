/*
 * Holds a name and three colour component bytes; the bytes start at 0 and are set through the
 * fields.
 */
using System;

namespace Cyladex.SmartLogic
{
    public class RGBFunctie
    {
        public byte mRood;
        public byte mGroen;
        public byte mBlauw;
        public String mName;
        public RGBFunctie(String name)
        {
            mName = name;
        }

    }
}
