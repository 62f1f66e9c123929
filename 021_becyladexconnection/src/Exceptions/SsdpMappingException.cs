namespace be.cyladex.connection.Exceptions
{
    using System;

    /// <summary>
    /// Thrown after SSDP found the central unit at a new address; the inner exception is the
    /// failure that started the search, so the caller can retry on the new address.
    /// </summary>
    public class SsdpMappingException : Exception
    {
        public SsdpMappingException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
