/*
 * Takes a license request message and produces a license message, with a connection id and a byte
 * key.
 */
namespace be.cyladex.communication.Interfaces
{
    public interface ILicenseProvider
    {
        int ConnectionId { get; }

        byte EncryptionKey { get; }

        void InitializeLicense(byte[] licenseRequestMessage);

        byte[] GetLicenseMessage();
    }
}
