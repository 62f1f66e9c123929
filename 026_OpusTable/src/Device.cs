/*
 * Device entry with an id, a name, a visibility flag and optional SIP and video stream data; Clone
 * deep-copies the optional parts and Merge overwrites everything except Id.
 */
namespace OpusTable;

using System;
using be.cyladex.nbtbase.interfaces;
using Newtonsoft.Json;

public class Device : ICloneable, IMergable
{
    [JsonProperty("id")]
    public int Id { get; set; }

    [JsonProperty("name")]
    public string Name { get; set; }

    [JsonProperty("sip", NullValueHandling = NullValueHandling.Ignore)]
    public SipInfo? SipInfo { get; set; }

    [JsonProperty("stream", NullValueHandling = NullValueHandling.Ignore)]
    public VideoStream? VideoStream { get; set; }

    [JsonProperty("is_visible_to_users")]
    public bool IsVisibleToUsers { get; set; }

    public object Clone()
    {
        return new Device
        {
            Id = Id,
            Name = Name,
            SipInfo = SipInfo != null ? (SipInfo)SipInfo.Clone() : null,
            VideoStream = VideoStream != null ? (VideoStream)VideoStream.Clone() : null,
            IsVisibleToUsers = IsVisibleToUsers,
        };
    }

    public void Merge(object source, IObserver<ItemChanged>? changes)
    {
        if (source is not Device x)
        {
            return;
        }

        // Id is not copied because OpusTable.MergeDevices only calls this on a device whose Id
        // already matches.
        Name = x.Name;
        // SipInfo and VideoStream are taken by reference here, whereas Clone copies them.
        SipInfo = x.SipInfo;
        VideoStream = x.VideoStream;
        IsVisibleToUsers = x.IsVisibleToUsers;
    }
}
