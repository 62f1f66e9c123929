namespace be.cyladex.nbtfile.doip.Extensions
{
    /// <summary>
    /// Time bases of a pulse sensor's real-time value and of its total on the display, numbered
    /// as the diagnostics slider reads them (1 second, 2 minute, 3 hour, 4 day) and as
    /// Sensors.TIMEBASE_UUR.
    /// </summary>
    public enum TimeBases
    {
        one_h = 3,
        one_hour = one_h
    }
}
