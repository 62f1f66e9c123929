/*
 * Declares a single command that sets a ventilation controller's mode and returns a Task without a
 * result.
 */
using be.cyladex.g3.proto.endpoints;
using System.Threading.Tasks;

namespace Cyladex.Doip.Connection.Core.Interfaces
{
  /// <summary>
  /// Ventilation controller commands.
  /// </summary>
  public interface IVentilationController
  {
    Task SetModeAsync(DeviceAddress ventilationControllerAddress, VentilationControllerMode ventilationControllerMode);
  }
}
