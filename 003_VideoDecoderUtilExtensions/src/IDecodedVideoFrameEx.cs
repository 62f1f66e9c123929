/*
 * Extension methods that turn a decoded video frame into a GDI+ Bitmap: the frame writes its
 * pixels straight into a WPF WriteableBitmap's back buffer, and that bitmap is then converted with
 * WriteableBitmapEx.ToBitmap. The width/height overload builds the transform settings and a
 * screen-DPI bitmap, then calls the first buffer overload, while callers holding their own
 * WriteableBitmap can call the buffer overloads directly.
 */
using System;
using System.Drawing;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using VideoDecoder;
using VideoDecoder.DecodedFrames;

namespace VideoDecoderUtil.Extensions
{
    public static class IDecodedVideoFrameEx
    {
        public static Bitmap ToBitmap(this IDecodedVideoFrame decodedVideoFrame, WriteableBitmap writableBitMap, TransformParameters transformParamters)
        {
            // Lock reserves the back buffer for writing, and Unlock sits in finally so the bitmap
            // is released even if TransformTo throws.
            writableBitMap.Lock();
            try
            {
                decodedVideoFrame.TransformTo(writableBitMap.BackBuffer, writableBitMap.BackBufferStride, transformParamters);
            }
            finally
            {
                writableBitMap.Unlock();
            }

            return writableBitMap.ToBitmap();
        }


        public static Bitmap ToBitmap(this IDecodedVideoFrame decodedVideoFrame, WriteableBitmap writableBitMap, Int32Rect writeAreaRectangle, TransformParameters transformParamters)
        {
            writableBitMap.Lock();
            try
            {
                decodedVideoFrame.TransformTo(writableBitMap.BackBuffer, writableBitMap.BackBufferStride, transformParamters);
                // Marks just this rectangle as changed, so WPF refreshes only that region once
                // Unlock runs.
                writableBitMap.AddDirtyRect(writeAreaRectangle);
            }
            finally
            {
                writableBitMap.Unlock();
            }

            return writableBitMap.ToBitmap();
        }



        public static Bitmap ToBitmap(this IDecodedVideoFrame decodedVideoFrame, Int32 width, Int32 height)
        {
            // The decoder gets an empty source rectangle and the requested size, and is asked for
            // premultiplied 32-bit ARGB to match the Pbgra32 layout of the bitmap created below.
            var transformparamter = new TransformParameters(RectangleF.Empty,
                new System.Drawing.Size(width, height), ScalingPolicy.UseHeight, VideoDecoder.PixelFormat.Format32bppPArgb, ScalingQuality.HighQualityBilinear);

            var dpiX = 96.0f;
            var dpiY = 96.0f;
            getDpi(out dpiX, out dpiY);
            var writableBitMap = new WriteableBitmap(width, height, dpiX, dpiY, System.Windows.Media.PixelFormats.Pbgra32, null);
            RenderOptions.SetBitmapScalingMode(writableBitMap, BitmapScalingMode.NearestNeighbor);
            return decodedVideoFrame.ToBitmap(writableBitMap, transformparamter);
        }

        /// <summary>
        /// 表示しているディスプレイのDPIを取得する 
        /// </summary>
        private static void getDpi(out float dipX, out float dpiY)
        {
            using (var g = Graphics.FromHwnd(IntPtr.Zero))
            {
                dipX = g.DpiX;
                dpiY = g.DpiY;
            }
        }

    }
}
