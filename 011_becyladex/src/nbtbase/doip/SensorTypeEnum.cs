using be.cyladex.nbtbase.constants;

namespace be.cyladex.nbtbase.doip
{
    /// <summary>
    /// Sensor type codes (TTSensor.GetSensType) by sensing element, as GConvertor scales the
    /// levels of temperature and humidity sensors. The standard temperature and humidity elements
    /// take the Sensors codes; no file gives the others, so they take numbers Sensors leaves free.
    /// </summary>
    public enum SensorTypeEnum
    {
        TEMP_EC060 = Sensors.TEMP,
        TEMP_EC060_DUMMY = 70,
        TEMP_LM335 = 71,
        TEMP_RELATIVE = 72,
        TEMP_NTC_SOLAR_PANNEL = 73,
        TEMP_EC060_HIGH = 74,
        TEMP_EC060_LOW = 75,
        HUMIDITY_HCC = Sensors.VOCHT,
        HUMIDITY_HM1500LA = 76,
        HUMIDITY_RELATIVE = 77
    }
}
