/*
 * Builds a gateway connection to one host. The OAuth and gRPC ports are derived from the given SSH
 * port. The client id, the client secret and an RSA private key are handed to the builder. The
 * secret and the key go in as callbacks, and the key comes from an XML key string embedded in
 * GetPrivateRsaProvider.
 */
using System.Security.Cryptography;
using Cyladex.Doip.Connection.Builders;
using Cyladex.Doip.Connection.Core;

namespace be.cyladex.nbtbase
{
    public static class ApiGatewayClientBuilder
    {
        public static Cyladex.Doip.Connection.IApiGateway CreateApiGatewayConnection(string address, int sshPort)
        {
            // The OAuth and gRPC services are expected on the two ports just below sshPort: for
            // sshPort 22 the OAuth port is 20 and the gRPC port is 21. The secret and the key are
            // passed as lambdas, so they are produced when the builder or the connection invokes
            // them, not while this chain runs.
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
        /// Each call creates a new RSA object and loads the whole embedded key pair into it with
        /// FromXmlString, private parameters included, so the returned object can sign as well as
        /// verify.
        /// </summary>
        private static RSA GetPrivateRsaProvider()
        {
            var prsaKey =
            "<RSAKeyValue><Modulus>pn7iO4pR569gdpKEC3yFn7q9D0OSUCjLje+cNOg+yhQF//bNDY/9c4tDUIC8sKjr5+x3+T/vhlkp/C+I0UZU0OMi9h0v3ifYgVTqcbIv9M86bT52rcuFQKSS1wKx13GLx90pHBkQbJ4upVwTWh4LHNwaX/fGYVQF7TP/8Fy/qXuFWi+vIEsjelaOlyFrTUNZRS1ssShdevcyPWNMvmMoWBGvyErm2VWwUCYseHs1JEen2LzCXSknOa0VPsND/TXaPhoa67e+QWyRmtjrhsrEh7RZ93fJ/xIacu4i5/INbWacBh9nNphTA//LHddVGluN6INsRjoyLCBI39g14nRCMQ==</Modulus><Exponent>AQAB</Exponent><P>3uBTgdpvJyRVW2vwG5AVAEOKJJ8CyqId/9Sp926kZ+HWPTNtUtbm2o5vj1r9MPt1n5CmbxdG7t2Iu2AwnNltwbyWgBNDhqbPnInNaneeaNp+cxPmSiNbAP3zg23N9P1d/YU4TdZSiBCWbxenOiOPvujqx9vYVGXmkPhuQl7Jpdk=</P><Q>vz14ALJWPRXf8oDLpMP8kvOBhCE+98xKwVGXtNZEpGTs4J5GM+4PR823lCNOWvtEtTlQrJuZRw1pS7I7dxEUs/+lNMo6mEr4/JzGu5tnpwLMyoPbvEpq1Ja49PwJza8ysiE7k1Uah6pgn+vyhHhUEkdDyJgl7d0HSdZBSVahkBk=</Q><DP>dTl78qKXL/k2Q/2Drpub0CW19QkFiNq3+KU8OH4jTthDvLDd4WJSzcV4++eZoDfCaAjG4UtW7a/riNJQ/06FIg81AWwgaiQ2sljwh/0efnvdYl2nFHuAFAd+GzSXzTGuS/fT42zEv/gph4jjVfr6Uiljw3boU4u9N6bTJ2l/mhE=</DP><DQ>ktbO2rIUV4kBUIGmW9gEio0giGTCpaAeUjulIbxYLmY0H/BHdT44S2jgqYVGd8NxKTleAXrkAVOB4xZyZGUgIWmM33Db9u2yKrzyN0EHIIyc1G7UfMojJyKn16vilyUL5wxvYxw4Z6zhzklsCF0gKHzBxjdVAEPzgbVaocY7/Zk=</DQ><InverseQ>xMajqy55nApbHg5DQ0d2LOjMpG2rRpVZdf8p3yxnx3MtczVgLDjrY/dnAcDGg1qgHWIPusCBRSC092gnbwz7Xma4/nQejtQMeKf2BTHAKZEJjuWl1M0si/9StLYB5s+0azwbR+TwNSQyWoJ2hg+dnKmmS/V6iTmzIhd1SjsDvEw=</InverseQ><D>B2PobNYl7o/FS14TiGL9l2p1i+Dm9LHq3yD8oQiSCOw8m/D7hxeWG3PaCA++0GSfHAtOA/1Hh4Ibr/r4Krnhd+gtHBmNj2HbZVo8kdFj+YzdPg4gvHQlNQpZDjwrYrHCj5uMgJfIN9oJngNpRH3C5oQKk6nu31EYdj/xo1yqkT48+lxD8kRkidcwBKBAp5EDBouPI/lIdpU4BdvTQLEf39DJ/9UWSbE4HtV6M4i8DK6SOjyhujtEoscAyQ0RsDLQSkdx5j2+iY1wsNCApzPbBRlnTgRGawOkpuzpQXGvUcHtHQ4DBCnmca52kv+a14A/GzuBCmLoskQvyIkyjI8zQQ==</D></RSAKeyValue>";

            var provider = RSA.Create();
            provider.FromXmlString(prsaKey);
            return provider;
        }
    }
}
