namespace be.cyladex.nbtbase.interfaces
{
    /// <summary>
    /// TRANSMIT is 0 and is the default when no mode is given.
    /// </summary>
    public enum ArtifactMode
    {
        TRANSMIT, 
        FILE
    }
}
