namespace be.cyladex.nbtbase.usercontrols
{
    /// <summary>
    /// The buffer tank parent's option (mParentOpt) under which its sensor selector lists
    /// thermostats only and is locked.
    /// </summary>
    public enum BufferTank
    {
        Thermostat = 1
    }
}
