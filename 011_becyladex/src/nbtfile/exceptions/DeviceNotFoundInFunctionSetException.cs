/*
 * Device-not-found exception that also records the parent device address, next to the target
 * address and inner exception given to the base.
 */
using be.cyladex.nbtbase.classes;
using System;

namespace be.cyladex.nbtfile.exceptions
{
    public class DeviceNotFoundInFunctionSetException : DeviceNotFoundException
    {
        public TTAdres ParentDeviceAdres { get; private set; }

        public DeviceNotFoundInFunctionSetException(string message, TTAdres parentAdres,  TTAdres target, Exception ex) : base(message, target, ex) { 
            ParentDeviceAdres = parentAdres;
        }
    }
}
