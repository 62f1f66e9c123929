namespace be.cyladex.nbtfile.doip
{
    /// <summary>
    /// None = 0 is the default value.
    /// </summary>
    public enum CLCCorrectionMode
    {
        None,
        Correction,
        ConvergionPoint,

        // The sensor-location presets' names: the area at the sensor gets a correction (PLUS),
        // the others a convergence point (MIN); the area control shows only these two modes.
        PLUS = Correction,
        MIN = ConvergionPoint
    }
}
