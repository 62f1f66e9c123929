/*
 * Converts a DoipTable bus address to the Opus BusAddress by copying the central unit and casting
 * the autobus number and address to bytes.
 */
using be.cyladex.nbtbase.doip;

namespace OpusTable.Generator.Extensions
{
    public static class BusAddressEx
    {
        public static BusAddress ToBusAddress(this BusAdres busAddress)
        {
            return new BusAddress
            {
                CentralUnit = busAddress.CentralUnit,
                Address = (byte)busAddress.AutobusAddress,
                Bus = (byte)busAddress.Autobus
            };
        }
    }
}
