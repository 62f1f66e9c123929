// Stands in for the VideoDecoder library (no registry serves it). A PLAIN STAND-IN: decoding
// H.264 needs a codec (FFmpeg), and a decoder with its RTP depacketizer would outgrow its one
// caller (006 RtspProvider). This decoder takes the frames RtspClient hands on and decodes none:
// TryDecode answers null ("no picture yet"), the answer RtspProvider already skips.
using RtspClientSharp.RawFrames.Video;
using VideoDecoder.DecodedFrames;

namespace VideoDecoder.FFmpeg
{
    public class FFmpegVideoDecoder
    {
        public string Codec { get; }

        public FFmpegVideoDecoder(string codec)
        {
            Codec = codec;
        }

        /// <summary>Null: no picture is decoded from this frame.</summary>
        public IDecodedVideoFrame TryDecode(RawVideoFrame frame)
        {
            return null;
        }
    }
}

namespace VideoDecoder.Extensions
{
    public static class RawVideoFrameEx
    {
        /// <summary>A decoder for the codec of the frame.</summary>
        public static FFmpeg.FFmpegVideoDecoder GetVideoDecoder(this RawVideoFrame frame)
        {
            return new FFmpeg.FFmpegVideoDecoder(frame.Codec);
        }
    }
}
