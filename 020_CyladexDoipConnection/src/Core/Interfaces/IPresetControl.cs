/*
 * Declares the preset control commands, each aimed at a DeviceAddress and returning a Task without
 * a result.
 */
using be.cyladex.g3.proto.endpoints;
using System.Threading.Tasks;

namespace Cyladex.Doip.Connection.Core.Interfaces
{
  /// <summary>
  /// Preset control (heating) commands: power, preset modes and target values.
  /// </summary>
  public interface IPresetControl
  {
    Task PowerOnAsync(DeviceAddress deviceAddress);

    Task PowerOffAsync(DeviceAddress deviceAddress);

    Task TogglePowerAsync(DeviceAddress deviceAddress);

    Task SetPresetModeAsync(DeviceAddress presetControlAddress, PresetMode presetMode);

    /// <summary>
    /// Sets the value stored for one named preset mode, whereas SetTargetValueAsync takes no mode.
    /// </summary>
    Task SetPresetValueAsync(DeviceAddress deviceAddress, PresetMode presetMode, float value);

    Task SetTargetValueAsync(DeviceAddress deviceAddress, float value);

    Task CyclePresetModeAsync(DeviceAddress deviceAddress, CycleDirection cycleDirection);

    Task StepTargetValueAsync(DeviceAddress deviceAddress, StepDirection direction, int stepSize = 1);
  }
}
