/*
 * JSON model of a named group within an installation; the installation is referenced by id only.
 */
using Newtonsoft.Json;

namespace be.cyladex.cloud.Models
{
    public class InstallationGroup
    {
        [JsonProperty("installationGroupID")]
        public long InstallationGroupID { get; set; }

        /// <summary>
        /// Include overrides an Ignore setting, so an IdInProsoft of 0 is still written.
        /// </summary>
        [JsonProperty(PropertyName = "idInProsoft", DefaultValueHandling = DefaultValueHandling.Include)]
        public int IdInProsoft { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("installation")]
        public InstallationIdInfo Installation { get; set; }
    }
}
