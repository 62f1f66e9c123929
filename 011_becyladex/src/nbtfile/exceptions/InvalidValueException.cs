/*
 * Exception with no constructors or members beyond the base Exception.
 */
using System;

namespace be.cyladex.nbtfile.exceptions
{
    public class InvalidValueException : Exception
    {
    }
}
