/*
 * Internal class with an empty constructor and no other members.
 */
namespace Cyladex.Doip.Connection.Core.Services
{
    class PortaClientService
    {
        public PortaClientService()
        {
        }
    }
}
