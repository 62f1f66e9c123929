/*
 * Sealed holder for one float setting, read from delta_heat_cool; Clone copies it, and Merge takes
 * the value from another DoipSettings and ignores any other source type.
 */
namespace OpusTable;

using System;
using be.cyladex.nbtbase.interfaces;
using Newtonsoft.Json;

public sealed class DoipSettings : ICloneable, IMergable
{
    [JsonProperty("delta_heat_cool")]
    public float DeltaHeatCool { get; set; }

    public object Clone()
    {
        return new DoipSettings
        {
            DeltaHeatCool = DeltaHeatCool
        };
    }

    public void Merge(object source, IObserver<ItemChanged>? changes)
    {
        if (source is not DoipSettings x)
        {
            return;
        }

        DeltaHeatCool = x.DeltaHeatCool;
    }
}
