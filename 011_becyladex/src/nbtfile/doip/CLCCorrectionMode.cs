namespace be.cyladex.nbtfile.doip
{
    /// <summary>
    /// None = 0 is the default value.
    /// </summary>
    public enum CLCCorrectionMode
    {
        None,
        Correction,
        ConvergionPoint
    }
}
