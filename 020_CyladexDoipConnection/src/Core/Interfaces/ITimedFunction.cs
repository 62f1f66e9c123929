/*
 * Declares on, off and toggle commands for a timed function, each taking its DeviceAddress and
 * returning a Task without a result.
 */
using be.cyladex.g3.proto.endpoints;
using System.Threading.Tasks;

namespace Cyladex.Doip.Connection.Core.Interfaces
{
  /// <summary>
  /// Timed function commands.
  /// </summary>
  public interface ITimedFunction
  {
    Task OnAsync(DeviceAddress timedFunctionAddress);

    Task OffAsync(DeviceAddress timedFunctionAddress);

    Task ToggleAsync(DeviceAddress timedFunctionAddress);
  }
}
