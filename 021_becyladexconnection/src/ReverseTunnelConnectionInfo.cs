/*
 * Immutable record of the connection mode, tunnel server IP, optional port and central unit id for
 * reaching a central unit.
 */
using be.cyladex.communication;

namespace be.cyladex.connection
{
    public class ReverseTunnelConnectionInfo
    {
        public ConnectionMode ConnectionMode { get; }
        public string ConnectionIp { get; }
        public int? PortNumber { get; }
        public int ProsoftCentralUnitId { get; }

        /// <summary>
        /// tunnelServerIp is exposed as ConnectionIp; portNumber may be null.
        /// </summary>
        public ReverseTunnelConnectionInfo(ConnectionMode connectionMode, string tunnelServerIp, int? portNumber, int prosoftCentralUnitId)
        {
            ConnectionMode = connectionMode;
            ConnectionIp = tunnelServerIp;
            PortNumber = portNumber;
            ProsoftCentralUnitId = prosoftCentralUnitId;
        }
    }
}
