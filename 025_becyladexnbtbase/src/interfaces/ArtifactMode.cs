namespace be.cyladex.nbtbase.interfaces
{
    /// <summary>
    /// TRANSMIT is 0 and is the default when no mode is given.
    /// </summary>
    public enum ArtifactMode
    {
        TRANSMIT, 
        FILE,
        /// <summary>
        /// Modes the serializers branch on: a project file written as is (Normal), a GUI table
        /// kept whole for local use (Local), a simulated central unit (Simulation), a production
        /// write that asks the user about a corrupted table (Production), a pentus template
        /// (Template) and a shared V1 table filtered by central unit (V1_SHARED).
        /// </summary>
        Normal,
        Local,
        Simulation,
        Production,
        Template,
        V1_SHARED
    }
}
