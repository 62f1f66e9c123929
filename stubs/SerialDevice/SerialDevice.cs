// Stands in for a serial-over-IP AV device (012 TelnetCommunicator: AV-Soft's code tester on an IP
// device; 014 RS232CodePart.TestCodeOnIP). It listens on 127.0.0.1 at the device's port (5017, the
// default of SerialType.IpPort), writes every block of bytes it receives as a line of hex to its
// record file, and answers each block with the bytes it received, as a device that echoes its
// commands does.
// Usage: SerialDevice.exe [port=5017] [record file=received.txt]
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;

static class SerialDevice
{
    static void Main(string[] args)
    {
        var port = args.Length > 0 ? int.Parse(args[0]) : 5017;
        var record = Path.GetFullPath(args.Length > 1 ? args[1] : "received.txt");
        var listener = new TcpListener(IPAddress.Loopback, port);
        listener.Start();
        Console.WriteLine("Serial-over-IP device on 127.0.0.1:" + port + ", recording to " + record);
        while (true)
        {
            var client = listener.AcceptTcpClient();
            new Thread(() =>
            {
                using (client)
                using (var stream = client.GetStream())
                {
                    var buffer = new byte[1024];
                    int count;
                    try
                    {
                        while ((count = stream.Read(buffer, 0, buffer.Length)) > 0)
                        {
                            var hex = string.Join(" ", buffer.Take(count).Select(b => b.ToString("X2")));
                            lock (record) File.AppendAllText(record, hex + Environment.NewLine);
                            Console.WriteLine("received " + hex);
                            stream.Write(buffer, 0, count);
                        }
                    }
                    catch (IOException) { }
                }
            }) { IsBackground = true }.Start();
        }
    }
}
