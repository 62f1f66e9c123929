/*
 * Message with an integer type, compared against the CONNECT, DISCONNECT and SHOWFORM constants,
 * and an untyped payload array.
 */
using System;

namespace be.cyladex.nbtbase.classes
{

    public class MonitorMessage
    {
        public const int CONNECT = 1;
        public const int DISCONNECT = 2;
        public const int SHOWFORM = 3;
        public Object[] mData;
        public int mType;

        public MonitorMessage(int type, Object[] data)
        {
            mType = type;
            mData = data;
        }
    }

}
