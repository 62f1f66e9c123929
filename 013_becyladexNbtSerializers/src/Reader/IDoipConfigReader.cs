/*
 * Declares two contracts over a configuration string. One parses it into a header plus a new list
 * of objects, and the other applies it onto a list the caller already holds.
 */
using System.Collections.Generic;
using be.cyladex.nbtbase.interfaces;

namespace be.cyladex.NbtSerializers.Reader
{
    public interface IDoipConfigReader<T> : ILogProvider where T : class
    {
        System.Tuple<HeaderInfo,List<T>> GetDoipObjects(string configuration);
    }

    public interface IDoipTransactionReader<T>
    {
        void ApplyDoipObjects(string configuration, List<T> currentList);
    }
}
