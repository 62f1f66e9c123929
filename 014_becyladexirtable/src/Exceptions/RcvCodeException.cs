/*
 * Exception whose only constructor passes its message argument straight to Exception.
 */
using System;

namespace be.cyladex.irtable.Exceptions
{
    public class RcvCodeException : Exception
    {
        public RcvCodeException(string Message): base(Message)
        {
            
        }
    }
}
