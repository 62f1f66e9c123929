/*
 * Drives a motor by address, either to a numeric position or in a direction. Also toggles the
 * motor with a chosen behaviour that defaults to up-down, stops it, sets or toggles its auto
 * function, and calibrates it.
 */
using be.cyladex.g3.proto.endpoints;
using System.Threading.Tasks;

namespace Cyladex.Doip.Connection.Core.Interfaces
{
  public interface IMotor
  {
    Task GoToAsync(DeviceAddress motorAddress, int position);

    Task GoToAsync(DeviceAddress motorAddress, MotorDirection direction);

    Task ToggleAsync(DeviceAddress motorAddress,
                              ToggleRequest.Types.ToggleBehaviour behaviour = ToggleRequest.Types.ToggleBehaviour.ToggleUpDown);

    Task StopAsync(DeviceAddress motorAddress);

    Task SetAutoFunctionAsync(DeviceAddress motorAddress, bool enable);

    Task ToggleAutoFunctionAsync(DeviceAddress motorAddress);

    Task CalibrateAsync(DeviceAddress motorAddress);
  }
}
