/*
 * Reports an item's central unit byte and its address kind: device, bus or IP.
 */
namespace be.cyladex.nbtfile.interfaces
{
    public enum AddressType
    {
        Device,
        Bus,
        Ip
    };

    public interface IAddressable
    {
        byte CentralUnit { get; }
        AddressType GetAddressType();
    }
}
