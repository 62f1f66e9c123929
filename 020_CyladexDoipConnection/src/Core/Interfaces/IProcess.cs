/*
 * Declares on, off and toggle commands for a process, each taking its DeviceAddress and returning
 * a Task without a result.
 */
using be.cyladex.g3.proto.endpoints;
using System.Threading.Tasks;

namespace Cyladex.Doip.Connection.Core.Interfaces
{
  /// <summary>
  /// Process commands.
  /// </summary>
  public interface IProcess
  {
    Task OnAsync(DeviceAddress processAddress);

    Task OffAsync(DeviceAddress processAddress);

    Task ToggleAsync(DeviceAddress processAddress);
  }
}
