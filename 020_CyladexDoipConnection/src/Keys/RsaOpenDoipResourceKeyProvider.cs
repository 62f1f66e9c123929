/*
 * Creates a new RSA instance on each call and loads into it the private key stored as an XML
 * string in the project resources.
 */
using System.Security.Cryptography;
using Cyladex.Doip.Connection.Properties;
using Enumerable = System.Linq.Enumerable;

namespace Cyladex.Doip.Connection.Keys
{
    public class RsaOpenDoipResourceKeyProvider
    {

        public RsaOpenDoipResourceKeyProvider()
        {
        }

        public RSA GetPrivateRsaProvider()
        {
            RSA rsa = RSA.Create();

            var privateKey = Resources.open_doip_private_key;
            rsa.FromXmlString(privateKey);
            return rsa;
        }

    }
}
