/*
 * Cloud user account with name, email, language, a proPending flag and a ProsoftType.
 */
using Newtonsoft.Json;

namespace be.cyladex.cloud.Models
{
    public class UserInfo
    {
        /// <summary>
        /// UserId is an int here, while most other ids in these models are long.
        /// </summary>
        [JsonProperty("userID")]
        public int UserId { get; set; }

        [JsonProperty("firstName")]
        public string FirstName { get; set; }

        [JsonProperty("surName")]
        public string SurName { get; set; }

        [JsonProperty("email")]
        public string Email { get; set; }

        [JsonProperty("language")]
        public string Language { get; set; }
        
        [JsonProperty("proPending")]
        public bool ProPending { get; set; }
        
        [JsonProperty("proType")]
        public ProsoftType ProType { get; set; }
    }
}
