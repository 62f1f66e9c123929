using System.Collections.Generic;

namespace be.cyladex.nbtbase.Classes
{
    /// <summary>
    /// One room of an Opus or Pentus table, with the functions it holds, as shown for selection.
    /// </summary>
    public class ItemSelectionRoomItemViewModel
    {
        public bool IsVisible { get; set; }

        public string RoomName { get; set; }

        /// <summary>
        /// The table room this row stands for.
        /// </summary>
        public object Model { get; set; }

        public int OrderIndex { get; set; }

        public List<ItemSelectionFunctionItemViewModel> FuntionsForRooms { get; set; }
    }
}
