/*
 * Sends async dimmer commands by device address. A dimmer can be set to a level, switched on,
 * switched off or toggled with a fade speed, and a continuous brightness change can be started or
 * stopped.
 */
using be.cyladex.g3.proto.endpoints;
using System.Threading.Tasks;

namespace Cyladex.Doip.Connection.Core.Interfaces
{
  public interface IDimmer
  {
    /// <summary>
    /// Level changes default to Fade1, while on, off and toggle default to Fade4.
    /// </summary>
    Task SetLevelAsync(DeviceAddress dimmerAddress, int level,
                              FadeSpeed fade = FadeSpeed.Fade1);

    Task OffAsync(DeviceAddress dimmerAddress,
                              FadeSpeed fade = FadeSpeed.Fade4);

    /// <summary>
    /// By default, switching on restores the last brightness instead of going to a fixed level.
    /// </summary>
    Task OnAsync(DeviceAddress dimmerAddress,
                              DimOnRequest.Types.OnMode onMode = DimOnRequest.Types.OnMode.OnToLastBrightness,
                              FadeSpeed fade = FadeSpeed.Fade4);

    Task ToggleAsync(DeviceAddress dimmerAddress,
                              DimToggleRequest.Types.OnMode onMode = DimToggleRequest.Types.OnMode.OnToLastBrightness,
                              FadeSpeed fade = FadeSpeed.Fade4);

    /// <summary>
    /// Starting and stopping are separate calls, and the stop call takes only the address, without
    /// a direction.
    /// </summary>
    Task StartContinuousBrightnessAsync(DeviceAddress dimmerAddress, LevelDirection direction);

    Task StopContinuousBrightnessAsync(DeviceAddress dimmerAddress);
  }
}
