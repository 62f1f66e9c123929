/*
 * Day/night preset control for VOC sensors; the base constructor receives its title.
 */
namespace be.cyladex.nbtbase.usercontrols
{
    public class VocPresetControl : DayNightPresetControl
    {
        public VocPresetControl() : base("VOC sensor presets")
        {
            this.Name = "VocPresetControl";
        }
    }
}
