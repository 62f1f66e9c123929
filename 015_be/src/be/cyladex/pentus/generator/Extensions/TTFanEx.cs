/*
 * Maps a TTFan to a VentilatorDescription by copying its address and turning its supported-speed
 * setting into a numeric speed mode through ToFanSpeed.
 */
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtfile.doip;

namespace be.cyladex.pentus.generator.Extensions
{
    public static class TTFanEx
    {
        public static VentilatorDescription ToVentilatorDescription(this TTFan fanFunction)
        {
            return new VentilatorDescription()
            {
                DeviceAddress = new DeviceAddress()
                {
                    CentralUnitNumber = fanFunction.Centrale,
                    ComponentType = fanFunction.Fnc,
                    Load = (uint)fanFunction.Load
                },
                Speedmode = fanFunction.SupportedFanSpeeds.ToFanSpeed()
            };
        }

        /// <summary>
        /// Gives 1 for SpeedOneToThree, 2 for SpeedOneToFour, 3 for MultiLevels and 4 for
        /// SpeedZeroToFour.
        /// </summary>
        public static uint ToFanSpeed(this FanSupportedSpeeds fanSpeed)
        {
            switch (fanSpeed)
            {
                case FanSupportedSpeeds.SpeedOneToThree:
                    return 1;
                case FanSupportedSpeeds.SpeedOneToFour:
                    return 2;
                case FanSupportedSpeeds.MultiLevels:
                    return 3;
                case FanSupportedSpeeds.SpeedZeroToFour:
                    return 4;
                // Any other value yields 0, including values the enum does not define.
                default:
                    return 0;
            }
        }
    }
}
