/*
 * Links one device to one installation under its own channel id, nesting the full installation and
 * device objects.
 */
using Newtonsoft.Json;

namespace be.cyladex.cloud.Models
{
    public class ChannelInfo
    {
        [JsonProperty("channelInfoID")]
        public long ChannelInfoId { get; set; }

        [JsonProperty("installation")]
        public InstallationInfo Installation { get; set; }

        [JsonProperty("device")]
        public DeviceInfo Device { get; set; }
    }
}
