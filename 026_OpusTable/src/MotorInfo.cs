/*
 * Motor data of a function: texts and arrow values for the zero and hundred ends, up and down
 * positions, and a position indication, all read from JSON.
 */
namespace OpusTable;

using Newtonsoft.Json;

public class MotorInfo
{
    [JsonProperty("zero_text")]
    public string? ZeroText { get; set; }

    [JsonProperty("hundred_text")]
    public string? HundredText { get; set; }

    [JsonProperty("zero_arrow")]
    public int ZeroArrow { get; set; }

    [JsonProperty("hundred_arrow")]
    public int HundredArrow { get; set; }

    [JsonProperty("up_position")]
    public int UpPosition { get; set; }

    [JsonProperty("down_position")]
    public int DownPosition { get; set; }

    [JsonProperty("position_indication")]
    public int PositionIndication { get; set; }
}
