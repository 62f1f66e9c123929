/*
 * Filter passed as the category of ISshFingerProvider.GetSshFinger; All is the default.
 */
namespace be.cyladex.communication.Interfaces
{
    public enum Category
    {
        All,
        RelayServers,
        Doip,
        ServerName
    }
}
