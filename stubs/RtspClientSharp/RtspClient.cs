// Stands in for the RtspClientSharp library (no registry serves it). A PLAIN STAND-IN: a full
// RTSP/RTP/H.264 stack would outgrow its one caller (006 RtspProvider), so this client only
// holds the RTSP session (OPTIONS, DESCRIBE, SETUP of the first video track, PLAY, Basic or
// Digest login) and hands on the payload of each RTP packet of that track as a RawVideoFrame,
// without putting NAL units together into whole pictures. RTP comes interleaved on the RTSP
// connection (TCP) or on a UDP port of its own (UDP); RTCP is not read.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Security.Authentication;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using RtspClientSharp.RawFrames;
using RtspClientSharp.RawFrames.Video;
using RtspClientSharp.Rtsp;

namespace RtspClientSharp
{
    public class RtspClient : IDisposable
    {
        private readonly ConnectionParameters _parameters;
        private TcpClient _tcp;
        private Stream _stream;
        private UdpClient _udp;
        private readonly byte[] _buffer = new byte[8192];
        private int _bufferStart, _bufferEnd;
        private int _cseq;
        private string _session;
        private string[] _challenge;
        private int _videoPayloadType = -1;
        private string _videoCodec;

        public event EventHandler<RawFrame> FrameReceived;

        public RtspClient(ConnectionParameters connectionParameters)
        {
            _parameters = connectionParameters ?? throw new ArgumentNullException(nameof(connectionParameters));
        }

        public async Task ConnectAsync(CancellationToken token)
        {
            Close();
            var uri = _parameters.ConnectionUri;
            _tcp = new TcpClient();
            using (token.Register(Close))
            {
                try
                {
                    await _tcp.ConnectAsync(uri.Host, uri.Port > 0 ? uri.Port : 554).ConfigureAwait(false);
                    _stream = _tcp.GetStream();

                    await RequestAsync("OPTIONS", uri.AbsoluteUri).ConfigureAwait(false);
                    var describe = await RequestAsync("DESCRIBE", uri.AbsoluteUri, "Accept: application/sdp").ConfigureAwait(false);
                    var track = ReadVideoTrack(describe.Body, describe.Headers.TryGetValue("content-base", out var contentBase) ? contentBase : uri.AbsoluteUri);

                    string transport;
                    if (_parameters.RtpTransport == RtpTransportProtocol.UDP)
                    {
                        _udp = new UdpClient(0);
                        var port = ((System.Net.IPEndPoint)_udp.Client.LocalEndPoint).Port;
                        transport = "RTP/AVP;unicast;client_port=" + port + "-" + (port + 1);
                    }
                    else
                    {
                        transport = "RTP/AVP/TCP;unicast;interleaved=0-1";
                    }

                    var setup = await RequestAsync("SETUP", track, "Transport: " + transport).ConfigureAwait(false);
                    if (!setup.Headers.TryGetValue("session", out var session))
                        throw new RtspClientException("SETUP answered without a session");
                    _session = session.Split(';')[0].Trim();

                    await RequestAsync("PLAY", contentBase ?? uri.AbsoluteUri, "Range: npt=0.000-").ConfigureAwait(false);
                }
                catch (Exception) when (token.IsCancellationRequested)
                {
                    throw new OperationCanceledException(token);
                }
                catch (IOException e)
                {
                    throw new RtspClientException("Connection to " + uri.Host + " failed: " + e.Message, e);
                }
                catch (SocketException e)
                {
                    throw new RtspClientException("Connection to " + uri.Host + " failed: " + e.Message, e);
                }
            }
        }

        /// <summary>Receives until the server closes the stream, or throws when cancelled.</summary>
        public async Task ReceiveAsync(CancellationToken token)
        {
            if (_stream == null)
                throw new InvalidOperationException("ConnectAsync first");

            // The session is kept alive with OPTIONS on the RTSP connection.
            using (token.Register(Close))
            using (new Timer(_ => KeepAlive(), null, TimeSpan.FromSeconds(20), TimeSpan.FromSeconds(20)))
            {
                try
                {
                    if (_udp != null)
                    {
                        while (true)
                        {
                            var datagram = await _udp.ReceiveAsync().ConfigureAwait(false);
                            OnRtpPacket(datagram.Buffer, datagram.Buffer.Length);
                        }
                    }

                    while (true)
                    {
                        var first = await ReadByteAsync().ConfigureAwait(false);
                        if (first < 0) return;
                        if (first != '$')
                        {
                            // An RTSP answer (to a keep-alive) between the packets: read and drop it.
                            _bufferStart--;
                            await ReadResponseAsync().ConfigureAwait(false);
                            continue;
                        }

                        var header = await ReadExactAsync(3).ConfigureAwait(false);
                        var packet = await ReadExactAsync((header[1] << 8) | header[2]).ConfigureAwait(false);
                        if (header[0] == 0)
                            OnRtpPacket(packet, packet.Length);
                    }
                }
                catch (Exception) when (token.IsCancellationRequested)
                {
                    throw new OperationCanceledException(token);
                }
                catch (IOException e)
                {
                    throw new RtspClientException("Receiving failed: " + e.Message, e);
                }
                catch (SocketException e)
                {
                    throw new RtspClientException("Receiving failed: " + e.Message, e);
                }
            }
        }

        private void OnRtpPacket(byte[] packet, int length)
        {
            // RTP header (RFC 3550, 5.1): version 2, CSRC count, extension and padding bits.
            if (length < 12 || packet[0] >> 6 != 2 || (packet[1] & 0x7F) != _videoPayloadType)
                return;
            var offset = 12 + 4 * (packet[0] & 0x0F);
            if ((packet[0] & 0x10) != 0 && offset + 4 <= length)
                offset += 4 + 4 * ((packet[offset + 2] << 8) | packet[offset + 3]);
            if ((packet[0] & 0x20) != 0)
                length -= packet[length - 1];
            if (offset >= length)
                return;

            // Each RTP packet's payload goes out as one plain RawVideoFrame, named with the SDP
            // codec. RtspClientSharp itself hands on frame types such as RawH264IFrame and
            // RawH264PFrame, each holding a whole picture rebuilt from the packets.
            FrameReceived?.Invoke(this, new RawVideoFrame(new ArraySegment<byte>(packet, offset, length - offset), _videoCodec));
        }

        private void KeepAlive()
        {
            try
            {
                var request = BuildRequest("OPTIONS", _parameters.ConnectionUri.AbsoluteUri, null);
                _stream?.Write(request, 0, request.Length);
            }
            catch (Exception)
            {
                // A broken connection ends ReceiveAsync itself.
            }
        }

        private string ReadVideoTrack(string sdp, string baseUri)
        {
            var inVideo = false;
            string control = null;
            foreach (var rawLine in sdp.Split('\n'))
            {
                var line = rawLine.Trim();
                // Only the first m=video section is read, and any audio section is passed over.
                // The library can also set up and deliver audio tracks.
                if (line.StartsWith("m="))
                {
                    if (inVideo) break;
                    inVideo = line.StartsWith("m=video");
                    var fields = line.Split(' ');
                    if (inVideo && (fields.Length < 4 || !int.TryParse(fields[3], NumberStyles.None, CultureInfo.InvariantCulture, out _videoPayloadType)))
                        throw new RtspClientException("Unreadable video track: " + line);
                }
                else if (inVideo && line.StartsWith("a=rtpmap:" + _videoPayloadType + " "))
                {
                    _videoCodec = line.Substring(line.IndexOf(' ') + 1).Split('/')[0];
                }
                else if (inVideo && line.StartsWith("a=control:"))
                {
                    control = line.Substring("a=control:".Length);
                }
            }

            if (_videoPayloadType < 0)
                throw new RtspClientException("The stream has no video track");
            if (control == null || control == "*")
                return baseUri;
            if (control.StartsWith("rtsp://", StringComparison.OrdinalIgnoreCase))
                return control;
            return baseUri.TrimEnd('/') + "/" + control;
        }

        private class Response
        {
            public int Status;
            public Dictionary<string, string> Headers = new Dictionary<string, string>();
            public string Body = "";
        }

        private async Task<Response> RequestAsync(string method, string uri, string extraHeader = null)
        {
            var request = BuildRequest(method, uri, extraHeader);
            await _stream.WriteAsync(request, 0, request.Length).ConfigureAwait(false);
            var response = await ReadResponseAsync().ConfigureAwait(false);

            if (response.Status == 401)
            {
                var credentials = _parameters.Credentials;
                if (credentials == null || _challenge != null || !response.Headers.TryGetValue("www-authenticate", out var challenge))
                    throw new InvalidCredentialException("The camera refused the login (401)");

                // Log in once with the challenge, then every request carries the answer.
                _challenge = new[] { challenge };
                return await RequestAsync(method, uri, extraHeader).ConfigureAwait(false);
            }

            if (response.Status < 200 || response.Status >= 300)
                throw new RtspClientException(method + " failed with status " + response.Status);
            return response;
        }

        private byte[] BuildRequest(string method, string uri, string extraHeader)
        {
            var text = new StringBuilder();
            text.Append(method).Append(' ').Append(uri).Append(" RTSP/1.0\r\n");
            text.Append("CSeq: ").Append(Interlocked.Increment(ref _cseq)).Append("\r\n");
            if (_challenge != null)
                text.Append("Authorization: ").Append(Authorize(_challenge[0], method, uri)).Append("\r\n");
            if (_session != null)
                text.Append("Session: ").Append(_session).Append("\r\n");
            if (extraHeader != null)
                text.Append(extraHeader).Append("\r\n");
            text.Append("\r\n");
            return Encoding.ASCII.GetBytes(text.ToString());
        }

        private string Authorize(string challenge, string method, string uri)
        {
            var credentials = _parameters.Credentials;
            if (challenge.StartsWith("Basic", StringComparison.OrdinalIgnoreCase))
                return "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes(credentials.UserName + ":" + credentials.Password));

            // Digest (RFC 2617, without qop): MD5(MD5(user:realm:password):nonce:MD5(method:uri)).
            string Field(string name)
            {
                var start = challenge.IndexOf(name + "=\"", StringComparison.OrdinalIgnoreCase);
                if (start < 0) return "";
                start += name.Length + 2;
                return challenge.Substring(start, challenge.IndexOf('"', start) - start);
            }

            var realm = Field("realm");
            var nonce = Field("nonce");
            var ha1 = Md5(credentials.UserName + ":" + realm + ":" + credentials.Password);
            var ha2 = Md5(method + ":" + uri);
            return "Digest username=\"" + credentials.UserName + "\", realm=\"" + realm + "\", nonce=\"" + nonce +
                   "\", uri=\"" + uri + "\", response=\"" + Md5(ha1 + ":" + nonce + ":" + ha2) + "\"";
        }

        private static string Md5(string text)
        {
            using (var md5 = MD5.Create())
                return string.Concat(md5.ComputeHash(Encoding.UTF8.GetBytes(text)).Select(b => b.ToString("x2")));
        }

        private async Task<Response> ReadResponseAsync()
        {
            var response = new Response();
            var statusLine = await ReadLineAsync().ConfigureAwait(false);
            var parts = statusLine?.Split(' ');
            if (parts == null || parts.Length < 2 || !parts[0].StartsWith("RTSP/") || !int.TryParse(parts[1], out response.Status))
                throw new RtspClientException("Not an RTSP answer: " + statusLine);

            string line;
            while (!string.IsNullOrEmpty(line = await ReadLineAsync().ConfigureAwait(false)))
            {
                var colon = line.IndexOf(':');
                if (colon > 0)
                    response.Headers[line.Substring(0, colon).Trim().ToLowerInvariant()] = line.Substring(colon + 1).Trim();
            }

            if (response.Headers.TryGetValue("content-length", out var length) && int.TryParse(length, out var count) && count > 0)
                response.Body = Encoding.UTF8.GetString(await ReadExactAsync(count).ConfigureAwait(false));
            return response;
        }

        private async Task<string> ReadLineAsync()
        {
            var line = new StringBuilder();
            int b;
            while ((b = await ReadByteAsync().ConfigureAwait(false)) >= 0 && b != '\n')
            {
                if (b != '\r') line.Append((char)b);
            }
            return b < 0 && line.Length == 0 ? null : line.ToString();
        }

        private async Task<int> ReadByteAsync()
        {
            if (_bufferStart == _bufferEnd)
            {
                _bufferStart = 0;
                _bufferEnd = await _stream.ReadAsync(_buffer, 0, _buffer.Length).ConfigureAwait(false);
                if (_bufferEnd <= 0)
                {
                    _bufferEnd = 0;
                    return -1;
                }
            }
            return _buffer[_bufferStart++];
        }

        private async Task<byte[]> ReadExactAsync(int count)
        {
            var result = new byte[count];
            for (var i = 0; i < count; i++)
            {
                var b = await ReadByteAsync().ConfigureAwait(false);
                if (b < 0) throw new IOException("The connection closed within a packet");
                result[i] = (byte)b;
            }
            return result;
        }

        private void Close()
        {
            _stream?.Dispose();
            _tcp?.Close();
            _udp?.Close();
            _stream = null;
            _tcp = null;
            _udp = null;
            _session = null;
            _bufferStart = _bufferEnd = 0;
        }

        public void Dispose()
        {
            Close();
        }
    }
}
