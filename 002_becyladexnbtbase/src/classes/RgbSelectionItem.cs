using be.cyladex.nbtfile.doip;

namespace be.cyladex.nbtbase.Classes
{
    /// <summary>
    /// Provides addition information on the rgb selection item
    /// </summary>
    public class RgbSelectionItem
    {
        #region Properties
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
        public string Name { get; set; }
        /// <summary>
        /// Gets the Rgb dimmer selection item
        /// </summary>
        public TTRGBDimmerBase RgbDimmer { get; set; }
        #endregion
    }
}
