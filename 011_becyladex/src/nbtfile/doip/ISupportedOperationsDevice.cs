/*
 * Exposes which operations a device supports, as a read-only value.
 */
using be.cyladex.nbtbase.constants;

namespace be.cyladex.nbtfile.doip
{
    public interface ISupportedOperationsDevice
    {
        DeviceSupportedOperationsType SupportedOperations { get; }
    }
}
