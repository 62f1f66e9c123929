namespace be.cyladex.nbtbase.forms
{
    /// <summary>
    /// The kinds of device the diagnostics panel lists, by the function number its devices carry
    /// (the main form's ActiveFunctionType). Sensor is the sensor control (17) the climate and
    /// preset control items select. The others no item of this code selects; they take numbers
    /// above a byte, which no device's function number can match, so they never catch a real
    /// function's list.
    /// </summary>
    internal enum DeviceType
    {
        Sensor = 17,
        Monitor = 256,
        Whisperer = 257,
        Speaker = 258,
        TV = 259,
        IR = 260,
        IRGeneral = 261,
        DaliGroup = 262,
        DaliGeneral = 263,
        OpusGroup = 264,
        OpusGeneral = 265,
        OledGroup = 266,
        OledGeneral = 267,
        TFTGroup = 268,
        TFTGeneral = 269,
        Climate = 270,
        Humidity = 271,
        Preset = 272
    }
}
