/*
 * A product given by TDS number, with its minimum version; both are kept as strings.
 */
using Newtonsoft.Json;

namespace be.cyladex.cloud.Models
{
    public class SupportedProductInfo
    {
        [JsonProperty("minimumVersion")]
        public string MinimumVersion { get; set; }

        [JsonProperty("tdsNumber")]
        public string TdsNumber { get; set; }
    }
}
