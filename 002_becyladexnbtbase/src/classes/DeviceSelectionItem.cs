using be.cyladex.nbtfile.doip;

namespace be.cyladex.nbtbase.Classes
{
    /// <summary>
    /// Provides addition information on a device selection item
    /// </summary>
    public class DeviceSelectionItem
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
        /// Gets the device of the selection item
        /// </summary>
        public TTDevice DeviceModel { get; set; }
        #endregion
    }
}
