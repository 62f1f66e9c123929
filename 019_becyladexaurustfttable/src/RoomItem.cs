/*
 * Pairs an address with a room-item byte record. SetIndex overwrites the record's first two bytes
 * with the index, truncated to 16 bits and in machine byte order.
 */
using System;
using System.Text;
using be.cyladex.nbtbase.classes;

namespace be.cyladex.aurustft.table
{
    public class RoomItem
    {
        public TTAdres mAdres;
        public byte[] mBytes;

        public RoomItem(TTAdres adr, byte[] bytes)
        {
            this.mAdres = adr;
            this.mBytes = bytes;
        }

        public void SetIndex(int index)
        {
            byte[] bytes = BitConverter.GetBytes((ushort)index);
            this.mBytes[0] = bytes[0];
            this.mBytes[1] = bytes[1];
        }
    }
}
