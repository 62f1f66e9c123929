namespace be.cyladex.nbtbase.constants
{
    /// <summary>
    /// NEW is -1 and CONSTRUCTOR begins at 1024, both set apart from the form numbers starting at
    /// 1. INPUTS1 is set to 5 explicitly, right after AUDIO at 4, which keeps the numbering
    /// continuous.
    /// </summary>
    public enum DefForm
    {
        GENERAL = 1,
        ANALOG,
        DIGITAL,
        AUDIO,
        NEW = -1,
        INPUTS1 = 5,
        INPUTS2,
        INPUTS3,
        INPUTS4,
        INPUTSA,
        REMOTE,
        RELAIS,
        MOTOR,
        DIMMER,
        CHARGING_POINT,
        MODBUS,
        CONSTRUCTOR = 1024,
        CMBINTERFACESCHANGED,
        SWCHANGED,
    }
}
