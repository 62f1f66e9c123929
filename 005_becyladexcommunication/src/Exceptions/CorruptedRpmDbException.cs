/*
 * Exception for a corrupt RPM database, optionally wrapping the underlying failure as its inner
 * exception.
 */
namespace be.cyladex.communication.Exceptions
{
    using System;

    public class CorruptedRpmDbException : Exception
    {
        public CorruptedRpmDbException(string message) : base(message)
        {
        }

        public CorruptedRpmDbException(string message, Exception exception) : base(message, exception)
        {
        }
    }
}
