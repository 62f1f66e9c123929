/*
 * Signs a login challenge: the salt bytes are followed by the UTF-8 bytes of the client secret,
 * and that concatenation is signed with the supplied RSA private key using SHA-1 and PKCS#1
 * padding.
 */
using System;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace Cyladex.Doip.Connection.Authentication
{
    public sealed class ClientRsaSha1ChallengeAuthenticationProtocol : IChallangeAuthenticationProtocol
    {
        private readonly Func<RSA> _privateKeySupplier;

        public ClientRsaSha1ChallengeAuthenticationProtocol(Func<RSA> privateKeySupplier)
        {
            _privateKeySupplier = privateKeySupplier;
        }

        public byte[] SolveChallenge(byte[] salt, Func<string> clientSecretSupplier, string signMethode)
        {
            byte[] rawData = Encoding.UTF8.GetBytes(clientSecretSupplier.Invoke());
            byte[] concat = (salt).Concat(rawData).ToArray();

            // Only the exact, case-sensitive name SHA1WithRSA is accepted; any other value throws,
            // after the secret has already been fetched.
            if(signMethode == "SHA1WithRSA")
                return _privateKeySupplier.Invoke().SignData(concat, HashAlgorithmName.SHA1, RSASignaturePadding.Pkcs1);
            throw new Exception("Invalid sign methode " + signMethode);
        }
    }
}
