using be.cyladex.nbtfile.doip;

namespace be.cyladex.nbtbase.Classes
{
    /// <summary>
    /// Provides additional information on the Tw selection item 
    /// </summary>
    public class TwSelectionItem
    {
        /// <summary>
        /// Defines if the selection item is selected
        /// </summary>
        public bool IsSelected { get; set; }
        /// <summary>
        /// Gets the room where the selection item belongs to
        /// </summary>
        public string Room { get; set; }
        /// <summary>
        /// Gets the name of the item
        /// </summary>
        public string Name {get; set;}
        /// <summary>
        /// Gets the Tw Dimmer
        /// </summary>
        public TTCDimmerBase TwDimmer { get; set; }
    }
}
