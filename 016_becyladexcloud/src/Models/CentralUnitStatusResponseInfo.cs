/*
 * Response body with one flag telling whether the central unit is connected.
 */
using Newtonsoft.Json;

namespace be.cyladex.cloud.Models
{
    public class CentralUnitStatusResponseInfo
    {
        [JsonProperty("connected")]
        public bool Connected { get; set; }

    }
}
