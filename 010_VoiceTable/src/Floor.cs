using System;
using Newtonsoft.Json;

namespace VoiceTable {

    /// <summary>
    /// Value copy of a floor; all fields are value types or strings.
    /// </summary>
    public class Floor : ICloneable {
        [JsonProperty ("id")]
        public int Index { get; set; }

        /// <summary>
        /// Name of the floor. E.g. 1st floor
        /// </summary>
        [JsonProperty ("name")]
        public string Name { get; set; }

        /// <summary>
        /// Order of this floor in the list of floors
        /// </summary>
        [JsonProperty ("sort_order")]
        public int SortOrder { get; set; }

        public object Clone () {
            return new Floor {
                Index = Index,
                Name = Name,
                SortOrder = SortOrder
            };
        }
    }
}
