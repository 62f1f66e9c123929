namespace be.cyladex.nbtbase.forms
{
    /// <summary>
    /// Settings of the Aurus TFT display.
    /// </summary>
    public static class AurusTftDefinition
    {
        /// <summary>
        /// Display-off timeouts in minutes, the unit the display's DisplayTimeOut holds.
        /// </summary>
        public enum Timeout
        {
            OneMinute = 1,
            FiveMinutes = 5,
            QuarterOfAnHour = 15,
            OneHour = 60,
        }
    }
}
