/*
 * Plain exception type that carries only a message and adds no data of its own.
 */
using System;

namespace be.cyladex.nbtbase.Classes.Exceptions
{
    public class CorruptedCredentialsException : Exception
    {
        public CorruptedCredentialsException(string message) : base(message)
        {

        }
    }
}
