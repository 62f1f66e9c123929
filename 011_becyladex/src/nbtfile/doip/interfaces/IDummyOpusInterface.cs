/*
 * Covariant source of a table of type T through GetTable.
 */
using be.cyladex.nbtfile.doip;

namespace be.cyladex.nbtfile.doip.interfaces
{
    public interface IDummyOpusInterface<out T>
    {
        T GetTable();
    }
}
