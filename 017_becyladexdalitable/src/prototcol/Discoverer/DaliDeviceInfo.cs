using be.cyladex.communication.Interfaces;
using Microsoft.Win32.SafeHandles;

namespace be.cyladex.dalitable.prototcol.Discoverer
{
    /// <summary>
    /// A DALI interface that can be addressed: a USB stick on this computer or an AutoBus
    /// interface behind a central unit.
    /// </summary>
    public abstract class DaliDeviceInfo
    {
        public DaliDeviceType DeviceType { get; set; }

        public bool IsAlive { get; set; }

        public string Name { get; set; }

        public override string ToString()
        {
            return Name;
        }
    }

    /// <summary>
    /// A DALI USB interface, opened by its device path.
    /// </summary>
    public class UsbDeviceInfo : DaliDeviceInfo
    {
        public string DevicePath { get; set; }

        public HumanInterfaceDevice HumanInterfaceDevice { get; set; }
    }

    /// <summary>
    /// A DALI interface on the AutoBus, reached through its central unit's connection.
    /// </summary>
    public class AutoBusDeviceInfo : DaliDeviceInfo
    {
        public IDaliCommunicationService ConnectionService { get; set; }

        public InterfaceInfo InterfaceInfo { get; set; }
    }

    /// <summary>
    /// The report sizes of a HID device; reports are read and written whole.
    /// </summary>
    public class HumanInterfaceDevice
    {
        public HidCapabilities Capabilities { get; set; }

        /// <summary>
        /// Drops the input reports that the device queued before communication starts.
        /// </summary>
        public void FlushQueue(SafeFileHandle handle)
        {
            Usb.FileIO.HidD_FlushQueue(handle);
        }
    }

    public class HidCapabilities
    {
        public short InputReportByteLength { get; set; }

        public short OutputReportByteLength { get; set; }
    }
}
