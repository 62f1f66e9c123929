using System.Collections.Generic;
using System.Net;

namespace Cyladex.Doip.Connection.Ssdp.Network
{
    /// <summary>
    /// The local addresses to search for gateways from.
    /// </summary>
    public interface INetworkInformation
    {
        IEnumerable<IPAddress> GetLocalAddresses();
    }
}
