/*
 * Maps a TTAudioSource to an Opus AudioSource whose Id is the source's hash code. Only presets
 * whose title is non-empty and not "NOT RECORDED" are kept.
 */
using System.Linq;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtfile.doip;

namespace OpusTable.Generator.Extensions
{
    public static class TTAudioSourceEx
    {
        public static AudioSource ToAudioSource(
                this TTAudioSource device
        )
        {
            // Position 10 gets SortOrder 0, so it sorts before position 1, and every other
            // position is kept as is.
            return new AudioSource
            {
                Id = device.GetHashCode(),
                Name = device.Name,

                Presets = device.Presets.Where(x => !string.IsNullOrEmpty(x.Title) && x.Title != "NOT RECORDED")
                    .Select(x => new Preset{
                        Name = x.Title,
                        SortOrder = x.Position == 10 ? 0 : x.Position
                    }).ToList()
            };
        }
    }
}
