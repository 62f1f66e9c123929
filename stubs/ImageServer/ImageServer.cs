// Stands in for the factory-reset image server (002 FormComFactoryReset.GetImagesFromS3: the folder
// App.config's FactoryResetImageUrl names). On 127.0.0.1 it serves the files under its folder over
// HTTP GET, with their Content-Length. A folder without an image first gets a made-up one,
// binary/images/g3/tt-image-g3.itb, and its version file tt-image-g3.txt (the time it was made).
// The image is a table of its parts, a line each with the part's name and length, ended by an
// empty line, then the parts: bootimg-partition, rootfs and backup, of bytes it makes up.
// Usage: ImageServer.exe [port=8082] [folder=images]
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

static class ImageServer
{
    static void Main(string[] args)
    {
        var port = args.Length > 0 ? int.Parse(args[0]) : 8082;
        var folder = Path.GetFullPath(args.Length > 1 ? args[1] : "images");
        var images = Directory.CreateDirectory(Path.Combine(folder, "binary/images/g3")).FullName;
        if (!File.Exists(Path.Combine(images, "tt-image-g3.itb")))
        {
            var random = new Random();
            var parts = new[] { ("bootimg-partition", 16384), ("rootfs", 98304), ("backup", 8192) }
                .Select(p => { var bytes = new byte[p.Item2]; random.NextBytes(bytes); return (p.Item1, bytes); }).ToList();
            using (var image = File.Create(Path.Combine(images, "tt-image-g3.itb")))
            {
                var table = Encoding.ASCII.GetBytes(string.Concat(parts.Select(p => p.Item1 + " " + p.bytes.Length + "\n")) + "\n");
                image.Write(table, 0, table.Length);
                foreach (var part in parts) image.Write(part.bytes, 0, part.bytes.Length);
            }
            File.WriteAllText(Path.Combine(images, "tt-image-g3.txt"), DateTime.UtcNow.ToString("yyyyMMddHHmmss"));
        }
        var listener = new TcpListener(IPAddress.Loopback, port);
        listener.Start();
        Console.WriteLine("Image server on http://127.0.0.1:" + port + "/binary/images/g3/, serving " + folder);
        while (true)
        {
            var client = listener.AcceptTcpClient();
            new Thread(() => Serve(client, folder)) { IsBackground = true }.Start();
        }
    }

    static void Serve(TcpClient client, string folder)
    {
        using (client)
        using (var stream = client.GetStream())
        {
            try
            {
                var reader = new StreamReader(stream, Encoding.ASCII);
                var path = Uri.UnescapeDataString((reader.ReadLine() ?? "").Split(' ')[1]);
                while (!string.IsNullOrEmpty(reader.ReadLine())) { }
                var file = Path.GetFullPath(Path.Combine(folder, path.TrimStart('/')));
                Console.WriteLine("GET " + path);
                if (!file.StartsWith(folder + "/") || !File.Exists(file))
                {
                    Write(stream, "HTTP/1.1 404 Not Found\r\nContent-Length: 0\r\nConnection: close\r\n\r\n");
                    return;
                }
                var content = File.ReadAllBytes(file);
                Write(stream, "HTTP/1.1 200 OK\r\nContent-Type: application/octet-stream\r\nContent-Length: " + content.Length + "\r\nConnection: close\r\n\r\n");
                stream.Write(content, 0, content.Length);
            }
            catch (IOException) { }
        }
    }

    static void Write(Stream stream, string text)
    {
        var bytes = Encoding.ASCII.GetBytes(text);
        stream.Write(bytes, 0, bytes.Length);
    }
}
