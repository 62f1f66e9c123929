/*
 * Fan data of a function: one integer speed mode read from speed_mode.
 */
namespace OpusTable;
using Newtonsoft.Json;

public class FanInfo
{
    [JsonProperty("speed_mode")]
    public int SpeedMode { get; set; }
}
