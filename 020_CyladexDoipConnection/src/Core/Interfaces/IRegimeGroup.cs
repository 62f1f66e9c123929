using be.cyladex.g3.proto.endpoints;
using System.Threading.Tasks;

namespace Cyladex.Doip.Connection.Core.Interfaces
{
  /// <summary>
  /// Regime group commands: move the active regime of the group up or down.
  /// </summary>
  public interface IRegimeGroup
  {
    Task CycleRegimeAsync(DeviceAddress regimeGroupAddress, CycleDirection cycleDirection);
  }
}
