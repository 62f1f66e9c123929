/*
 * Audio source with an id, a name and a list of presets; Clone copies it and Merge overwrites it
 * from another AudioSource.
 */
using System.Collections.Generic;
using System;
using be.cyladex.nbtbase.interfaces;
using Newtonsoft.Json;
using System.Linq;

namespace OpusTable;

public class AudioSource : ICloneable, IMergable
{
    [JsonProperty("id")]
    public int Id { get; set; }

    [JsonProperty("name")]
    public string Name { get; set; } = null!;

    [JsonProperty("presets")]
    public List<Preset> Presets { get; set; } = null!;

    public object Clone()
    {
        // Each preset is cloned, so the copy's list and its items are separate from the
        // original's; OfType drops any null result.
        return new AudioSource
        {
            Id = Id,
            Name = Name,
            Presets = Presets.Select(x => (Preset?) x.Clone()).OfType<Preset>().ToList(),
        };
    }

    public void Merge(object source, IObserver<ItemChanged>? changes)
    {
        if (source is not AudioSource x)
        {
            return;
        }

        Id = x.Id;
        Name = x.Name;
        // Takes the incoming list object itself rather than copies of its presets.
        Presets = x.Presets;
    }
}
