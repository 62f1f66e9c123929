namespace be.cyladex.nbtbase.constants
{
    /// <summary>
    /// REGIMES and MAX_REGIMES are counts or masks, while VIEW_ALL to VIEW_NONE are filter values;
    /// VIEW_ALL equals 0.
    /// </summary>
    public enum Clocks
    {
        // the max number of regimes is a combination of week (3 active bols) and weekend days (3 active bols)
        // note that the "always" regime is seen as a normal regime
        MAX_REGIMES = 6,
        REGIMES = 0x7FFF,
        VIEW_ALL = 0x00,
        VIEW_THERMOSTAT = 0x01,
        VIEW_NONE_THERMOSTAT = 0x02,
        VIEW_NONE = 0xFF
    };    
}
