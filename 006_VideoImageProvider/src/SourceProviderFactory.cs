/*
 * Picks and builds the frame provider for a source address. Http addresses get a single-image
 * poller or a multipart stream reader depending on isStillImage, rtsp addresses get the RTSP
 * provider over TCP or UDP, and any other address throws. Credentials are created only when a
 * username is given; otherwise the providers receive null.
 */
using System;
using System.Net;
using System.Windows.Threading;
using VideoImageProvider.SourceProvider;

namespace VideoImageProvider
{
    public static class SourceProviderFactory
    {
        public static IBitmapProvider CreateBitmapProvider(string url, string username, string password, Dispatcher uiDispatcher, bool isStillImage, bool isRtspOverTcp)
        {
            // Throws UriFormatException for a malformed or relative address.
            var uri = new Uri(url);
            NetworkCredential credentials = null;
            // A null or empty username means no credentials, even if a password was passed.
            if (!string.IsNullOrEmpty(username))
            {
                credentials = new NetworkCredential(username, password);
            }

            // Uri lowercases the scheme in AbsoluteUri, so upper-case schemes match too, and https
            // addresses also take this branch because they start with http.
            if (uri.AbsoluteUri.StartsWith("http"))
            {
                if (isStillImage)
                {
                    return new HttpJpgProvider(uri, credentials, uiDispatcher);
                }
                else
                {
                    return new HttpMjpgProvider(uri, credentials, uiDispatcher);
                }
            }
            else if (uri.AbsoluteUri.StartsWith("rtsp"))
            {
                return CreateRtspProvider(uri, credentials, uiDispatcher, isRtspOverTcp);
            }

            throw new Exception("Invalid url");
        }

        // RtspProvider holds WPF types (WriteableBitmap), so it is named only in this method: it is
        // loaded for an rtsp address alone, and the HTTP providers run where WPF does not.
        private static IBitmapProvider CreateRtspProvider(Uri uri, NetworkCredential credentials, Dispatcher uiDispatcher, bool isRtspOverTcp)
        {
            return new RtspProvider(uri,
                credentials,
                uiDispatcher,
                isRtspOverTcp ? RtspClientSharp.RtpTransportProtocol.TCP : RtspClientSharp.RtpTransportProtocol.UDP);
        }
    }
}
