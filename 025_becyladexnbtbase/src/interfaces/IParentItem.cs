/*
 * Exposes a readable and writable integer ID of an item's parent device.
 */
namespace be.cyladex.nbtbase.interfaces
{
    public interface IParentItem
    {
        int ParentDeviceID { get; set; }
    }
}
