/*
 * Finds gateways over SSDP on each local address that NetworkInformation reports. The search path
 * formats an M-SEARCH request and sends it from one socket per address in parallel. It keeps the
 * first reply per responding IP for the search window plus one second, then turns the replies into
 * de-duplicated ApiGatewayInfo objects. The notification path instead joins the SSDP multicast
 * group on port 1900 for each address and emits every NOTIFY that carries a central unit serial,
 * merged into one stream. Both paths pick the multicast group by address kind, and addresses of
 * other kinds yield nothing.
 */
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Linq;
using System.Threading.Tasks;
using System.Threading;
using System;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Reactive.Disposables;
using Cyladex.Doip.Connection.Infrastructure.Discovery.Ssdp;
using Cyladex.Doip.Connection.Ssdp;
using Cyladex.Doip.Connection.Extensions;
using Cyladex.Doip.Connection.Ssdp.Network;

namespace Cyladex.Doip.Connection.Ssdp
{
    public static class SsdpService
    {
        private const int UPNP_MULTICAST_PORT = 1900;
        private const int DEFAULT_RECEIVE_WINDOW_SECONDS = 5;
        private const int SIO_UDP_CONNRESET = -1744830452;
        /// <summary>
        /// Multicast group per address kind. AddressType.Unknown has no entry, so a lookup with it
        /// throws KeyNotFoundException; SearchDevicesAsync checks for Unknown first, and
        /// NotificationStream catches the exception.
        /// </summary>
        private static IDictionary<AddressType, string> MulticastAddresses { get; }
            = new Dictionary<AddressType, string>()
            {
                [AddressType.IPv4] = "239.255.255.250",
                [AddressType.IPv6LinkLocal] = "FF02::C",
                [AddressType.IPv6SiteLocal] = "FF05::C"
            };

        /// <summary>
        /// Composite format string: the doubled braces survive interpolation as {0}, which
        /// string.Format later fills with the MX seconds, so 5 gives MX: 5. The HOST line names the
        /// IPv4 group even when the request goes to an IPv6 group.
        /// </summary>
        private static string DISCOVER_ALL_MESSAGE =
        $"M-SEARCH * HTTP/1.1{Environment.NewLine}" +
        $"HOST: 239.255.255.250:1900{Environment.NewLine}" +
        $"ST: ssdp:all{Environment.NewLine}" +
        $"MAN: \"ssdp:discover\"{Environment.NewLine}" +
        $"MX: {{0}}{Environment.NewLine}" +
        $"USER-AGENT: DOIP Cyladex{Environment.NewLine}{Environment.NewLine}";

        /// <summary>
        /// Same request with a chosen search target: {0} becomes the ST value and {1} the MX
        /// seconds.
        /// </summary>
        private static string FIXED_DISCOVERY_PART =
        $"M-SEARCH * HTTP/1.1{Environment.NewLine}" +
        $"HOST: 239.255.255.250:1900{Environment.NewLine}" +
        $"ST: {{0}}{Environment.NewLine}" +
        $"MAN: \"ssdp:discover\"{Environment.NewLine}" +
        $"MX: {{1}}{Environment.NewLine}" +
        $"USER-AGENT: DOIP Cyladex{Environment.NewLine}{Environment.NewLine}";

        /// <summary>
        /// Resolves to urn:cyladex-be:service:apigateway:1, the search target used by
        /// DiscoverGatewayAsync.
        /// </summary>
        private static string DOIP_EVENTS_URN =
            string.Format("urn:{0}:service:apigateway:1", "cyladex-be");

        /// <summary>
        /// Searches with ST ssdp:all, so any SSDP device may answer. The window is sent as the MX
        /// value and also sets the receive time, plus one second.
        /// </summary>
        public static async Task<IEnumerable<ApiGatewayInfo>> DiscoverAllAsync(int searchWindowInSeconds = DEFAULT_RECEIVE_WINDOW_SECONDS)
        {
            return (await DiscoverAsync(string.Format(DISCOVER_ALL_MESSAGE, searchWindowInSeconds), new NetworkInformation(), searchWindowInSeconds).ConfigureAwait(false));
        }


        /// <summary>
        /// Restricts the search to devices that announce the gateway URN above.
        /// </summary>
        public static async Task<IEnumerable<ApiGatewayInfo>> DiscoverGatewayAsync(int searchWindowInSeconds = DEFAULT_RECEIVE_WINDOW_SECONDS)
        {
            var searchMessage =  string.Format(FIXED_DISCOVERY_PART, DOIP_EVENTS_URN,  searchWindowInSeconds);
            return (await DiscoverAsync(searchMessage, new NetworkInformation(), searchWindowInSeconds).ConfigureAwait(false));
        }

        /// <summary>
        /// Inserts searchTag verbatim as the ST header value; a value containing a line break would
        /// break the request headers.
        /// </summary>
        public static async Task<IEnumerable<ApiGatewayInfo>> DiscoverAsync(string searchTag, int searchWindowInSeconds = DEFAULT_RECEIVE_WINDOW_SECONDS)
        {
            var searchMessage = string.Format(FIXED_DISCOVERY_PART, searchTag, searchWindowInSeconds);
            return (await DiscoverAsync(searchMessage, new NetworkInformation(), searchWindowInSeconds).ConfigureAwait(false));
        }

        /// <summary>
        /// Merges one per-address notification stream into a single stream. Each per-address stream
        /// catches its own failures and completes, so the merged stream ends only when all of them
        /// have ended.
        /// </summary>
        public static IObservable<Tuple<SsdpNotificationType, ApiGatewayInfo>> NotificationStream()
        {
            IObservable<Tuple<SsdpNotificationType, ApiGatewayInfo>> observable = null;
            var networkInformation = new NetworkInformation();
            foreach (var set in networkInformation.GetLocalAddresses())
            {
                if (observable == null)
                {
                    observable = NotificationStream(set);
                    continue;

                }
                observable = observable.Merge(NotificationStream(set));
            }
            // A PC without a gateway on any interface (e.g. cabled straight to the unit) hears no notifications.
            return observable ?? Observable.Never<Tuple<SsdpNotificationType, ApiGatewayInfo>>();
        }

        /// <summary>
        /// Cold stream: each subscription opens its own socket. The token that Observable.Create
        /// passes in is cancelled when the subscription is disposed, and the loop checks it before
        /// each receive.
        /// </summary>
        public static IObservable<Tuple<SsdpNotificationType, ApiGatewayInfo>> NotificationStream(IPAddress ip)
        {
            return Observable.Create<Tuple<SsdpNotificationType, ApiGatewayInfo>>(async (x, y) =>
            {
                Socket socket = null;
                try
                {
                    // Unknown covers IPv6 addresses that are neither link-local nor site-local;
                    // for those the group lookup below throws, and the stream completes without
                    // items.
                    var addressType = ip.AddressFamily == AddressFamily.InterNetwork
                        ? AddressType.IPv4 : ip.IsIPv6LinkLocal ? AddressType.IPv6LinkLocal : ip.IsIPv6SiteLocal ? AddressType.IPv6SiteLocal : AddressType.Unknown;

                    var multicastEndPoint = new IPEndPoint(IPAddress.Parse(MulticastAddresses[addressType]), UPNP_MULTICAST_PORT);
                    socket = new Socket(ip.AddressFamily, SocketType.Dgram, ProtocolType.Udp);
                    // ReuseAddress lets this socket bind port 1900 on an address where other
                    // sockets may already listen, such as a second subscription.
                    socket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
                    var iep = new IPEndPoint(ip, UPNP_MULTICAST_PORT);
                    socket.Bind(iep);


                    // Joins the group on this interface. IPv4 names the interface by its address,
                    // and IPv6 names it by the address's scope ID.
                    if (ip.AddressFamily == AddressFamily.InterNetwork)
                        socket.SetSocketOption(SocketOptionLevel.IP, SocketOptionName.AddMembership, new MulticastOption(multicastEndPoint.Address, ip));
                    else
                        socket.SetSocketOption(SocketOptionLevel.IPv6, SocketOptionName.AddMembership, new IPv6MulticastOption(multicastEndPoint.Address, ip.ScopeId));

                    // One 1472-byte buffer is reused for every datagram, and only the
                    // ReceivedBytes prefix is decoded.
                    ArraySegment<byte> buffer = new ArraySegment<byte>(new byte[1472]);

                    // .NET requires an EndPoint instance in order to receive from a connection-less socket
                    EndPoint dummyEndpoint = new IPEndPoint(IPAddress.Any, 0);
                    while (!y.IsCancellationRequested)
                    {
                        var temp = await socket.ReceiveMessageFromAsync(buffer, SocketFlags.None, dummyEndpoint).WithCancellation(y).ConfigureAwait(false);

                        string receviedString = Encoding.UTF8.GetString(buffer.Take(temp.ReceivedBytes).ToArray());
                        
                        // Search replies and any other traffic on the port are skipped; only
                        // NOTIFY messages are parsed.
                        if (!receviedString.StartsWith("NOTIFY"))
                        {
                            continue;
                        }


                        string[] parts = receviedString.Split(InternalStringEx.split, StringSplitOptions.RemoveEmptyEntries);

                        // Takes the text after the second colon of the NTS line, so NTS:
                        // ssdp:alive gives alive. Without an NTS line the enum's default value is
                        // used. An NTS line with fewer than two colons throws, and the catch below
                        // then ends the stream.
                        var notificationType = parts.Where(z => z.StartsWith("NTS")).Select(z => z.Split(':')[2].TrimStart()).Select(z => z.ToSsdpNotificationType()).FirstOrDefault();
                     
                        // Only announcements with an X-CENTRALUNIT-SERIAL header are emitted, each
                        // tagged with the local address it arrived on.
                        if (parts.Any(z => z.StartsWith("X-CENTRALUNIT-SERIAL")))
                            x.OnNext(Tuple.Create(notificationType, parts.ToApiGatewayInfo(ip)));
                    }
                    socket.Dispose();
                }
                catch (Exception)
                {
                    // Any failure, including a bind or group-join error at start, closes the
                    // socket and completes the stream instead of signalling OnError.
                    socket?.Dispose();
                    x.OnCompleted();
                }
                return Disposable.Empty;
            });
        }

        private static async Task<IEnumerable<ApiGatewayInfo>> DiscoverAsync(string discoverMessage, INetworkInformation networkInformation, int searchWindowInSeconds = DEFAULT_RECEIVE_WINDOW_SECONDS)
        {
            // Timeout parameter increased by 1 second to compensate the time for IPv6 multicast
            return (await GetDevicesAsync(discoverMessage, networkInformation, CancellationToken.None, searchWindowInSeconds.ToMilliSeconds().Add(1000)).ConfigureAwait(false));
        }

        /// <summary>
        /// Starts one search per local address at once and waits for all of them. Each result pairs
        /// the local address with replies keyed by responder IP. Distinct relies on ApiGatewayInfo
        /// equality, which ignores LocalAddress, so a gateway that answers on two interfaces is
        /// listed once, with the entry from the first address in enumeration order.
        /// </summary>
        private static async Task<IEnumerable<ApiGatewayInfo>> GetDevicesAsync(string searchMessage, INetworkInformation networkInfo, CancellationToken cancellationToken, int timeout)
        {
            List<Task<Tuple<IPAddress, IDictionary<string, string>>>> tasks = new List<Task<Tuple<IPAddress, IDictionary<string, string>>>>();
            foreach (var localAddress in networkInfo.GetLocalAddresses())
                tasks.Add(SearchDevicesAsync(localAddress, searchMessage, cancellationToken, timeout));

            var results = await Task.WhenAll(tasks).ConfigureAwait(false);

            return results
                      .SelectMany(container => container.Item2, (container, dic) => dic.ToApiGatewayInfo(container.Item1))
                      .Distinct();
        }

        /// <summary>
        /// Fills the caller's dictionary in place, so replies gathered before a timeout or error
        /// are not lost. The receive call is not given the token, so cancellation is seen only
        /// between datagrams.
        /// </summary>
        private static async Task ReceiveAsync(Socket socket, IDictionary<string, string> result, CancellationToken cancellationToken)
        {
            ArraySegment<byte> buffer = new ArraySegment<byte>(new byte[1472]);
            // .NET requires an EndPoint instance in order to receive from a connection-less socket
            EndPoint dummyEndpoint = new IPEndPoint(IPAddress.Any, 0);
             while (!cancellationToken.IsCancellationRequested)
             {
                SocketReceiveMessageFromResult temp = await socket.ReceiveMessageFromAsync(buffer, SocketFlags.None, dummyEndpoint).ConfigureAwait(false);
                IPEndPoint ipEndpoint = (IPEndPoint)temp.RemoteEndPoint;
                // Only the first reply per sender IP is kept, keyed by the address's text form;
                // later replies from the same device are dropped.
                if (!result.ContainsKey(ipEndpoint.Address.ToString()))
                    result.Add(ipEndpoint.Address.ToString(), Encoding.UTF8.GetString(buffer.Take(temp.ReceivedBytes).ToArray()));   // Assuming UTF-8 because a lot of server fail to set it     
             }
        }

        /// <summary>
        /// Returns a tuple for every address. An unknown address kind gives an empty dictionary.
        /// Any error after the socket is created is swallowed, leaving whatever replies arrived
        /// until then.
        /// </summary>
        private static async Task<Tuple<IPAddress, IDictionary<string, string>>> SearchDevicesAsync(IPAddress localAddress, string searchMessage, CancellationToken cancellation, int timeout)
        {

            var addressType = localAddress.AddressFamily == AddressFamily.InterNetwork
                ? AddressType.IPv4 : localAddress.IsIPv6LinkLocal ? AddressType.IPv6LinkLocal : localAddress.IsIPv6SiteLocal ? AddressType.IPv6SiteLocal : AddressType.Unknown;

            IDictionary<string, string> result = new Dictionary<string, string>();
            if (addressType != AddressType.Unknown)
            {
                try
                {
                    using (var socket = new Socket(localAddress.AddressFamily, SocketType.Dgram, ProtocolType.Udp))
                    {
                        try
                        {

                            var multicastEndPoint = new IPEndPoint(IPAddress.Parse(MulticastAddresses[addressType]), UPNP_MULTICAST_PORT);
                            socket.ExclusiveAddressUse = false;

                            byte[] inValue = { 0, 0, 0, 0 };
                            byte[] outValue = new byte[4];
                            socket.EnableBroadcast = true;
                            // Applies SIO_UDP_CONNRESET with a zero input value, so an ICMP
                            // port-unreachable from an earlier send is not reported as a receive
                            // error that would end the loop.
                            socket.IOControl(SIO_UDP_CONNRESET, inValue, outValue);
                            socket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
                            // Multicast hop limit of 100 for the search request, set at the option
                            // level that matches the protocol.
                            if (addressType == AddressType.IPv4)
                                socket.SetSocketOption(SocketOptionLevel.IP, SocketOptionName.MulticastTimeToLive, 100);
                            else
                                socket.SetSocketOption(SocketOptionLevel.IPv6, SocketOptionName.MulticastTimeToLive, 100);
                            // Port 0 lets the system choose a free source port; unicast replies to
                            // the search come back to it.
                            socket.Bind(new IPEndPoint(localAddress, 0));

                            ArraySegment<byte> data = new ArraySegment<byte>(Encoding.UTF8.GetBytes(searchMessage));
                            await socket.SendToAsync(data, SocketFlags.None, multicastEndPoint).ConfigureAwait(false);
                            // A token cancelled during the send throws here, and the inner catch
                            // turns that into an empty result.
                            cancellation.ThrowIfCancellationRequested();

                            // The same linked source drives ReceiveAsync's loop and is handed to
                            // TimeoutAfter; leaving the block disposes it and releases the link to
                            // the caller's token.
                            using (var linkedCancellation = CancellationTokenSource.CreateLinkedTokenSource(cancellation))
                            {
                                await ReceiveAsync(socket, result, linkedCancellation.Token).TimeoutAfter(timeout, linkedCancellation).ConfigureAwait(false);
                            }
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
                catch (TimeoutException)
                {
                }
            }
            return Tuple.Create(localAddress, result);
        }
    }
}
