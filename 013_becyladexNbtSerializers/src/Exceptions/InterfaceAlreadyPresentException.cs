/*
 * Exception that carries the Interface it concerns, readable through InterfaceWithSameStart,
 * together with a message and a wrapped inner exception.
 */
using be.cyladex.nbtfile.doip;
using System;

namespace be.cyladex.NbtSerializers.Exceptions
{
    public class InterfaceAlreadyPresentException : Exception
    {
        public Interface InterfaceWithSameStart { get; private set; }
        public InterfaceAlreadyPresentException(be.cyladex.nbtfile.doip.Interface doubleInterface, string message, Exception original) : base(message, original)
        {
            InterfaceWithSameStart = doubleInterface;
        }
    }
}
