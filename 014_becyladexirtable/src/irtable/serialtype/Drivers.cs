namespace be.cyladex.irtable.irtable.serialtype
{
    public enum CarrierType
    {
        IR_36_TDS14042 = 1,
        IR_455_TDS14042 = 2,
        RS232 = 3,
        IP = 4,
        IR = 5,
        // 56 kHz infrared carrier, the default of an HVAC cookie before its type is set.
        KHZ_56 = 6
    }

    /// <summary>
    /// No member is zero, so a default-initialised field holds no named kind.
    /// </summary>
    public enum SerialFunctionType
    {
        AV = 1,
        HVAC = 2,
        CP = 3,

        INVERTER = 4,
        INVERTER_BATTERY = 5,

        VENTILATION = 6
    }

    /// <summary>
    /// UNCONTROLLED_SOURCE sits at 255, away from the sequential values, so new drivers can take 8
    /// onward.
    /// </summary>
    public enum DedicatedDriver
    {
        UNDIFINED = 0,
        NUVO_PX = 1,
        DENON_HEOS = 2,
        SONOS = 3,
        BOSE = 4,
        CP = 5,
        ARTSOUND = 6,
        CYLADEX = 7,
        UNCONTROLLED_SOURCE = 255,

        // Names the action providers and the DoIP table extensions use; where the name gives no
        // number, one no other member uses.
        CYLADEX_AVS = 8,
        GENERAL_PURPOSE = 9,
        LINN = 10,
        PIONEER_FIREWIRE_MAC = 11,
        Linkplay = 12,
        LinkplayLpSeriesSoftware = 13,
        LKKmt75 = 14,
        Lkk70 = 15,
        // The audio converter's drivers; no file gives their number.
        TRUE_AURUS_NET = 16,
        TRUE_AURUS_NET_SLAVE = 17,
        TRUE_AURUS_IP = 18,
        TRUE_AURUS_IP_SLAVE = 19
    }
}
