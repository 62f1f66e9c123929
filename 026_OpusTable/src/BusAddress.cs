/*
 * Bus, central unit and address bytes, serialized under the one-letter keys b, c and a.
 */
namespace OpusTable;
using Newtonsoft.Json;

public class BusAddress
{
    [JsonProperty("b")]
    public byte Bus { get; set; }

    [JsonProperty("c")]
    public byte CentralUnit { get; set; }

    [JsonProperty("a")]
    public byte Address { get; set; }
}
