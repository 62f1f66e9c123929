/*
 * Lists the lifecycle states of a gateway, from an undefined zero up to stopped.
 */
namespace Cyladex.Doip.Connection.Core
{
  public enum ApiGatewayStatus
  {
    UNDIFINED = 0,
    STARTING = 1,
    CONNECTING_PROXY = 2,
    CONNECTED_PROXY = 3,
    CONNECTING = 4,
    CONNECTED = 5,
    RUNNING = 6,
    DISCONNECTED = 7,
    STOPPED = 8,
  }
}
