using System;
using System.Collections.Generic;

namespace be.cyladex.nbtbase.classes
{
    /// <summary>
    /// One step logged while reading, writing or talking to a central unit; hosts subscribe to
    /// streams of these (ILogProvider) and write them through an ILogFormatter.
    /// </summary>
    public class LogEntry
    {
        public LogEntry(Origin origin, string category, string component, string message, LogLevel logLevel = LogLevel.INFO)
            : this(origin, category, component, message, null, logLevel)
        {
        }

        public LogEntry(Origin origin, string category, string component, string message, LogLevel logLevel, DateTime createdOn)
            : this(origin, category, component, message, null, logLevel)
        {
            CreatedOn = createdOn;
        }

        public LogEntry(Origin origin, string category, string component, string message, string errorStackTrace, LogLevel logLevel)
        {
            Origin = origin;
            Category = category;
            Component = component;
            Message = message;
            ErrorStackTrace = errorStackTrace;
            LogLevel = logLevel;
            CreatedOn = DateTime.Now;
            Tags = new Dictionary<string, string>();
        }

        public Origin Origin { get; private set; }

        public string Category { get; private set; }

        public string Component { get; private set; }

        public string Message { get; private set; }

        public string ErrorStackTrace { get; private set; }

        public LogLevel LogLevel { get; private set; }

        public DateTime CreatedOn { get; set; }

        /// <summary>
        /// Id of the connection that produced the entry; a proxy passes on only its own.
        /// </summary>
        public string CreatedBy { get; set; }

        public string CentralUnitIdentifier { get; set; }

        public Dictionary<string, string> Tags { get; set; }
    }
}
