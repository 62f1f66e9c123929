/*
 * A service name with its list of system requirements, each naming supported products.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace be.cyladex.cloud.Models
{
    public class ServiceSubscriptionDetailInfo
    {
        [JsonProperty("serviceName")]
        public string ServiceName { get; set; }

        [JsonProperty("systemRequirements")]
        public IList<SystemRequirementInfo> SystemRequirements { get; set; }
    }
}
