using be.cyladex.nbtbase.constants;

namespace be.cyladex.nbtfile.doip.CONST
{
    /// <summary>
    /// Station numbers of old-release addresses. The virtual station is 254, the central number
    /// the table manager gives global functions (conditions, calculations).
    /// </summary>
    public enum TargetType
    {
        Station_virtueel_log = 254
    }

    /// <summary>
    /// Function numbers of old-release addresses that TTFncSetEx converts. The user message is the
    /// message function and the touchscreen the touchscreen function of Functions; no file gives
    /// the error and info message numbers, so they take the two numbers below it.
    /// </summary>
    public enum FunctionNumber
    {
        Bericht_gebruiker = Functions.MESSAGE,
        Bericht_fout = Functions.MESSAGE - 2,
        Bericht_info = Functions.MESSAGE - 1,
        Touchscreen = Functions.TOUCHSCREEN_FUNCTIONS
    }

    /// <summary>
    /// Sensor (Load) numbers of old-release Aurus and voice keys. No file gives them; they take
    /// numbers that ConvertSensor does not compare as raw numbers.
    /// </summary>
    public enum SensorNumber
    {
        Aurus_zwart_omlaag = 1,
        Aurus_zwart_omhoog = 2,
        VOICE_NEXT_MESSAGE = 3,
        VOICE_REPLAY_MESSAGE = 4,
        VOICE_PAUSE_PLAY = 5,
        VOICE_RECORD = 6,
        VOICE_STOP = 7,
        Voice_Play = 8,
        Voice_max = 9,
        PenDigitaleVoice_max = 10
    }

    /// <summary>
    /// Action numbers of old-release touchscreen relationships. The converter compares the page
    /// (125) and language (129) actions as raw numbers; no file gives these three, so they take
    /// the numbers between them.
    /// </summary>
    public enum ActionNumber
    {
        Invoer7 = 126,
        BackLight = 127,
        Invoer_DIM = 128
    }
}
