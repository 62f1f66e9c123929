/*
 * Log record that pairs a message with its severity; both are set by the constructor and are
 * read-only from outside.
 */
using be.cyladex.g3.proto.endpoints;

namespace Cyladex.Doip.Connection.Core.Logging
{
    public class InternalLogEntry
    {
        public string Message { get; private set; }

        public LogLevel LogLevel { get; private set; }

        public InternalLogEntry(string message, LogLevel logLevel)
        {
            Message = message;
            LogLevel = logLevel;
        }
    }
}
