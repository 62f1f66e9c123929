/*
 * Exception that carries a message together with the device address it concerns.
 */
using System;
using be.cyladex.g3.proto.endpoints;

namespace Cyladex.Doip.Connection.Core.Exceptions
{
    public class InvalidDeviceAddressException : Exception
    {
        public DeviceAddress DeviceAddress { get; private set; }

        public InvalidDeviceAddressException(DeviceAddress device, string message) : base(message)
        {
            // The device is stored as given, so a null device leaves the property null.
            DeviceAddress = device;
        }
    }
}
