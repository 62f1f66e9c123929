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
        ClockListThree = LST_SIMU,

        // The lists by the clock table the old-file converter files them under.
        DaysOfWeekClockList = LST_CONT,
        MondayToFridayClockList = LST_WORKD,
        SaturdayAndSundayClockList = LST_WKEND,
        SpecialClockList = LST_SPEC,
        PresenceSimulationClockList = LST_SIMU,
        Weekday = LST_WORKD,

        // The temperature tables and regimes, and the kinds the clock tree colours; no file gives
        // their number, so each takes one no other member uses, except the two tables that
        // TTClockLine.OnDay runs as the work-day and weekend lists.
        Current_Week = LST_WORKD, // AddClockLine checks these two against the work and weekend days
        General = LST_WKEND,
        TABLE_ACTIVE_ON_MONDAY_TO_FRIDAY = LST_WORKD, // TTClockLine.OnDay: runs on its days when they are work days
        TABLE_ACTIVE_ON_SATURDAY_TO_SUNDAY = LST_WKEND, // and on its days when they are not
        TABLE_10K_SETPOINT = 9,
        TABLE_CURRENT_TEMPERATURE_REGIME = 10,
        TABLE_MANUAL_SETPOINT = 11,
        Motor = 12,
        Timesofts = 13,
        Warmtepomp = 14,
        Verwarming = 15
    }
}
