/*
 * Reads and writes a four-byte Data layout on a function set: byte 0 holds a daylight-curve
 * function code (0 means not marked), bytes 1 and 2 hold either that curve's central unit and
 * number or a colour temperature high byte first, and byte 3 holds a brightness. Every setter
 * first replaces Data with four zero bytes when it is missing or not exactly four long, then
 * writes only its own bytes. Marking a daylight curve and setting a colour temperature share bytes
 * 0 to 2, so the later call replaces the earlier one. The value 0xFE marks an unused colour or
 * brightness.
 */
using System;
using System.Linq;
using System.Text;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtfile.old;


namespace be.cyladex.nbtfile.old.Extensions
{
    public static class TTFncSetEx
    {

        public static void SetMarkDaylightCurveTc(this TTFncSet functionset, TTAdres dayLightCurveAddress)
        {
            if (functionset.Data == null || functionset.Data.Length != 4)
            {
                functionset.Data = new byte[4];
            }

            functionset.Data[0] = dayLightCurveAddress.mFnc;
            functionset.Data[1] = dayLightCurveAddress.CentralUnit;
            // The number is truncated to one byte; byte 3 keeps any brightness already set.
            functionset.Data[2] = (byte)dayLightCurveAddress.mNr;
        }

        public static void SetTemperatureColorTc(this TTFncSet functionset, short temperatureColor)
        {
            if (functionset.Data == null || functionset.Data.Length != 4)
            {
                functionset.Data = new byte[4];
            }

            functionset.Data[0] = 0;
            // Example on a little-endian machine: 2700 (0x0A8C) gives byte 1 = 0x0A and byte 2 =
            // 0x8C; byte 0 is cleared, so the set no longer counts as marked for a daylight curve.
            Array.Copy(System.BitConverter.GetBytes(temperatureColor).Take(2).Reverse().ToArray(), 0, functionset.Data, 1, 2);
        }

        static byte unusedOption = 0xFE;

        public static void SetNoTemperatureColorTc(this TTFncSet functionset)
        {
            if (functionset.Data == null || functionset.Data.Length != 4)
            {
                functionset.Data = new byte[4];
            }

            functionset.Data[0] = 0;
            functionset.Data[1] = unusedOption;
            functionset.Data[2] = unusedOption;
        }

        public static void SetBrightnessForTc(this TTFncSet functionset, byte brightness)
        {
            if (functionset.Data == null || functionset.Data.Length != 4)
            {
                functionset.Data = new byte[4];
            }

            functionset.Data[3] = brightness;
        }

        public static void SetNoBrightnessForTc(this TTFncSet functionSet)
        {
            if (functionSet.Data == null || functionSet.Data.Length != 4)
            {
                functionSet.Data = new byte[4];
            }

            functionSet.Data[3] = unusedOption;
        }


        public static bool GetIsTemperatureColorEnabled(this TTFncSet funtionSet)
        {
            if (funtionSet.Data == null || funtionSet.Data.Length != 4)
            {
                return false;
            }

            // A daylight-curve mark also counts as enabled, because its byte 0 is nonzero.
            return funtionSet.Data[0] != 0 || funtionSet.Data[1] != unusedOption || funtionSet.Data[2] != unusedOption;
        }

        public static bool GetIsMarkedForDayLightCurve(this TTFncSet funtionSet)
        {
            if (funtionSet.Data == null || funtionSet.Data.Length != 4)
            {
                return false;
            }

            return funtionSet.Data[0] != 0;
        }

        public static TTAdres getDayLightCurveAdress(this TTFncSet functionSet)
        {
            if (functionSet.Data == null || functionSet.Data.Length != 4 || functionSet.Data[0] == 0)
            {
                return null;
            }

            // Argument order is central unit, function, number, the same order GetTTAdres uses.
            return new TTAdres(functionSet.Data[1], functionSet.Data[0], functionSet.Data[2]);
        }


        public static byte GetBrightnessForTc(this TTFncSet functionSet)
        {
            if (functionSet.Data == null || functionSet.Data.Length != 4)
            {
                // Without valid four-byte data the unused marker 0xFE is returned.
                return unusedOption;
            }

            return functionSet.Data[3];
        }

        public static short GetKelvinForTc(this TTFncSet functionSet)
        {
            if (functionSet.Data == null || functionSet.Data.Length != 4)
            {
                return 0;
            }

            // Reverses the byte order written by SetTemperatureColorTc; after
            // SetNoTemperatureColorTc this yields 0xFEFE, which as a short is -258.
            return System.BitConverter.ToInt16(functionSet.Data.Skip(1).Take(2).Reverse().ToArray(), 0);
        }

    }
}
