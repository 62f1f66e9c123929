/*
 * Turns a license string into a signed key string.
 */
namespace be.cyladex.communication.Interfaces
{
    public interface ISignKeyProvider
    {
        string GetSignedKey(string licenceString);
    }
}
