/*
 * Exception that records the address of the device being looked for, built either from separate
 * function, central and load values or from a ready TTAdres. Inner-exception overloads keep the
 * underlying cause.
 */
using System;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.classes;

namespace be.cyladex.nbtfile.exceptions
{
    public class DeviceNotFoundException : Exception
    {
        public TTAdres Adres { get; private set; }

        public DeviceNotFoundException(String message, Functions requiredFunction, int centrale, int loadId) : base(message)
        {
            // The casts narrow the ints; in an unchecked context centrale 300 would wrap to byte
            // 44.
            Adres = new TTAdres((byte) centrale, (byte) requiredFunction, (short) loadId);
        }

        public DeviceNotFoundException(String message, Functions requiredFunction, int centrale, int loadId, Exception inner) : base(message, inner)
        {
            Adres = new TTAdres((byte) centrale, (byte) requiredFunction, (short) loadId);
        }

        public DeviceNotFoundException(String message, TTAdres adres) : base(message)
        {
            Adres = adres;
        }

        public DeviceNotFoundException(String message, TTAdres adres, Exception inner) : base(message, inner)
        {
            Adres = adres;
        }
    }
}
