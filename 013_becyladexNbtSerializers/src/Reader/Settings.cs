/*
 * Holds rooms, room groups and named settings, with the settings split into integer, boolean,
 * float and string dictionaries. No property is initialized here, so each starts null.
 */
using be.cyladex.nbtfile.doip;
using System.Collections.Generic;

namespace be.cyladex.NbtSerializers.Reader
{
    public class Settings
    {
        public List<TTRoom> Rooms { get; set; }

        public List<TTRoomGroup> RoomGroups { get; set; }

        public Dictionary<string, int> IntergerSettings { get; set; }
        public Dictionary<string, bool> BoolSettings { get; set; }
        public Dictionary<string, float> FloatSettings { get; set; }
        public Dictionary<string, string> StringSettings { get; set; }

    }
}
