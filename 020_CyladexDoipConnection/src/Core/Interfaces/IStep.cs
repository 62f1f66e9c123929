using be.cyladex.g3.proto.endpoints;
using System.Threading.Tasks;

namespace Cyladex.Doip.Connection.Core.Interfaces
{
  /// <summary>
  /// Step commands: off, or on to the next step.
  /// </summary>
  public interface IStep
  {
    Task OffAsync(DeviceAddress stepAddress);

    Task NextAsync(DeviceAddress stepAddress);
  }
}
