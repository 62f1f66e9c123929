namespace be.cyladex.nbtbase.usercontrols
{
    /// <summary>
    /// The automatic shutdown parent's selector index (mParentIndex) that lists light sensors.
    /// </summary>
    public enum AutomaticShutdown
    {
        Sensors = 1
    }
}
