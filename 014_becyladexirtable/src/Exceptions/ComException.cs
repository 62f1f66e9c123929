/*
 * Serializable base exception; ComTimeOutException and NoAVInterfaceException both derive from it.
 */
using System;

namespace be.cyladex.irtable.Exceptions
{
    [Serializable]
    public class ComException : Exception
    {
        public ComException()
        {
        }
    }
}
