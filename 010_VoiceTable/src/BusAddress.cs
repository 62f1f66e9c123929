/*
 * Holds a bus, central unit and address byte, serialized under the short JSON keys b, c and a.
 */
using Newtonsoft.Json;

namespace VoiceTable {
    public class BusAddress {
        [JsonProperty ("b")]
        public byte Bus { get; set; }

        [JsonProperty ("c")]
        public byte CentralUnit { get; set; }

        [JsonProperty ("a")]
        public byte Address { get; set; }
    }
}
