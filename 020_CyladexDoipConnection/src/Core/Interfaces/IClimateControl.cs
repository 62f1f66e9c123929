/*
 * Sends async commands to a climate control unit, given by its device address. Power, climate
 * mode, fan speed and preset mode can each be set directly, and all but power can be cycled in a
 * direction. Temperatures can be set for a given preset mode or as the target.
 */
using be.cyladex.g3.proto.endpoints;
using System.Threading.Tasks;

namespace Cyladex.Doip.Connection.Core.Interfaces
{
  public interface IClimateControl
  {
    Task PowerOnAsync(DeviceAddress climateControlAddress);

    Task PowerOffAsync(DeviceAddress climateControlAddress);

    Task TogglePowerAsync(DeviceAddress climateControlAddress);

    Task SetClimateModeAsync(DeviceAddress climateControlAddress,
                                    ClimateMode climateMode);

    Task CycleClimateModeAsync(DeviceAddress climateControlAddress,
                                    CycleDirection cycleDirection);

    Task SetFanSpeedAsync(DeviceAddress climateControlAddress,
                                    FanSpeed fanSpeed);

    Task CycleFanSpeedAsync(DeviceAddress climateControlAddress,
                                    CycleDirection cycleDirection);

    Task SetPresetModeAsync(DeviceAddress climateControlAddress,
                                    PresetMode presetMode);

    Task CyclePresetModeAsync(DeviceAddress climateControlAddress,
                                    CycleDirection cycleDirection);

    /// <summary>
    /// Ties the temperature to the given preset mode, unlike SetTargetTemperatureAsync, which takes
    /// no mode.
    /// </summary>
    Task SetPresetTemperatureAsync(DeviceAddress climateControlAddress,
                                    PresetMode presetMode,
                                    Temperature temperature);

    Task SetTargetTemperatureAsync(DeviceAddress climateControlAddress,
                                    Temperature temperature);

    /// <summary>
    /// Moves the target temperature in the given direction by stepSize, which is one step when
    /// omitted.
    /// </summary>
    Task StepTargetTemperatureAsync(DeviceAddress deviceAddress,
                                    StepDirection direction, int stepSize = 1);
  }
}
