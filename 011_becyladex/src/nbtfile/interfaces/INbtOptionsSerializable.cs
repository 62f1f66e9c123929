/*
 * Turns options into a string array, and reads them back from one string into a DoipTable.
 */
using be.cyladex.nbtfile.doip;

namespace be.cyladex.nbtfile.interfaces
{
    public interface INbtOptionsSerializable
    {
        string[] GetSerializedNbtOptions();
        void DeserializeNbtOptions(DoipTable table, string options);
    }
}
