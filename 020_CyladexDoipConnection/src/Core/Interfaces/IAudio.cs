/*
 * Sends async commands to one audio zone, given by its device address. The commands cover power,
 * volume, source and preset selection, playback from streaming ids, and grouping with other zones.
 */
using be.cyladex.g3.proto.endpoints;
using System.Threading.Tasks;

namespace Cyladex.Doip.Connection.Core.Interfaces
{
  public interface IAudio
  {
    Task SetPowerOnAsync(DeviceAddress audioZoneAddress);
    Task SetPowerOffAsync(DeviceAddress audioZoneAddress);

    Task TogglePowerAsync(DeviceAddress audioZoneAddress);

    /// <summary>
    /// Volume fits in a byte, so it ranges from 0 to 255.
    /// </summary>
    Task SetVolumeAsync(DeviceAddress audioZoneAddress, byte volume);

    Task MuteVolumeAsync(DeviceAddress audioZoneAddress);

    Task UnMuteVolumeAsync(DeviceAddress audioZoneAddress);

    /// <summary>
    /// The source is chosen by a byte position, not by name.
    /// </summary>
    Task SetAudioSourceAsync(DeviceAddress audioZoneAddress, byte position);

    Task ActivatePresetAsync(DeviceAddress audioZoneAddress,
                                    byte position);

    /// <summary>
    /// The preset type is left Undefined when it is omitted.
    /// </summary>
    Task CycleAudioAsync(DeviceAddress audioZoneAddress, CycleDirection direction, CycleAudioPresetRequest.Types.Type type = CycleAudioPresetRequest.Types.Type.Undefined);

    Task PlayAsync(DeviceAddress audioZoneAddress);

    /// <summary>
    /// The item type is sent with the Spotify id.
    /// </summary>
    Task PlaySpotifyAsync(DeviceAddress audioZoneAddress, string spotifyId, PlaySpotifyRequest.Types.ItemType itemType);

    Task PlayDeezerAsync(DeviceAddress audioZoneAddress, string deezerId, PlayDeezerRequest.Types.ItemType itemType);

    Task PauseAsync(DeviceAddress audioZoneAddress);

    Task ResumeAsync(DeviceAddress audioZoneAddress);

    Task StopAsync(DeviceAddress audioZoneAddress);

    /// <summary>
    /// groupWith is a params array, so zero or more other zone addresses may follow the zone being
    /// grouped.
    /// </summary>
    Task GroupWithAsync(DeviceAddress audioZoneAddress, params DeviceAddress[] groupWith);

    Task VolumeUpAsync(DeviceAddress audioZoneAddress);

    Task VolumeDownAsync(DeviceAddress audioZoneAddress);
  }
}
