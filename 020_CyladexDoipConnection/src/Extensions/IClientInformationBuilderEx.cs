/*
 * Fills a client information builder with a fixed client id, a fixed secret and a private key from
 * an RsaOpenDoipResourceKeyProvider, then returns it for Build.
 */
using Cyladex.Doip.Connection.Builders;
using Cyladex.Doip.Connection.Core.Login;
using Cyladex.Doip.Connection.Keys;

namespace Cyladex.Doip.Connection.Extensions {
    public static class IClientInformationBuilderEx {
        public static IBuilder<T> ToOpenDoipBuilder<T>(this IClientInformationBuilder<T> clientInformationBuilder)
            where T : ILoginInfo {
            // One provider is created per call and captured by the lambda, so the key is fetched
            // only when the supplier is invoked.
            var keyProvider = new RsaOpenDoipResourceKeyProvider();
            return clientInformationBuilder.SetClientId("open_doip")
                .SetClientSecretSupplier(() => "<client-secret>")
                .SetPrivateKeySupplier(() => keyProvider.GetPrivateRsaProvider());
        }
    }
}
