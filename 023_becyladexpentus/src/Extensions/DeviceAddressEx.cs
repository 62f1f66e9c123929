using be.cyladex.nbtbase.classes;

namespace be.cyladex.pentus.Extensions
{
    public static class DeviceAddressEx
    {
        /// <summary>
        /// Two addresses match when centralunit, component type and load are the same. A null
        /// other never matches.
        /// </summary>
        public static bool ValueEquals(this DeviceAddress address, DeviceAddress other)
        {
            if (other == null)
                return false;

            return address.CentralUnitNumber == other.CentralUnitNumber
                   && address.ComponentType == other.ComponentType
                   && address.Load == other.Load;
        }

        /// <summary>
        /// Builds the bus address of the device; the parts are cut to the sizes TTAdres holds.
        /// </summary>
        public static TTAdres ToAdres(this DeviceAddress address)
        {
            return new TTAdres((byte)address.CentralUnitNumber, (byte)address.ComponentType, (short)address.Load);
        }
    }
}
