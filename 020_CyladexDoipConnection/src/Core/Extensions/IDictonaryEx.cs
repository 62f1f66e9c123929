using Grpc.Core;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using Cyladex.Doip.Connection.Core.Exceptions;

namespace Cyladex.Doip.Connection.Core.Extensions
{
    public static class IDictonaryEx
    {
        /// <summary>
        /// Keeps only byte-array values, decoded as UTF-8. Entries of other types are dropped, and
        /// a null map gives an empty result.
        /// </summary>
        public static IDictionary<string, string> ToHeaders(this IDictionary<string,object> map)
        {
            if (map == null) return new Dictionary<string, string>();
            var headers = new Dictionary<string, string>();
            foreach (KeyValuePair<string,object> pair in map)
            {
                try
                {
                    if (pair.Value is byte[] b)
                        headers[pair.Key] = Encoding.UTF8.GetString(b);
                }
                catch (Exception)
                {

                }
            }
            return headers;
        }

        public static string GetResult(this IDictionary<string, string> map)
        {
            // A missing "result" header counts as success.
            if (!map.ContainsKey("result")) return "success";
            return map["result"];
        }
        private static string GetErrorMessage(this IDictionary<string, string> map)
        {
            // Throws KeyNotFoundException when the header is absent.
            return map["errorDescription"];
        }


        public static void ThrowErrorMessageIfPresent(this IDictionary<string, string> map)
        {
            // Only result exactly "error" throws. Any other value returns quietly.
            if (map.GetResult() != "error") return;

            string message = map.GetErrorMessage();


            if (map.ContainsKey("errorType") && map["errorType"] == "LicenseExhaustedException")
            {
                // 429 is the HTTP "too many requests" status code.
                throw new CyladexLicenseException(message, 429);
            }
            else if (map.ContainsKey("errorType") && map["errorType"] == "LicenseExpiredException")
            {
                throw new CyladexLicenseException(message, HttpStatusCode.PaymentRequired);
            }
            else
            {
                throw new Exception(message);
            }
        }

        public static StatusCode GetStatusCode(this IDictionary<string, string> map)
        {
            var statusCode = map["statusCode"];
            // Casts the number directly to a gRPC StatusCode. A value that is not a number throws
            // a FormatException.
            return (StatusCode)int.Parse(statusCode);
        }

        public static AuthorizationException ToAuthorizationException(this IDictionary<string, string> map)
        {
            //This is passed by the publishing components when publishing exception messages
            //They wrap exceptions with metadata about where the error originated
            //Eg. by wrapping a AuthorizationException into a AmqpException with componentType of the source
            //we can detect that an authorization exception originated from a linked panel
            //we can pass this information back to the caller to draw appropriate modals for 
            //the users of the system
            var component = map["component"];
            // Each of these headers must be present, and isguest and component must be parsable,
            // or a parse or key exception is thrown.
            var isGuest = map["isguest"];
            var username = map["username"];
            return new AuthorizationException(
                                map.GetErrorMessage(), 
                                bool.Parse(isGuest),
                                username, 
                                Connection.Extensions.IntEx.ToDeviceAddress(int.Parse(component)));
        }
    }
}
