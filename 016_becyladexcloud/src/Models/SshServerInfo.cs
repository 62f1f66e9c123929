/*
 * SSH relay server with its host name and one host key fingerprint per algorithm.
 */
using be.cyladex.cloud.Attribute;
using Newtonsoft.Json;

namespace be.cyladex.cloud.Models
{
    public class SshServerInfo
    {
        [JsonProperty("hostname")]
        public string ServerName { get; set; }

        /// <summary>
        /// Each fingerprint property carries a KeySignature attribute naming its KeySignatureType;
        /// the ecdsa one is tagged sha256.
        /// </summary>
        [JsonProperty("dsaFingerprint")]
        [KeySignature(KeySignatureType.dsa)]
        public string DsaFingerPrint { get; set; }

        [JsonProperty("ecdsaFingerprint")]
        [KeySignature(KeySignatureType.sha256)]
        public string EcdsaFingerprint { get; set; }

        [JsonProperty("ed25519Fingerprint")]
        [KeySignature(KeySignatureType.ed25519)]
        public string Ed25519Fingerprint { get; set; }

        [JsonProperty("rsaFingerprint")]
        [KeySignature(KeySignatureType.rsa)]
        public string RsaFingerprint { get; set; }

    }
}
