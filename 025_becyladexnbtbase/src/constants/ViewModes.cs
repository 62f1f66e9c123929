namespace be.cyladex.nbtbase.constants
{
    /// <summary>
    /// View modes of the clock overview, held in the same field as TimeSoftViewType: Sensor is the
    /// thermostat view (a zone's clocks) and Thermostat the view of the clocks that are not
    /// thermostat clocks. No file gives None's number; the unset 0xFF (entering TimeSoft, every
    /// view button deselected) lists all clocks, so None takes one that no view sets.
    /// </summary>
    public enum ViewModes
    {
        None = 0xFE,
        Thermostat = TimeSoftViewType.NoneThermostat,
        Sensor = TimeSoftViewType.Thermostat
    }
}
