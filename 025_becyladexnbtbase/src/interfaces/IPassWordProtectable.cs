/*
 * Sets and gets the integer protection ID attached to an implementing item.
 */
namespace be.cyladex.nbtbase.interfaces
{
    public interface IPassWordProtectable
    {
        void SetProtectionID(int id);

        int GetProtectionID();
    }
}
