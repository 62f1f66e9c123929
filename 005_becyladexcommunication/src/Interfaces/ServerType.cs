/*
 * Server kinds 0 to 2, paired with fingerprints by ISshFingerProvider.
 */
namespace be.cyladex.communication.Interfaces
{
    public enum ServerType
    {
        Relay = 0,
        G2 = 1,
        G3 = 2
    }
}
