namespace be.cyladex.nbtbase.forms
{
    /// <summary>
    /// Fan speed modes of a complete temperature sensor. The value is the sensor's SpeedCount:
    /// the number of fan speeds it controls, 0 for none.
    /// </summary>
    public enum SpeedModeCompleteTemp
    {
        NoControl = 0,
        LowHigh = 2,
        LowMedHigh = 3,
    }
}
