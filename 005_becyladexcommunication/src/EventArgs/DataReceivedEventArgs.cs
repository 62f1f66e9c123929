/*
 * Event data holding received bytes; the array reference is kept as passed, not copied.
 */
namespace be.cyladex.communication.EventArgs
{
    using System;

    public class DataReceivedEventArgs : EventArgs
    {
        public byte[] BytesReceived { get; private set; }

        public DataReceivedEventArgs(byte[] bytesReceived)
        {
            BytesReceived = bytesReceived;
        }
    }
}
