namespace be.cyladex.nbtbase.constants
{
    /// <summary>
    /// Time base of a sensor's real-time value, as LabelSlider.GetSecondsPerTimeBase reads it:
    /// 1 second, 2 minute, 3 hour, 4 day. No file gives H24 (the last 24 hours shown as a total),
    /// so it takes a number of its own.
    /// </summary>
    public enum TimeBase
    {
        Second = 1,
        Minute = 2,
        Hour = 3,
        Day = 4,
        H24 = 5
    }
}
