/*
 * Returns arrow and image strings for a given Actions value on a device.
 */
namespace be.cyladex.nbtbase.interfaces
{
    public interface IOledDevice
    {
        string GetArrow(constants.Actions action);

        string GetImage(constants.Actions action);
    }
}
