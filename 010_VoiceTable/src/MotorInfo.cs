/*
 * Carries extra motor settings as plain strings. When null, openDirection and rotation are left
 * out of the JSON, while the other three are still written as null.
 */
using Newtonsoft.Json;

namespace VoiceTable {
    /// <summary>
    /// A function's MotorInfo property refers to this, and that property itself is omitted from
    /// JSON when null.
    /// </summary>
    public class MotorInfo {
        /// <summary>
        /// Open-Stop-Close-yes|no
        /// </summary>
        [JsonProperty ("cyladexType")]
        public string cyladexType { get; set; }

        /// <summary>
        /// up-stop-down-no
        /// </summary>
        [JsonProperty ("voiceType")]
        public string voiceType { get; set; }

        /// <summary>
        /// For curtains/blinds
        /// Downwards/upwards
        /// </summary>
        [JsonProperty ("openDirection", NullValueHandling = NullValueHandling.Ignore)]
        public string openDirection { get; set; }

        /// <summary>
        /// ok/ko
        /// </summary>
        [JsonProperty ("invert")]
        public string invert { get; set; }

        /// <summary>
        /// yes-upwards-downwards-stop-no
        /// </summary>
        [JsonProperty ("rotation", NullValueHandling = NullValueHandling.Ignore)]
        public string rotation { get; set; }
    }
}
