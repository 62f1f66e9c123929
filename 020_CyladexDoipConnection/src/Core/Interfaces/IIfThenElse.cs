/*
 * Switches an if-then-else component on, off, or toggles it, by device address.
 */
using be.cyladex.g3.proto.endpoints;
using System.Threading.Tasks;

namespace Cyladex.Doip.Connection.Core.Interfaces
{
  public interface IIfThenElse
  {
    Task OnAsync(DeviceAddress relayAddress);
    Task OffAsync(DeviceAddress relayAddress);
    Task ToggleAsync(DeviceAddress relayAddress);
  }
}
