/*
 * One service, by name, inside an ActivateSubscriptions request.
 */
using Newtonsoft.Json;

namespace be.cyladex.cloud.Models
{
    public class ServiceSubscription
    {
        [JsonProperty("serviceName")]
        public string ServiceName { get; set; }
    }
}
