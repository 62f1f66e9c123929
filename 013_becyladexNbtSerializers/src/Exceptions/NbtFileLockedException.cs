/*
 * Exception with two constructors: one takes only a message, the other also wraps an inner
 * exception.
 */
using System;

namespace be.cyladex.NbtSerializers.Exceptions
{
    public class NbtFileLockedException: Exception
    {
        public NbtFileLockedException(string message) : base(message) { }

        public NbtFileLockedException(string message, Exception inner) : base(message, inner) { }
    }
}
