/*
 * Exception that can carry one object in mObject; only the internal constructor sets it, the
 * public one leaves it null.
 */
using System;

namespace be.cyladex.nbtfile.exceptions
{
    public class IncompleteIniFileException : Exception
    {
        public object mObject;

        public IncompleteIniFileException()
        {
        }

        internal IncompleteIniFileException(Object o)
        {
            mObject = o;
        }
    }
}
