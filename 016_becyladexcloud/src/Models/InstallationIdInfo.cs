/*
 * Wraps an installation id so that JSON can nest it as an object.
 */
using Newtonsoft.Json;

namespace be.cyladex.cloud.Models
{
    public class InstallationIdInfo
    {
        [JsonProperty("installationID")]
        public long InstallationId { get; set; }
    }
}
