/*
 * A DayNightPresetControl built with the CO2 sensor text and its own control name.
 */
namespace be.cyladex.nbtbase.usercontrols
{
    public class Co2PresetControl : DayNightPresetControl
    {
        public Co2PresetControl() : base("CO2 sensor presets")
        {
            this.Name = "Co2PresetControl";
        }
    }
}
