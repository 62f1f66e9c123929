/*
 * Exception with no message or data beyond the base Exception.
 */
using System;

namespace be.cyladex.nbtfile.exceptions
{
    public class UserAlreadyExistsException : Exception
    {
        public UserAlreadyExistsException()
        {
        }
    }
}
