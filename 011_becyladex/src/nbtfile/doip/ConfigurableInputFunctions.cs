namespace be.cyladex.nbtfile.doip
{
    /// <summary>
    /// Backed by a byte with implicit values, so BUTTON = 0 and EXTRA = 9. Inserting a member
    /// shifts every value after it. The choices the interfaces offer per input follow EXTRA.
    /// </summary>
    public enum ConfigurableInputFunctions : byte
    {
        BUTTON,
        HEAT,
        COOL,
        HVAC,
        HUMIDITY,
        SETTINGS,
        GALAXY,
        PULSE,
        MOTION,
        EXTRA,
        None,
        PIR,
        IR,
        AURUS_SENSE,
        ButtonFunction,
        HEATING,
        COOLING,
        VENTILATION,
        Galaxy,
        PULSE_COUNTERS,
        PulseCounter,
        Output,
        CuOutput,
        Disabled,
        NoFunctionAssigned,
        AllowStartingLight
    }
}
