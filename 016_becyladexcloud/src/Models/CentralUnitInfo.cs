/*
 * JSON model of a central unit with its credentials, SSH tunnel endpoint and owning installation.
 * The JsonProperty names map the wire keys onto C# names.
 */
using Newtonsoft.Json;

namespace be.cyladex.cloud.Models
{
    public class CentralUnitInfo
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

        /// <summary>
        /// The wire keys sshTunnelHost and sshTunnelPort map to the SshRelayServer properties.
        /// </summary>
        [JsonProperty("sshTunnelHost")]
        public string SshRelayServerName { get; set; }

        [JsonProperty("sshTunnelPort")]
        public int SshRelayServerPort { get; set; }

        [JsonProperty("prosoftUser")]
        public string ProsoftUser { get; set; }

        [JsonProperty("prosoftUserPassword")]
        public string ProsoftUserPassword { get; set; }

        /// <summary>
        /// Refers to the installation by its bare id, whereas CentralUnitInfoAddWrapper nests the
        /// installation in an object.
        /// </summary>
        [JsonProperty("installationID")]
        public long InstallationId { get; set; }

        [JsonProperty("jprosoftVersion")]
        public string JprosoftVersion { get; set; }
    }
}
