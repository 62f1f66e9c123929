/*
 * Turns a TTAudioZone into an audio Function that is always visible and lists the sources it can
 * select.
 */
using System.Linq;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtfile.doip;

namespace OpusTable.Generator.Extensions
{
    public static class TTAudioZoneEx
    {
        public static Function ToFunction(
                this TTAudioZone device
        )
        {
            // Only inputs that are both Available and Visible are kept, ordered by Nr. Each
            // becomes a lookup key built from its central number and input number, so CentralNr 1
            // with Nr 3 gives GenerateLookUpKey(1, 3).
            return new Function
            {
                Central = device.Centrale,
                FunctionType = device.Fnc,
                Load = device.Load,
                Category = Icons.AUDIO,
                Name = device.Name,
                IsSubscribable = true, //is probably ignored
                IsVisible = true,
                AudioSources = device.mInputs.OfType<TTAudZoneInput>().Where(x => x.Available && x.Visible)
                    .OrderBy(x => x.Nr).Select(x=> TTAudioSource.GenerateLookUpKey((byte)x.CentralNr, x.Nr)).ToList()
            };
        }
    }
}
