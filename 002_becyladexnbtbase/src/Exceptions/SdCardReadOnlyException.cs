/*
 * Exception type that carries only a caller-supplied message, with no inner exception.
 */
using System;

namespace be.cyladex.nbtbase.Exceptions
{
    public class SdCardReadOnlyException : Exception
    {
        public SdCardReadOnlyException(string message)
            : base(message)
        {
        }
    }
}
