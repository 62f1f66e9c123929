/*
 * Holds output options for five air-quality levels, from very good to very bad. Each level has a
 * brightness byte and three flags: blinking, buzzer and repeat alarm. The class has only
 * auto-properties, so any reader of these values decides how they combine.
 */
namespace be.cyladex.nbtfile.doip
{
    public class AirqualitySettings
    {
        /// <summary>
        /// Brightness values are bytes, so each level can hold 0 to 255, and nothing here limits
        /// them further.
        /// </summary>
        public byte VeryGoodBrightness { get; set; }
        public byte GoodBrightness { get; set; }
        public byte ModerateBrightness { get; set; }
        public byte BadBrightness { get; set; }
        public byte VeryBadBrightness { get; set; }
        public bool VeryGoodBlinking { get; set; }
        public bool GoodBlinking { get; set; }
        public bool ModerateBlinking { get; set; }
        public bool BadBlinking { get; set; }
        public bool VeryBadBlinking { get; set; }
        public bool VeryGoodBuzzer { get; set; }
        public bool GoodBuzzer { get; set; }
        public bool ModerateBuzzer { get; set; }
        public bool BadBuzzer { get; set; }
        public bool VeryBadBuzzer { get; set; }
        public bool VeryGoodRepeatAlarm { get; set; }
        public bool GoodRepeatAlarm { get; set; }
        public bool ModerateRepeatAlarm { get; set; }
        public bool BadRepeatAlarm { get; set; }
        public bool VeryBadRepeatAlarm { get; set; }
    }
}
