/*
 * Fine dust sensor presets: the day and night editor with its own title.
 */
namespace be.cyladex.nbtbase.usercontrols
{
    public class FineDustPresetControl : DayNightPresetControl
    {
        public FineDustPresetControl() : base("Fine dust sensor presets")
        {
            this.Name = "FineDustPresetControl";
        }
    }
}
