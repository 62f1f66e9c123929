/*
 * Declares ventilation commands: set a VentilationState directly, or cycle it in a direction. Each
 * returns a Task without a result.
 */
using be.cyladex.g3.proto.endpoints;
using System.Threading.Tasks;

namespace Cyladex.Doip.Connection.Core.Interfaces
{
  /// <summary>
  /// Ventilation commands.
  /// </summary>
  public interface IVentilation
  {
    Task SetStateAsync(DeviceAddress ventilationAddress, VentilationState ventilationState);

    Task CycleAsync(DeviceAddress ventilationAddress, CycleDirection direction);
  }
}
