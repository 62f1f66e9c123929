namespace be.cyladex.nbtbase.constants
{
    /// <summary>
    /// Temperatures are stored in kelvin; for example, 303f is about 30 °C and 278f is about 5 °C.
    /// </summary>
    public static class GlobalSettings
    {
        /// <summary>
        /// The upper bound allowed for the maximum setpoint is 353 K, about 80 °C. The other
        /// Maximum and Minimum constants set narrower bounds for particular cases.
        /// </summary>
        public const float MaximumMaxTemperature = 353f;
        public const float MaximumMaxTemperatureDefault = 305f;
        public const float MaximumMaxTemperatureTTTemp = 313f;
        public const float MinimumMaxTemperature = 293f;
        public const float MinimumMaxTemperatureIrCookie = 289f;
        public const float DefaultMaxTemperature = 303f;

        /// <summary>
        /// MaximumMinTemperature equals DefaultMaxTemperature (303 K), so the minimum setpoint can
        /// rise as high as the default maximum.
        /// </summary>
        public const float MaximumMinTemperature = 303f;
        public const float MinimumMinTemperature = 278f;
        public const float DefaultMinTemperature = 278f;

        /// <summary>
        /// 4095 is the top raw reading of a 12-bit conversion.
        /// </summary>
        public const int SensorAnalog_data_resolution = 4095;

        /// <summary>
        /// The raw value at 20 mA: 3520 out of 4095.
        /// </summary>
        public const int SensorAnalog_data_max20mA = 3520;

        public const int SensorAnalog_visual_steps = 1023;
        /// <summary>
        /// The visual steps keep the same ratio as the raw scale: 1023 × 3520 / 4095 ≈ 880. 4-to-20
        /// mA covers 16/20 of that, so 880 × 0.8 = 704.
        /// </summary>
        public const int SensorAnalog_visual_steps20mA = 880;
        public const int SensorAnalog_visual_steps4to20mA = 704;

        //The minimal value after which an event is fired to give new sensdata in watt
        public const int POWER_UPDATE_THRESHOLD_IN_WATT = 500;

        //The minimal value after which an event is fired to give new sensdata in ampere
        public const float CURRENT_UPDATE_THRESHOLD_IN_AMPERE = (float)0.5;

        //The minimal value after which an event is fired to give new sensdata in lux
        public const int LIGHT_UPDATE_THRESHOLD_IN_LOOKUP = 10;

        //The minimal value after which an event is fired to give new sensdata in kelvin
        public const int TEMPERATURE_UPDATE_THRESHOLD_IN_KELVIN = 20;

        //The minimal value after which an event is fired to give new sensdata in percentage
        public const int HUMIDITY_UPDATE_THRESHOLD_IN_PERCENTAGE = 5;

        //The minimal value after which an event is fired to give new sensdata
        public const int VOC_UPDATE_THRESHOLD = 50;

        //The minimal value after which an event is fired to give new sensdata in km/h
        public const int WIND_UPDATE_THRESHOLD_IN_KPH = 10;

        //The minimal value after which an event is fired to give new sensdata in hPa
        public const int AIR_PRESSURE_UPDATE_THRESHOLD_IN_HPA = 5;

        //The minimal value after which an event is fired to give new sensdata in ppm
        public const int CO2_UPDATE_THRESHOLD_IN_PPM = 50;

        //The minimal value after which an event is fired to give new sensdata in micrograms/m²
        public const int FINE_DUST_UPDATE_THRESHOLD_IN_UG_PER_M_SQUARED = 10;

        //The minimal value after which an event is fired to give new sensdata in degrees
        public const int WIND_SUN_POSITION_UPDATE_THRESHOLD_IN_DEGREES = 30;

        //The minimal value after which an event is fired to give new sensdata
        public const int ANALOG_SENSOR_UPDATE_THRESHOLD = 250;
    }
}
