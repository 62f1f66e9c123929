/*
 * Switches a constant light control on, off, or toggles it, by device address.
 */
using be.cyladex.g3.proto.endpoints;
using System.Threading.Tasks;

namespace Cyladex.Doip.Connection.Core.Interfaces
{
  public interface IConstantLightControl
  {
    Task OnAsync(DeviceAddress clcAddress);
    Task OffAsync(DeviceAddress clcAddress);
    Task ToggleAsync(DeviceAddress clcAddress);
  }
}
