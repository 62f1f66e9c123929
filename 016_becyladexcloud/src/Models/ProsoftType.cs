/*
 * A user type with its id, name and translation code.
 */
using Newtonsoft.Json;

namespace be.cyladex.cloud.Models
{
    public class ProsoftType
    {
        [JsonProperty("proTypeID")]
        public int ProTypeId { get; set; }
        [JsonProperty("name")]
        public string Name { get; set; }
        [JsonProperty("translationCode")]
        public string TranslationCode { get; set; }
    }
}
