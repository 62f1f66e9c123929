/*
 * Named audio preset with a sort order; Clone copies both fields into a new Preset, and Merge
 * overwrites them from another Preset and ignores any other source type.
 */
namespace OpusTable;

using System;
using be.cyladex.nbtbase.interfaces;
using Newtonsoft.Json;

public class Preset : ICloneable, IMergable
{
    [JsonProperty("name")]
    public string? Name { get; set; }

    [JsonProperty("sort_order")]
    public int SortOrder { get; set; }

    public object Clone()
    {
        return new Preset
        {
            Name = Name,
            SortOrder = SortOrder
        };
    }

    public void Merge(object source, IObserver<ItemChanged>? changes)
    {
        if (source is not Preset x)
        {
            return;
        }

        Name = x.Name;
        SortOrder = x.SortOrder;
    }
}
