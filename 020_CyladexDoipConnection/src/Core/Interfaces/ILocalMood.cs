/*
 * Turns a local mood on, off, or toggles it, and steps it in a direction by a byte step size.
 */
using be.cyladex.g3.proto.endpoints;
using System.Threading.Tasks;

namespace Cyladex.Doip.Connection.Core.Interfaces
{
  public interface ILocalMood
  {
    Task OnAsync(DeviceAddress relayAddress);

    Task OffAsync(DeviceAddress relayAddress);

    Task ToggleAsync(DeviceAddress relayAddress);

    Task StepAsync(DeviceAddress relayAddress, StepDirection direction, byte stepSize);
  }
}
