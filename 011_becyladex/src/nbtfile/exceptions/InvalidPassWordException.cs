/*
 * Exception carrying only the message passed to its constructor.
 */
using System;

namespace be.cyladex.nbtfile.exceptions
{
    public class InvalidPassWordException : Exception
    {
        public InvalidPassWordException(string message) : base(message)
        {
        }
    }
}
