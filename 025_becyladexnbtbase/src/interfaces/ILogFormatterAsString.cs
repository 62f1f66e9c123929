using System;
using be.cyladex.nbtbase.classes;

namespace be.cyladex.nbtbase.interfaces
{
    /// <summary>
    /// Turns one log entry into a line of text.
    /// Formatter that turns one LogEntry into text; FileLogWriter appends the result as is, so it
    /// must carry its own line end.
    /// </summary>
    public interface ILogFormatterAsString : ILogFormatter
    {
        String FormatLogEntry(LogEntry log);
    }
}
