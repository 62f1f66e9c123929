/*
 * Exception whose constructor takes an HTTP status and keeps it as an integer error code.
 */
using System;
using System.Net;

namespace Cyladex.Doip.Connection.Core.Exceptions
{
    public class TokenException : Exception
    {
        public TokenException(string message, HttpStatusCode errorCode) : base(message)
        {
            ErrorCode = (int)errorCode;
        }

        public int ErrorCode { get; }
    }
}
