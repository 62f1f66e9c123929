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
        PIR,
        IR,
        AURUS_SENSE,
        HEATING,
        COOLING,
        VENTILATION,
        Galaxy,
        PULSE_COUNTERS,
        PulseCounter,
        CuOutput,
        Disabled,
        NoFunctionAssigned,
        AllowStartingLight,
        // The names the interfaces give a key's functions (the button tab) stand for BUTTON.
        None = BUTTON,
        ButtonFunction = BUTTON,
        Output = BUTTON
    }
}
