/*
 * One named requirement and the products, each with a minimum version, that support it.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace be.cyladex.cloud.Models
{
    public class SystemRequirementInfo
    {
        [JsonProperty("requirement")]
        public string Requirement { get; set; }

        [JsonProperty("supportedProducts")]
        public IList<SupportedProductInfo> SupportedProducts { get; set; }
    }
}
