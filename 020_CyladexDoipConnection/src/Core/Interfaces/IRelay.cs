/*
 * Declares on, off and toggle commands for a relay, each taking its DeviceAddress and returning a
 * Task without a result.
 */
using be.cyladex.g3.proto.endpoints;
using System.Threading.Tasks;

namespace Cyladex.Doip.Connection.Core.Interfaces
{
  /// <summary>
  /// Relay commands.
  /// </summary>
  public interface IRelay
  {
    Task OnAsync(DeviceAddress relayAddress);

    Task OffAsync(DeviceAddress relayAddress);

    Task ToggleAsync(DeviceAddress relayAddress);
  }
}
