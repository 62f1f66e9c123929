/*
 * Selects HTTPS or HTTP, with zero left as undefined.
 */
namespace Cyladex.Doip.Connection.Core
{
  public enum ApplicationProtocol
  {
    UNDIFINED = 0,
    HTTPS = 1,
    HTTP = 2,
  }
}
