namespace be.cyladex.nbtbase.constants
{
    /// <summary>
    /// Sensor type codes (TTSensor.GetSensType, TTFncSet.SensorType) under the names the
    /// relationship writer and the sensor editors use; each is the Sensors code of its kind.
    /// Kinds Sensors has no code for take numbers it leaves free, marked "free".
    /// </summary>
    public static class SensorTypes
    {
        public const int Temperature = (int)Sensors.TEMP;
        public const int Humidity = (int)Sensors.VOCHT;
        public const int Light = (int)Sensors.DIM;
        public const int LIGHT_SENSOR = (int)Sensors.DIM;
        public const int Analoginput = (int)Sensors.ANALOG;
        public const int VOClevel = (int)Sensors.VOC_Sensor;
        public const int Ampere = (int)Sensors.CURRENT_L1_REALTIME;
        public const int Ampere65mA = 80; // free
        public const int Ampere20A = 81; // free
        public const int ConstantLightControl = 82; // free
        public const int TemperatureSetpoint = 87; // free
    }
}

namespace be.cyladex.nbtbase.constants
{
    /// <summary>
    /// Sensor type codes of meters and of the total sensors added beside them.
    /// </summary>
    public static class SensorTypeConstants
    {
        public const int ENERGY_SENSOR_BASE_TYPE = (int)Sensors.PULSE_REALTIME;
        public const int ENERGY_SENSOR_TOTAL_TYPE = (int)Sensors.PULSE_TOTAL;
        public const int POWER_SENSOR_BASE_TYPE = (int)Sensors.POWER_REALTIME;
        public const int POWER_SENSOR_TOTAL_TYPE = (int)Sensors.POWER_TOTAL;
    }
}
