/*
 * Key or fingerprint kinds named by KeySignatureAttribute; undifined is the zero default.
 */
namespace be.cyladex.cloud
{
    public enum KeySignatureType
    {
        undifined,
        rsa,
        ed25519,
        sha256,
        dsa
    }
}
