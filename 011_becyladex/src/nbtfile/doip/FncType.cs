using be.cyladex.nbtbase.constants;

namespace be.cyladex.nbtfile.doip
{
    /// <summary>
    /// Function codes of the devices the table manager creates: the function byte of their
    /// address, which also indexes ShortNames.FncShort. Codes a device constructor fixes are
    /// written as numbers (CLC 25, motion detector 12, room group 152, RGB dimmer 217).
    /// </summary>
    public enum FncType
    {
        PROCFNC = Functions.PROCES,
        TimedFunction = Functions.TIMED,
        LocalSequencer = Functions.LMD,
        TimedSequencer = Functions.TLM,
        GeneralSequencer = Functions.GMD,
        PresenceSensor = 12,
        Fan = Functions.EXHAUST,
        MultiSpeedFan = Functions.FAN,
        FanTCP = Functions.FAN_COIL,
        Calculation = Functions.CALCULATION,
        Condition = Functions.COND,
        CLC_Function = 25,
        CircadianRhythm = Functions.CTC,
        Ventilation = Functions.VENTILATION_CONTROL,
        MESSAGE = Functions.MESSAGE,
        Message = Functions.MESSAGE,
        StepFunction = Functions.STEP,
        COM_OR_OTHER = Functions.OTHERSERIALDEV,
        RoomGroup = 152,
        RGBDimmer = 217,
        ClockLine = Functions.CLOCKLINE,
        Room = Functions.ROOM,
        HVAC = Functions.HVAC,
        Program = Functions.Program,
        VideoDoorPhone = Functions.VideoDoorPhone
    }
}
