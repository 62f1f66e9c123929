/*
 * Wraps a single integer TDS number as a JSON object.
 */
using Newtonsoft.Json;

namespace be.cyladex.cloud.Models
{
    public class TdsNumberInfo
    {
        [JsonProperty("tdsNumber")]
        public int TdsNumber { get; set; }
    }
}
