using System;

namespace be.cyladex.nbtbase.Classes.Exceptions
{
    /// <summary>
    /// Thrown before a cloud call when no valid device credentials are stored.
    /// </summary>
    public class NonValidCredentialsFoundException : Exception
    {
        public NonValidCredentialsFoundException(string message) : base(message)
        {

        }
    }
}
