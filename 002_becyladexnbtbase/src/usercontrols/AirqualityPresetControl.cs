/*
 * A DayNightPresetControl built with the air quality text and its own control name.
 */
namespace be.cyladex.nbtbase.usercontrols
{
    public class AirqualityPresetControl : DayNightPresetControl
    {
        public AirqualityPresetControl() : base("Air quality presets")
        {
            this.Name = "AirqualityPresetControl";
        }
    }
}
