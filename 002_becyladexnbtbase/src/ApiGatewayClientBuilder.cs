using System.Security.Cryptography;
using Cyladex.Doip.Connection.Builders;
using Cyladex.Doip.Connection.Core;

namespace be.cyladex.nbtbase
{
    public static class ApiGatewayClientBuilder
    {
        /// <summary>
        /// OAuth and gRPC ports are derived from the SSH port: sshPort 2222 gives OAuth 2220 and
        /// gRPC 2221.
        /// </summary>
        public static Cyladex.Doip.Connection.IApiGateway CreateApiGatewayConnection(string address, int sshPort)
        {
            return
                new ApiGatewayBuilder()
                    .SetAddress(address)
                    .SetOAuthApplicationProtocol(ApplicationProtocol.HTTPS)
                    .SetOAuthPort(sshPort - 2)
                    .SetGprcPort(sshPort - 1)
                    .SetAuthorizationPath("/oauth/authorize")
                    .SetClientId("YOUR_CLIENT_ID")
                    .SetClientSecretSupplier(() => { return "YOUR_CLIENT_SECRET"; })
                    .SetPrivateKeySupplier(() => GetPrivateRsaProvider())
                    .Build();
        }
        /// <summary>
        /// Each call parses the XML into a new RSA instance; FromXmlString throws if the text is
        /// not valid key XML.
        /// </summary>
        private static RSA GetPrivateRsaProvider()
        {
            var prsaKey =
            "YOUR_PRIVATE_RSA_KEY_XML";

            var provider = RSA.Create();
            provider.FromXmlString(prsaKey);
            return provider;
        }
    }
}
