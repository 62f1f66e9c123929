/*
 * Turns a discovered ApiGatewayInfo into a builder preset with its address, authorization path,
 * OAuth port, OAuth protocol and gRPC port. The key, client id and secret are left for the caller
 * to supply before Build.
 */
using Cyladex.Doip.Connection.Builders;
using Cyladex.Doip.Connection.Core.Login;
using Cyladex.Doip.Connection.Ssdp;

namespace Cyladex.Doip.Connection.Extensions {
    public static class ApiGatewayInfoEx {

        /// <summary>
        /// Creates an ApiGatewayBuilder from the ApiGatewayInfo.
        /// </summary>
        public static IClientInformationBuilder<ILoginInfo> ToApiGatewayBuilder(this ApiGatewayInfo apiGatewayInfo) {
            var address = apiGatewayInfo.Address;
            var oauth = apiGatewayInfo.AuthorizationPath;
            var oauthPort = apiGatewayInfo.OAuthPort;
            var oauthProtocol = apiGatewayInfo.ApplicationProtocol;
            var gprcPort = apiGatewayInfo.GprcPort;
            // The whole info object is passed too, so the built gateway also receives it.
            return new SsdpApiGatewayBuilder(address, oauth, oauthPort, oauthProtocol, gprcPort, apiGatewayInfo);
        }
    }
}
