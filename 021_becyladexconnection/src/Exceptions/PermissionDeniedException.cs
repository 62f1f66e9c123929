namespace be.cyladex.connection.Exceptions
{
    using System;

    /// <summary>
    /// Thrown when the central unit refuses the connection; a connection that gets it is stopped
    /// and not retried, and the exception is published on AbortEvents.
    /// </summary>
    public class PermissionDeniedException : Exception
    {
        public PermissionDeniedException(string message) : base(message)
        {
        }
    }
}
