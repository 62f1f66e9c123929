/*
 * Internal, message-only exception for an invalid reverse SSH tunnel.
 */
namespace be.cyladex.communication.Exceptions
{
    using System;

    class InvalidReverseSshTunnelException : Exception
    {
        public InvalidReverseSshTunnelException(string message) : base(message)
        {
        }
    }
}
