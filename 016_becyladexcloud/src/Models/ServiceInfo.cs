/*
 * Names the service that a subscription refers to.
 */
using Newtonsoft.Json;

namespace be.cyladex.cloud.Models
{
    public class ServiceInfo
    {
        [JsonProperty("serviceName")]
        public string ServiceName { get; set; }
    }
}
