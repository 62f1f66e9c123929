// Stands in for the Tftp.Net library (no registry serves it): a TFTP server after RFC 1350.
// It answers read requests on UDP port 69; the OnReadRequest handler starts or cancels each
// transfer. Write requests are refused with an ERROR packet, as no caller accepts uploads.
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Tftp.Net
{
    public delegate void TftpServerEventHandler(ITftpTransfer transfer, EndPoint client);
    public delegate void TftpServerErrorHandler(TftpTransferError error);

    public class TftpServer : IDisposable
    {
        private const int DefaultServerPort = 69;

        private readonly UdpClient _socket;
        private Thread _listener;
        private volatile bool _disposed;

        /// <summary>
        /// Only read requests raise an event here; Tftp.Net's server also has an OnWriteRequest
        /// event for uploads, which this stub does not offer.
        /// </summary>
        public event TftpServerEventHandler OnReadRequest;
        public event TftpServerErrorHandler OnError;

        public TftpServer()
        {
            _socket = new UdpClient(new IPEndPoint(IPAddress.Any, DefaultServerPort));
        }

        public void Start()
        {
            _listener = new Thread(Listen) { IsBackground = true, Name = "TFTP server" };
            _listener.Start();
        }

        private void Listen()
        {
            while (!_disposed)
            {
                byte[] packet;
                var client = new IPEndPoint(IPAddress.Any, 0);
                try
                {
                    packet = _socket.Receive(ref client);
                }
                catch (Exception) when (_disposed)
                {
                    return;
                }
                catch (SocketException e)
                {
                    OnError?.Invoke(TftpTransferError.Failure(e.Message));
                    continue;
                }

                try
                {
                    HandleRequest(packet, client);
                }
                catch (Exception e)
                {
                    OnError?.Invoke(TftpTransferError.Failure(e.Message));
                }
            }
        }

        private void HandleRequest(byte[] packet, IPEndPoint client)
        {
            var opcode = packet.Length >= 2 ? (packet[0] << 8) | packet[1] : 0;
            if (opcode != TftpPacket.ReadRequest)
            {
                // Only read requests open a transfer; anything else gets an ERROR packet.
                var error = TftpPacket.Error(TftpErrorPacket.IllegalOperation);
                _socket.Send(error, error.Length, client);
                OnError?.Invoke(TftpTransferError.Failure("Refused request with opcode " + opcode + " from " + client));
                return;
            }

            // RRQ: | 01 | filename | 0 | mode | 0 |
            var fields = Encoding.ASCII.GetString(packet, 2, packet.Length - 2).Split('\0');
            // Any fields after the mode, where a client appends RFC 2347 options such as blksize
            // or tsize, are ignored, so every transfer keeps 512-byte blocks, whereas Tftp.Net
            // negotiates those options.
            if (fields.Length < 2 || fields[0].Length == 0)
            {
                var error = TftpPacket.Error(TftpErrorPacket.IllegalOperation);
                _socket.Send(error, error.Length, client);
                return;
            }

            var transfer = new TftpTransfer(fields[0], fields[1], client);
            var handler = OnReadRequest;
            if (handler == null)
            {
                transfer.Cancel(TftpErrorPacket.FileNotFound);
                return;
            }

            handler(transfer, client);
        }

        public void Dispose()
        {
            _disposed = true;
            _socket.Close();
        }
    }
}
