// Stands in for the VideoDecoder library (no registry serves it): how a decoded frame is scaled
// and laid out when it is copied into a bitmap buffer (003 IDecodedVideoFrameEx, 006 RtspProvider).
using System.Drawing;

namespace VideoDecoder
{
    public enum ScalingPolicy
    {
        Stretch,
        UseHeight
    }

    public enum PixelFormat
    {
        Bgr32,
        Format32bppPArgb
    }

    public enum ScalingQuality
    {
        Bicubic,
        HighQualityBilinear
    }

    public class TransformParameters
    {
        public RectangleF RegionOfInterest { get; }
        public Size TargetFrameSize { get; }
        public ScalingPolicy ScalePolicy { get; }
        public PixelFormat TargetFormat { get; }
        public ScalingQuality ScaleQuality { get; }

        public TransformParameters(RectangleF regionOfInterest, Size targetFrameSize, ScalingPolicy scalePolicy,
            PixelFormat targetFormat, ScalingQuality scaleQuality)
        {
            RegionOfInterest = regionOfInterest;
            TargetFrameSize = targetFrameSize;
            ScalePolicy = scalePolicy;
            TargetFormat = targetFormat;
            ScaleQuality = scaleQuality;
        }
    }
}

namespace VideoDecoder.DecodedFrames
{
    /// <summary>A decoded picture that copies itself, scaled, into a 32-bit pixel buffer.</summary>
    public interface IDecodedVideoFrame
    {
        int Width { get; }
        int Height { get; }

        void TransformTo(System.IntPtr buffer, int bufferStride, TransformParameters transformParameters);
    }
}
