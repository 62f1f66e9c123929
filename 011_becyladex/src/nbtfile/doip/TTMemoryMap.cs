using be.cyladex.nbtbase.constants;

namespace be.cyladex.nbtfile.doip
{
    /// <summary>
    /// Codes of the central unit's sensor memory map.
    /// </summary>
    public static class TTMemoryMap
    {
        /// <summary>
        /// Sensor type codes as TTSensor.GetSensType returns them, under the names the input editor
        /// and the writers use; each takes the Sensors code of its kind. Names with no Sensors code
        /// take numbers Sensors leaves free, marked "free".
        /// </summary>
        public enum SensType
        {
            NoSensor = Sensors.NO,
            TemperatureSensor = Sensors.TEMP,
            HumiditySensor = Sensors.VOCHT,
            LightSensorDark = Sensors.DARK,
            LightSensor = Sensors.DIM,
            GH3 = Sensors.DIM,
            SunshineSensor = Sensors.SUN,
            DaikinSensor = Sensors.IPSensor, // the climate gateways' sensor: TTSensorEx and FormInputDef take its zone id through the HVACConfiguration driver
            AnalogSensor = Sensors.ANALOG,
            PulseSensor = Sensors.PULSE_REALTIME,
            PowerSensor = Sensors.POWER_REALTIME,
            Power_W_TotalPower = Sensors.POWER_REALTIME,
            WattSensor = Sensors.POWER_REALTIME,
            AmpereSensor = Sensors.CURRENT_L1_REALTIME,
            Current_I_Amp = Sensors.CURRENT_L1_REALTIME,
            Current_I_Amp_2 = Sensors.CURRENT_L2_REALTIME,
            Current_I_Amp_3 = Sensors.CURRENT_L3_REALTIME,
            SunAnalogSensor = Sensors.SUNANALOG,
            PT100 = Sensors.PT100,
            P1DsmrExportCounter = Sensors.POWER_TOTAL,
            TotalWattSensor = Sensors.POWER_TOTAL,
            AmpereQuartletSensor = Sensors.POWER_QUARTERLY,
            AmpereMonthlyPeakSensor = Sensors.POWER_MONTHLY_PEAK,
            P1GasAuxSwitch = Sensors.GAS_REALTIME,
            P1GasCounter = Sensors.GAS_TOTAL,
            P1WaterAlert = Sensors.WATER_REALTIME,
            P1WaterCounter = Sensors.WATER_TOTAL,
            Co2Sensor = Sensors.CO2,
            ParticleMatterUltraFineSensor = Sensors.PMU_SENSOR,
            ParticleMatterFineSensor = Sensors.PMF_SENSOR,
            ParticleMatterGrossSensor = Sensors.PMG_SENSOR,
            BarometricPressureSensor = Sensors.BARO_SENSOR,
            OverallAirqualitySensor = Sensors.AIR_QUALITY_INDICATOR,
            VentilationQAir_AirQualitySensor = Sensors.AIR_QUALITY_INDICATOR,
            WindSensor = Sensors.WIND,
            UnderTiles = Sensors.UnderFloor,
            IrCookieSensor = Sensors.IR_COOKIE,
            VolatileOrganicCompoundSensor = Sensors.VOC_Sensor,
            DigInput = NoSensor, // FormInputDef: the Pulse inputs' list puts it where "no sensor" stands, and key 0 drops a meter and gives the input its button back
            P1DsmrExportCounterTariff2 = Sensors.POWER_MONTHLY_PEAK, // FormInputDef: the P1 consumption list's "Consumption Average Monthly Peak" (position 3), which the writer sends as 24
            P1DsmrExportCounterTariff1 = Sensors.POWER_QUARTERLY, // FormInputDef: the P1 consumption list's "Consumption Quarterly" (position 2), which the writer sends as 23
            MicroWatt = 33, // free
            VARSensor = 34, // free
            TotalAmps = 35, // free
            TotalMicroWatt = 36, // free
            TotalVARSensor = 37 // free
        }
    }
}
