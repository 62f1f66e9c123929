/*
 * Exception type with only the default constructor and no added members.
 */
using System;

namespace be.cyladex.irtable.Exceptions
{
    public class InvalidCodePartTypeException : Exception
    {
    }
}
