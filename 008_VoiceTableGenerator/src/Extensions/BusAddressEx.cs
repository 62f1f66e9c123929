/*
 * Converts a DOIP bus address into the voice table's BusAddress, copying the central unit and
 * casting address and bus numbers to byte.
 */
namespace VoiceTable.Generator.Extensions
{
    public static class BusAddressEx
    {
        public static BusAddress ToBusAddress(this be.cyladex.nbtbase.doip.BusAdres busAddress)
        {
            return new BusAddress
            {
                CentralUnit = busAddress.CentralUnit,
                Address = (byte) busAddress.AutobusAddress,
                Bus = (byte) busAddress.Autobus
            };
        }
    }
}
