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
    }
}
