/*
 * Has the same unit fields as CentralUnitInfo, minus the user and version fields. The installation
 * is nested as an object holding only its id, giving JSON like "installation": {"installationID":
 * 5}.
 */
using Newtonsoft.Json;

namespace be.cyladex.cloud.Models
{
    public class CentralUnitInfoAddWrapper
    {
        [JsonProperty("centralUnitID")]
        public long CentralUnitId { get; set; }

        [JsonProperty("idInProsoft")]
        public int IdInProsoft { get; set; }

        [JsonProperty("password")]
        public string Password { get; set; }

        [JsonProperty("serialNumber")]
        public int SerialNumber { get; set; }

        [JsonProperty("tdsNumber")]
        public int TdsNumber { get; set; }

        [JsonProperty("sshTunnelHost")]
        public string SshRelayServerName { get; set; }

        [JsonProperty("sshTunnelPort")]
        public int SshRelayServerPort { get; set; }

        [JsonProperty("installation")]
        public InstallationIdInfo InstallationInfo { get; set; }
    }
}
