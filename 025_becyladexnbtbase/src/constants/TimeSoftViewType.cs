namespace be.cyladex.nbtbase.constants
{
    /// <summary>
    /// Filter of the clock view; the numbers are those of Clocks.VIEW_ALL .. VIEW_NONE.
    /// </summary>
    public enum TimeSoftViewType
    {
        All = Clocks.VIEW_ALL,
        Thermostat = Clocks.VIEW_THERMOSTAT,
        NoneThermostat = Clocks.VIEW_NONE_THERMOSTAT,
        Undefined = Clocks.VIEW_NONE
    }
}
