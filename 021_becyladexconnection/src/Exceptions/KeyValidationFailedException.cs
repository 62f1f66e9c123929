namespace be.cyladex.connection.Exceptions
{
    using System;
    using be.cyladex.communication.Interfaces;

    /// <summary>
    /// Thrown when the SSH key exchange with a host fails; it keeps which fingerprint category
    /// and server type the host was checked against.
    /// </summary>
    public class KeyValidationFailedException : Exception
    {
        public Category Category { get; private set; }
        public ServerType ServerType { get; private set; }

        public KeyValidationFailedException(string message, Category category, ServerType serverType, Exception innerException)
            : base(message, innerException)
        {
            Category = category;
            ServerType = serverType;
        }
    }
}
