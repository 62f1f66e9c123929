using System;
using be.cyladex.g3.proto.endpoints;

namespace Cyladex.Doip.Connection.Core.Logging
{
    /// <summary>
    /// An error-level log entry that also carries the exception that caused it. The exception may
    /// be null.
    /// </summary>
    public class InternalErrorLogEntry : InternalLogEntry
    {
        public Exception Exception { get; private set; }

        /// <summary>
        /// The internal error log entry
        /// </summary>
        /// <param name="message">the message</param>
        /// <param name="ex">The exception</param>
        public InternalErrorLogEntry(string message, Exception ex) : base(message, LogLevel.Error)
        {
            Exception = ex;
        }
    }
}
