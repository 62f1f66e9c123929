/*
 * Installation model that serializes itself and can repopulate from JSON. It carries central
 * units, users, installation users, groups and service subscriptions.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using be.cyladex.cloud.Interfaces;

namespace be.cyladex.cloud.Models
{
    /// <summary>
    /// OptIn makes only JsonProperty members part of the JSON, so the private centrales field is
    /// never written or read.
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class InstallationInfo : IJsonSerializable
    {
        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("installationID")]
        public long InstallationId { get; set; }

        [JsonProperty("centralUnits")]
        public IList<CentralUnitInfo> CentralUnits { get; set; }

        [JsonProperty("users")]
        public IList<UserInfo> Users { get; set; }

        [JsonProperty("installationUsers")]
        public IList<InstallationUser> InstallationUsers { get; set; }

        [JsonProperty("installationGroups")]
        public IList<InstallationGroup> InstallationGroups { get; set; }

        [JsonProperty("serviceSubscriptions")]
        public IList<InstallationServiceSubscriptionInfo> ServiceSubScriptions { get; set; }

        private IList<CentralUnitInfo> centrales;

        public InstallationInfo(string name, IList<CentralUnitInfo> centrales)
        {
            Name = name;
            CentralUnits = centrales;
        }

        /// <summary>
        /// Json.NET builds instances through this parameterless constructor, not through either of
        /// the constructors that take arguments.
        /// </summary>
        [JsonConstructor]
        public InstallationInfo() { }

        /// <summary>
        /// Stores the list in CentralUnits, which is serialized, and in the private field.
        /// </summary>
        public InstallationInfo(long installationId, IList<CentralUnitInfo> centrales) 
        {
            InstallationId = installationId;
            CentralUnits = centrales;
            this.centrales = centrales;
        }

        internal void ReadFromJSon(string response)
        {
            // Overwrites only the properties whose keys appear in the response, on this same
            // instance; properties with absent keys keep their current values.
            JsonConvert.PopulateObject(response, this);
        }

        public string ConvertToJson()
        {
            // Ignore drops members equal to their default, so an id of 0 and null lists are left
            // out: an instance holding only the name "Home" serializes to {"name":"Home"}.
            return JsonConvert.SerializeObject(this, Formatting.None, new JsonSerializerSettings {DefaultValueHandling = DefaultValueHandling.Ignore });
        }
    }
}
