using System.ComponentModel;

namespace be.cyladex.nbtbase.Classes
{
    /// <summary>
    /// One room of the voice assistant table, with the functions it holds, as shown in the grid.
    /// </summary>
    public class ItemVoiceRoomItemViewModel
    {
        public string RoomName { get; set; }

        /// <summary>
        /// The voice table room this row stands for.
        /// </summary>
        public object Model { get; set; }

        public int OrderIndex { get; set; }

        public BindingList<ItemVoiceSelectionFunctionItemViewModel> FuntionsForRooms { get; set; }
    }
}
