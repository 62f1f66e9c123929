/*
 * Controls a ceiling fan by address: switches it off, sets or cycles its speed, and toggles it.
 * One toggle overload also takes a fan speed.
 */
using be.cyladex.g3.proto.endpoints;
using System.Threading.Tasks;

namespace Cyladex.Doip.Connection.Core.Interfaces
{
  public interface IFanCeiling
  {
    Task OffAsync(DeviceAddress fanCeilingAddress);
    Task SetFanSpeedAsync(DeviceAddress fanCeilingAddress, FanSpeed fanSpeed);
    Task CycleAsync(DeviceAddress fanCeilingAddress, CycleDirection cycleDirection);
    Task ToggleAsync(DeviceAddress fanCeilingAddress);
    Task ToggleAsync(DeviceAddress fanCeilingAddress, FanSpeed fanSpeed);
  }
}
