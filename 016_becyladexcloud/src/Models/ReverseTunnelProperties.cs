/*
 * Host and port of a reverse tunnel; the port arrives as a string.
 */
using Newtonsoft.Json;

namespace be.cyladex.cloud.Models
{
    public class ReverseTunnelProperties
    {
        [JsonProperty("host")]
        public string Host { get; set; }

        [JsonProperty("port")]
        public string Port { get; set; }
    }
}
