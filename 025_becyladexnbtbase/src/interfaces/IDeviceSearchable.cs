/*
 * Asks whether function sets hold a device matched by three given integers.
 */
namespace be.cyladex.nbtbase.interfaces
{
    public interface IDeviceSearchable {
        bool SearchDeviceInFunctionSets(int cen, int fnc, int ld);
    }
}
