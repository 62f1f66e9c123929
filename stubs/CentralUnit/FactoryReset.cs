// The unit's factory reset as the program drives it (002 FormComFactoryReset, 005 StartFactoryReset).
// The connection tester (java -jar …ConnectionTester.jar, shipped in the firmware folder) reports
// what this offline unit has: an address, and no internet or image server beyond. The M4 API's
// factoryReset, reached with curl at the program's address, arms the reset; at the next reboot the
// boot loader runs it: with viaProsoft it fetches tt-image-g3.itb over TFTP from the program,
// writes the image's parts under /partitions and sends its console lines (netconsole) to the
// program's UDP port 6666; without, it has no image server to reach and says so.
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace CentralUnit;

public static class FactoryReset
{
    public const string Tester = "/cyladex/firmware/bin/tds10300/TFTConnectionTester.jar";

    // The program's address and whether the image comes from it, armed until the next boot.
    private static (IPAddress Program, bool ViaProsoft)? armed;

    public static int Command(List<string> args, Stream output)
    {
        if (args[0] == "java")
        {
            if (!File.Exists(Program.Local(args[^1]))) { Write(output, $"Error: Unable to access jarfile {args[^1]}\n"); return 1; }
            Write(output, "INET_ADDR=Y\nINET_PING=N\nINET_CONN=N\nINET_NAME=N\nSERV_PING=N\nTFTP_CONN=N\nTFTP_FILE=N\n");
            return 1;
        }
        var uri = new Uri(args[^1]);
        if (uri.AbsolutePath != "/api/m4/factoryReset") { Write(output, "HTTP/1.1 404 Not Found\r\n\r\n"); return 0; }
        armed = (IPAddress.Parse(uri.Host), uri.Query.Contains("viaProsoft=True", StringComparison.OrdinalIgnoreCase));
        Write(output, "HTTP/1.1 202 Accepted\r\n\r\n");
        return 0;
    }

    // The unit reboots: an armed reset runs once the boot loader is up.
    public static void Boot()
    {
        if (armed is not { } reset) return;
        armed = null;
        Program.AwayUntil = DateTime.MaxValue;
        _ = Task.Delay(2000).ContinueWith(_ => Run(reset.Program, reset.ViaProsoft));
    }

    private static void Run(IPAddress host, bool viaProsoft)
    {
        using var console = new UdpClient();
        void Send(string text) => console.Send(Encoding.ASCII.GetBytes(text), new IPEndPoint(host, 6666));
        try
        {
            Send("Starting upgrade\n");
            if (!viaProsoft) { Send("No image server reachable\n"); return; }
            var image = Fetch(host, "tt-image-g3.itb", block => { if (block % 8 == 0) Send("#"); });
            Send("\n");
            Send($"Bytes transferred = {image.Length} ({image.Length:x} hex)\n");
            // The image's table of parts (name and length a line, an empty line), then the parts.
            var offset = 1;
            while (image[offset - 1] != '\n' || image[offset] != '\n') offset++;
            foreach (var line in Encoding.ASCII.GetString(image, 0, offset++).Split('\n', StringSplitOptions.RemoveEmptyEntries))
            {
                var name = line.Split(' ')[0];
                var length = int.Parse(line.Split(' ')[1]);
                Send($"Processing update '{name}'\n");
                var part = Program.Local("/partitions/" + name);
                Directory.CreateDirectory(Path.GetDirectoryName(part));
                // The boot loader counts each part's progress from 0.
                Send($"0/{length}\n");
                using (var file = File.Create(part))
                    for (int done = 0; done < length; )
                    {
                        var count = Math.Min(4096, length - done);
                        file.Write(image, offset + done, count);
                        done += count;
                        Send($"{done}/{length}\n");
                    }
                Send($"{length} bytes, crc 0x{Crc32(image, offset, length):x8}\n");
                offset += length;
            }
            Send("Resetting the device SUCCESS\n");
        }
        catch (Exception e)
        {
            Send($"Resetting the device FAILED: {e.Message}\n");
        }
        finally
        {
            Program.AwayUntil = DateTime.Now.AddSeconds(3);
        }
    }

    // A TFTP read (RFC 1350, octet mode) from the program's server; each block is reported.
    private static byte[] Fetch(IPAddress host, string name, Action<int> received)
    {
        using var tftp = new UdpClient();
        tftp.Client.ReceiveTimeout = 5000;
        tftp.Send(Encoding.ASCII.GetBytes("\0\u0001" + name + "\0octet\0"), new IPEndPoint(host, 69));
        var image = new MemoryStream();
        for (int expected = 1; ; )
        {
            var from = new IPEndPoint(IPAddress.Any, 0);
            var packet = tftp.Receive(ref from);
            if (packet[1] == 5) throw new IOException("TFTP error: " + Encoding.ASCII.GetString(packet, 4, packet.Length - 5));
            tftp.Send(new byte[] { 0, 4, packet[2], packet[3] }, from);
            if ((packet[2] << 8 | packet[3]) != (expected & 0xFFFF)) continue;
            image.Write(packet, 4, packet.Length - 4);
            received(expected++);
            if (packet.Length < 516) return image.ToArray();
        }
    }

    private static uint Crc32(byte[] data, int offset, int length)
    {
        var crc = ~0u;
        for (int i = offset; i < offset + length; i++)
        {
            crc ^= data[i];
            for (int k = 0; k < 8; k++) crc = (crc >> 1) ^ (0xEDB88320u & (uint)-(int)(crc & 1));
        }
        return ~crc;
    }

    private static void Write(Stream output, string text) => output.Write(Encoding.UTF8.GetBytes(text));
}
