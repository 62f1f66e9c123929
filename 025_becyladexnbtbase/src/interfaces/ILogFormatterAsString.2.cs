using be.cyladex.nbtbase.classes;

namespace be.cyladex.nbtbase.interfaces
{
    /// <summary>
    /// Turns one log entry into a line of text.
    /// </summary>
    public interface ILogFormatterAsString
    {
        string FormatLogEntry( LogEntry log);
    }
}
