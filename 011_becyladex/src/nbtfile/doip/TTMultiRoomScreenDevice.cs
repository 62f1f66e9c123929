using System.Collections.Generic;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtfile.interfaces;

namespace be.cyladex.nbtfile.doip
{
    /// <summary>
    /// Screen device that can belong to several rooms. The base room is always 0.
    /// </summary>
    public abstract class TTMultiRoomScreenDevice : TTScreenDevice
    {
        public List<int> Room = new List<int>();


        public TTMultiRoomScreenDevice(string name, int icon, List<int> rooms, byte centrale, byte fnc, short load) : base(name, new TTAdres(centrale, fnc, load), 0, icon)
        {
            // Keeps the caller's list itself, so later changes to that list also change this
            // device's rooms.
            Room = rooms;
        }

        internal override bool CheckRoom(int roomNr)
        {
            return Room.Contains(roomNr);
        }

        /// <summary>
        /// The display entry this device gives a screen: keyed by its own address, the way an
        /// interface lists the sensors it shows (see GeneratorEx).
        /// </summary>
        public IEnumerable<LcdInfo> GetSensorDisplayInfo()
        {
            return new[] { new LcdInfo(GetHashCode()) };
        }

        public override string GetDisplayString(bool addfunction, bool addNumber, DoipTable tabel)
        {
            return (GetDisplayStringStart(addfunction, addNumber, tabel) + Name).TrimEnd();
        }

        /// <summary>
        /// Declared with a new virtual slot rather than override, so a call made through a TTDevice
        /// reference still runs the base version.
        /// </summary>
        public virtual bool IsSingleRoomDevice()
        {
            return false;
        }
    }
}
