/*
 * Adds a Login overload typed to the gateway's own login info.
 */
using System.Threading.Tasks;
using Cyladex.Doip.Connection.Core.Login;

namespace Cyladex.Doip.Connection
{
  public interface IApiGatewayT<T> : IApiGateway
    where T : ILoginInfo
  {
    Task Login(T credentials);
  }
}
