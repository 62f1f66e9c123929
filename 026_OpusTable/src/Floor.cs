/*
 * Floor that a room belongs to, with its JSON id read into Index, a name and a sort order; it can
 * be cloned but not merged.
 */
namespace OpusTable;
using System;
using Newtonsoft.Json;

public class Floor : ICloneable
{
    [JsonProperty("id")] 
    public int Index { get; set; }

    [JsonProperty("name")] 
    public string Name { get; set; }

    [JsonProperty("sort_order")]
    public int SortOrder { get; set; }

    public object Clone()
    {
        return new Floor
        {
            Index = Index,
            Name = Name,
            SortOrder = SortOrder
        };
    }
}
