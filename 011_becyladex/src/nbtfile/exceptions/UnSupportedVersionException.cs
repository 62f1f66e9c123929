/*
 * Exception recording which part was involved and the version number, along with a message.
 */
using System;

namespace be.cyladex.nbtfile.exceptions
{
    public class UnSupportedVersionException : Exception
    {
        public string Part { get; private set; }

        public int Version { get; private set; }

        public UnSupportedVersionException(string part, int version, string message) : base(message)
        {
            Part = part;
            Version = version;
        }
    }
}
