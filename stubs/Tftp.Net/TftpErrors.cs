// Stands in for the Tftp.Net library (no registry serves it): the errors a transfer reports.
namespace Tftp.Net
{
    /// <summary>Why a transfer failed: an ERROR packet (sent or received) or a timeout.</summary>
    public class TftpTransferError
    {
        private readonly string _message;

        protected TftpTransferError(string message)
        {
            _message = message;
        }

        internal static TftpTransferError Timeout()
        {
            return new TftpTransferError("Timeout: no acknowledgement from the client");
        }

        internal static TftpTransferError Failure(string message)
        {
            return new TftpTransferError(message);
        }

        public override string ToString()
        {
            return _message;
        }
    }

    /// <summary>An ERROR packet of RFC 1350: error code and message.</summary>
    public class TftpErrorPacket : TftpTransferError
    {
        public static readonly TftpErrorPacket FileNotFound = new TftpErrorPacket(1, "File not found");
        public static readonly TftpErrorPacket AccessViolation = new TftpErrorPacket(2, "Access violation");
        internal static readonly TftpErrorPacket IllegalOperation = new TftpErrorPacket(4, "Illegal TFTP operation");
        internal static readonly TftpErrorPacket UnknownTransferId = new TftpErrorPacket(5, "Unknown transfer ID");

        public ushort ErrorCode { get; }
        public string ErrorMessage { get; }

        public TftpErrorPacket(ushort errorCode, string errorMessage) : base(errorCode + " - " + errorMessage)
        {
            ErrorCode = errorCode;
            ErrorMessage = errorMessage;
        }
    }

    /// <summary>Bytes sent so far, and the total where the stream knows its length (else -1).</summary>
    public class TftpTransferProgress
    {
        public long TransferredBytes { get; }
        public long TotalBytes { get; }

        public TftpTransferProgress(long transferredBytes, long totalBytes)
        {
            TransferredBytes = transferredBytes;
            TotalBytes = totalBytes;
        }

        public override string ToString()
        {
            return TotalBytes < 0 ? TransferredBytes + " bytes" : TransferredBytes + "/" + TotalBytes + " bytes";
        }
    }
}
