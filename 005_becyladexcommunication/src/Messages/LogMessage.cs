/*
 * Log entry whose text, level, source, originator and optional exception are set once by the
 * constructor; private setters keep them fixed from outside.
 */
using System;

namespace be.cyladex.communication.Messages
{
    public class LogMessage
    {
        public string LogString { get; private set; }

        public MessageSource MessageSource { get; private set; }
        public string Originator { get; private set; }
        public Exception SourceException { get; private set; }
        public LogLevel LogLevel { get; private set; }

        /// <summary>
        /// sourceException defaults to null when no exception applies.
        /// </summary>
        public LogMessage(string logString, LogLevel logLevel, MessageSource messageSource, string originator, Exception sourceException = null)
        {
            LogString = logString;

            MessageSource = messageSource;
            Originator = originator;
            LogLevel = logLevel;
            SourceException = sourceException;
        }
    }
}
