/*
 * Reports whether an item with the given TTAdres address is present here.
 */
namespace be.cyladex.nbtbase.interfaces
{
    public interface ISearchable
    {
        bool HasItem(classes.TTAdres address);
    }
}
