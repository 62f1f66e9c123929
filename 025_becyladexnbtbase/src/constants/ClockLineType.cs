namespace be.cyladex.nbtbase.constants
{
    /// <summary>
    /// Type of a clock schedule line: by work days, by months, or repeating.
    /// </summary>
    public enum ClockLineType
    {
        WorkDays,
        Months,
        Repeat,
        // Kinds a clock line reports (TTClockLine.ClockLineType) and the nbt file stores as a
        // number; no value is fixed by the code, so each takes one no other member uses.
        NORMAL_CLOCK = 3,
        CURRENT_TEMPERATURE_CLOCK = 4,
        SET_TEMPERATURE_CLOCK = 5,
    }
}
