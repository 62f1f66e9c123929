/*
 * Lists the IPv4 and IPv6 unicast addresses of each network interface that has at least one
 * gateway configured; interfaces without a gateway contribute no addresses at all.
 */
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;

namespace Cyladex.Doip.Connection.Ssdp.Network
{
    public class NetworkInformation : INetworkInformation
    {
        public IEnumerable<IPAddress> GetLocalAddresses() => NetworkInterface.GetAllNetworkInterfaces()
            .Select(ni => ni.GetIPProperties())
            .Where(p => p.GatewayAddresses is object && p.GatewayAddresses.Any())
            .SelectMany(p => p.UnicastAddresses)
            .Select(aInfo => aInfo.Address)
            .Where(a => a.AddressFamily == AddressFamily.InterNetwork || a.AddressFamily == AddressFamily.InterNetworkV6);
    }
}
