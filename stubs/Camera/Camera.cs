// Stands in for an IP camera reached over HTTP (006 HttpJpgProvider, HttpMjpgProvider; 002
// FormIPCamera's Test video). On 127.0.0.1 it serves /jpg/image.cgi, one JPEG still with its
// Content-Length, and /mjpg/video.cgi, an endless multipart/x-mixed-replace stream of JPEGs, to a
// client that logs in (HTTP Basic) with the user and password it was started with. It draws each
// picture itself: the number of the frame it serves, counted from its start.
// Usage: Camera.exe [port=8081] [user=admin] [password=admin]
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

static class Camera
{
    static string user, password;
    static int frames;

    static void Main(string[] args)
    {
        var port = args.Length > 0 ? int.Parse(args[0]) : 8081;
        user = args.Length > 1 ? args[1] : "admin";
        password = args.Length > 2 ? args[2] : "admin";
        var listener = new TcpListener(IPAddress.Loopback, port);
        listener.Start();
        Console.WriteLine("Camera on http://127.0.0.1:" + port + "/jpg/image.cgi and /mjpg/video.cgi, user " + user);
        while (true)
        {
            var client = listener.AcceptTcpClient();
            new Thread(() => Serve(client)) { IsBackground = true }.Start();
        }
    }

    static void Serve(TcpClient client)
    {
        using (client)
        using (var stream = client.GetStream())
        {
            try
            {
                var reader = new StreamReader(stream, Encoding.ASCII);
                var path = (reader.ReadLine() ?? "").Split(' ')[1];
                string line, authorization = null;
                while (!string.IsNullOrEmpty(line = reader.ReadLine()))
                    if (line.StartsWith("Authorization: Basic ", StringComparison.OrdinalIgnoreCase))
                        authorization = Encoding.UTF8.GetString(Convert.FromBase64String(line.Substring(21).Trim()));
                Console.WriteLine(path + (authorization == null ? " (no login)" : " as " + authorization.Split(':')[0]));
                if (authorization != user + ":" + password)
                    Write(stream, "HTTP/1.1 401 Unauthorized\r\nWWW-Authenticate: Basic realm=\"camera\"\r\nContent-Length: 0\r\nConnection: close\r\n\r\n");
                else if (path == "/jpg/image.cgi")
                {
                    var jpeg = Draw();
                    Write(stream, "HTTP/1.1 200 OK\r\nContent-Type: image/jpeg\r\nContent-Length: " + jpeg.Length + "\r\nConnection: close\r\n\r\n");
                    stream.Write(jpeg, 0, jpeg.Length);
                }
                else if (path == "/mjpg/video.cgi")
                {
                    Write(stream, "HTTP/1.1 200 OK\r\nContent-Type: multipart/x-mixed-replace; boundary=frame\r\nConnection: close\r\n\r\n");
                    while (true)
                    {
                        var jpeg = Draw();
                        Write(stream, "--frame\r\nContent-Type: image/jpeg\r\nContent-Length: " + jpeg.Length + "\r\n\r\n");
                        stream.Write(jpeg, 0, jpeg.Length);
                        Write(stream, "\r\n");
                        Thread.Sleep(200);
                    }
                }
                else
                    Write(stream, "HTTP/1.1 404 Not Found\r\nContent-Length: 0\r\nConnection: close\r\n\r\n");
            }
            catch (Exception) { }
        }
    }

    static void Write(Stream stream, string text)
    {
        var bytes = Encoding.ASCII.GetBytes(text);
        stream.Write(bytes, 0, bytes.Length);
    }

    // A 320x240 picture: a grey field, a bar that moves with the frame number, and the number itself.
    static byte[] Draw()
    {
        var frame = Interlocked.Increment(ref frames);
        using (var bitmap = new Bitmap(320, 240))
        using (var graphics = Graphics.FromImage(bitmap))
        using (var font = new Font(FontFamily.GenericSansSerif, 28))
        using (var jpeg = new MemoryStream())
        {
            graphics.Clear(Color.DimGray);
            graphics.FillRectangle(Brushes.Orange, frame * 8 % 320, 180, 40, 40);
            graphics.DrawString("Frame " + frame, font, Brushes.White, 20, 60);
            bitmap.Save(jpeg, ImageFormat.Jpeg);
            return jpeg.ToArray();
        }
    }
}
