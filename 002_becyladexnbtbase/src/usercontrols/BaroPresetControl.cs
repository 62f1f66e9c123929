/*
 * A DayNightPresetControl built with the barometric pressure text and its own control name.
 */
namespace be.cyladex.nbtbase.usercontrols
{
    public class BaroPresetControl : DayNightPresetControl
    {
        public BaroPresetControl() : base("Barometric pressure presets")
        {
            this.Name = "BaroPresetControl";
        }
    }
}
