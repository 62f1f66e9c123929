/*
 * Builds an ApiGatewayInfo from a pair whose value is a raw discovery response and whose key is
 * the gateway address.
 */
using System.Collections.Generic;
using System.Net;
using Cyladex.Doip.Connection.Ssdp;

namespace Cyladex.Doip.Connection.Extensions {
    internal static class KeyValuePairEx {

        /// <summary>
        /// Creates an ApiGatewayInfo from the KeyValPair.
        /// </summary>
        internal static ApiGatewayInfo ToApiGatewayInfo(this KeyValuePair<string, string> keyValue, IPAddress nicIpAddess) {
            var apiGatewayInfo = keyValue.Value.ToApiGatewayInfo(nicIpAddess);
            // Set after parsing because the raw-response parser never fills Address.
            apiGatewayInfo.Address = keyValue.Key;
            return apiGatewayInfo;
        }
    }
}
