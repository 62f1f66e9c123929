/*
 * Memberless exception that derives directly from Exception and uses the default constructor.
 */
using System;

namespace be.cyladex.irtable.Exceptions
{
    public class NoSuchCodePartException : Exception
    {
    }
}
