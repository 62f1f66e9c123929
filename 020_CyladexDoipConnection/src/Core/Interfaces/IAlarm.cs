/*
 * Activates, deactivates or toggles an alarm, identified by its device address, as an async call.
 */
using be.cyladex.g3.proto.endpoints;
using System.Threading.Tasks;

namespace Cyladex.Doip.Connection.Core.Interfaces
{
  public interface IAlarm
  {
    Task ActivateAsync(DeviceAddress alarmAddress);
    Task DeactivateAsync(DeviceAddress alarmAddress);
    Task ToggleAsync(DeviceAddress alarmAddress);
  }
}
