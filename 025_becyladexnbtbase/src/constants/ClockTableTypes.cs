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
        LST_DAYS = 2000,

        /// <summary>
        /// Names the main window uses for the lists above; Presence is the presence simulation
        /// list (LST_SIMU).
        /// </summary>
        Continuous = LST_CONT,
        Workday = LST_WORKD,
        Weekend = LST_WKEND,
        Presence = LST_SIMU,
        Special = LST_SPEC,

        // The lists by their number, as the DoIP table extensions name them.
        ClockListOne = LST_WORKD,
        ClockListTwo = LST_WKEND,
        ClockListThree = LST_SIMU
    }
}
