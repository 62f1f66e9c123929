/*
 * Turns a TTSensor into a SensorDescription and maps internal sensor kinds to numeric Pentus
 * sensor types. ToSensorDescription copies the address and measurement flag and derives the type
 * code through ToPentusSensorType. For temperature sensors it also changes the control flag, range
 * and step size.
 */
using be.cyladex.nbtfile.doip;
using be.cyladex.pentus;

namespace be.cyladex.pentus.generator.Extensions
{
    public static class TTSensorEx
    {
        public static SensorDescription ToSensorDescription(this TTSensor sensor)
        {
            return new SensorDescription
            {
                DeviceAddress = new DeviceAddress()
                {
                    CentralUnitNumber = sensor.Address.CentralUnit,
                    ComponentType = sensor.Address.mFnc,
                    Load = (ushort)sensor.Load
                },
                IsControlled = sensor.IsControlled() && sensor.IsTemperatureSensor(),
                NoMeasurement = !sensor.HasMeasuredValue,
                SensorType = ((be.cyladex.nbtbase.constants.Sensors)sensor.GetSensType()).ToPentusSensorType(),
                Min = (int)(sensor.IsTemperatureSensor() ? sensor.SensMinimum - 273 : sensor.SensMinimum),
                Max = (int)(sensor.IsTemperatureSensor() ? sensor.SensMaximum - 273 : sensor.SensMaximum),
                SpeedCount = (uint)sensor.SpeedCount,
                StepSize = (uint)(sensor.StepSizeResolution * (sensor.IsTemperatureSensor() ? 10 : 1))
            };
        }

        /// <summary>
        /// Return the pentus sensor type
        /// </summary>
        /// <param name="sensorType"></param>
        /// <returns></returns>
        public static uint ToPentusSensorType(this nbtbase.constants.Sensors sensorType)
        {
            // Related kinds share one code: temperature variants give 1, humidity variants 3,
            // pulses 2, T4 and T014 give 7, and the set-point, average, min-max, masked and duo
            // set-point kinds give 8.
            if (sensorType == nbtbase.constants.Sensors.Temperature || sensorType == nbtbase.constants.Sensors.AF015 || sensorType == nbtbase.constants.Sensors.Temp015 || sensorType == nbtbase.constants.Sensors.Temp016 || sensorType == nbtbase.constants.Sensors.TempNTC || sensorType == nbtbase.constants.Sensors.Temp01 || sensorType == nbtbase.constants.Sensors.Temp07)
            {
                return 1;
            }

            if (sensorType == nbtbase.constants.Sensors.Humidity || sensorType == nbtbase.constants.Sensors.H1 || sensorType == nbtbase.constants.Sensors.H2 || sensorType == nbtbase.constants.Sensors.H04)
            {
                return 3;
            }

            if (sensorType == nbtbase.constants.Sensors.Pulses)
            {
                return 2;
            }

            if (sensorType == nbtbase.constants.Sensors.T4 || sensorType == nbtbase.constants.Sensors.T014)
            {
                return 7;
            }

            if (sensorType == nbtbase.constants.Sensors.SP || sensorType == nbtbase.constants.Sensors.SingleConsigne || sensorType == nbtbase.constants.Sensors.Average || sensorType == nbtbase.constants.Sensors.MinMaxShutter || sensorType == nbtbase.constants.Sensors.Masked || sensorType == nbtbase.constants.Sensors.DuoSetPoint)
            {
                return 8;
            }

            // VOCSensorL is the only kind that is remapped to 13.
            if (sensorType == nbtbase.constants.Sensors.VOCSensorL)
            {
                return 13;
            }

            // Any kind not matched above passes through as its own numeric enum value, so new enum
            // members use their raw value unless a branch is added above.
            return (uint)sensorType;
        }
    }
}
