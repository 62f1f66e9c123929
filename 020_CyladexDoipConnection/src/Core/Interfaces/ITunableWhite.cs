/*
 * Declares the tunable white commands, each aimed at a DeviceAddress and returning a Task without
 * a result. Most commands come as overloads that either keep the current colour, take a Kelvin
 * int, or take the DeviceAddress of a human centric light to follow.
 */
using be.cyladex.g3.proto.endpoints;
using System.Threading.Tasks;

namespace Cyladex.Doip.Connection.Core.Interfaces
{
  /// <summary>
  /// Tunable white commands. A colour is given in Kelvin, or taken from a human centric light.
  /// </summary>
  public interface ITunableWhite
  {
    Task OffAsync(DeviceAddress tunableWhiteAddress, FadeSpeed fade);

    /// <summary>
    /// This overload passes no colour. The next two pass a colour as an int or as a human centric
    /// light address.
    /// </summary>
    Task OnAsync(DeviceAddress tunableWhiteAddress, TunableWhiteOnRequest.Types.OnMode onMode, FadeSpeed fade);

    Task OnAsync(DeviceAddress tunableWhiteAddress, int color, TunableWhiteOnRequest.Types.OnMode onMode, FadeSpeed fade);

    Task OnAsync(DeviceAddress tunableWhiteAddress, DeviceAddress humanCentricLight, TunableWhiteOnRequest.Types.OnMode onMode, FadeSpeed fade);

    /// <summary>
    /// Unlike the overload that takes a light address, this one takes a fade speed.
    /// </summary>
    Task SetColorAsync(DeviceAddress tunableWhiteAddress, int colorInKelvin, FadeSpeed fade);

    Task SetColorAsync(DeviceAddress tunableWhiteAddress, DeviceAddress humancentricLightAddress);

    /// <summary>
    /// Brightness keeps changing until StopContinuousBrightnessAsync is called.
    /// </summary>
    Task StartContinuousBrightnessAsync(DeviceAddress tunableWhiteAddress, LevelDirection direction);

    Task StopContinuousBrightnessAsync(DeviceAddress tunableWhiteAddress);

    /// <summary>
    /// Toggle takes TunableWhiteToggleRequest's OnMode type, not TunableWhiteOnRequest's, so an
    /// OnAsync mode value cannot be passed here as it is.
    /// </summary>
    Task ToggleAsync(DeviceAddress tunableWhiteAddress, TunableWhiteToggleRequest.Types.OnMode onMode, FadeSpeed fade);

    Task ToggleAsync(DeviceAddress tunableWhiteAddress, int colorInKelvin, TunableWhiteToggleRequest.Types.OnMode onMode, FadeSpeed fade);

    Task ToggleAsync(DeviceAddress tunableWhiteAddress, DeviceAddress humanCentricLight, TunableWhiteToggleRequest.Types.OnMode onMode, FadeSpeed fade);

    /// <summary>
    /// Sets brightness and colour in one call. SetBrightnessAsync changes only the level.
    /// </summary>
    Task TuneWhiteAsync(DeviceAddress tunableWhiteAddress, int level, int color, FadeSpeed fade);

    Task TuneWhiteAsync(DeviceAddress tunableWhiteAddress, int level, DeviceAddress humancentricLightAddress, FadeSpeed fade);

    Task SetBrightnessAsync(DeviceAddress tunableWhiteAddress, int level, FadeSpeed fade);
  }
}
