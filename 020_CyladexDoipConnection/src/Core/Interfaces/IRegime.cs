/*
 * Declares activate, deactivate and toggle commands for a regime, each taking a DeviceAddress and
 * returning a Task without a result.
 */
using be.cyladex.g3.proto.endpoints;
using System.Threading.Tasks;

namespace Cyladex.Doip.Connection.Core.Interfaces
{
  /// <summary>
  /// Regime commands.
  /// </summary>
  public interface IRegime
  {
    Task ActivateAsync(DeviceAddress address);

    Task DeactivateAsync(DeviceAddress address);

    Task ToggleAsync(DeviceAddress address);
  }
}
