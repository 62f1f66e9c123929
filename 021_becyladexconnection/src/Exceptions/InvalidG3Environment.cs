namespace be.cyladex.connection.Exceptions
{
    using System;

    /// <summary>
    /// Thrown when the central unit holds no usable G3 project environment to read from.
    /// </summary>
    public class InvalidG3Environment : Exception
    {
        public InvalidG3Environment(string message) : base(message)
        {
        }
    }
}
