/*
 * Switches displays on or off and sends them text. Also lists displays, optionally leaving out the
 * current one.
 */
using be.cyladex.g3.proto.endpoints;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Cyladex.Doip.Connection.Core.Interfaces
{
  public interface IDisplay
  {
    Task DisplayOnAsync(DeviceAddress displayAddress);
    Task DisplayOffAsync(DeviceAddress displayAddress);
    Task<DisplayInfo> GetcurrentDisplayAsync();
    Task<List<DisplayInfo>> GetDisplaysAsync(bool excludeCurrent = false);
    Task SendMessageAsync(DeviceAddress displayAddress, string content);
  }
}
