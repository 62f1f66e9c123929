/*
 * Receives an RTSP stream, decodes its video frames with FFmpeg and turns each decoded frame into
 * a Bitmap that is pushed to VideoStream on the caller's dispatcher. The constructor starts a
 * private STA thread that runs its own dispatcher, and the WriteableBitmap buffer is created and
 * written only on that thread. ReceiveAsync connects and receives until cancellation or an RTSP
 * error. Frames meanwhile arrive through the FrameReceived handler, which decodes them, converts
 * them on the private thread and posts OnNext. Dispose shuts the private dispatcher down, cancels
 * the token and posts OnCompleted.
 */
using System;
using System.Drawing;
using System.Net;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Security.Authentication;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Threading;
using RtspClientSharp;
using RtspClientSharp.RawFrames;
using RtspClientSharp.RawFrames.Video;
using RtspClientSharp.Rtsp;
using VideoDecoder.DecodedFrames;
using VideoDecoder.Extensions;
using VideoDecoder.FFmpeg;
using VideoDecoderUtil.Extensions;
using Rectangle = System.Windows.Int32Rect;

namespace VideoImageProvider.SourceProvider
{
    internal class RtspProvider : IBitmapProvider
    {
        /// <summary>
        /// Hosts the conversion dispatcher; Dispatcher.Run keeps it alive until Dispose calls
        /// InvokeShutdown.
        /// </summary>
        private readonly Thread _uiThread;
        private readonly ConnectionParameters _connectionParameters;
        /// <summary>
        /// Created from the first video frame and reused for all later frames, so the first frame's
        /// codec decides which decoder is used.
        /// </summary>
        private FFmpegVideoDecoder _decoder;
        private CancellationTokenSource _cancellationTokenSource = new CancellationTokenSource();
        private Subject<Bitmap> _internalStream = new Subject<Bitmap>();
        public IObservable<Bitmap> VideoStream => _internalStream;
        /// <summary>
        /// Null until the first decoded frame sizes it. After that, every frame is converted into
        /// this one buffer, with _dirtyRect and _transformParameters matching its size.
        /// </summary>
        private WriteableBitmap _bitmapBuffer;
        private Rectangle _dirtyRect;
        private VideoDecoder.TransformParameters _transformParameters;
        private Dispatcher _uiDispatcher;

        public RtspProvider(Uri rtsp, NetworkCredential credentials, Dispatcher uiDispatcher, RtpTransportProtocol rtpTransportProtocol)
        {
            // Dedicated STA thread with its own dispatcher for the bitmap conversion.
            _uiThread = new Thread(() =>
            {
                // Run creates the dispatcher for this thread and pumps it;
                // Dispatcher.FromThread(_uiThread) returns null until that has happened.
                Dispatcher.Run();
            });
            // Must be set before the thread starts, and WPF objects expect an STA thread.
            _uiThread.SetApartmentState(ApartmentState.STA);
            _uiThread.Start();

            _uiDispatcher = uiDispatcher;

            // With no credentials the URI-only overload is used.
            if (credentials != null)
            {
                _connectionParameters = new ConnectionParameters(rtsp, credentials);
            }
            else
            {
                _connectionParameters = new ConnectionParameters(rtsp);
            }
            _connectionParameters.RtpTransport = rtpTransportProtocol;
        }


        /// <summary>
        /// Builds the conversion target at the decoded size: a Pbgra32 bitmap at screen DPI, a
        /// dirty rectangle covering all of it, and transform parameters that stretch the whole
        /// frame (empty source rectangle) to the same size as Bgr32.
        /// </summary>
        private void CreateWritableBitmap(int width, int height)
        {
            float dpiX = 96f;
            float dpiY = 96f;
            GetDpi(out dpiX, out dpiY);
            _dirtyRect = new Rectangle(0, 0, width, height);
            _bitmapBuffer = new WriteableBitmap(width, height, dpiX, dpiY, PixelFormats.Pbgra32, null);
            RenderOptions.SetBitmapScalingMode(_bitmapBuffer, BitmapScalingMode.NearestNeighbor);
            _transformParameters = new VideoDecoder.TransformParameters(System.Drawing.RectangleF.Empty, new System.Drawing.Size(width, height), VideoDecoder.ScalingPolicy.Stretch, VideoDecoder.PixelFormat.Bgr32, VideoDecoder.ScalingQuality.Bicubic);
        }

        private static void GetDpi(out float dpiX, out float dpiY)
        {
            // A Graphics for a zero window handle is screen-based, so its DpiX and DpiY are the
            // desktop DPI; both replace the 96 defaults.
            using (var graphics = Graphics.FromHwnd(IntPtr.Zero))
            {
                dpiX = graphics.DpiX;
                dpiY = graphics.DpiY;
            }
        }

        private FFmpegVideoDecoder GetVideoDecoder(RawVideoFrame frame)
        {
            if (_decoder != null)
            {
                return _decoder;
            }

            _decoder = frame.GetVideoDecoder();
            return _decoder;
        }

        private async Task ReceiveAsync(CancellationToken token)
        {
            try
            {

                // Disposing the client at the end of this block closes the connection, whether the
                // method leaves by return or by exception.
                using (RtspClient rtspClient = new RtspClient(_connectionParameters))
                {
                    rtspClient.FrameReceived += RtspClientOnFrameReceived;

                    while (!_cancellationTokenSource.IsCancellationRequested)
                    {
                        try
                        {
                            await rtspClient.ConnectAsync(token);
                        }
                        catch (InvalidCredentialException ice)
                        {
                            // Invoke is synchronous, so the error has been delivered on the UI
                            // dispatcher before the method returns; credential and connect
                            // failures are not retried.
                            _uiDispatcher.Invoke(() =>
                            {
                                _internalStream.OnError(ice);
                            });
                            return;
                        }
                        catch (RtspClientException exception)
                        {
                            _uiDispatcher.Invoke(() =>
                            {
                                _internalStream.OnError(exception);
                            });
                            return;
                        }

                        //video playing
                        try
                        {
                            // A normal return loops back to ConnectAsync, so a stream that ends is
                            // reconnected until cancellation.
                            await rtspClient.ReceiveAsync(token);
                        }
                        catch (RtspClientException exception)
                        {
                            _uiDispatcher.Invoke(() =>
                            {
                                _internalStream.OnError(exception);
                            });
                            return;
                        }
                    }
                    // Reached only once the token is cancelled.
                    return; // connection was cancelled before successful connect
                }
            }
            catch (OperationCanceledException)
            {
                // ReceiveAsync was cancelled during connection attempt due cancellation token
            }
        }

        private void RtspClientOnFrameReceived(object sender, RawFrame rawFrame)
        {
            // Frames that are not video frames, such as audio, are ignored.
            if (!(rawFrame is RawVideoFrame vf)) return;

            var decoder = GetVideoDecoder(vf);
            // TryDecode yields null while no picture is ready yet, and that input frame produces
            // nothing.
            var decodedFrame = decoder.TryDecode(vf);
            if (decodedFrame is null)
                return;

            // Until the buffer exists, each decoded frame only queues its creation on the private
            // thread and is then dropped, since InvokeAsync does not wait.
            if (_bitmapBuffer == null)
            {
                Dispatcher.FromThread(_uiThread).InvokeAsync(() =>
                {
                    CreateWritableBitmap(decodedFrame.Width, decodedFrame.Height);

                });
                return;
            }

            try
            {
                // Invoke blocks the receiving thread until the private dispatcher has converted
                // the frame into the shared buffer. The resulting Bitmap is then posted without
                // waiting, at Send, the highest dispatcher priority.
                var bitmap = Dispatcher.FromThread(_uiThread).Invoke(() => decodedFrame.ToBitmap(_bitmapBuffer, _dirtyRect, _transformParameters));
                _uiDispatcher.InvokeAsync(() => _internalStream.OnNext(bitmap), DispatcherPriority.Send);
            }
            catch (TaskCanceledException)
            {
                // Fine, this exception might occur during player closing
            }
        }

        public void Start()
        {
            var task = new Task(async (p) =>
                {
                    await ReceiveAsync(_cancellationTokenSource.Token);
                }, _cancellationTokenSource.Token);
            task.Start();
        }

        public void Dispose()
        {
            // The null check covers a thread whose dispatcher was never created; shutting it down
            // ends Dispatcher.Run and lets the private thread exit.
            Dispatcher.FromThread(_uiThread)?.InvokeShutdown();
            _cancellationTokenSource.Cancel();
            _uiDispatcher.InvokeAsync(() =>
            {
                _internalStream.OnCompleted();
            });
        }
    }
}
