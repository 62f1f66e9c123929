namespace be.cyladex.communication.Exceptions
{
    using System;

    /// <summary>
    /// Thrown when installing a firmware package on the central unit fails; carries the installer's
    /// error text and, where it is not 1, its exit status.
    /// </summary>
    public class DfwUnsuccessfulUpdateException : Exception
    {
        public DfwUnsuccessfulUpdateException(string message) : base(message)
        {
        }

        public DfwUnsuccessfulUpdateException(string message, int exitStatus) : base($"{message} (exit status {exitStatus})")
        {
        }
    }
}
