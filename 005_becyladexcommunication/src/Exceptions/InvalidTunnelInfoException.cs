/*
 * Exception that carries the rejected SshTunnelInfo, so a handler can inspect the tunnel details
 * that failed.
 */
namespace be.cyladex.communication.Exceptions
{
    using System;

    public class InvalidTunnelInfoException : Exception
    {
        public SshTunnelInfo TunnelInfo { get; private set; }

        public InvalidTunnelInfoException(string message, SshTunnelInfo tunnelInfo) : base(message)
        {
            TunnelInfo = tunnelInfo;
        }
    }
}
