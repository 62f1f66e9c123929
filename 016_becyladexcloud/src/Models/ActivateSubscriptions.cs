/*
 * Request body listing the services to activate, serialized under the key "service".
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace be.cyladex.cloud.Models
{
	public class ActivateSubscriptions
    {
        [JsonProperty("service")]
        public List<ServiceSubscription> ServicesToActivate { get; set; }
    }
}
