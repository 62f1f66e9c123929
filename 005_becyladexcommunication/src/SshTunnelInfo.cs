/*
 * Holds the relay server name and port, which SshLocalPortForwardingConnection reads, plus user
 * credentials.
 */
namespace be.cyladex.communication
{
    public class SshTunnelInfo
    {
        public string SshRelayServerName { get; set; }
        public int SshRelayServerPort { get; set; }
        public string ProsoftUser { get; set; }
        public string ProsoftUserPassword { get; set; }
    }
}
