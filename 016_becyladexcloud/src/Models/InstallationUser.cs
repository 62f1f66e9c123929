/*
 * A user's membership of an installation, with roles, tag and card numbers, a group, and the
 * installation referenced by id.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace be.cyladex.cloud.Models
{
    public class InstallationUser
    {
        [JsonProperty("installationUserID")]
        public long InstallationUserId { get; set; }
        
        [JsonProperty("user")]
        public UserInfo User { get; set; }

        /// <summary>
        /// Nullable, so a missing or null id stays distinct from 0.
        /// </summary>
        [JsonProperty("idInProsoft")]
        public int? IdInProsoft { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("roles")]
        public List<string> Roles { get; set; }

        [JsonProperty("tagNumber")]
        public string TagNumber { get; set; }

        [JsonProperty("cardNumber")]
        public string CardNumber { get; set; }

        [JsonProperty("portaEnabled")]
        public bool PortaEnabled { get; set; }

        /// <summary>
        /// Nests the whole group object, and that group in turn refers to its installation by id.
        /// </summary>
        [JsonProperty("installationGroup")]
        public InstallationGroup InstallationGroup { get; set; }

        [JsonProperty("installation")]
        public InstallationIdInfo Installation { get; set; }
    }
}
