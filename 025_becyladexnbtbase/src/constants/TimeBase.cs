namespace be.cyladex.nbtbase.constants
{
    /// <summary>
    /// Time base of a sensor's real-time value: the numbers of Sensors.TIMEBASE_SEC .. TIMEBASE_24H,
    /// as LabelSlider.GetSecondsPerTimeBase reads them (1 second, 2 minute, 3 hour, 4 day).
    /// </summary>
    public enum TimeBase
    {
        Second = Sensors.TIMEBASE_SEC,
        Minute = Sensors.TIMEBASE_MIN,
        Hour = Sensors.TIMEBASE_UUR,
        Day = Sensors.TIMEBASE_DAG,
        H24 = Sensors.TIMEBASE_24H
    }
}
