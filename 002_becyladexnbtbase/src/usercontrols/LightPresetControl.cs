/*
 * A DayNightPresetControl built with the text "Light sensor presets" and named LightPresetControl.
 */
namespace be.cyladex.nbtbase.usercontrols
{
    public class LightPresetControl : DayNightPresetControl
    {
        public LightPresetControl() : base("Light sensor presets")
        {
            this.Name = "LightPresetControl";
        }
    }
}
