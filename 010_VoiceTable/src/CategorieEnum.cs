/*
 * Numbers twelve categories from 0 to 11.
 */
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.Extensions;
using be.cyladex.nbtbase.interfaces;

namespace VoiceTable {
    public enum CategorieEnum {
        /// <summary>
        /// Zero is also the value any unassigned field of this enum type holds.
        /// </summary>
        Undifined = 0,
        Lights = 1,
        Moods = 2,
        Temperature = 3,
        Audio = 4,
        Cameras = 5,
        Motors = 6,
        Devices = 7,
        Doors = 8,
        Sensors = 9,
        Energy = 10,
        Alarms = 11,
    }
}
