/*
 * Device address made of load, central unit and function type, held in public fields that
 * Newtonsoft serializes through their JsonProperty attributes; Clone and Merge copy all three.
 */
namespace OpusTable;

using System;
using be.cyladex.nbtbase.interfaces;
using Newtonsoft.Json;

public class DeviceAddress : ICloneable, IMergable
{
    [JsonProperty("load")]
    public short Load;
    
    [JsonProperty("central")]
    public byte CentralUnitId;
    
    [JsonProperty("type")]
    public byte FunctionType;

    public object Clone()
    {
        return new DeviceAddress
        {
            Load = Load,
            CentralUnitId = CentralUnitId,
            FunctionType = FunctionType
        };
    }

    public void Merge(object source, IObserver<ItemChanged>? changes)
    {
        if (source is not DeviceAddress x)
        {
            return;
        }

        // These three values are the whole address, so after a merge it equals the source address.
        Load = x.Load;
        CentralUnitId = x.CentralUnitId;
        FunctionType = x.FunctionType;
    }
}
