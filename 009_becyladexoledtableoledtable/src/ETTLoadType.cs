namespace be.cyladex.oledtable.oledtable
{
    /// <summary>
    /// Load type of the function set behind an OLED button, compared with its mFnc. nothing (0) is
    /// a button without a function; no file gives the numbers of the others, so each takes one of
    /// its own.
    /// </summary>
    public enum ETTLoadType
    {
        nothing = 0,
        relay,
        dimmer,
        motor,
        shade,
        aux,
        forcedOn,
        audio,
        moodControl,
        moodControlScen,
        moodControlScenDisp,
        conversion,
        thermostat,
        widecalls,
        heatingzone,
        airquality
    }
}
