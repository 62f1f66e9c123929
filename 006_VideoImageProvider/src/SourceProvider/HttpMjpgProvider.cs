using System;
using System.Drawing;
using System.IO;
using System.Net;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Threading;

namespace VideoImageProvider.SourceProvider
{
    /// <summary>
    /// Reads one endless HTTP response and cuts it into JPEG frames inside a single 512 KB buffer.
    /// </summary>
    internal class HttpMjpgProvider : IBitmapProvider
    {
        private readonly Uri _uri;
        private readonly NetworkCredential _credentials;
        private readonly Dispatcher _uiDispatcher;

        private readonly CancellationTokenSource _cancellationTokenSource = new CancellationTokenSource();
        private Subject<Bitmap> _internalStream = new Subject<Bitmap>();
        public IObservable<Bitmap> VideoStream => _internalStream;

        public HttpMjpgProvider(Uri uri, NetworkCredential credentials, Dispatcher uiDispatcher)
        {
            _uri = uri;
            _credentials = credentials;
            _uiDispatcher = uiDispatcher;
        }

        private async Task ReceiveAsync(CancellationToken token)
        {
            try
            {
                const int bufferSize = 1024 * 512;
                var buff = new byte[bufferSize];
                // The JPEG start-of-image marker followed by the first byte of the next marker.
                var jpegHeader = new byte[] { 0xff, 0xd8, 0xff };
                var jpegHeaderLength = jpegHeader.Length;
                var ascii = new ASCIIEncoding();
                string boundary = null;
                bool findBoundary = false;

                // The search window starts at boundaryStartPos, covers searchPosition bytes and
                // ends at dataVIdx, the fill level of buff. Each read grows dataVIdx and
                // searchPosition by the same amount.
                var searchPosition = 0;
                var dataVIdx = 0;

                // Holds the boundary's byte length. At 0, a frame ends where the next JPEG header
                // begins.
                var boundarySearchPtr = 0;

                var pictureResultIdx = 0;
                // 1 means it is looking for a frame's start-of-image header. 2 means it is looking
                // for that frame's end.
                var jpegSearchState = 1;

                //Initial buffer
                var boundaryStartPos = 0;

                Stream stream = null;
                while (!token.IsCancellationRequested)
                {
                    var webRequest = (HttpWebRequest)WebRequest.Create(_uri);
                    webRequest.Credentials = _credentials;
                    webRequest.UserAgent = "Mozilla/5.0";
                    webRequest.Proxy = null;
                    webRequest.Timeout = 5000; // 5 sec
                    webRequest.ConnectionGroupName = null;
                    // Sends the credentials on later requests to this URI without waiting for a
                    // 401 challenge.
                    webRequest.PreAuthenticate = true;

                    // Asyncronously get a response 
                    WebResponse resp = await webRequest.GetResponseAsync().ConfigureAwait(false);

                    // Get the content type of the reponse
                    string ct = resp.ContentType;
                    // Get the boundary marker used to break the response into 
                    // individual images 
                    string[] contentInfo = ct.Split('/');

                    // ct will be <multipart/x-mixed-replace; boundary=myboundary> (Dlink does not replace mixed with x-mixed)
                    //but sample at https://hostedweb.trendnet.com/TVIP523WUK/html/IntelligentIPCam/en_US/info_jpg.html#
                    //gives multipart/x-mixed-replace;boundary=myboundary

                    //contentInfo can be {"application","octet-stream; boundary"} so a while extra space between multipart and x-mixed! Could cause confusion!
                    if (contentInfo[0] == "application" && contentInfo[1] == "octet-stream")
                    {
                        boundarySearchPtr = 0;
                        // No boundary is known, so frames are split at the next JPEG header.
                        boundary = new string(new char[0]);
                    }
                    else if (contentInfo[0] == "multipart" && ct.Contains("mixed"))
                    {
                        // Find the boundary marker 
                        //
                        // content type can be like: multipart/x-mixed-replace;boundary=ThisRandomString
                        // or like: multipart/x-mixed-replace; boundary="ThisRandomString" (IPcam answered like this)
                        var boundarySearchPos = ct.IndexOf("boundary", 0);
                        if (boundarySearchPos != -1)
                        {
                            boundarySearchPos = ct.IndexOf("=", boundarySearchPos + 8); // the length of "boundary"
                        }

                        if (boundarySearchPos == -1)
                        {
                            boundarySearchPtr = 0;
                            boundary = new string(new char[0]);
                        }
                        else
                        {

                            //NOTE: IE shows the JPEG content-type before the boundary definition like below.
                            //	      If read literally, you will always get an empty string for the boundary here.
                            //content-type='Content-type: multipart/x-mixed-replace; boundary=ipcamera'

                            boundary = ct.Substring(boundarySearchPos + 1);
                            // Strips spaces and quotes, so boundary=x and boundary="x" give the
                            // same marker.
                            boundary = boundary.Trim(' ', '"');


                            boundarySearchPtr = ascii.GetBytes(boundary).Length;
                            findBoundary = false;
                        }
                    }
                    else
                    {
                        // Any other content type fails the stream.
                        throw new Exception("Invalid content type.");
                    }

                    // Once the WebResponse object has been retrieved, get the stream object that holds the
                    // response data.
                    stream = resp.GetResponseStream();
                    // A read that stalls for 2 s throws. That ends reception and fails the stream.
                    stream.ReadTimeout = 2000;

                    try
                    {
                    while (!token.IsCancellationRequested)
                    {
                        // If we are getting low on buffer space, start over at the
                        // beginning of the buffer.

                        if (dataVIdx > bufferSize - 1024)
                        {
                            searchPosition = 0;
                            dataVIdx = 0;
                            boundaryStartPos = 0;
                        }

                        // Read the next block of at most 1024 bytes.
                        int readLength;

                        // This read blocks and ignores the token, so cancellation takes effect
                        // only after it returns or times out.
                        readLength = stream.Read(buff, dataVIdx, 1024);

                        // A zero-length read means the server closed the connection. The throw
                        // fails the stream.
                        if (readLength == 0) throw new ApplicationException();
                        dataVIdx += readLength;
                        searchPosition += readLength; //je kan met data direct doorgaan 


                        // This code simply runs until we've found the complete boundary line
                        if (boundarySearchPtr != 0 && !findBoundary)
                        {
                            boundaryStartPos = ByteArrayUtility.Find(buff, ascii.GetBytes(boundary), 0, searchPosition);

                            if (boundaryStartPos == -1) continue;

                            // If we found a boundary, we need to move the seek pointer to before
                            // its first occurance
                            int end2 = boundaryStartPos - 1;

                            while (end2 >= 0)
                            {
                                // Get byte 
                                byte bt = buff[end2];

                                // Might be this is really slow due to the cast of an int to a char?
                                if (bt != 10 && bt != 13)
                                {
                                    boundary = (char)bt + boundary;
                                }
                                else
                                {
                                    break;
                                }
                                end2--;
                            }


                            // We found the boundary, now we need to read in the Content headers
                            boundarySearchPtr = ascii.GetBytes(boundary).Length;
                            findBoundary = true;
                        }


                        // This is where we read in from the boundary to the [picture] data
                        if (jpegSearchState == 1 && searchPosition >= jpegHeaderLength)
                        {
                            pictureResultIdx = ByteArrayUtility.Find(buff, jpegHeader, boundaryStartPos, searchPosition);
                            if (pictureResultIdx != -1)
                            {
                                // Moves past the header so state 2 cannot match this same header
                                // as the frame's end.
                                boundaryStartPos = pictureResultIdx + jpegHeaderLength;
                                searchPosition = dataVIdx - boundaryStartPos;
                                jpegSearchState = 2;
                            }
                            else
                            {
                                // Keeps the last 2 bytes as the window, so a header split across
                                // two reads is still found. At dataVIdx 1024 the window becomes
                                // bytes 1022..1023.
                                searchPosition = jpegHeaderLength - 1;
                                boundaryStartPos = dataVIdx - searchPosition;
                            }
                        }


                        // Find needs the window to be at least as long as the marker. With no
                        // boundary, it needs only a non-empty window.
                        if (jpegSearchState == 2 && searchPosition != 0 && searchPosition >= boundarySearchPtr)
                        {
                            int searchResultIdx = ByteArrayUtility.Find(buff, boundarySearchPtr != 0 ? ascii.GetBytes(boundary) : jpegHeader, boundaryStartPos, searchPosition);
                            if (searchResultIdx != -1)
                            {
                                // We've found the end of the image

                                boundaryStartPos = searchResultIdx; //bevestigd..
                                searchPosition = dataVIdx - boundaryStartPos;
                                // Awaiting holds this reader until subscribers have handled the
                                // frame. The bitmap uses its own MemoryStream over the copied
                                // array, so disposing cutBuff does not affect it.
                                using (MemoryStream cutBuff = new MemoryStream())
                                {
                                    // Copies the frame from its start-of-image header up to, but
                                    // not including, the boundary or the next header.
                                    cutBuff.Write(buff, pictureResultIdx, searchResultIdx - pictureResultIdx);

                                    // Store a bitmap snapshot
                                    var bmp = new Bitmap(new MemoryStream(cutBuff.GetBuffer()));
                                    // raise a new frame event
                                    await _uiDispatcher.RunAsync(() =>
                                    {
                                        _internalStream.OnNext(bmp);
                                    }, DispatcherPriority.Render);
                                }

                                // Adding a boundary length of 0 keeps the next frame's header in
                                // the buffer, so state 1 finds it at index 0.
                                boundaryStartPos = searchResultIdx + boundarySearchPtr;
                                searchPosition = dataVIdx - boundaryStartPos;
                                // Compacts the buffer by moving the unsearched bytes to the front,
                                // and Array.Copy handles the overlap. With dataVIdx 3000 and the
                                // end at 2500, 500 bytes move and dataVIdx becomes 500.
                                Array.Copy(buff, boundaryStartPos, buff, 0, searchPosition);
                                dataVIdx = searchPosition;
                                boundaryStartPos = 0;

                                jpegSearchState = 1;
                            }
                            else
                            {
                                if (boundarySearchPtr != 0)
                                {
                                    // Keeps boundary length minus 1 bytes, so a boundary split
                                    // across reads is still found.
                                    searchPosition = boundarySearchPtr - 1;
                                    boundaryStartPos = dataVIdx - searchPosition;
                                }
                                else
                                {
                                    searchPosition = Math.Min(searchPosition, jpegHeaderLength - 1);
                                    boundaryStartPos = dataVIdx - searchPosition;
                                }
                            }
                        }
                    }
                    }
                    finally
                    {
                        //End nstream 
                        stream.Close();
                        resp.Close();
                    }
                }
            }
            catch (Exception e)
            {
                // Any error, including a timeout or a closed connection, ends reception with no
                // reconnect.
                await _uiDispatcher.RunAsync(() =>
                {
                    _internalStream.OnError(e);
                });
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
            _cancellationTokenSource.Cancel();
            _uiDispatcher.RunAsync(() =>
            {
                _internalStream.OnCompleted();
            });
        }
    }
}
