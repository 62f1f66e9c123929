// The SFTP subsystem (version 3) as far as the program uses it: the real path, the attributes
// of a path and a directory listing, on the files under the root.
using System.Buffers.Binary;
using System.Text;
using Microsoft.DevTunnels.Ssh;

namespace CentralUnit;

public static class Sftp
{
    public static async Task Serve(SshChannel channel, SshStream stream)
    {
        var listings = new Dictionary<string, Queue<string>>();
        var header = new byte[4];
        try
        {
            while (true)
            {
                await stream.ReadExactlyAsync(header);
                var packet = new byte[BinaryPrimitives.ReadUInt32BigEndian(header)];
                await stream.ReadExactlyAsync(packet);
                var type = packet[0];
                // The version reply is always 3 with no extensions, whatever version the client
                // offers.
                if (type == 1) { Send(stream, 2, w => w.Int(3)); continue; }
                var id = BinaryPrimitives.ReadUInt32BigEndian(packet.AsSpan(1));
                var at = 5;
                string path = type is 4 or 7 or 11 or 12 or 16 or 17 ? Text(packet, ref at) : null;
                var local = path == null ? null : Program.Local(path);
                switch (type)
                {
                    case 16:
                        // '.' parts are dropped but '..' stays as given, where a server's realpath
                        // resolves it; the long name sent is the path again, not an ls-style line.
                        var real = "/" + string.Join("/", path.Split('/', StringSplitOptions.RemoveEmptyEntries).Where(p => p != "."));
                        Send(stream, 104, w => w.Int(id).Int(1).Str(real).Str(real).Attrs(null));
                        break;
                    case 7 or 17:
                        if (File.Exists(local) || Directory.Exists(local)) Send(stream, 105, w => w.Int(id).Attrs(local));
                        else Status(stream, id, 2, "No such file");
                        break;
                    case 11:
                        if (!Directory.Exists(local)) { Status(stream, id, 2, "No such file"); break; }
                        listings[path] = new Queue<string>(Directory.EnumerateFileSystemEntries(local).Order());
                        Send(stream, 102, w => w.Int(id).Str(path));
                        break;
                    case 12:
                        var queue = listings[path];
                        if (queue.Count == 0) { Status(stream, id, 1, "EOF"); break; }
                        // One reply carries every remaining entry, with no '.' or '..' entries, so
                        // the second READDIR on a handle gets EOF.
                        var entries = queue.ToList();
                        queue.Clear();
                        Send(stream, 104, w =>
                        {
                            w.Int(id).Int((uint)entries.Count);
                            foreach (var e in entries) w.Str(Path.GetFileName(e)).Str(Path.GetFileName(e)).Attrs(e);
                        });
                        break;
                    case 4:
                        listings.Remove(path);
                        Status(stream, id, 0, "OK");
                        break;
                    default:
                        Status(stream, id, 8, "Unsupported");
                        break;
                }
            }
        }
        catch (EndOfStreamException) { }
        await channel.CloseAsync();
    }

    private static string Text(byte[] packet, ref int at)
    {
        var length = (int)BinaryPrimitives.ReadUInt32BigEndian(packet.AsSpan(at));
        at += 4 + length;
        return Encoding.UTF8.GetString(packet, at - length, length);
    }

    private static void Status(Stream stream, uint id, uint code, string message) =>
        Send(stream, 101, w => w.Int(id).Int(code).Str(message).Str(""));

    private static void Send(Stream stream, byte type, Action<Writer> body)
    {
        var w = new Writer();
        w.Data.WriteByte(type);
        body(w);
        var length = new byte[4];
        BinaryPrimitives.WriteUInt32BigEndian(length, (uint)w.Data.Length);
        stream.Write(length);
        stream.Write(w.Data.ToArray());
    }

    private class Writer
    {
        public readonly MemoryStream Data = new();

        public Writer Int(uint value)
        {
            var b = new byte[4];
            BinaryPrimitives.WriteUInt32BigEndian(b, value);
            Data.Write(b);
            return this;
        }

        public Writer Str(string value)
        {
            var b = Encoding.UTF8.GetBytes(value);
            Int((uint)b.Length);
            Data.Write(b);
            return this;
        }

        // Size, permissions and times of a local file or folder; none for null.
        public Writer Attrs(string local)
        {
            if (local == null) return Int(0);
            var info = Directory.Exists(local) ? (FileSystemInfo)new DirectoryInfo(local) : new FileInfo(local);
            var time = (uint)new DateTimeOffset(info.LastWriteTimeUtc).ToUnixTimeSeconds();
            // Size goes out as 64 bits with the high half always zero, so sizes above 4 GiB wrap;
            // no owner or group is sent.
            Int(1 | 4 | 8).Int(0).Int(info is FileInfo f ? (uint)f.Length : 0);
            return Int(info is FileInfo ? 0x81a4u : 0x41edu).Int(time).Int(time);
        }
    }
}
