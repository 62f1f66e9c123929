/*
 * Exception type with no members beyond those Exception itself provides.
 */
using System;

namespace be.cyladex.irtable.Exceptions
{
    public class CodeTooLongException : Exception
    {
    }
}
