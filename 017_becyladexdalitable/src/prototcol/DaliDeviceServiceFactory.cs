/*
 * Builds a DALI device service whose implementation is chosen by the runtime type of the device
 * info. USB device info yields a TDS20620V2DeviceService, and autobus device info yields a
 * TDS13621DeviceService. Each branch first asks CommunicationFactory for a communication object
 * built from the same device info. It then hands that object, with the reset callback, to the
 * service constructor.
 */
using System;
using System.Threading.Tasks;
using be.cyladex.dalitable.prototcol.Communication;
using be.cyladex.dalitable.prototcol.Discoverer;
using be.cyladex.dalitable.prototcol.Service;
using be.cyladex.nbtbase.doip;

namespace be.cyladex.dalitable.prototcol
{
    public static class DaliDeviceServiceFactory
    {

        public static IDaliDeviceService<DaliDeviceInfo> CreateDaliDeviceService(DaliDeviceInfo deviceInfo, Func<BusAdres, Task> resetInterfaceAction)
        {
            // Type patterns never match null, so a null deviceInfo falls through to the default
            // branch.
            switch (deviceInfo)
            {
                case UsbDeviceInfo usbDeviceInfo: return CreateUsbDaliDeviceService(usbDeviceInfo, resetInterfaceAction);
                case AutoBusDeviceInfo autobusDeviceInfo: return CreateAutobusDaliDeviceService(autobusDeviceInfo, resetInterfaceAction);
                // Any other subtype of DaliDeviceInfo is rejected here, and its DeviceType is put
                // into the exception message.
                default: throw new NotImplementedException($"Type {deviceInfo.DeviceType} is not implemented");
            }
        }

        private static IDaliDeviceService<UsbDeviceInfo> CreateUsbDaliDeviceService(UsbDeviceInfo usbDeviceInfo, Func<BusAdres, Task> resetInterfaceAction)
        {
            if (usbDeviceInfo == null)
            {
                throw new ArgumentNullException(nameof(usbDeviceInfo));
            }
            var communication = CommunicationFactory.CreateDaliCommunication(usbDeviceInfo);

            // The USB service accepts the communication object as returned, with no cast.
            return new TDS20620V2DeviceService(usbDeviceInfo, communication, resetInterfaceAction);
        }

        private static IDaliDeviceService<AutoBusDeviceInfo> CreateAutobusDaliDeviceService(AutoBusDeviceInfo autobusDeviceInfo, Func<BusAdres, Task> resetInterfaceAction)
        {
            if (autobusDeviceInfo == null)
            {
                throw new ArgumentNullException(nameof(autobusDeviceInfo));
            }

            // The autobus service constructor needs IDaliAutobusCommunication. If the factory
            // returns an object of another type, this cast throws InvalidCastException.
            var communication = (IDaliAutobusCommunication)CommunicationFactory.CreateDaliCommunication(autobusDeviceInfo);
            return new TDS13621DeviceService(autobusDeviceInfo, communication, resetInterfaceAction, false);
        }
    }
}
