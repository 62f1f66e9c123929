/*
 * Extension setters that turn raw byte or short fields into floats and store them on a TTSensor's
 * setpoint and limit properties. Short and whole-byte values go through the local conversion,
 * which depends on whether the sensor is a temperature sensor and on its sensor type. The
 * compensation byte instead goes through a shared static helper that also receives the sensor
 * type. SetCoolingNight stores a float that is already converted, unchanged.
 */
using System;
using be.cyladex.nbtbase.extensions;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtfile.doip.ActionProvider;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtfile.doip;
namespace be.cyladex.nbtfile.extensions
{
    public static class TTSensorEx
    {
        public static void SetCompensationByte(this TTSensor sensor, byte b)
        {
            // Bit 0x10 is a sign flag and the low nibble is the magnitude. For example, 0x13
            // converts 3 and negates the result, while 0x03 keeps it positive. Bits above 0x10 are
            // dropped.
            if ((b & 0x10) == 0x10)
            {
                sensor.Compensation = sensor.GetFloatValue((byte)(b & 0xF), delta: true) * -1.0f;
                return;
            }
            sensor.Compensation = sensor.GetFloatValue((byte)(b & 0xF), delta: true);
        }
        private static float GetFloatValue(this TTSensor sensor, byte b, bool delta)
        {
            return ProsoftClass.GetFloatValueOld(b, delta, sensor.GetSensType());
        }
        private static float GetFloatValueOld(this TTSensor sensor, short b, bool delta)
        {
            // The temperature check comes before the sensor type, so a raw 215 becomes 21.5.
            if (sensor.IsTemperatureSensor())
            {
                return b / 10f;
            }
            switch (sensor.GetSensType())
            {
                case 3:
                case 4:
                case 5:
                    // For types 3 to 5 the value is 10^(b/40) − 1, rounded to two places: 40 gives
                    // 9, and 0 gives 0.
                    return (float)Math.Round((float)(Math.Pow(10.0, b / 40.0) - 1.0), 2);
                default:
                    return b;
            }
        }
        public static void SetSensMaxTemp(this TTSensor sensor, short s)
        {
            sensor.SensMaxTemp = sensor.GetFloatValueOld(s, delta: false);
        }
        public static void SetSensMinTemp(this TTSensor sensor, short s)
        {
            sensor.SensMinTemp = sensor.GetFloatValueOld(s, delta: false);
        }
        public static void SetDayShort(this TTSensor sensor, short s)
        {
            sensor.Day = sensor.GetFloatValueOld(s, delta: false);
        }
        public static void SetStandbyShort(this TTSensor sensor, short s)
        {
            sensor.Standby = sensor.GetFloatValueOld(s, delta: true);
        }
        public static void SetNightShort(this TTSensor sensor, short s)
        {
            sensor.Night = sensor.GetFloatValueOld(s, delta: false);
        }
        public static void SetCoolingNightShort(this TTSensor sensor, short s)
        {
            sensor.CoolNight = sensor.GetFloatValueOld(s, delta: false);
        }
        public static void SetCoolingNight(this TTSensor sensor, float cnight)
        {
            sensor.CoolNight = cnight;
        }
        public static void SetDayByte(this TTSensor sensor, byte b)
        {
            // The byte is widened to short, so values 0–255 convert exactly as the short setters
            // do.
            sensor.Day = sensor.GetFloatValueOld(b, delta: false);
        }
        public static void SetNightByte(this TTSensor sensor, byte b)
        {
            sensor.Night = sensor.GetFloatValueOld(b, delta: false);
        }
    }
}
