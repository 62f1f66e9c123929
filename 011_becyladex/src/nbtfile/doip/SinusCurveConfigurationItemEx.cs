/*
 * Computes sine parameters for a curve item: B = π/(StopTime − StartTime) makes half a period span
 * the interval, and C is chosen so that B·StartTime + C is π/2 when going down and −π/2 otherwise.
 */
using System;
using be.cyladex.nbtfile.doip.CurveConfiguration;

namespace be.cyladex.nbtfile.doip
{
    public static class SinusCurveConfigurationItemEx
    {
        public static bool isGoingDown(this CurveConfiguration.SinusCurveConfigurationItem configuration)
        {
            // Equal kelvin values count as going up.
            return configuration.StartKelvin > configuration.StopKelvin;
        }

        public static double GetCValue(this CurveConfiguration.SinusCurveConfigurationItem configuration)
        {
            if (isGoingDown(configuration))
            {
                return Math.PI / 2d - (double)configuration.GetBValue() * configuration.StartTime;
            }
            return -Math.PI / 2d - (double)configuration.GetBValue() * configuration.StartTime;
        }
        public static double GetBValue(this CurveConfiguration.SinusCurveConfigurationItem configuration)
        {
            // Equal start and stop times give a zero divisor and an infinite result.
            return Math.PI / (configuration.StopTime - configuration.StartTime);
        }

    }
}
