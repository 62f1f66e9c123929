namespace be.cyladex.nbtfile.doip.Extensions
{
    /// <summary>
    /// Signal types of a sensor (TTSensor.mSignalType): 0 is the plain proportional scale the
    /// diagnostics slider reads over the full raw range.
    /// </summary>
    public enum Units
    {
        Proportional = 0
    }
}
