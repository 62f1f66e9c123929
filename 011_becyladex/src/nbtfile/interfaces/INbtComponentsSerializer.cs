/*
 * Declares one method that writes components of a DoipTable through an NbtStreamWriter.
 */
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtfile.doip;

namespace be.cyladex.nbtfile.interfaces
{
    public interface INbtComponentsSerializer
    {
        void SerializeComponents(NbtStreamWriter stwr, DoipTable table);
    }
}
