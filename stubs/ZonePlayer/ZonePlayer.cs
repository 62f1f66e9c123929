// Stands in for a UPnP audio zone player on the LAN, as AV-Soft's IP device discovery searches for
// it (012 FrmUPnPDiscovery, UPnPDiscovery.Discover with ST urn:schemas-nuvotechnologies-com:device:Zone:1).
// It joins the SSDP group 239.255.255.250:1900 on the interface of its address and answers an
// M-SEARCH for its device type (or ssdp:all) to the sender with the headers the search reads:
// LOCATION (its address and port) and USN (its uuid). Multicast search runs only on non-loopback
// interfaces, so it is started inside a network namespace joined to the searcher's by a veth pair
// (see the README), never on the machine's own interfaces.
// Usage: ZonePlayer.exe address [uuid=a new one] [port=80]
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;

static class ZonePlayer
{
    const string DeviceType = "urn:schemas-nuvotechnologies-com:device:Zone:1";

    static void Main(string[] args)
    {
        var address = IPAddress.Parse(args[0]);
        var uuid = args.Length > 1 ? args[1] : Guid.NewGuid().ToString();
        var port = args.Length > 2 ? int.Parse(args[2]) : 80;
        var group = IPAddress.Parse("239.255.255.250");
        var socket = new UdpClient();
        socket.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
        socket.Client.Bind(new IPEndPoint(IPAddress.Any, 1900));
        socket.JoinMulticastGroup(group, address);
        Console.WriteLine("Zone player uuid:" + uuid + " at " + address + ", answering M-SEARCH for " + DeviceType);
        while (true)
        {
            var sender = new IPEndPoint(IPAddress.Any, 0);
            var request = Encoding.ASCII.GetString(socket.Receive(ref sender));
            if (!request.StartsWith("M-SEARCH") || !(request.Contains("ST: " + DeviceType) || request.Contains("ST: ssdp:all")))
                continue;
            Console.WriteLine("M-SEARCH from " + sender);
            var reply = "HTTP/1.1 200 OK\r\nCACHE-CONTROL: max-age=1800\r\nEXT:\r\n" +
                "LOCATION: http://" + address + ":" + port + "/description.xml\r\n" +
                "SERVER: Linux UPnP/1.0 ZonePlayer/1.0\r\nST: " + DeviceType + "\r\n" +
                "USN: uuid:" + uuid + "::" + DeviceType + "\r\n\r\n";
            var bytes = Encoding.ASCII.GetBytes(reply);
            using (var answer = new UdpClient(new IPEndPoint(address, 0)))
                answer.Send(bytes, bytes.Length, sender);
        }
    }
}
