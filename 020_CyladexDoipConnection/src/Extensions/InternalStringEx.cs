/*
 * Parses discovery responses into ApiGatewayInfo objects, either from pre-split lines using one
 * header naming scheme or from a raw CRLF-separated response using X- prefixed headers. Each line
 * is split on colons and matched on its key by substring. Recognized keys fill the ports, path,
 * serial, names, project and central unit number, and the OAuth protocol is set via
 * ToApplicationProtocol. Both overloads store the given interface address as LocalAddress.
 */
namespace Cyladex.Doip.Connection.Extensions {
    using System;
    using System.Linq;
    using System.Net;
    using Core;
    using Ssdp;

    public static class InternalStringEx {

        internal static ApiGatewayInfo ToApiGatewayInfo(this string[] response, IPAddress nicIpAddress) {
            var result = new ApiGatewayInfo();

            result.LocalAddress = nicIpAddress;

            foreach (var l in response) {
                // Splitting on every colon leaves only the first piece of a colon-containing value
                // in keyVal[1]. A matching key on a line without a colon throws
                // IndexOutOfRangeException.
                var keyVal = l.Split(':');
                // Matching uses Contains and the first hit wins, so the order of these checks
                // decides the field for any key that contains more than one name.
                if (keyVal[0].Contains("OAUTH_PORT")) {
                    // int.Parse throws on a non-numeric value, which aborts the whole parse.
                    result.OAuthPort = int.Parse(keyVal[1].Trim());
                } else if (keyVal[0].Contains("OAUTH_AUTHORIZE_PATH")) {
                    result.AuthorizationPath = keyVal[1].Trim();
                } else if (keyVal[0].Contains("GRPC_PORT")) {
                    result.GprcPort = int.Parse(keyVal[1].Trim());
                } else if (keyVal[0].Contains("CENTRALUNIT-SERIAL")) {
                    result.SerialNumber = keyVal[1].Trim();
                }else if (keyVal[0].Contains("X-PROSOFTCU-NAME")) {
                    result.ProsoftCuName = keyVal[1].Trim();
                }else if (keyVal[0].Contains("X-PROJECT-ID")) {
                    result.ProjectId = keyVal[1].Trim();
                }else if (keyVal[0].Contains("X-PROSOFTCU-ID")) {
                    // byte.Parse limits the central unit number to 0 through 255. Larger values
                    // throw OverflowException.
                    result.CentralUnitNumber = byte.Parse(keyVal[1].Trim());
                }else if (keyVal[0].Contains("OAUTH_APP_PROTOCOL")) {
                    result.ApplicationProtocol = ToApplicationProtocol(keyVal[1].Trim());
                } else if (keyVal[0].Contains("LOCATION")) {
                    if(keyVal.Length<3)
                        continue;
                    result.Address =  keyVal[2].Replace("//", "");
                }
            }

            return result;
        }

        internal static ApiGatewayInfo ToApiGatewayInfo(this string response, IPAddress nicIpAddress){

            var result = new ApiGatewayInfo();

            result.LocalAddress = nicIpAddress;

            // Only CRLF separates lines, via the shared split array, and empty lines are dropped.
            var responseWithLines = response.Split(split, StringSplitOptions.RemoveEmptyEntries);

            // The first line is skipped. This overload never reads a location, so Address stays
            // unset here.
            foreach (var l in responseWithLines.Skip(1)) {
                var keyVal = l.Split(':');
                if (keyVal[0].Contains("X-OAUTH-PORT")) {
                    result.OAuthPort = int.Parse(keyVal[1].Trim());
                } else if (keyVal[0].Contains("X-OAUTH-AUTHORIZE-PATH")) {
                    result.AuthorizationPath = keyVal[1].Trim();
                } else if (keyVal[0].Contains("X-GRPC-PORT")) {
                    result.GprcPort = int.Parse(keyVal[1].Trim());
                } else if (keyVal[0].Contains("X-CENTRALUNIT-SERIAL")) {
                    result.SerialNumber = keyVal[1].Trim();
                } else if (keyVal[0].Contains("X-PROSOFTCU-NAME")) {
                    result.ProsoftCuName = keyVal[1].Trim();
                }else if (keyVal[0].Contains("X-PROJECT-ID")) {
                    result.ProjectId = keyVal[1].Trim();
                }else if (keyVal[0].Contains("X-PROSOFTCU-ID")) {
                    result.CentralUnitNumber = byte.Parse(keyVal[1].Trim());
                } else if (keyVal[0].Contains("X-OAUTH-APP-PROTOCOL")) {
                    result.ApplicationProtocol = ToApplicationProtocol(keyVal[1].Trim());
                }
            }

            return result;

        }

        /// <summary>
        /// HTTP and HTTPS match in any case. Any other text, including an empty string, gives
        /// UNDIFINED, which both gateway builders reject in Build.
        /// </summary>
        internal static ApplicationProtocol ToApplicationProtocol(this string response) {
            if (response.ToUpper() == "HTTP")
                return ApplicationProtocol.HTTP;

            if (response.ToUpper() == "HTTPS")
                return ApplicationProtocol.HTTPS;
            return ApplicationProtocol.UNDIFINED;
        }

        /// <summary>
        /// Shared by every call of the raw-response overload.
        /// </summary>
        public static String[] split = new[] { "\r\n" };
    }
}
