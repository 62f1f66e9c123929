/*
 * Exception that carries, besides its message, whether the caller was a guest, the user name and,
 * optionally, a device address.
 */
using System;
using be.cyladex.g3.proto.endpoints;

namespace Cyladex.Doip.Connection.Core.Exceptions
{
    public class AuthorizationException : Exception
    {
        public AuthorizationException(string message, bool isGuest, string userName, DeviceAddress deviceAddress = null) : base(message)
        {
            IsGuest = isGuest;
            UserName = userName;
            DeviceAddress = deviceAddress;
        }

        public bool IsGuest { get; }

        public string UserName { get; }

        /// <summary>
        /// This property can be set only inside the class, and it stays null when the constructor
        /// gets no device address.
        /// </summary>
        public DeviceAddress DeviceAddress { get; private set; }
    }
}
