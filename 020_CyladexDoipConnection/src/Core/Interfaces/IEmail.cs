/*
 * Triggers the email component at a device address.
 */
using be.cyladex.g3.proto.endpoints;
using System.Threading.Tasks;

namespace Cyladex.Doip.Connection.Core.Interfaces
{
  public interface IEmail
  {
    Task TriggerAsync(DeviceAddress emailAddress);
  }
}
