/*
 * Builds an AudioZoneDescription from a TTAudioZone, holding the zone's own address and one
 * address for each of its inputs.
 */
using be.cyladex.pentus;
using be.cyladex.nbtfile.doip;
using System.Linq;

namespace be.cyladex.pentus.generator.Extensions
{
    public static class TTAudioZoneEx
    {
        public static AudioZoneDescription ToAudioZoneDescription(this TTAudioZone zone)
        {
            AudioZoneDescription zoneDescription = new AudioZoneDescription
            {
                DeviceAddress = new DeviceAddress()
                {
                    CentralUnitNumber = zone.Centrale,
                    ComponentType = zone.Fnc,
                    Load = (uint)zone.Load,
                }
            };

            // Only inputs that are both available and visible are kept, so the list can end up
            // empty. Each address takes the input's central unit and number, with the component
            // type fixed at 119.
            zoneDescription.AudioSourceAddress.AddRange(
                zone.mInputs.Where(x => x.Available && x.Visible).Select(x => new DeviceAddress()
                {
                    CentralUnitNumber = (uint)x.CentralNr,
                    Load = (uint)x.Nr,
                    ComponentType = 119,
                }));

            return zoneDescription;
        }
    }
}
