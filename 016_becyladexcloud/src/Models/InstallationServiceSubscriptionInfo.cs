/*
 * An installation's subscription to a service, with the activation time and duration turned into
 * start and expiry dates.
 */
using Newtonsoft.Json;
using System;
using be.cyladex.nbtbase.Extensions;

namespace be.cyladex.cloud.Models
{
    public class InstallationServiceSubscriptionInfo
    {
        [JsonProperty("serviceSubscriptionID")]
        public long ServiceSubscriptionId { get; set; }

        [JsonProperty("service")]
        public ServiceInfo Service { get; set; }

        [JsonProperty("activated")]
        public long Activate { get; set; }

        [JsonProperty("duration")]
        public long Duration { get; set; }

        public DateTime ActivatedOn()
        {
            return Activate.UnixTicksToDateTime();
        }

        public DateTime ExpiredOn()
        {
            // Duration counts in milliseconds, so a value of 86400000 puts expiry one day after
            // activation.
            return ActivatedOn().AddMilliseconds(Duration);
        }
    }
}
