/*
 * BusAdres subtype for IP use: ToString shows the raw IP address for bus 5, and GetAddressType
 * reports Ip. Parse builds one from any BusAdres, copying the three numbers, IP address, port and
 * UUID, but not the user, password, TDS number, serial number or MAC address.
 */
using System.Resources;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtfile.interfaces;

namespace be.cyladex.nbtbase.doip
{
    public class IPBusAddress : BusAdres
    {
        public IPBusAddress(int hashcode) : base(hashcode)
        {
        }

        public IPBusAddress(byte centrale, int bus, int adres) : base(centrale, bus, adres)
        {
        }

        public IPBusAddress(byte centrale, int hashCodeNC) : base(centrale, hashCodeNC)
        {
        }

        /// <summary>
        /// For bus 5 this returns only IpAddress, which is null on an instance built by the int
        /// constructor and then left without an IP address.
        /// </summary>
        public override string ToString()
        {
            return IsIpAddress()
                ? IpAddress
                : base.ToString();
        }

        public static IPBusAddress Parse(BusAdres b)
        {
            return new IPBusAddress(b.CentralUnit, b.Autobus, b.AutobusAddress)
            {
                IpAddress = b.IpAddress,
                IpPort = b.IpPort,
                UUID = b.UUID
            };
        }

        public override AddressType GetAddressType()
        {
            return AddressType.Ip;
        }
    }
}
