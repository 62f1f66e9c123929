/*
 * Message-only exception for when no configurations were found.
 */
namespace be.cyladex.communication.Exceptions
{
    using System;

    public class NoConfigurationsFoundException : Exception
    {
        public NoConfigurationsFoundException(string message) : base(message)
        {
        }
    }
}
