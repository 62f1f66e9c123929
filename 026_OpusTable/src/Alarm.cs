/*
 * Alarm entry keyed by central, type and load bytes, with a name and a subscribable flag; Clone
 * makes a field-by-field copy and Merge overwrites every field from another Alarm.
 */
namespace OpusTable;

using System;
using be.cyladex.nbtbase.interfaces;
using Newtonsoft.Json;

public class Alarm : ICloneable, IMergable
{
    [JsonProperty("central")]
    public byte Central { get; set; }

    [JsonProperty("type")]
    public byte FunctionType { get; set; }
    
    [JsonProperty("load")]
    public short Load { get; set; }

    [JsonProperty("name")]
    public string? Name { get; set; }

    /// <summary>
    /// A bool is never null, so this setting only matters on reading, where a JSON null is skipped
    /// and the value stays false.
    /// </summary>
    [JsonProperty("subscribable", NullValueHandling = NullValueHandling.Ignore)]
    public bool IsSubscribable { get; set; }

    public object Clone()
    {
        return new Alarm
        {
            Central = Central,
            FunctionType = FunctionType,
            Load = Load,
            Name = Name,
            IsSubscribable = IsSubscribable
        };
    }

    public void Merge(object source, IObserver<ItemChanged>? changes)
    {
        if (source is not Alarm x)
        {
            return;
        }

        Central = x.Central;
        FunctionType = x.FunctionType;
        Load = x.Load;
        Name = x.Name;
        IsSubscribable = x.IsSubscribable;
    }
}
