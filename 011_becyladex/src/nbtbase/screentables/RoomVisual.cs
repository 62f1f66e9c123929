/*
 * Holds a room's number, display name and visibility, where the number is set only at construction
 * and read through GetRoomNr.
 */
using System;
using System.Windows.Forms;

namespace be.cyladex.nbtbase.screentables
{
    public class RoomVisual
    {
        internal int mNr;

        public bool RoomVisible { get; set; }
        public String RoomName { get; set; }

        internal RoomVisual(int nr, String name, bool vis)
        {
            mNr = nr;
            RoomName = name;
            RoomVisible = vis;
        }

        public int GetRoomNr()
        {
            return mNr;
        }

        /// <summary>
        /// Windows Forms list controls use this as the item text, so they show the room name.
        /// </summary>
        override public string ToString()
        {
            return RoomName;
        }

    }
}
