/*
 * Sealed exception that carries only a message and no extra data.
 */
using System;

namespace Cyladex.Doip.Connection.Core.Exceptions
{
    public sealed class InvalidTokenException : Exception
    {
        public InvalidTokenException(string message): base(message)
        {
            
        }
    }
}
