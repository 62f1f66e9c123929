/*
 * Polls one HTTP image address in a loop and decodes each complete response body into a Bitmap,
 * which goes to subscribers through the UI dispatcher. Start runs ReceiveAsync on a task, and the
 * loop sends one request after another until the shared token is cancelled. An exception ends the
 * loop and is reported as OnError. Dispose cancels the token and posts OnCompleted, so every event
 * reaches subscribers through that dispatcher.
 */
using System;
using System.Drawing;
using System.IO;
using System.Net;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Threading;

namespace VideoImageProvider.SourceProvider
{
    internal class HttpJpgProvider : IBitmapProvider
    {
        private readonly Uri _uri;
        private readonly NetworkCredential _credentials;
        private readonly Dispatcher _uiDispatcher;

        private readonly CancellationTokenSource _cancellationTokenSource = new CancellationTokenSource();
        /// <summary>
        /// Serves as both the sink ReceiveAsync feeds and the observable exposed as VideoStream;
        /// subscribers that attach late get only the frames that follow.
        /// </summary>
        private Subject<Bitmap> _internalStream = new Subject<Bitmap>();
        public IObservable<Bitmap> VideoStream => _internalStream;

        public HttpJpgProvider(Uri uri, NetworkCredential credentials, Dispatcher uiDispatcher)
        {
            _uri = uri;
            _credentials = credentials;
            _uiDispatcher = uiDispatcher;
        }

        private async Task ReceiveAsync(CancellationToken token)
        {
            try
            {
                int Total = 0;
                while (!token.IsCancellationRequested)
                {
                    var numBytesRead = 0;
                    // Reset on every request, so each body is counted from zero against its own
                    // Content-Length.
                    Total = 0;

                    var mWebRequest = (HttpWebRequest)WebRequest.Create(_uri);
                    mWebRequest.Credentials = _credentials;
                    mWebRequest.UserAgent = "Mozilla/5.0";
                    mWebRequest.Proxy = null;
                    mWebRequest.Timeout = 5000; // 5 sec
                    mWebRequest.ConnectionGroupName = null;

                    // Timeout does not apply to asynchronous requests, so the wait is bounded here.
                    var responseTask = mWebRequest.GetResponseAsync();
                    // A cancelled token also ends the delay early, so cancellation aborts a
                    // pending request as well as a slow one. Awaiting the aborted response below
                    // then throws, and the catch ends polling.
                    if (await Task.WhenAny(responseTask, Task.Delay(mWebRequest.Timeout, token)) != responseTask)
                    {
                        mWebRequest.Abort();
                    }

                    // Aborts the request if cancellation arrives while the body is still being
                    // read; disposing the registration unregisters it once this response is done.
                    using (token.Register(mWebRequest.Abort))
                    using (var response = await responseTask)
                    using (var stream = response.GetResponseStream())
                    {
                        // Responses with no positive Content-Length (unknown is -1) produce no
                        // frame, and the loop requests again at once.
                        if (response.ContentLength > 0)
                        {
                            var localData = new MemoryStream();
                            byte[] chunk = new byte[1000];

                            var iLoopCount = 0;
                            // Reading stops at the declared length or at end of stream, whichever
                            // comes first.
                            while (Total < response.ContentLength && (numBytesRead = await stream.ReadAsync(chunk, 0, chunk.Length)) != 0)
                            {
                                localData.Write(chunk, 0, numBytesRead);
                                Total += numBytesRead;
                                iLoopCount += 1;
                            }

                            // Rewinds to the start, because writing left the position at the end
                            // and Bitmap decodes from the current position.
                            localData.Position = 0;
                            var bmp = new Bitmap(localData);
                            // Awaiting this means the next request is not sent until the frame has
                            // been handed to subscribers.
                            await _uiDispatcher.RunAsync(() =>
                            {
                                _internalStream.OnNext(bmp);
                            }, DispatcherPriority.Normal);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Every failure lands here, including the abort after a timeout or cancellation,
                // and the loop does not restart after it.
                await _uiDispatcher.RunAsync(() =>
                {
                    _internalStream.OnError(e);
                });
            }
        }

        public void Start()
        {
            // Start returns at once; the task finishes at the lambda's first await, and
            // ReceiveAsync continues on its own.
            var task = new Task(async (p) =>
                {
                    await ReceiveAsync(_cancellationTokenSource.Token);
                }, _cancellationTokenSource.Token);
            task.Start();
        }

        /// <summary>
        /// Cancelling aborts a pending request, so the loop stops without waiting for it. After
        /// OnCompleted, a Subject ignores later OnNext and OnError calls.
        /// </summary>
        public void Dispose()
        {
            _cancellationTokenSource.Cancel();
            _uiDispatcher.RunAsync(() =>
            {
                _internalStream.OnCompleted();
            });
        }
    }
}
