/*
 * Classifies sensors from their numeric GetSensType code and their Is…Sensor predicates, and maps
 * them to unit, timing, subtype and output enums. GetSensorType picks the broad category.
 * GetSensorUnit builds on that category and checks the raw code again for consumption sensors. The
 * subtype getters each decode codes within one category, and several of them throw
 * NotImplementedException for codes they do not list. The output helpers turn the sensor's
 * heating, cooling, venting and drying Functions values into OutputType, and ToFunctions maps
 * back.
 */
using System;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtfile.doip;

namespace be.cyladex.NbtSerializers.Extensions
{
    public static class TTSensorEx
    {
        /// <summary>
        /// Units returned by GetSensorUnit; a temperature sensor is reported in Kelvin, not
        /// Celcius.
        /// </summary>
        public enum SensorUnit
        {
            Kelvin,
            Celcius,
            Lux,
            Percentage,
            Watt,
            KiloWattHour,
            Analog,
            GenericTotal,
            GenericConsumtion,
            Idx,
            CubicMeter,
            CubicMeterHour,
            PartsPerMillion,
            MicrogramPerCubicMeter,
            HectoPascal
        }

        /// <summary>
        /// The unit follows from the category that GetSensorType returns, so a sensor that matches
        /// no category throws there, before this switch runs. A temperature sensor gives Kelvin and
        /// a light sensor gives Lux.
        /// </summary>
        public static SensorUnit GetSensorUnit(this TTSensor sensor)
        {
            var sensorType = GetSensorType(sensor);
            switch (sensorType)
            {
                case SensorType.TemperatureSensor: { return SensorUnit.Kelvin; }
                case SensorType.LightSensor: { return SensorUnit.Lux; }
                // Consumption sensors are the only category that also needs the raw code. The
                // codes line up with GetPulseSensor: its realtime codes get rate units (Watt,
                // GenericConsumtion, CubicMeterHour) and its total codes get cumulative ones
                // (KiloWattHour, GenericTotal, CubicMeter).
                case SensorType.ConsumptionSensor:
                    {
                        switch (sensor.GetSensType())
                        {
                            case 09: { return SensorUnit.Watt; }
                            case 08: { return SensorUnit.GenericConsumtion; }
                            case 21: { return SensorUnit.KiloWattHour; }
                            case 29: { return SensorUnit.GenericTotal; }
                            case 26: { return SensorUnit.CubicMeter; }
                            case 28: { return SensorUnit.CubicMeter; }
                            case 27: { return SensorUnit.CubicMeterHour; }
                            case 25: { return SensorUnit.CubicMeterHour; }
                        }
                        // A consumption code with no case here, such as 23, leaves the outer
                        // switch and reaches the throw below.
                        break;
                    }
                case SensorType.HumiditySensor: { return SensorUnit.Percentage; }
                case SensorType.AnalogSensor: { return SensorUnit.Analog; }
                case SensorType.Voc: { return SensorUnit.Idx; }
                case SensorType.AirQualitySensor: { return SensorUnit.Idx; }
                case SensorType.Co2Sensor: { return SensorUnit.PartsPerMillion; }
                case SensorType.FineDustSensor: { return SensorUnit.MicrogramPerCubicMeter; }
                case SensorType.BarometricPressureSensor: { return SensorUnit.HectoPascal; }
            }
            throw new NotImplementedException($"Unable to determin the metric unit for sensor {sensor.Name} of sensor type {sensor.GetSensType()}");
        }

        /// <summary>
        /// Update-interval choices paired with a CalculationMode by GetSensorSettings.
        /// </summary>
        public enum Timing
        {
            UpdNo,
            Upd60,
            Upd30,
            Upd15,
            Upd120,
            Upd180,
            Upd240,
            Upd5
        }

        public enum CalculationMode
        {
            CalculationNormal,
            CaclulationDirect,
            CalculationMin,
            CalculationMax
        }

        /// <summary>
        /// Only codes 11 and 7 have their own settings: 11 gives (Upd60, CalculationMin) and 7
        /// gives (Upd240, CalculationMax). Every other code, known or not, falls back to (Upd120,
        /// CalculationNormal), so this method never throws and never checks the category.
        /// </summary>
        public static Tuple<Timing, CalculationMode> GetSensorSettings(this TTSensor sensor)
        {
            switch (sensor.GetSensType())
            {
                case 11: return new Tuple<Timing, CalculationMode>(Timing.Upd60, CalculationMode.CalculationMin);
                case 7: return new Tuple<Timing, CalculationMode>(Timing.Upd240, CalculationMode.CalculationMax);
            }
            return new Tuple<Timing, CalculationMode>(Timing.Upd120, CalculationMode.CalculationNormal);
        }

        public enum TemperatureSensorType
        {
            CyladexTemperature,
            PT100,
            UnderFloor,
            IrCookie,
            Modbus,
            AirZone,
            Ip
        }

        /// <panda-docs-ignore />
        public static TemperatureSensorType GetTemperatureSensorType(this TTSensor sensor)
        {
            // A code outside these seven throws; for example, 105 gives UnderFloor and 2 throws.
            switch (sensor.GetSensType())
            {
                case 1: { return TemperatureSensorType.CyladexTemperature; }
                case 12: { return TemperatureSensorType.PT100; }
                case 105: { return TemperatureSensorType.UnderFloor; }
                case 106: { return TemperatureSensorType.IrCookie; }
                case 104: { return TemperatureSensorType.Modbus; }
                case 101: { return TemperatureSensorType.Ip; }
                case 6: { return TemperatureSensorType.AirZone; }
            }
            throw new NotImplementedException($"Could not map temperature sensor type {sensor.GetSensType()} to temperature Sensor type enum");
        }
        public enum LightSensorType
        {
            Light,
            Sun,
            Dark,
            AnalogSun
        }

        /// <summary>
        /// Code 11 maps to AnalogSun here, and GetSensorSettings gives that same code Upd60 with
        /// CalculationMin.
        /// </summary>
        public static LightSensorType GetLightSensor(this TTSensor sensor)
        {
            switch (sensor.GetSensType())
            {
                case 3: { return LightSensorType.Dark; }
                case 5: { return LightSensorType.Sun; }
                case 4: { return LightSensorType.Light; }
                case 11: { return LightSensorType.AnalogSun; }
            }
            throw new NotImplementedException($"Could not map light sensor type {sensor.GetSensType()} to light Sensor type enum");
        }
        public enum PulseSensorType
        {
            Realtime,
            Total,
            QuarterlyAverage,
            MothlyPeak
        }

        public static PulseSensorType GetPulseSensor(this TTSensor sensor)
        {
            // Realtime codes: 8, 9, 25 and 27 get a rate unit in GetSensorUnit, while 30, 31 and
            // 32 have no unit there.
            if (9 == sensor.GetSensType() ||
                8 == sensor.GetSensType() ||
                25 == sensor.GetSensType() ||
                27 == sensor.GetSensType() ||
                30 == sensor.GetSensType() ||
                31 == sensor.GetSensType() ||
                32 == sensor.GetSensType()
                )
            {
                return PulseSensorType.Realtime;
            }
            // Cumulative codes; GetSensorUnit gives them KiloWattHour, GenericTotal or CubicMeter.
            if (21 == sensor.GetSensType() ||
               29 == sensor.GetSensType() ||
               26 == sensor.GetSensType() ||
               28 == sensor.GetSensType()
               )
            {
                return PulseSensorType.Total;
            }
            // 23 and 24 are the two aggregate codes, and GetSensorUnit has no unit for either one.
            if (23 == sensor.GetSensType())
            {
                return PulseSensorType.QuarterlyAverage;
            }
            if (24 == sensor.GetSensType())
            {
                return PulseSensorType.MothlyPeak;
            }
            throw new NotImplementedException($"Could not map light sensor type {sensor.GetSensType()} to light Sensor type enum");
        }

        public enum HumiditySensorType
        {
            Normal
        }

        /// <summary>
        /// Only code 2 is accepted; any other code throws.
        /// </summary>
        public static HumiditySensorType GetHumiditySensor(this TTSensor sensor)
        {
            if (2 == sensor.GetSensType()) { return HumiditySensorType.Normal; }
            throw new NotImplementedException($"Could not map humidity sensor type {sensor.GetSensType()} to humidity Sensor type enum");
        }

        public enum VocSensorType
        {
            Normal
        }

        /// <summary>
        /// The Voc, health-indicator, CO2 and barometric getters each return a constant without
        /// reading the sensor, because each enum has one member.
        /// </summary>
        public static VocSensorType GetVocSensor(this TTSensor sensor)
        {
            return VocSensorType.Normal;
        }

        public enum HealthIndicatorType
        {
            Normal
        }

        public static HealthIndicatorType GetHealthIndicator(this TTSensor sensor)
        {
            return HealthIndicatorType.Normal;
        }

        public enum Co2SensorType
        {
            Normal
        }

        public static Co2SensorType GetCo2Sensor(this TTSensor sensor)
        {
            return Co2SensorType.Normal;
        }

        public enum ParticleMatterType
        {
            UltraFine,
            Normal,
            Gross
        }
        /// <summary>
        /// Unlike the other subtype getters, this one never throws: 41 gives UltraFine, 43 gives
        /// Gross, and every other code, including a non-dust sensor's, gives Normal.
        /// </summary>
        public static ParticleMatterType GetParticleMatterSensor(this TTSensor sensor)
        {
            if (sensor.GetSensType() == 41)
            {
                return ParticleMatterType.UltraFine;
            }
            else if (sensor.GetSensType() == 43)
            {
                return ParticleMatterType.Gross;
            }
            else
            {
                return ParticleMatterType.Normal;
            }
        }

        public enum BarometricPressureType
        {
            Normal
        }

        public static BarometricPressureType GetBarometricPressureSensor(this TTSensor sensor)
        {
            return BarometricPressureType.Normal;
        }

        public enum AnanlogSensorType
        {
            Analog,
            Wind
        }

        /// <summary>
        /// Only codes 7 and 102 are accepted. Code 7 is also the one that GetSensorSettings gives
        /// Upd240 with CalculationMax.
        /// </summary>
        public static AnanlogSensorType GetAanalogSensor(this TTSensor sensor)
        {
            if (7 == sensor.GetSensType()) { return AnanlogSensorType.Analog; }
            if (102 == sensor.GetSensType()) { return AnanlogSensorType.Wind; }
            throw new NotImplementedException($"Could not map analog sensor type {sensor.GetSensType()} to analog Sensor type enum");
        }

        public enum SensorType
        {
            Undifined,
            TemperatureSensor,
            LightSensor,
            HumiditySensor,
            ConsumptionSensor,
            AnalogSensor,
            Voc,
            AirQualitySensor,
            Co2Sensor,
            FineDustSensor,
            BarometricPressureSensor
        }

        /// <summary>
        /// The predicates are tested in a fixed order and the first that holds decides, so a sensor
        /// matching two takes the earlier category. For example, a sensor for which both
        /// IsAnalogSensor and IsConsumptionSensor hold is reported as AnalogSensor. Undifined is
        /// never returned: a sensor that matches none throws.
        /// </summary>
        public static SensorType GetSensorType(this TTSensor sensor)
        {
            if (sensor.IsTemperatureSensor()) return SensorType.TemperatureSensor;
            if (sensor.IsLightSensor()) return SensorType.LightSensor;
            if (sensor.IsHumiditySensor()) return SensorType.HumiditySensor;
            // Wind sensors fall into the same AnalogSensor category.
            if (sensor.IsAnalogSensor() || sensor.IsWindSensor()) return SensorType.AnalogSensor;
            if (sensor.IsConsumptionSensor()) return SensorType.ConsumptionSensor;
            if (sensor.IsVolatileOrganicCompoundSensor()) return SensorType.Voc;
            // This type reports an index unit in GetSensorUnit.
            if (sensor.IsHealthIndicatorSensor()) return SensorType.AirQualitySensor;
            if (sensor.IsCo2Sensor()) return SensorType.Co2Sensor;
            // Three dust predicates collapse into one category, and GetParticleMatterSensor
            // recovers the size class from the raw code.
            if (sensor.IsUltraFineDustSensor()) return SensorType.FineDustSensor;
            if (sensor.IsFineDustSensor()) return SensorType.FineDustSensor;
            if (sensor.IsGrossFineDustSensor()) return SensorType.FineDustSensor;
            if (sensor.IsBarometricPressure()) return SensorType.BarometricPressureSensor;

            throw new NotImplementedException($"Could not map sensor type {sensor.GetSensType()} to Sensor type enum");

        }

        public enum OutputType
        {
            StandardRelay,
            AnalogControl,
            TwoSetsAnd,
            TwoStepsOr,
            ThreeSetsAnd,
            ThreeStepsOr,
            FanCoilUnit,
            LocalMood,
            Flag,
            Hvac,
            IrCookie
        }

        /// <summary>
        /// Inverse of the heating and cooling switches over the same eleven pairs, so StandardRelay
        /// maps to Functions2State and back. An integer cast to OutputType outside these members
        /// throws a plain Exception.
        /// </summary>
        public static Functions ToFunctions(this OutputType outputType)
        {
            switch (outputType)
            {
                case OutputType.StandardRelay: { return Functions.Functions2State; }
                case OutputType.AnalogControl: { return Functions.Functions4State; }
                case OutputType.TwoSetsAnd: { return Functions.FunctionsAnd2; }
                case OutputType.TwoStepsOr: { return Functions.FunctionsOr2; }
                case OutputType.ThreeSetsAnd: { return Functions.FunctionsAnd3; }
                case OutputType.ThreeStepsOr: { return Functions.FunctionsOr3; }
                case OutputType.FanCoilUnit: { return Functions.FunctionsProtected; }
                case OutputType.LocalMood: { return Functions.FunctionsMood; }
                case OutputType.Flag: { return Functions.FunctionFlag; }
                case OutputType.Hvac: { return Functions.FunctionHVAC3; }
                case OutputType.IrCookie: { return Functions.FunctionCookie; }
            }
            throw new Exception($"Unable to map output type {outputType} to function type");
        }

        /// <summary>
        /// Any heating method without a case falls through to the cooling mapping, so the result
        /// then depends only on CoolingControlMethode. If that value is unmapped too, the exception
        /// names the cooling method.
        /// </summary>
        public static OutputType GetHeatingOutputType(this TTSensor sensor)
        {
            switch (sensor.HeatingControlMethode)
            {
                case Functions.Functions2State: { return OutputType.StandardRelay; }
                case Functions.Functions4State: { return OutputType.AnalogControl; }
                case Functions.FunctionsAnd2: { return OutputType.TwoSetsAnd; }
                case Functions.FunctionsOr2: { return OutputType.TwoStepsOr; }
                case Functions.FunctionsAnd3: { return OutputType.ThreeSetsAnd; }
                case Functions.FunctionsOr3: { return OutputType.ThreeStepsOr; }
                case Functions.FunctionsProtected: { return OutputType.FanCoilUnit; }
                case Functions.FunctionsMood: { return OutputType.LocalMood; }
                case Functions.FunctionFlag: { return OutputType.Flag; }
                case Functions.FunctionHVAC3: { return OutputType.Hvac; }
                case Functions.FunctionCookie: { return OutputType.IrCookie; }
                default: { return sensor.GetCoolingOutputType(); }
            }
        }

        /// <summary>
        /// Same table as heating, but there is no fallback: an unlisted method throws.
        /// </summary>
        public static OutputType GetCoolingOutputType(this TTSensor sensor)
        {
            var controlMethode = sensor.CoolingControlMethode;
            switch (controlMethode)
            {
                case Functions.Functions2State: { return OutputType.StandardRelay; }
                case Functions.Functions4State: { return OutputType.AnalogControl; }
                case Functions.FunctionsAnd2: { return OutputType.TwoSetsAnd; }
                case Functions.FunctionsOr2: { return OutputType.TwoStepsOr; }
                case Functions.FunctionsAnd3: { return OutputType.ThreeSetsAnd; }
                case Functions.FunctionsOr3: { return OutputType.ThreeStepsOr; }
                case Functions.FunctionsProtected: { return OutputType.FanCoilUnit; }
                case Functions.FunctionsMood: { return OutputType.LocalMood; }
                case Functions.FunctionFlag: { return OutputType.Flag; }
                case Functions.FunctionHVAC3: { return OutputType.Hvac; }
                case Functions.FunctionCookie: { return OutputType.IrCookie; }
            }
            throw new Exception($"Unable to map function type {sensor.CoolingControlMethode} to output type for sensor {sensor.Name}");
        }

        /// <summary>
        /// Venting accepts only FunctionCookie and FunctionHVAC3; other methods throw, including
        /// ones valid for heating and cooling such as Functions2State.
        /// </summary>
        public static OutputType GetVentingOutputType(this TTSensor sensor)
        {
            var controlMethode = sensor.VentingControlMethode;
            switch (controlMethode)
            {
                case Functions.FunctionCookie: { return OutputType.IrCookie; }
                case Functions.FunctionHVAC3: { return OutputType.Hvac; }
            }
            throw new Exception($"Unable to map function type {sensor.VentingControlMethode} to output type for sensor {sensor.Name}");
        }

        /// <summary>
        /// Drying uses the same two-value table as venting.
        /// </summary>
        public static OutputType GetDryingOutputType(this TTSensor sensor)
        {
            var controlMethode = sensor.DryingControlMethode;
            switch (controlMethode)
            {
                case Functions.FunctionCookie: { return OutputType.IrCookie; }
                case Functions.FunctionHVAC3: { return OutputType.Hvac; }
            }
            throw new Exception($"Unable to map function type {sensor.DryingControlMethode} to output type for sensor {sensor.Name}");
        }
    }
}
