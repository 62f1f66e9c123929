/*
 * JSON model of a device with its owner, its installations, its TDS number and its login data.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace be.cyladex.cloud.Models
{
    public class DeviceInfo
    {
        [JsonProperty("deviceID")]
        public long DeviceId { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("user")]
        public UserInfo User { get; set; }

        [JsonProperty("installations")]
        public List<InstallationInfo> Installations { get; set; }

        [JsonProperty("tdsNumber")]
        public int TdsNumber { get; set; }

        /// <summary>
        /// Has no JsonProperty, so Json.NET reads and writes it under its own name,
        /// DeviceLoginName.
        /// </summary>
        public string DeviceLoginName { get; set; }

        [JsonProperty("password")]
        public string Password { get; set; }

        [JsonProperty("machineIdentifier")]
        public string MachineIdentifier { get; set; }
    }
}
