using System;
using System.Collections.Generic;
using be.cyladex.nbtfile.doip;

namespace be.cyladex.nbtfile.exceptions
{
    /// <summary>
    /// Throws when devices with number 0 are given in the nbt file.
    /// </summary>
    public class DevicesWithZeroAsNumberException : Exception
    {
        /// <summary>
        /// Holds a list of all the devices with number 0.
        /// </summary>
        public IList<TTDevice> Devices { get; private set; }

        /// <summary>
        /// Exception that will be thrown when a nbt-file contains devices with number 0.
        /// </summary>
        /// <param name="message">Message of the exception.</param>
        /// <param name="devices">A list of all the devices with number 0.</param>
        public DevicesWithZeroAsNumberException(string message, IList<TTDevice> devices) : base(message) { 
            // The list is stored as given, without a copy, so later changes by the caller show
            // through here.
            Devices = devices;
        }
    }
}
