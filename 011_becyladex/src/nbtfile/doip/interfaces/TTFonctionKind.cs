namespace be.cyladex.nbtfile.doip.interfaces
{
    /// <summary>
    /// Output interface kinds as OutputInterface.GetGroup returns them: the motor interfaces
    /// (MTD_MOTOR_USING_PULSES, _AN and _USING_TIMERS) give 4.
    /// </summary>
    public enum TTFonctionKind
    {
        Motor = 4
    }
}
