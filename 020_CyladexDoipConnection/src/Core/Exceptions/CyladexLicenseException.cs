/*
 * Exception that stores a numeric error code, taken either from an HTTP status or given directly
 * as an integer.
 */
using System;
using System.Net;

namespace Cyladex.Doip.Connection.Core.Exceptions
{
    public class CyladexLicenseException : Exception
    {
        public CyladexLicenseException(string message, HttpStatusCode errorCode) : base(message)
        {
            // The HTTP status is kept as its integer value, so NotFound is stored as 404.
            ErrorCode = (int)errorCode;
        }

        public CyladexLicenseException(string message, int errorCode) : base(message)
        {
            ErrorCode = errorCode;
        }

        public int ErrorCode { get; }
    }
}
