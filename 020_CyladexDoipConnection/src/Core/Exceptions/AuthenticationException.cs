/*
 * Internal exception that carries only a message and no extra data.
 */
using System;

namespace Cyladex.Doip.Connection.Core.Exceptions
{
    internal class AuthenticationException : Exception
    {
        public AuthenticationException(string message) : base(message)
        {
        }
    }
}
