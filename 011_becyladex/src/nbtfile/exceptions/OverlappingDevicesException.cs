/*
 * Reports devices that share an address, grouped by TTAdres, with each group holding device and
 * interface pairs.
 */
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtfile.doip;
using System;
using System.Collections.Generic;
using System.Linq;

namespace be.cyladex.nbtfile.exceptions
{
    public class OverlappingDevicesException : Exception
    {
        public IList<IGrouping<TTAdres, Tuple<TTDevice, Interface>>> OverlappingDevices { get; private set; }

        public OverlappingDevicesException(string message, IList<IGrouping<TTAdres, Tuple<TTDevice, Interface>>> overlappingDevices) : base(message) { 
            OverlappingDevices = overlappingDevices;
        }

        /// <summary>
        /// With this constructor OverlappingDevices stays null, so readers must check it before
        /// use.
        /// </summary>
        public OverlappingDevicesException(string message) : base(message)
        {
        }
    }
}
