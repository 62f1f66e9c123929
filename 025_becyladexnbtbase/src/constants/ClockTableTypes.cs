namespace be.cyladex.nbtbase.constants
{
    /// <summary>
    /// LST_DAYS is 2000, set far apart from the list types numbered 0 to 4.
    /// </summary>
    public enum ClockTableTypes
    {
        LST_CONT = 0,
        LST_WORKD,
        LST_WKEND,
        LST_SIMU,
        LST_SPEC,
        LST_DAYS = 2000
    }
}
