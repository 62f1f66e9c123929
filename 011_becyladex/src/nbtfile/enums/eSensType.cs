using be.cyladex.nbtbase.constants;

namespace be.cyladex.nbtfile.enums
{
    /// <summary>
    /// Sensor type codes of interface sensors as the input editor switches on them
    /// (TTSensor.GetSensType). Kinds that Sensors holds take its code; the others take numbers
    /// Sensors leaves free (60 and up), marked "free".
    /// </summary>
    public enum eSensType
    {
        SensType_RoomThermostat = Sensors.TEMP,
        SensType_Humidity = Sensors.VOCHT,
        SensType_Daikin = Sensors.AIRZ,
        SensType_OuttakeRisingEdgeCounter = Sensors.PULSE_REALTIME,
        SensType_ElectricityMeter = Sensors.POWER_REALTIME,
        SensType_NTCThermostat = Sensors.PT100,
        SensType_WaterMeter = Sensors.WATER_REALTIME,
        SensType_CO2 = Sensors.CO2,
        SensType_ParticleMatterUltraFine = Sensors.PMU_SENSOR,
        SensType_ParticleMatterFine = Sensors.PMF_SENSOR,
        SensType_ParticleMatterGross = Sensors.PMG_SENSOR,
        SensType_ExternalThermostat = 60, // free
        SensType_Daikin_Universal = Sensors.Modbus,
        SensType_FloorThermostat = Sensors.UnderFloor,
        SensType_FloorThermostat_HVAC = Sensors.IPSensor, // the climate gateways' sensor: the editor shows its zone id through the HVACConfiguration driver, as TTSensorEx sets it
        SensType_HumidityLevelSensor = 61, // free
        SensType_ZAMELSensor = 62, // free
        SensType_GenericIOSensor = 63, // free
        SensType_Dali = 64, // free
        SensType_DryContact = Sensors.POWER_TOTAL, // the pulse case's total preview, UpdateMaxPreview(21)
        SensType_WetContact = 66, // free
        SensType_OuttakeTelegramCounter = 67, // free
        SensType_IPCounter = 68 // free
    }
}
