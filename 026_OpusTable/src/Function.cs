/*
 * Bus function keyed by the central, type and load bytes, with display and access flags and
 * optional audio, device, sensor, fan and motor data. Rooms and the table's miscellaneous list
 * match functions on that byte triple. When no match exists they add the incoming function;
 * otherwise they Merge its values into the existing one. Clone returns a new object with its own
 * copy of the audio source list but shares the sensor, fan and motor objects.
 */
namespace OpusTable;

using System;
using System.Collections.Generic;
using System.Linq;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.interfaces;
using Newtonsoft.Json;

public class Function : ICloneable, IMergable
{
    [JsonProperty("central")]
    public byte Central { get; set; }

    [JsonProperty("type")]
    public byte FunctionType { get; set; }
    
    [JsonProperty("load")]
    public short Load { get; set; }

    [JsonProperty("category")]
    public Icons Category { get; set; }

    [JsonProperty("name")]
    public string? Name { get; set; }

    [JsonProperty("voiceName")]
    public string? VoiceName { get; set; }

    [JsonProperty("passcode")]
    public bool IsPasscodeProtected { get; set; }

    [JsonProperty("read_only")]
    public bool IsReadonly { get; set; }

    [JsonProperty("visible")]
    public bool IsVisible { get; set; }

    [JsonProperty("sort_order")]
    public int SortOrder { get; set; }

    /// <summary>
    /// Left out when null on writing; on reading, a JSON null is skipped, so the list stays null
    /// rather than empty.
    /// </summary>
    [JsonProperty("audio_sources", NullValueHandling = NullValueHandling.Ignore)]
    public List<int>? AudioSources { get; set; }

    [JsonProperty("device_id", NullValueHandling = NullValueHandling.Ignore)]
    public int? DeviceId { get; set; }

    [JsonProperty("sensor", NullValueHandling = NullValueHandling.Ignore)]
    public SensorInfo? Sensor { get; set; }

    [JsonProperty("fan", NullValueHandling = NullValueHandling.Ignore)]
    public FanInfo? Fan { get; set; }

    /// <summary>
    /// A bool is never null, so it is always written; on reading, a JSON null is skipped and the
    /// value stays false.
    /// </summary>
    [JsonProperty("subscribable", NullValueHandling = NullValueHandling.Ignore)]
    public bool IsSubscribable { get; set; }

    [JsonProperty("motor", NullValueHandling = NullValueHandling.Ignore)]
    public MotorInfo? MotorInfo { get; set; }

    public object Clone()
    {
        // Sensor, Fan and MotorInfo are assigned rather than cloned, so the copy and the original
        // point to the same objects.
        return new Function
        {
            Central = Central,
            FunctionType = FunctionType,
            Load = Load,
            Category = Category,
            Name = Name,
            VoiceName = VoiceName,
            IsPasscodeProtected = IsPasscodeProtected,
            IsReadonly = IsReadonly,
            IsVisible = IsVisible,
            SortOrder = SortOrder,
            DeviceId = DeviceId,
            Sensor = Sensor,
            Fan = Fan,
            MotorInfo = MotorInfo,
            IsSubscribable = IsSubscribable,
            AudioSources = AudioSources == null? null: AudioSources.ToList(), // This works since the underlying type is  `int`.
        };
    }

    public void Merge(object source, IObserver<ItemChanged>? changes)
    {
        if (source is not Function x)
        {
            return;
        }

        Central = x.Central;
        FunctionType = x.FunctionType;
        Load = x.Load;
        Category = x.Category;
        Name = x.Name;
        DeviceId = x.DeviceId;
        Sensor = x.Sensor;
        Fan = x.Fan;
        MotorInfo = x.MotorInfo;
        // The incoming list is taken by reference, so both functions then share one AudioSources
        // list.
        AudioSources = x.AudioSources;
        IsSubscribable = x.IsSubscribable;
        IsPasscodeProtected = x.IsPasscodeProtected;
    }
}
