/*
 * Body of the cloud hello request: a numeric time and an operating system string.
 */
using Newtonsoft.Json;

namespace be.cyladex.cloud.Models
{
    public class CloudDataInfo
    {
        [JsonProperty("time")]
        public long Time { get; set; }

        [JsonProperty("os")]
        public string Os { get; set; }
    }
}
