/*
 * Picks the DALI transport for a discovered device by its runtime type. USB devices get a HID file
 * connection, Autobus devices get a forwarding one, and any other type throws
 * NotImplementedException.
 */
using be.cyladex.dalitable.prototcol.Discoverer;

namespace be.cyladex.dalitable.prototcol.Communication
{
    static class CommunicationFactory
    {
        public static IDaliCommunication CreateDaliCommunication(DaliDeviceInfo deviceInfo)
        {
            if (deviceInfo is UsbDeviceInfo)
                return new UsbCommunication(deviceInfo as UsbDeviceInfo);
            else if (deviceInfo is AutoBusDeviceInfo)
                return new AutobusCommunication(deviceInfo as AutoBusDeviceInfo);
            else
                throw new System.NotImplementedException("");
        }
    }
}
