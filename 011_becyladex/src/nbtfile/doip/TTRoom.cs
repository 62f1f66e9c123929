using System.Linq;
using System.Resources;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtfile.doip.Extensions;
using be.cyladex.nbtfile.interfaces;
using be.cyladex.print.print;
using be.cyladex.resources.NBTRes;
using be.cyladex.resources.Resources;

namespace be.cyladex.nbtfile.doip
{
    /// <summary>
    /// Represents a room in the CylaDex building.
    /// </summary>
    public class TTRoom : TTDevice, IPrintable
    {
        public int RequiredPages => 1;
        /// <summary>
        /// Gets if this device is a dummy room.
        /// Dummy rooms are filteres the frontend always availabe rooms. Example is the unasigned room at runtime.
        /// </summary>
        public bool IsDummyRoom { get; set; }
        /// <summary>
        ///  The alarm room based on an internal name.
        /// </summary>
        public bool IsAlarmRoom => Name.ToUpper() == "ALARM";
        /// <summary>
        /// Defines the roomgroup. This does not contain a roomid but a roomgroupid.
        /// A roomgroup can contain one or more rooms. Having a room that is in a roomgroup, automatically adds the other rooms that are in that roomgroup.
        /// </summary>
        public int RoomGroup
        {
            get { return _roomGroup; }
            set { _roomGroup = value; }
        }
        /// <summary>
        /// Default group is the hash of address function 0x98, number 0, which marks the room as
        /// not grouped.
        /// </summary>
        private int _roomGroup = new TTAdres(0, 0x98, 0).GetHashCode();

        /// <summary>
        /// Constructs a new Room.
        /// </summary>
        /// <param name="name">The name of the room.</param>
        /// <param name="id">The roomid. This WILL NOT WORK ON SUBLOGICS because it will create an address bases on cu = 0.</param>
        public TTRoom(string name, short id) : base(name, new TTAdres(0, 0x65, id))
        {
        }
        /// <summary>
        /// Constructs a new Room based on a CylaDex Address. With a Fnc of 101 (0x65).
        /// </summary>
        /// <param name="name">The name of the room</param>
        /// <param name="adress">The address where te cu will be taken from. Subaddresses are supported</param>
        public TTRoom(string name, TTAdres adress) : base(name, adress)
        {
            
        }

        public override int GetHashCode()
        {
            // Rooms are identified by load alone, and Print matches devices' room lists against
            // this value.
            return Load;
        }

        public void Print(PrintElement element, DoipTable tabel, int key, bool extended, int page)
        {
            var resourceManager = new ResourceManager("be.cyladex.resources.NBTRes.ProSoftRes", typeof(ProsoftNames).Assembly);
            element.AddText(this.Name, 4, 1);
            // At most one audio zone and five sensor zones are printed per room.
            var audiozone = tabel.GetFunctionList<TTAudioZone>(Functions.TTFncLListAudio).Where(x => x.Value.Room.Contains(GetHashCode()));
            var sensoren = tabel.GetFunctionList<TTSensor>(Functions.TTFncScenarioSensor).Where(x => x.Value.Room.Contains(GetHashCode()));
            foreach (var kvp in audiozone.Take(1))
            {
                element.AddData(resourceManager.GetString("IDS_Audiozone") + ": ", kvp.Value.Name, 5, 10);
            }
            int i = 0;
            foreach (var kvp in sensoren.Take(5))
            {
                element.AddData(resourceManager.GetString("IDS_Sensorzone") + " " + (i + 1) + ": ", kvp.Value.Name, 5, 10);
                i++;
            }
            element.AddBlankLine();
        }

        public override object Clone()
        {
            // The clone keeps the full address, including the central unit, and the dummy flag.
            return new TTRoom(Name, (TTAdres)Address.Clone()) {RoomGroup = RoomGroup, IsDummyRoom = IsDummyRoom };
        }
    }
}
