/*
 * Declares the RGB light commands: brightness level, power, colour and continuous dimming. Each is
 * aimed at a DeviceAddress and returns a Task without a result.
 */
using be.cyladex.g3.proto.endpoints;
using System.Threading.Tasks;

namespace Cyladex.Doip.Connection.Core.Interfaces
{
  /// <summary>
  /// RGB light commands.
  /// </summary>
  public interface IRgb
  {
    Task GoToLevelAsync(DeviceAddress rgbAddress, int brightness, FadeSpeed fade);

    /// <summary>
    /// Off, On and Toggle use FadeSpeed.Fade4 when no fade is given, while GoToLevelAsync always
    /// needs one.
    /// </summary>
    Task OffAsync(DeviceAddress rgbAddress, FadeSpeed fade = FadeSpeed.Fade4);

    Task OnAsync(DeviceAddress rgbAddress, FadeSpeed fade = FadeSpeed.Fade4);

    Task ToggleAsync(DeviceAddress rgbAddress, FadeSpeed fade = FadeSpeed.Fade4);

    Task SetColorAsync(DeviceAddress rgbAddress, byte redValue, byte greenValue, byte blueValue);

    /// <summary>
    /// Brightness keeps changing until StopContinuousBrightnessAsync is called.
    /// </summary>
    Task StartContinuousBrightnessAsync(DeviceAddress rgbAddress, LevelDirection direction);

    Task StopContinuousBrightnessAsync(DeviceAddress rgbAddress);
  }
}
