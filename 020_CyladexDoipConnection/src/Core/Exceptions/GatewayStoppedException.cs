/*
 * Public exception that carries only a message and no extra data.
 */
using System;

namespace Cyladex.Doip.Connection.Core.Exceptions
{
    public class GatewayStoppedException : Exception
    {
        public GatewayStoppedException(string message) : base(message)
        {
        }
    }
}
