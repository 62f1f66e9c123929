/*
 * Switches an exhaust fan on, off, or toggles it, and has a separate power-off command, all by
 * device address.
 */
using be.cyladex.g3.proto.endpoints;
using System.Threading.Tasks;

namespace Cyladex.Doip.Connection.Core.Interfaces
{
  public interface IFanExhaust
  {
    Task OnAsync(DeviceAddress fanExhaustAddress);
    Task OffAsync(DeviceAddress fanExhaustAddress);
    Task ToggleAsync(DeviceAddress fanExhaustAddress);
    Task PowerOffAsync(DeviceAddress fanExhaustAddress);
  }
}
