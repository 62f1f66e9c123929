namespace be.cyladex.nbtbase.MetaData
{
    /// <summary> Values that represent file version types </summary>
    public enum FileVersionTypes
    {
        /// <summary> An enum constant representing the unique option </summary>
        Unique = 0,

        /// <summary> An enum constant representing the nbt option </summary>
        Nbt = 1,

        /// <summary> An enum constant representing the users option </summary>
        Users = 2,

        /// <summary> An enum constant representing the clocks option </summary>
        Clocks = 3,

        /// <summary> An enum constant representing the sensors option </summary>
        Sensors = 4,

        // Names the legacy ini readers and the metadata header use for the same files.
        TTi = Nbt,
        TASK_FILE_VERSION = Clocks,
        SENSE_FILE_VERSION = Sensors,
        USER_FILE_VERSION = Users,

        // Versions of the files handed to the commissioning tool, touch panels, mobile app,
        // iPanel and custom clients; a project cleaned for reuse resets each of them to 0.
        CommissionVersion = 5,
        TouchPanelVersion = 6,
        MobileVersion = 7,
        IPanelVersion = 8,
        CustomVersion = 9,
    }
}
