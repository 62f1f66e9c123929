/*
 * Exception for a Doip version that could not be found, optionally wrapping the underlying failure
 * as its inner exception.
 */
using System;

namespace be.cyladex.communication.Exceptions
{
    public class DoipVersionNotFoundExcpetion : Exception
    {
        public DoipVersionNotFoundExcpetion(string message) : base(message)
        {
        }

        public DoipVersionNotFoundExcpetion(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
