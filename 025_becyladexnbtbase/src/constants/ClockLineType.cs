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
    }
}
