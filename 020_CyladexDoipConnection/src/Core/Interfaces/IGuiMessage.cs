/*
 * Shows the message component found at a given device address.
 */
using be.cyladex.g3.proto.endpoints;
using System.Threading.Tasks;

namespace Cyladex.Doip.Connection.Core.Interfaces
{
  public interface IGuiMessage
  {
    Task ShowMessageAsync(DeviceAddress messageAddress);
  }
}
