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

        // Input kinds the input forms use; no file gives their numbers, so each kind takes one no other member uses,
        // and the names the forms give one kind (a key, a sensor, an audio input) share it.
        AudioDefinition = eLogicValueOnly,
        AudioInput = eLogicValueOnly,
        AudioZone = eLogicValueOnly,
        Button = eBtns,
        ButtonDefinition = eBtns,
        FormNorLoad = eBtns,
        GalaxySettings = 2006,
        IINPUT = 2007,
        INRMSB = eSensor,
        LOAD_SHEDDING = 2009,
        LOAD_SHEDDING_U = 2010,
        NINPUT = eBtns,
        RawButton = 2012,
        Real_Key = 2013,
        SensDef = eSensor,
        Sensor = eSensor,
        SensorDefinition = eSensor,
        Sensors = eSensor,
        Switch = eBtns,
        TDSCP = 2019,
        UNKNOWN = 2020,
        VENTILATION = 2021,
        VFI = eSensor,
        eAccessControl = 2023,
        eBtns = 2024,
        eExternalSensor = 2025,
        eLogicValueOnly = 2026,
        eSensor = 2027,
        eSwitchOutput = 2028,
        interfaces = 2029,
    }
}
