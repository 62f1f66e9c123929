/*
 * Finds SSDP devices on the local network and turns their replies into BusAdres records keyed by
 * UUID. Discover builds one M-SEARCH request, lists the local IPv4 addresses, then for each
 * address calls SendReceiveForLocalInterface. That method sends the request twice, collects
 * replies for about four seconds, and hands the text to GetIpAddressFromReply. Every stage is an
 * iterator, so no socket work starts until the caller enumerates. A cancellation token ends the
 * receive loops early. An interface whose bind or send fails simply contributes nothing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using be.cyladex.nbtbase.doip;
using System.Text;
using System.Threading;

namespace be.cyladex.nbtbase.albenor.albenor.classes
{

    /// <summary>
    /// Helper class to discovery SSDP uPnP devices
    /// </summary>
    public class UPnPDiscovery
    {

        #region Constants

        /// <summary>
        /// Discovery mode asking for Root devices
        /// </summary>
        public const string ROOT_DEVICES = "upnp:rootdevice";

        /// <summary>
        /// Discovery mode asking for Root services
        /// </summary>
        public const string ROOT_SERVICES = "upnp:rootservice";

        /// <summary>
        /// Discovery mode asking for all
        /// </summary>
        public const string ALL_SSDP = "ssdp:all";

        /// <summary>
        /// Default timeout used in the multicast request in seconds
        /// </summary>
        private const int DEFAULT_MX = 3;

        /// <summary>
        /// Default TTL for multicast messages
        /// </summary>
        private const int DEFAULT_TTL = 4;

        /// <summary>
        /// Standard SSDP multicast group and port, matching Discover's parameter defaults.
        /// </summary>
        private const string SSDP_IP = "239.255.255.250";
        private const int SSDP_PORT = 1900;
        private const int DEFAULT_SSDP_SEARCH_PORT = 1901;

        #endregion

        /// <summary>
        /// Yields one (UUID, BusAdres) pair per parsed reply, interface by interface in the order
        /// SearchLocalNetworkAddresses returns them. timeout only fills the MX header; each
        /// interface still listens a fixed four seconds, so two interfaces take about eight seconds
        /// in total. Duplicates are not removed: a device answering both sends, or on two
        /// interfaces, appears more than once.
        /// </summary>
        public static IEnumerable<Tuple<string, BusAdres>> Discover(
            CancellationToken token,
            string devicesToSearch = ALL_SSDP,
            string multicastIp = "239.255.255.250",
            int port = 1900,
            int timeout = 3)
        {
            var bytesToSend = CreateDiscoveryMessage(
                devicesToSearch: devicesToSearch,
                multicastIp: multicastIp,
                port: port,
                timeout: timeout);

            var networkAddresses = SearchLocalNetworkAddresses();

            foreach (var ipAdres in networkAddresses)
            {
                foreach (var ip in SendReceiveForLocalInterface(
                    localIP: ipAdres,
                    multicastIp: multicastIp,
                    port: port,
                    bytesToSend: bytesToSend,
                    token: token))
                {
                    yield return ip;
                    // This break only leaves the inner loop; remaining interfaces are still
                    // visited, but their receive loops see the cancelled token at once, so each
                    // still sends and yields only replies already queued.
                    if (token.IsCancellationRequested)
                    {
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Send multicast UPnP discovery message to local network
        /// </summary>
        /// <param name="multicastIp"></param>
        /// <param name="port"></param>
        /// <returns>List of IP addresses of devices that replied</returns>
        private static IEnumerable<Tuple<string, BusAdres>> SendReceiveForLocalInterface(
            IPAddress localIP,
            string multicastIp,
            int port,
            byte[] bytesToSend,
            CancellationToken token)
        {

            UdpClient ssdpSearcher = null;
            IPEndPoint searchEndpoint = new IPEndPoint(IPAddress.Parse(multicastIp), port);

            try
            {

                if (ssdpSearcher == null)
                {
                    // Port 0 lets the OS pick an ephemeral port on this address; SSDP replies are
                    // unicast back to that source port.
                    ssdpSearcher = new UdpClient(
                        new IPEndPoint(localIP, 0));

                    ssdpSearcher.EnableBroadcast = true;
                }

                // set output interface
                ssdpSearcher.Client.SetSocketOption(
                    SocketOptionLevel.IP,
                    SocketOptionName.MulticastInterface,
                    localIP.GetAddressBytes());

                // Send 2 times
                ssdpSearcher.Send(bytesToSend, bytesToSend.Length, searchEndpoint);
                // A device that receives both copies may answer twice.
                ssdpSearcher.Send(bytesToSend, bytesToSend.Length, searchEndpoint);

            }
            catch (Exception)
            {
                // Any failure while binding, selecting the interface or sending ends this
                // interface's sequence with no results and does not reach the caller.
                if (ssdpSearcher != null)
                {
                    ssdpSearcher.Close();
                }
                yield break;
            }

            StringBuilder data = new StringBuilder();
            // Ticks divided by 10,000 give milliseconds, so the listen window ends 4000 ms from
            // now, independent of the timeout argument.
            var finishTime = DateTime.Now.Ticks / 10000L + 4000L;

            try
            {
                // Polls rather than blocking: reads one datagram when queued, else sleeps 100 ms,
                // so cancellation is noticed within about 100 ms. All datagrams go into one buffer
                // and are split apart later by the blank line ending each reply.
                while (finishTime > DateTime.Now.Ticks / 10000L)
                {
                    if (token.IsCancellationRequested)
                    {
                        break;
                    }
                    if (ssdpSearcher.Available > 0)
                    {
                        var data1 = ssdpSearcher.Receive(ref searchEndpoint);
                        data.Append(Encoding.ASCII.GetString(data1));
                    }
                    else
                    {
                        Thread.Sleep(100);
                    }
                }

                // One last read after the loop catches a single datagram that arrived during the
                // final sleep; any further ones are dropped with the socket.
                if (ssdpSearcher.Available > 0)
                {
                    var data1 = ssdpSearcher.Receive(ref searchEndpoint);
                    data.Append(Encoding.ASCII.GetString(data1));
                }
            }
            finally
            {
                // Runs on normal exit and when Receive throws; in the latter case the exception
                // then reaches the enumerating caller.
                ssdpSearcher.Close();
            }
            // Parsing waits for the whole window, so an interface's results arrive together after
            // about four seconds.
            foreach(var btuple in GetIpAddressFromReply(data.ToString()))
            {
                yield return btuple;
            }
        }

        /// <summary>
        /// Returns the non-loopback IPv4 unicast addresses of interfaces that are up and support
        /// multicast.
        /// </summary>
        private static List<IPAddress> SearchLocalNetworkAddresses()
        {
            // Get local IP adresses
            List<IPAddress> localIPs = new List<IPAddress>();
            // OrderBy on a bool sorts false first, so interfaces described as Hyper, VMware,
            // Loopback, VPN or Virtual are searched last rather than skipped; the sort is stable,
            // so the rest keep system order.
            NetworkInterface[] ifaces = NetworkInterface.GetAllNetworkInterfaces().OrderBy(x => x.Description.Contains("Hyper") || x.Description.Contains("VMware") || x.Description.Contains("Loopback") || x.Description.Contains("VPN") || x.Description.Contains("Virtual")).ToArray();
            foreach (NetworkInterface iface in ifaces)
            {
                if (iface.SupportsMulticast
                    && iface.OperationalStatus == OperationalStatus.Up)
                {
                    foreach (UnicastIPAddressInformation ifaceInfo in iface.GetIPProperties().UnicastAddresses)
                    {
                        IPAddress ip = ifaceInfo.Address;
                        // IPv4 only, matching the IP-level MulticastInterface option and the IPv4
                        // group used when sending.
                        if (ip.AddressFamily == AddressFamily.InterNetwork)
                        {
                            if (!IPAddress.IsLoopback(ip))
                            {
                                localIPs.Add(ip);
                            }
                        }
                    }
                }
            }

            return localIPs;
        }
        /// <summary>
        /// Each header ends in CRLF and the final empty line ends the request, so receivers see a
        /// complete message.
        /// </summary>
        private static byte[] CreateDiscoveryMessage(
                    string devicesToSearch,
                    string multicastIp,
                    int port,
                    int timeout)
        {
            StringBuilder data = new StringBuilder();
            data.Append("M-SEARCH * HTTP/1.1\r\n");
            data.Append("HOST: ").Append(multicastIp).Append(":").Append(port).Append("\r\n");
            data.Append("MAN: \"ssdp:discover\"\r\n");
            data.Append("MX: ").Append(timeout).Append("\r\n");
            data.Append("ST: ").Append(devicesToSearch).Append("\r\n");
            data.Append("\r\n");

            byte[] buffer = System.Text.UTF8Encoding.UTF8.GetBytes(data.ToString());
            return buffer;
        }

        /// <summary>
        /// Return list of devices that responded by parsing UDP response
        /// </summary>
        /// <param name="received"></param>
        /// <returns></returns>
        private static IEnumerable<Tuple<string, BusAdres>> GetIpAddressFromReply(string received)
        {
            // Every reply's headers end in a blank line, so turning CRLFCRLF into '#' and
            // splitting gives one string per reply; RemoveEmptyEntries drops empty pieces.
            received = received.Replace(("\r\n" + "\r\n"), "#");
            char[] seperator = new char[] { '#' };
            string[] sl = received.Split(seperator, StringSplitOptions.RemoveEmptyEntries);

            string prosoftUsr = "X-PROSOFTUSER:";
            string prosoftPw = "X-PROSOFTPW:";
            string serialNr = "X-SERIALNUMBER:";
            string tdsNr = "X-TDSNUMBER:";
            string macAdr = "X-MAC:";

            foreach (string s in sl)
            {
                // A new record per reply; headers missing from a reply leave the constructor's
                // values in place.
                var result = new BusAdres(0, 5, 0);
                var data = s.Replace("\r\n", "#").Split(seperator);
                foreach (string part in data)
                {
                    try
                    {
                        // Every header line except the password line is echoed to the console.
                        if (!part.ToUpper().StartsWith(prosoftPw))
                        {
                            System.Console.WriteLine(part);
                        }
                        if (part.ToUpper().StartsWith("LOCATION:"))
                        {
                            int begin = part[16] == '/' ? 17 : 16;
                            int end = part.IndexOf('/', begin);
                            string[] adr = part.Substring(begin, end - begin).Split(':');

                            result.IpAddress = adr[0];
                            result.IpPort = int.Parse(adr[1]);
                        }
                        if (part.ToUpper().StartsWith("USN: "))
                        {
                            // For 'USN: uuid:abc::upnp:rootdevice' part[9] is ':' so begin is 10,
                            // end is 13 and UUID becomes 'abc'; with no later ':' IndexOf gives -1
                            // and Substring throws.
                            int begin = part[9] == ':' ? 10 : 9;
                            int end = part.IndexOf(':', begin);
                            result.UUID = part.Substring(begin, end - begin);
                        }
                        if (part.ToUpper().StartsWith(prosoftUsr))
                        {
                            // Each X- header value is the text after its name, skipping one
                            // leading space; a header with nothing after the name throws on
                            // part[begin].
                            int begin = prosoftUsr.Length;
                            int end = part.Length;
                            if (part[begin] == ' ')
                            {
                                begin++;
                            }
                            result.mProsoftUser = part.Substring(begin, end - begin);
                        }
                        if (part.ToUpper().StartsWith(prosoftPw))
                        {
                            int begin = prosoftPw.Length;
                            int end = part.Length;
                            if (part[begin] == ' ')
                            {
                                begin++;
                            }
                            // Only the password value is trimmed.
                            result.mProsoftPw = part.Substring(begin, end - begin).Trim();
                        }
                        if (part.ToUpper().StartsWith(serialNr))
                        {
                            int begin = serialNr.Length;
                            int end = part.Length;
                            if (part[begin] == ' ')
                            {
                                begin++;
                            }
                            result.mSerialNumber = part.Substring(begin, end - begin);
                        }
                        if (part.ToUpper().StartsWith(tdsNr))
                        {
                            int begin = tdsNr.Length;
                            int end = part.Length;
                            if (part[begin] == ' ')
                            {
                                begin++;
                            }
                            result.mTdsNumber = part.Substring(begin, end - begin);
                        }
                        if (part.ToUpper().StartsWith(macAdr))
                        {
                            int begin = macAdr.Length;
                            int end = part.Length;
                            if (part[begin] == ' ')
                            {
                                begin++;
                            }
                            result.mMacAddress = part.Substring(begin, end - begin);
                        }
                    }
                    catch (Exception)
                    {
                        // A failure on any line clears UUID, but a later USN line sets it again,
                        // so whether the reply is kept depends on header order.
                        result.UUID = "";
                    }
                }
                // Replies left with UUID cleared by the catch are skipped.
                if(result.UUID != "")
                {
                    yield return new Tuple<string, BusAdres> ( result.UUID, result );
                }
            }
        }
    }
}
