namespace be.cyladex.nbtbase.constants
{
    /// <summary>
    /// View modes of the clock overview, held in the same field as TimeSoftViewType: None is the
    /// unset 0xFF and Thermostat the thermostat view. No file gives Sensor's number, so it takes one
    /// that no TimeSoftViewType member uses.
    /// </summary>
    public enum ViewModes
    {
        None = 0xFF,
        Thermostat = TimeSoftViewType.Thermostat,
        Sensor = 3
    }
}
