/*
 * Turns a flag on, off, or toggles it, by device address.
 */
using be.cyladex.g3.proto.endpoints;
using System.Threading.Tasks;

namespace Cyladex.Doip.Connection.Core.Interfaces
{
  public interface IFlag
  {
    Task OnAsync(DeviceAddress relayAddress);
    Task OffAsync(DeviceAddress relayAddress);
    Task ToggleAsync(DeviceAddress relayAddress);
  }
}
