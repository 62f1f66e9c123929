namespace be.cyladex.nbtbase.constants
{
    /// <summary>
    /// Which control method of a sensor a combo box sets: the heating method (load index 0) or
    /// the cooling method (load index 1).
    /// </summary>
    public enum SensorHeatCool
    {
        HEAT = 0,
        COOL = 1
    }
}
