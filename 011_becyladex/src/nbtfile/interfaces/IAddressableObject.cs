/*
 * Any object that exposes an IAddressable address.
 */
using be.cyladex.nbtbase.classes;

namespace be.cyladex.nbtfile.interfaces
{
    public interface IAddressableObject
    {
        IAddressable Address { get; }
    }
}
