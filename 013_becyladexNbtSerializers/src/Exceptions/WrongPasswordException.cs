/*
 * Exception that only wraps a message and the exception that caused it.
 */
using System;

namespace be.cyladex.NbtSerializers.Exceptions
{
    public class WrongPasswordException : Exception
    {
        public WrongPasswordException(string message, Exception inner) : base(message, inner)
        {
        }
    }
}
