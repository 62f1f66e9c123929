// SSDP at UDP 1900: answers an M-SEARCH for the unit's device type with the headers the program's
// search reads (LOCATION, USN, serial in the nine digits the unit gives over SSH, TDS type, MAC,
// account). It runs only when the stand-in is given an --address other than loopback: inside a
// network namespace a test made.
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace CentralUnit;

public static class Ssdp
{
    private const string DeviceType = "urn:cyladex-be:device:doip:3";

    public static async Task RunAsync(IPAddress address)
    {
        using var udp = new UdpClient();
        udp.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
        udp.Client.Bind(new IPEndPoint(IPAddress.Any, 1900));
        udp.JoinMulticastGroup(IPAddress.Parse("239.255.255.250"), address);
        while (true)
        {
            var request = await udp.ReceiveAsync();
            var text = Encoding.ASCII.GetString(request.Buffer);
            if (!text.StartsWith("M-SEARCH") || !text.Contains(DeviceType)) continue;
            var o = Program.Options;
            var reply = "HTTP/1.1 200 OK\r\nCACHE-CONTROL: max-age=1800\r\n" +
                $"LOCATION: http://{address}:{Program.Port}/description.xml\r\nST: {DeviceType}\r\n" +
                $"USN: uuid:cu-{o["serial"]}::{DeviceType}\r\nX-SERIALNUMBER: {int.Parse(o["serial"]):D9}\r\nX-TDSNUMBER: {o["type"]}\r\n" +
                $"X-MAC: {o["mac"]}\r\nX-PROSOFTUSER: {o["user"]}\r\nX-PROSOFTPW: {o["password"]}\r\n\r\n";
            await udp.SendAsync(Encoding.ASCII.GetBytes(reply), request.RemoteEndPoint);
        }
    }
}
