namespace Cyladex.Doip.Connection.Extensions {
    using be.cyladex.g3.proto.endpoints;

    internal static class IntEx {

        /// <summary>
        /// To the milli seconds.
        /// </summary>
        /// <param name="value">The value.</param>
        internal static int ToMilliSeconds(this int value) {
            return value * 1000;
        }

        /// <summary>
        /// Add the specified value and increase.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <param name="increase">The increase.</param>
        internal static int Add(this int value, int increase) {
            return value + increase;
        }
        public static DeviceAddress ToDeviceAddress(this int hashcode) {
            var central = (byte)((hashcode & 0xFF000000) >> 24);
            var type = (byte)((hashcode & 0x00FF0000) >> 16);
            var load = (short)(hashcode & 0x0000FFFF);
            return new DeviceAddress {CentralUnitNumber = central, ComponentType = type, Load = load};
        }
    }
}
