using be.cyladex.dalitable.prototcol.Communication;
using be.cyladex.dalitable.prototcol.Discoverer;
using be.cyladex.nbtbase.doip;
using System;
using System.Threading.Tasks;

namespace be.cyladex.dalitable.prototcol.Service
{
    /// <summary>
    /// DALI service for the USB stick on this computer. The stick is connected as long as the
    /// discoverer has not seen it unplugged.
    /// </summary>
    internal sealed class TDS20620V2DeviceService : DaliDeviceServiceBase<UsbDeviceInfo, IDaliCommunication>
    {
        public TDS20620V2DeviceService(UsbDeviceInfo deviceInfo, IDaliCommunication deviceCommunication, Func<BusAdres, Task> resetInterfaceAction)
            : base(deviceInfo, deviceCommunication, resetInterfaceAction)
        {
        }

        public override Task<bool> IsDeviceConnectedAsync()
        {
            return Task.FromResult(DeviceInfo.IsAlive);
        }
    }
}
