// Stands in for the RtspClientSharp library (no registry serves it): the connection settings,
// the frames it hands on and its error type, as 006 RtspProvider uses them.
using System;
using System.Net;

namespace RtspClientSharp
{
    public enum RtpTransportProtocol
    {
        TCP,
        UDP
    }

    public class ConnectionParameters
    {
        public Uri ConnectionUri { get; }
        public NetworkCredential Credentials { get; }
        public RtpTransportProtocol RtpTransport { get; set; } = RtpTransportProtocol.TCP;

        public ConnectionParameters(Uri connectionUri)
        {
            ConnectionUri = connectionUri ?? throw new ArgumentNullException(nameof(connectionUri));
        }

        public ConnectionParameters(Uri connectionUri, NetworkCredential credentials) : this(connectionUri)
        {
            Credentials = credentials;
        }
    }
}

namespace RtspClientSharp.Rtsp
{
    public class RtspClientException : Exception
    {
        public RtspClientException(string message) : base(message)
        {
        }

        public RtspClientException(string message, Exception inner) : base(message, inner)
        {
        }
    }
}

namespace RtspClientSharp.RawFrames
{
    /// <summary>The payload of one RTP packet of the stream.</summary>
    public abstract class RawFrame
    {
        public ArraySegment<byte> FrameSegment { get; }

        protected RawFrame(ArraySegment<byte> frameSegment)
        {
            FrameSegment = frameSegment;
        }
    }
}

namespace RtspClientSharp.RawFrames.Video
{
    /// <summary>Video payload, with the encoding name the SDP gives for it (e.g. H264).</summary>
    public class RawVideoFrame : RawFrame
    {
        public string Codec { get; }

        public RawVideoFrame(ArraySegment<byte> frameSegment, string codec) : base(frameSegment)
        {
            Codec = codec;
        }
    }
}
