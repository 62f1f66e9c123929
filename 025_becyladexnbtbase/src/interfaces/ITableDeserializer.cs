
/*
 * Turns a table of type U into a deserialized result of type T.
 */
namespace be.cyladex.nbtbase.interfaces
{
    public interface ITableDeserializer<T, U>
    {
        T GetTable(U table);
    }
}
