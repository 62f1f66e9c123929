using Newtonsoft.Json;
using System;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.interfaces;

namespace VoiceTable {
    public class Function : ICloneable, IMergable {
        /// <summary>
        /// Central unit of the channel
        /// </summary>
        [JsonProperty ("central")]
        public byte Central { get; set; }

        /// <summary>
        /// Function type of the channel
        /// </summary>
        [JsonProperty ("type")]
        public byte FunctionType { get; set; }

        /// <summary>
        /// Loadnumber (mNr) of the channel. This indicates the demuxer that receives the messages.
        /// </summary>
        [JsonProperty ("load")]
        public short Load { get; set; }

        [JsonProperty ("category")]
        public Icons Category { get; set; }

        /// <summary>
        /// Name of the function
        /// </summary>
        [JsonProperty ("name")]
        public string Name { get; set; }

        /// <summary>
        /// Order of this item in a list of functions
        /// </summary>
        [JsonProperty ("sort_order")]
        public int SortOrder { get; set; }

        /// <summary>
        /// Extra information if this channel is a motor
        /// </summary>
        [JsonProperty ("motor", NullValueHandling = NullValueHandling.Ignore)]
        public MotorInfo MotorInfo { get; set; }

        /// <summary>
        /// This is for visulasation. The name will not be saved to the VT.JSON
        /// </summary>
        [JsonIgnore]
        public string SuggestionName { get; set; }

        /// <summary>
        /// Copies every field, but MotorInfo is shared with the source, so editing it through the
        /// clone also changes the original.
        /// </summary>
        public object Clone () {
            return new Function {
                Central = Central,
                FunctionType = FunctionType,
                Load = Load,
                Category = Category,
                Name = Name,
                SuggestionName = SuggestionName,
                SortOrder = SortOrder,
                MotorInfo = MotorInfo
            };
        }

        /// <summary>
        /// Name is deliberately left untouched so a locally edited name survives a merge; a source
        /// of another type is ignored and no change is reported.
        /// </summary>
        public void Merge (object source, IObserver<ItemChanged> changes) {
            if (source is Function x) {
                Central = x.Central;
                FunctionType = x.FunctionType;
                Load = x.Load;
                Category = x.Category;
                SuggestionName = x.SuggestionName;
                SortOrder = x.SortOrder;
                // The incoming MotorInfo instance is adopted, not copied.
                MotorInfo = x.MotorInfo;
            }
        }
    }
}
