/*
 * Converts a TTAudioSource into an AudioSource that carries its device address and name, then adds
 * its usable presets with renumbered keys, sorted by key.
 */
using be.cyladex.pentus;
using be.cyladex.nbtfile.doip;
using System.Linq;

namespace be.cyladex.pentus.generator.Extensions
{
    public static class TTAudioSourceEx
    {
        public static AudioSource ToAudioSource(this TTAudioSource device)
        {
            AudioSource audioSource = new AudioSource
            {
                DeviceAddress = new DeviceAddress()
                {
                    CentralUnitNumber = device.Address.CentralUnit,
                    ComponentType = device.Address.mFnc,
                    Load = (ushort)device.Address.mNr
                },
                SourceName = device.Name
            };

            // Presets with an empty name or the name "NOT RECORDED" are skipped. Position 0 maps
            // to key 9 and any other position p maps to p - 1, so position 3 gives key 2.
            audioSource.AudioPresets.AddRange(
                device.Presets
                    .Where(x => !string.IsNullOrEmpty(x.Name) && x.Name != "NOT RECORDED")
                    .Select(x => new AudioPreset() { Key = (ushort)(x.Position == 0 ? 9 : x.Position - 1), PresetName = x.Name })
                    .OrderBy(x => x.Key)
                    .ToList());

            return audioSource;
        }
    }
}
