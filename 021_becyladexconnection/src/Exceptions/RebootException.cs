namespace be.cyladex.connection.Exceptions
{
    using System;

    /// <summary>
    /// Thrown when a connection is cancelled by itself while it was being established (the unit
    /// went away, e.g. for a reboot); a retrying connection reconnects after it.
    /// </summary>
    public class RebootException : Exception
    {
        public RebootException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
