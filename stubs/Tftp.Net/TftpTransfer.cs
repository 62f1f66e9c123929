// Stands in for the Tftp.Net library (no registry serves it): one read transfer of RFC 1350.
// Each transfer answers from a port of its own (its transfer ID), sends 512-byte DATA blocks,
// resends a block until its ACK arrives, and ends on a block shorter than 512 bytes.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Tftp.Net
{
    public delegate void TftpEventHandler(ITftpTransfer transfer);
    public delegate void TftpProgressHandler(ITftpTransfer transfer, TftpTransferProgress progress);
    public delegate void TftpErrorHandler(ITftpTransfer transfer, TftpTransferError error);

    /// <summary>
    /// Tftp.Net's ITftpTransfer also has settable members such as TransferMode, BlockSize,
    /// RetryTimeout and RetryCount, which this interface lacks.
    /// </summary>
    public interface ITftpTransfer
    {
        string Filename { get; }

        event TftpProgressHandler OnProgress;
        event TftpEventHandler OnFinished;
        event TftpErrorHandler OnError;

        void Start(Stream data);
        void Cancel(TftpErrorPacket reason);
    }

    internal static class TftpPacket
    {
        public const int ReadRequest = 1;
        public const int Data = 3;
        public const int Ack = 4;
        public const int ErrorCode = 5;
        public const int BlockSize = 512;

        public static byte[] DataBlock(ushort block, byte[] buffer, int count)
        {
            var packet = new byte[4 + count];
            packet[1] = Data;
            packet[2] = (byte)(block >> 8);
            packet[3] = (byte)block;
            Buffer.BlockCopy(buffer, 0, packet, 4, count);
            return packet;
        }

        public static byte[] Error(TftpErrorPacket error)
        {
            var message = Encoding.ASCII.GetBytes(error.ErrorMessage);
            var packet = new byte[5 + message.Length];
            packet[1] = ErrorCode;
            packet[2] = (byte)(error.ErrorCode >> 8);
            packet[3] = (byte)error.ErrorCode;
            Buffer.BlockCopy(message, 0, packet, 4, message.Length);
            return packet;
        }
    }

    internal class TftpTransfer : ITftpTransfer
    {
        /// <summary>
        /// The resend count and ACK wait are fixed here, whereas the library reads them from the
        /// transfer's RetryCount and RetryTimeout. The attempt loop runs from 0 to 5, so a block
        /// goes out at most six times, about 12 seconds in all, before a Timeout error.
        /// </summary>
        private const int Retries = 5;
        private static readonly TimeSpan AckTimeout = TimeSpan.FromSeconds(2);

        private readonly UdpClient _socket;
        private readonly IPEndPoint _client;
        private readonly bool _netAscii;
        private volatile bool _closed;

        public string Filename { get; }

        public event TftpProgressHandler OnProgress;
        public event TftpEventHandler OnFinished;
        public event TftpErrorHandler OnError;

        public TftpTransfer(string filename, string mode, IPEndPoint client)
        {
            Filename = filename;
            _netAscii = string.Equals(mode, "netascii", StringComparison.OrdinalIgnoreCase);
            _client = client;
            _socket = new UdpClient(new IPEndPoint(client.Address.AddressFamily == AddressFamily.InterNetworkV6 ? IPAddress.IPv6Any : IPAddress.Any, 0));
        }

        public void Start(Stream data)
        {
            new Thread(() => Send(data)) { IsBackground = true, Name = "TFTP " + Filename }.Start();
        }

        public void Cancel(TftpErrorPacket reason)
        {
            if (_closed) return;
            var packet = TftpPacket.Error(reason);
            _socket.Send(packet, packet.Length, _client);
            Close();
        }

        private void Send(Stream data)
        {
            try
            {
                if (_netAscii)
                {
                    data = ToNetAscii(data);
                }

                var total = data.CanSeek ? data.Length : -1;
                var buffer = new byte[TftpPacket.BlockSize];
                long sent = 0;
                ushort block = 1;
                int count;
                do
                {
                    count = ReadBlock(data, buffer);
                    if (!SendUntilAcknowledged(TftpPacket.DataBlock(block, buffer, count), block))
                        return;

                    sent += count;
                    OnProgress?.Invoke(this, new TftpTransferProgress(sent, total));
                    // The block number rolls over past 65535, so images of any size go through.
                    block = unchecked((ushort)(block + 1));
                } while (count == TftpPacket.BlockSize);

                OnFinished?.Invoke(this);
            }
            catch (Exception e) when (!_closed)
            {
                OnError?.Invoke(this, TftpTransferError.Failure(e.Message));
            }
            catch (Exception)
            {
                // Cancelled or disposed while sending.
            }
            finally
            {
                data.Dispose();
                Close();
            }
        }

        private bool SendUntilAcknowledged(byte[] packet, ushort block)
        {
            for (var attempt = 0; attempt <= Retries && !_closed; attempt++)
            {
                _socket.Send(packet, packet.Length, _client);
                var deadline = DateTime.UtcNow + AckTimeout;
                while (true)
                {
                    var left = deadline - DateTime.UtcNow;
                    if (left <= TimeSpan.Zero) break;
                    _socket.Client.ReceiveTimeout = Math.Max(1, (int)left.TotalMilliseconds);

                    byte[] answer;
                    var from = new IPEndPoint(IPAddress.Any, 0);
                    try
                    {
                        answer = _socket.Receive(ref from);
                    }
                    catch (SocketException e) when (e.SocketErrorCode == SocketError.TimedOut)
                    {
                        break;
                    }

                    if (!from.Equals(_client))
                    {
                        // A packet from another port is no part of this transfer (RFC 1350, 4).
                        var unknown = TftpPacket.Error(TftpErrorPacket.UnknownTransferId);
                        _socket.Send(unknown, unknown.Length, from);
                        continue;
                    }

                    if (answer.Length < 4) continue;
                    var opcode = (answer[0] << 8) | answer[1];
                    var number = (ushort)((answer[2] << 8) | answer[3]);
                    if (opcode == TftpPacket.Ack && number == block)
                        return true;
                    if (opcode == TftpPacket.ErrorCode)
                    {
                        var message = Encoding.ASCII.GetString(answer, 4, answer.Length - 4).TrimEnd('\0');
                        OnError?.Invoke(this, new TftpErrorPacket(number, message));
                        return false;
                    }
                    // An ACK of an earlier block is a duplicate: ignored, so blocks are not sent twice over.
                }
            }

            if (!_closed)
                OnError?.Invoke(this, TftpTransferError.Timeout());
            return false;
        }

        private static int ReadBlock(Stream data, byte[] buffer)
        {
            var count = 0;
            int read;
            while (count < buffer.Length && (read = data.Read(buffer, count, buffer.Length - count)) > 0)
                count += read;
            return count;
        }

        /// <summary>netascii: LF becomes CR LF, a bare CR becomes CR NUL.</summary>
        private static Stream ToNetAscii(Stream data)
        {
            var result = new MemoryStream();
            int b;
            while ((b = data.ReadByte()) >= 0)
            {
                if (b == '\n') result.WriteByte((byte)'\r');
                result.WriteByte((byte)b);
                if (b == '\r') result.WriteByte(0);
            }
            data.Dispose();
            result.Position = 0;
            return result;
        }

        private void Close()
        {
            if (_closed) return;
            _closed = true;
            _socket.Close();
        }
    }
}
